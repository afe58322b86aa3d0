/*
 * Row model for items a customer bought. The DisplayName attributes set the captions a bound grid
 * shows, and most values are held as text.
 */
using System.ComponentModel;

namespace InvenToryComputer.Moodels
{
    class CustomerPurchesdItems
    {
        [DisplayName("Item")]
        public string  ItemType { get; set; }
        [DisplayName("Batch No")]
        public string BatchNo { get; set; }
        [DisplayName("Qty")]
        public string  Qty { get; set; }
        [DisplayName("Price")]
        public string Price { get; set; }
        [DisplayName("Less")]
        public string Less { get; set; }
        [DisplayName("Amount")]
        public string Amount { get; set; }
        /// <summary>
        /// These last two fields are doubles, unlike the text columns above, so they can be summed
        /// directly.
        /// </summary>
        [DisplayName("Less Amount")]
      
        public double LessAmount { get; set; }
        [DisplayName("NTN")]
        public double profit { get; set; }
    }
}
