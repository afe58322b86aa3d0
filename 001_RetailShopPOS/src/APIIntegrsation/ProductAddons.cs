/*
 * Name, category, quantity and price of one add-on, all as text. The class has no access modifier,
 * so it is internal to its assembly.
 */
namespace APIIntegrsation
{
    class ProductAddons
    {
        public string addon_name { get; set; }
        public string addon_category { get; set; }
        public string addon_qty { get; set; }
        public string addon_price { get; set; }
    }
}
