/*
 * Holds a promotion id together with a flag saying whether a product exists.
 */
namespace melneDex.GernalClasses
{
    public class PromotionDetailcls
    {
        public string promid { get; set; }
        public bool productexist { get; set; }
        
    }
}
