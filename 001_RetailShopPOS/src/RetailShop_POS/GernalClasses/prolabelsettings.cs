/*
 * Six static string properties shared across the process. Sizes and widths are stored as text, so
 * readers must parse them, and unset values read as null.
 */
namespace RetailShop_POS.GernalClasses
{
   public static class prolabelsettings
    {
      public static string pronamesize { get; set; }
      public static string proRatesize { get; set; }
      public static string gernalsize { get; set; }
      public static string printprolabel { get; set; }
        public static string labelwidth { get; set; }
        public static string labelxaxes { get; set; }
    }
}
