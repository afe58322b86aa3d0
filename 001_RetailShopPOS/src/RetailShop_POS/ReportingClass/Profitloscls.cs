/*
 * Holds three double values, Sale, Profit and vat, all settable.
 */
namespace RetailShop_POS.ReportingClass
{
   class Profitloscls
    {
        public double Sale { get; set; }
        public double Profit { get; set; }
        public double vat { get; set; }
    }
}
