/*
 * Keeps one string per screen or action in static properties shared across the whole process, with
 * no logic of its own. Every property is null until some other code assigns it. The values are
 * strings rather than booleans, so what counts as granted depends entirely on how readers compare
 * them.
 */
using RetailShop_POS.GernalClasses;
namespace RetailShop_POS.GernalClasses
{
    /// <summary>
    /// The setters are public and there is no reset member, so replacing one user's values means
    /// assigning every property again. Any property left unassigned keeps its previous value.
    /// </summary>
    public static class Employee_Roles
    {
        public static string Refund { get; set; }
        public static string saleform_Customer { get; set; }
        public static string DashBord { get; set; }
        public static string Company { get; set; }
        public static string Employee { get; set; }
        public static string Product { get; set; }
        public static string Purchase { get; set; }
        public static string Expanse { get; set; }
        public static string Sale { get; set; }
        public static string Licanc { get; set; }
        public static string AddShopinfo { get; set; }
        public static string Addcustomer { get; set; }
        public static string ProfitLos { get; set; }
        public static string TopItem { get; set; }
        public static string Setting { get; set; }

        public static string Allowtosave { get; set; }
        public static string Allowtodelete { get; set; }
        public static string Allowtomodify { get; set; }
        public static string UseTakeorderbutton { get; set; }
        public static string MisVat { get; set; }
        public static string NonMisVat { get; set; }
        public static string AllowaddcustomerinSale { get; set; }
        public static string Allowtoeditbill { get; set; }
        public static string CashDrawaccess { get; set; }
        public static string Voidbill { get; set; }
        public static string changePriceonPOS { get; set; }
        public static string allowtousevoucher { get; set; }
        public static string Showpprice { get; set; }
        public static string AllowdiscountonPOS { get; set; }
    }
}
