/*
 * A cart entry in JsonDetails with nearly the same fields as _2. It has require_addon_1095 instead
 * of _2's two require_addon keys, and sub_item is typed as SubItem rather than object. addon_ids
 * holds the selected add-on ids as strings and stays null when none were assigned.
 */
using System.Collections.Generic;

namespace APIIntegrsation
{
    public class _3
    {
        public string item_id { get; set; }
        public string row { get; set; }
        public string merchant_id { get; set; }
        public string discount { get; set; }
        public string currentController { get; set; }
        public string category_id { get; set; }
        public string qty { get; set; }
        public string notes { get; set; }
        public string with_size { get; set; }
        public string price { get; set; }
        public string require_addon_1095 { get; set; }
        public SubItem sub_item { get; set; }
        public string yii_session_token { get; set; }
        public string YII_CSRF_TOKEN { get; set; }
        public string two_flavors { get; set; }
        public string non_taxable { get; set; }
        public List<string> addon_ids { get; set; }
        public Category category { get; set; }
    }
}
