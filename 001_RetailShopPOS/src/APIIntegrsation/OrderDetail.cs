/*
 * One line of an order: the item, its size and category ids, quantity, prices and notes, all held
 * as strings. Product keeps a list of these in order_details, linked back to the order by
 * order_id.
 */
namespace APIIntegrsation
{
    public class OrderDetail
    {
        public string id { get; set; }
        public string order_id { get; set; }
        public string client_id { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }
        public string order_notes { get; set; }
        public string normal_price { get; set; }
        public string discounted_price { get; set; }
        public string size { get; set; }
        public string qty { get; set; }
        public string cooking_ref { get; set; }
        public string addon { get; set; }
        public string ingredients { get; set; }
        public string non_taxable { get; set; }
        public string size_id { get; set; }
        public string cat_id { get; set; }
    }
}
