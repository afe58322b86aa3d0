/*
 * Carries one category record as auto-properties that are all strings, so identifiers, ordering
 * values, dates, flags and day settings stay as unparsed text. Nothing here validates them, and
 * each is null until set.
 */
namespace APIIntegrsation
{
    public class Category
    {
        public string cat_id
        {
            get;
            set;
        }

        public string merchant_id
        {
            get;
            set;
        }

        public string category_name
        {
            get;
            set;
        }

        public string category_description
        {
            get;
            set;
        }

        public string photo
        {
            get;
            set;
        }

        public string status
        {
            get;
            set;
        }

        /// <summary>
        /// Because sequence is text, it orders by characters unless converted first: under ordinal
        /// comparison "10" sorts before "9".
        /// </summary>
        public string sequence
        {
            get;
            set;
        }

        /// <summary>
        /// No date format is enforced here, so callers must parse date_created and date_modified
        /// before comparing them as dates.
        /// </summary>
        public string date_created
        {
            get;
            set;
        }

        public string date_modified
        {
            get;
            set;
        }

        public string ip_address
        {
            get;
            set;
        }

        public string spicydish
        {
            get;
            set;
        }

        public string spicydish_notes
        {
            get;
            set;
        }

        public string dish
        {
            get;
            set;
        }

        public string category_name_trans
        {
            get;
            set;
        }

        public string category_description_trans
        {
            get;
            set;
        }

        /// <summary>
        /// This is just a string; nothing here resolves it to another Category or prevents it from
        /// equalling cat_id.
        /// </summary>
        public string parent_cat_id
        {
            get;
            set;
        }

        /// <summary>
        /// The seven day properties through sunday are independent strings, with no allowed values
        /// defined here.
        /// </summary>
        public string monday
        {
            get;
            set;
        }

        public string tuesday
        {
            get;
            set;
        }

        public string wednesday
        {
            get;
            set;
        }

        public string thursday
        {
            get;
            set;
        }

        public string friday
        {
            get;
            set;
        }

        public string saturday
        {
            get;
            set;
        }

        public string sunday
        {
            get;
            set;
        }
    }
}
