/*
 * Holds one row of item data as settable properties: names, text flags and remarks as strings;
 * VAT, rate, quantity and amounts as doubles; and iscomboproducts as the only bool. Nothing is
 * computed here, so amountwithvat is whatever the caller assigns.
 */
namespace RetailShop_POS.ReportingClass
{
    class SaledItemsCls
    {
        public string Name { get; set; }
        public string NamDetails { get; set; }
        public string sizcolor { get; set; }
        public string Vatstat { get; set; }
        public double vateparecent { get; set; }
        public double Vatamount { get; set; }
        public double Rate { get; set; }
        public double Qty { get; set; }
        public double amount { get; set; }
        public double amountwithvat { get; set; }
        public string Gname { get; set; }
        public string isweightpro { get; set; }
        public string Proremarks { get; set; }
        public string ProBrandName { get; set; }
        public bool iscomboproducts { get; set; }

        public string PID { get; set; }


    }
}
