/*
 * Purchased stock line with batch, type, model, quantity, rate, discount, amount, sale price and
 * barcode; DisplayName attributes caption the bound columns.
 */
using System;
using System.ComponentModel;

namespace InvenToryComputer.Moodels
{
    class PurchasedItemClass
    {
        [DisplayName("Batch No")]
        public string batchNo { get; set; }
        [DisplayName("Item Type")]
        public string Itemtype { get; set; }
        [DisplayName("Model No")]
        public string Model { get; set; }
        [DisplayName("Qty")]
        public double Qty { get; set; }
        [DisplayName("Rate")]
        public double Rate { get; set; }
        [DisplayName("Discount")]
        public double Discount { get; set; }
        [DisplayName("Amount")]
        public double Amount { get; set; }
        /// <summary>
        /// The sale price is stored on its own and is not computed from Rate or Discount here.
        /// </summary>
        [DisplayName("Sale Price")]
        public double Salerate { get; set; }
        [DisplayName("Barcode")]
        public string barcode { get; set; }
    }
}
