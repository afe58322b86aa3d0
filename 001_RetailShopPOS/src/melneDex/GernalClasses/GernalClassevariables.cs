namespace melneDex.GernalClasses
{
    /// <summary>
    /// Values shared by nested forms of one sale.
    /// </summary>
    public static class GernalClassevariables
    {
        /// <summary>
        /// The sold-line Sr before the first offer popup opened; lines above it belong to the popups.
        /// </summary>
        public static string FirstSr { get; set; }

        /// <summary>
        /// Set by the weight dialog when it is cancelled.
        /// </summary>
        public static bool iscancelfromweightbox { get; set; }
    }
}
