/*
 * Groups the three numbered cart entries _1, _2 and _3 into one object.
 */
namespace APIIntegrsation
{
    public class JsonDetails
    {
        public _1 _1 { get; set; }
        public _2 _2 { get; set; }
        public _3 _3 { get; set; }
    }
}
