namespace melneDex.Loyalty_Program
{
    /// <summary>
    /// The loyalty card attached to the current bill: its customer, points, and whether the
    /// points are spent on this bill.
    /// </summary>
    public static class CustomerPointsDetils
    {
        public static string CID { get; set; }
        public static string Cnmae { get; set; }
        public static string Points { get; set; }
        public static bool usepointsinbil { get; set; }
        public static bool Gobyloyaltybtn { get; set; }
        public static string RemaningpointsafterUse { get; set; } = "0";
    }
}
