/*
 * Holds a single settable string, GNames, and has no behaviour.
 */
namespace RetailShop_POS.Moodels
{
   class AddgroupfromCheckBox
    {

        public string GNames { get; set; }
    }
}
