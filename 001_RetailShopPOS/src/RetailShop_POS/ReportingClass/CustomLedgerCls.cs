/*
 * Carries seven values, all as strings, so Recvable, Paid and Balance hold text and must be parsed
 * before any arithmetic.
 */
namespace RetailShop_POS.ReportingClass
{
   class CustomLedgerCls
    {
        public string Billno { get; set; }
        public string BillDate { get; set; }
        public string Typeofsale { get; set; }
        public string Remarks { get; set; }
        public string Recvable { get; set; }
        public string Paid { get; set; }
        public string Balance { get; set; }
    }
}
