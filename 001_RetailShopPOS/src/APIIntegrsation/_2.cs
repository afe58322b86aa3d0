/*
 * One cart entry inside JsonDetails: item, category, quantity, price, notes and session tokens as
 * strings, plus the chosen add-on ids. Its keys are fixed in the type, so only the exact names
 * require_addon_1099 and require_addon_1100 have properties. Any other add-on key has no place
 * here. Unlike in _3, sub_item is typed as object here.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace APIIntegrsation
{
    public class _2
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
        public string yii_session_token { get; set; }
        public string YII_CSRF_TOKEN { get; set; }
        public string two_flavors { get; set; }
        public string non_taxable { get; set; }
        public object sub_item { get; set; }
        public Category category { get; set; }
        public string require_addon_1099 { get; set; }
        public AddonQty addon_qty { get; set; }
        public string require_addon_1100 { get; set; }
        public List<string> addon_ids { get; set; }
    }
}
