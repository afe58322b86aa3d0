/*
 * Holds Product, Details and Qty as strings, so Qty is text rather than a number.
 */
namespace RetailShop_POS.ReportingClass
{
    class SaleditemClass
    {
        public string Product { get; set; }
        public string Details { get; set; }
        public string Qty { get; set; }
    }
}
