/*
 * Process-wide static values: person count, bill number, a ready-for-print bill number with its
 * flag, and table.
 */
namespace melneDex.GernalClasses
{
    class ResturentsVersionClass
    {

        public static string NoofPerson { get; set; }
        public static string BillNo { get; set; }
        public static string ReadyforprintBillNo { get; set; }

        public static bool isreadyforprint { get; set; }
        public static string Table { get; set; }
    }
}
