namespace melneDex.Salonbooking
{
    /// <summary>
    /// Set when a salon booking is turned into a sale: the sale form opens with its customer.
    /// </summary>
    public static class Salonsetup
    {
        public static bool IsorderfromSalon { get; set; }
        public static string CID { get; set; }
        public static string cname { get; set; }
    }
}
