/*
 * Holds one list of strings, _485, with no behavior of its own.
 */
using System.Collections.Generic;

namespace APIIntegrsation
{
    public class AddonQty
    {
        public List<string> _485
        {
            get;
            set;
        }
    }
}
