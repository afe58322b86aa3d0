/*
 * Groups two string lists and one _1100 object; none is created here, so each stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace APIIntegrsation
{
    public class SubItem
    {
        public List<string> _1102
        {
            get;
            set;
        }

        public _1100 _1100
        {
            get;
            set;
        }

        public List<string> _1095
        {
            get;
            set;
        }
    }
}
