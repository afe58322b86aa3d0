/*
 * Plain data holder for one company statement line: invoice, purchase date, item, quantity, rate,
 * discount and amount.
 */
using System;

namespace InvenToryComputer.Moodels
{
   internal class CompanyStatmentItems
    {
        public string CompnayInvoice { get; set; }
        public DateTime Dateofpurchse { get; set; }
        public string Itemdetil { get; set; }
        public double Qty { get; set; }
        public double Rate { get; set; }
        public double discount { get; set; }
        public double Amount { get; set; }
    }
}
