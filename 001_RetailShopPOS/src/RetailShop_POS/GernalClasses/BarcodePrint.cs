/*
 * Process-wide static settings with no logic: one int, three bools and two strings, which start at
 * 0, false and null until assigned elsewhere.
 */
namespace RetailShop_POS.GernalClasses
{
    public static class BarcodePrint
    {
        public static int NoofPrint { get; set; }
        public static bool IsprintBarcode { get; set; }
        public static bool IsprintBill { get; set; }
        public static string BilNo { get; set; }
        public static bool isprintloginlogout { get; set; }
        public static string LoginlogoutSr { get; set; }
    }
}
