/*
 * Holds three settable strings, Details, Description and Qty, with no logic.
 */
namespace melneDex.GernalClasses
{
    class PrintDineinDetailsCls
    {
        public string Details { get; set; }
        public string Description { get; set; }
        public string Qty { get; set; }
    }
}
