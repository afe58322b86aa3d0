/*
 * Holds values shared by the whole process in five static strings, two flags and one int. Each
 * starts as null, false or 0 until some other code sets it.
 */
namespace RetailShop_POS.GernalClasses
{
    public static class ActiveEmployedetails
    {
        public static string EmID { get; set; }
        public static string Name { get; set; }
        public static string Accessgroup { get; set; }
        public static bool MsgboxResult { get; set; }
        public static bool Isfilproductfromsale { get; set; }
        public static string barcodeno { get; set; }
        public static string CatName { get; set; }
        public static int LeftNoofdays { get; set; }
    }
}
