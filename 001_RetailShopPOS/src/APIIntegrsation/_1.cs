/*
 * Describes one item entry: mostly string properties, plus a SubItem, a Category, an AddonQty and
 * a list of addon ids. None of these nested objects or the list is created here, so each is null
 * until a caller assigns it.
 */
using System.Collections.Generic;

namespace APIIntegrsation
{
    public class _1
    {
        public string item_id
        {
            get;
            set;
        }

        public string row
        {
            get;
            set;
        }

        public string merchant_id
        {
            get;
            set;
        }

        public string discount
        {
            get;
            set;
        }

        public string currentController
        {
            get;
            set;
        }

        public string category_id
        {
            get;
            set;
        }

        /// <summary>
        /// qty and price are text, so any arithmetic needs parsing first; "2.50" reads differently
        /// where the culture's decimal separator is a comma.
        /// </summary>
        public string qty
        {
            get;
            set;
        }

        public string notes
        {
            get;
            set;
        }

        public string with_size
        {
            get;
            set;
        }

        public string price
        {
            get;
            set;
        }

        /// <summary>
        /// Each require_addon_ property is a standalone string; nothing here checks it against the
        /// contents of sub_item.
        /// </summary>
        public string require_addon_1102
        {
            get;
            set;
        }

        public SubItem sub_item
        {
            get;
            set;
        }

        public string yii_session_token
        {
            get;
            set;
        }

        public string YII_CSRF_TOKEN
        {
            get;
            set;
        }

        public string two_flavors
        {
            get;
            set;
        }

        public string non_taxable
        {
            get;
            set;
        }

        /// <summary>
        /// addon_ids is null unless assigned, so code enumerating it must check first.
        /// </summary>
        public List<string> addon_ids
        {
            get;
            set;
        }

        public Category category
        {
            get;
            set;
        }

        public string require_addon_1098
        {
            get;
            set;
        }

        public AddonQty addon_qty
        {
            get;
            set;
        }

        public string require_addon_1100
        {
            get;
            set;
        }
    }
}
