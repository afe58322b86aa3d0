/*
 * The class is not static, but all five properties are, so every instance and every caller shares
 * one set of values.
 */
namespace RetailShop_POS.GernalClasses
{
    public class CallerIDNo
    {
        public static string CID { get; set; }
        public static string Name { get; set; }
        public static bool iscoolerID { get; set; }
        public static string CallerNo { get; set; }

        public static bool Isaccept { get; set; }

    }
}
