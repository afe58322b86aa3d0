/*
 * Declares groups of settable values shared across the application. Most hold strings under a
 * class named for one area of the program, and one group holds two doubles. None of the classes
 * has logic or a constructor. Each string property starts as null and each double as zero until
 * other code assigns it. Each static property has one backing store per application domain, so
 * whatever one caller writes is what every later reader sees. Readers should expect null for any
 * member not yet filled in.
 */
namespace melneDex.GernalClasses
{
    /// <summary>
    /// Strings whose names mostly end in lbl or btn. Any caller may overwrite them, and nothing
    /// here checks for null or empty before they are read.
    /// </summary>
    public static class POSLanguageClass
    {
        public static string Remarkslbl { get; set; }
        public static string Qtylbl { get; set; }
        public static string barcodelbl { get; set; }
        public static string Addbtn { get; set; }
        public static string Logoutbtn { get; set; }
        public static string CustomerNamelbl { get; set; }
        public static string Balancelbl { get; set; }
        public static string Pointslbl { get; set; }
        public static string OrderListbtn { get; set; }
        public static string Bookingbtn { get; set; }
        public static string Groupbtn { get; set; }
        public static string Findbtn { get; set; }
        public static string Findcustomerbtn { get; set; }
        public static string Refreshbtn { get; set; }
        public static string SKUADDbtn { get; set; }
        public static string MenucodeSkulbl { get; set; }
        public static string VATbtn { get; set; }
        public static string NONVATbtn { get; set; }
        public static string DrawOpenbtn { get; set; }
        public static string Voidbtn { get; set; }
        public static string BarcodeRemovebtn { get; set; }
        public static string BKPbtn { get; set; }
        public static string Noofitemlbl { get; set; }
        public static string Subtotallbl { get; set; }
        public static string Discountbutn{ get; set; }
        public static string Pricetendlbl { get; set; }
        public static string Cardbtn { get; set; }
        public static string Cashbtn { get; set; }
        public static string Refundbtn { get; set; }
        public static string Payoutbtn { get; set; }
        public static string customerbtn { get; set; }
        public static string Lastreciptbtn { get; set; }
        public static string Holdorderbtn { get; set; }
        public static string Creditbtn { get; set; }
        public static string Otherbtn { get; set; }
        public static string LoyaltycrdBtn { get; set; }
        public static string VoidKioskbtn { get; set; }
        public static string OrderNowpayoutKioskbtn { get; set; }
        public static string Changelbl { get; set; }
        public static string Fullpageinvoicebtn { get; set; }
        public static string Opendrawbtn { get; set; }
        public static string Printbtn { get; set; }
        public static string NewsaleNoprintbtn { get; set; }
        public static string Donenumpadbtn { get; set; }
        public static string Clearnumpadbtn { get; set; }
        /// <summary>
        /// These last members drop the lbl/btn suffixes used above but behave the same: plain
        /// static strings that are null until assigned.
        /// </summary>
        public static string Dinein { get; set; }
        public static string Takeaway { get; set; }
        public static string Collection { get; set; }
        public static string Tables { get; set; }
        public static string Delivery { get; set; }
        public static string Amount { get; set; }
        public static string Paid { get; set; }
    }

    /// <summary>
    /// A second set of static string slots, filled and read the same way as POSLanguageClass. Its
    /// members are independent of every other class here, even where a name repeats.
    /// </summary>
    public static class ReciptLanguageClass
    {
        public static string Telphone { get; set; }
        public static string Fax { get; set; }
        public static string Email { get; set; }
        public static string RecepitNo { get; set; }
        public static string Unpaid { get; set; }
        public static string CustomerDetails { get; set; }
        public static string LoyaltyPoints { get; set; }
        public static string Products { get; set; }
        public static string Qty { get; set; }
        public static string Rate { get; set; }
        /// <summary>
        /// Amount also exists in POSLanguageClass. Assigning one does not set the other, so both
        /// must be filled wherever both are read.
        /// </summary>
        public static string Amount { get; set; }
        public static string VAT { get; set; }
        public static string Kgx { get; set; }
        public static string TotalItems { get; set; }
        public static string ICS { get; set; }
        public static string Discount { get; set; }
        public static string Subtotal { get; set; }
        public static string TotalAmount { get; set; }
        public static string CardPayment { get; set; }
        public static string refundbilNo { get; set; }
        public static string PreviousAmount { get; set; }
        public static string NewbilAmount { get; set; }
        public static string ReturnAmount { get; set; }
        public static string Cash { get; set; }
        public static string Change { get; set; }
        public static string Credit { get; set; }
        public static string Balance { get; set; }
        public static string TotalVat { get; set; }
        public static string VATNO { get; set; }
        public static string Noofperson { get; set; }
        public static string Splitbil { get; set; }
        public static string Notes { get; set; }
    }
    /// <summary>
    /// AddCustomer and Addcustomerform below share many names, sometimes spelled differently, such
    /// as Find versus Finde or TelephoneNo versus Telephone. They are separate classes with
    /// separate storage, so a value written through one is not visible through the other.
    /// </summary>
    public static class AddCustomer
    {
        public static string PrintLabel { get; set; }
        public static string History { get; set; }
        public static string Discountpercentage { get; set; }
        public static string Creditlimit { get; set; }
        public static string PrintIDlabel { get; set; }
        public static string Remarks { get; set; }
        public static string Time { get; set; }
        public static string AddAddress { get; set; }

        public static string PostCodeaddresscity { get; set; }
        public static string PostCode { get; set; }
        public static string Find { get; set; }
        public static string HouseNo { get; set; }
        public static string Address { get; set; }
        public static string FullName { get; set; }
        public static string City { get; set; }
        public static string Business { get; set; }
        public static string LoyaltycardNo { get; set; }
        public static string TelephoneNo { get; set; }
        public static string Date { get; set; }
        public static string Finder { get; set; }
        /// <summary>
        /// Takeorder appears only in this class and has no counterpart in Addcustomerform.
        /// </summary>
        public static string Takeorder { get; set; }

    }
    /// <summary>
    /// The largest group of product-related strings. Like the others, every member is independent
    /// storage with no defaults beyond null.
    /// </summary>
    public static class AddProductcls
    {
        public static string ProductsID { get; set; }
        public static string Menucode { get; set; }
        public static string Name { get; set; }
        public static string Decription { get; set; }
        public static string Category { get; set; }
        public static string SubCategory { get; set; }
        public static string SubSUbCategory { get; set; }
        public static string Brand { get; set; }
        public static string group { get; set; }
        public static string companyname { get; set; }
        public static string status { get; set; }
        public static string wight { get; set; }
        public static string sortingorder { get; set; }
        public static string Qtyalerttetbox { get; set; }
        public static string Location { get; set; }
        public static string ItemType { get; set; }
        public static string Printer { get; set; }
        public static string NoofBox { get; set; }
        public static string Vatpercenatge { get; set; }
        public static string TAxcolor { get; set; }
        public static string QtyalertCheckbox { get; set; }
        public static string Expiryalert { get; set; }
        public static string Size { get; set; }
        public static string Offer { get; set; }
        public static string Color { get; set; }
        public static string Usegorup { get; set; }
        public static string NoVat { get; set; }
        public static string Alert { get; set; }
        public static string PrintBarcode { get; set; }
        public static string Systembarcode { get; set; }
        public static string Qty { get; set; }
        public static string PPric { get; set; }
        public static string Saleprice { get; set; }
        public static string Perkg { get; set; }
        public static string Salepricepercentage { get; set; }
        /// <summary>
        /// offer differs from Offer above only by case. C# treats them as two separate properties,
        /// so writing one leaves the other unchanged, and callers must use the exact casing of the
        /// one they mean.
        /// </summary>
        public static string offer { get; set; }
        public static string Add { get; set; }
        public static string Edit { get; set; }
        public static string Delete { get; set; }
        public static string Save { get; set; }
        public static string close { get; set; }

        public static string ExpDate { get; set; }
        public static string clearimage { get; set; }
        public static string browseimage { get; set; }

    }

    /// <summary>
    /// Six independent static strings, each null until assigned. Their lower-case delete and modify
    /// are unrelated to the capitalised Delete and Modify in Customerlist.
    /// </summary>
    public static class ProductsDetails
    {
        public static string Addnewproducts { get; set; }
        public static string delete { get; set; }
        public static string modify { get; set; }
        public static string searchproducts { get; set; }
        public static string productsdetals { get; set; }
        public static string Allproducts { get; set; }
    }
    /// <summary>
    /// The type named Category is unrelated to Dashbord.Category further down. That one is only a
    /// string property of Dashbord, and the name clash does not link their values.
    /// </summary>
    public static class Category
    {
        public static string selectchoice { get; set; }
        public static string categorystatus { get; set; }
        public static string taxcolor { get; set; }
        public static string underage { get; set; }
        public static string sorder { get; set; }
        public static string ctype { get; set; }
        public static string categoryasproducts { get; set; }
        public static string Browse { get; set; }
        public static string Clear { get; set; }

    }
    public static class AddGroup
    {
        public static string groupname { get; set; }
        public static string forceselection { get; set; }
        public static string multiselection { get; set; }
        public static string minimumselection { get; set; }
        public static string maximumselection { get; set; }

    }
    /// <summary>
    /// OfferForm.Clear and Category.Clear are distinct properties, so setting one text does not
    /// fill the other.
    /// </summary>
    public static class OfferForm
    {
        public static string StartingDate { get; set; }
        public static string EndingDate { get; set; }
        public static string UnitPrice { get; set; }
        public static string useminussignforqtyrange { get; set; }
        public static string qty { get; set; }
        public static string price { get; set; }
        public static string salepricepercentae { get; set; }
        public static string Clear { get; set; }

    }

    /// <summary>
    /// This parallel customer group keeps its own spellings (Printlabel, Discountpercantage,
    /// Postcodeaddresscty, Finde, Telephone). Code must use these exact names, and it sees only
    /// values written through this class.
    /// </summary>
    public static class Addcustomerform
    {
        public static string Printlabel { get; set; }
        public static string History { get; set; }
        public static string Discountpercantage { get; set; }
        public static string Creditlimit { get; set; }
        public static string PrintIDlabel { get; set; }
        public static string Remarks { get; set; }
        public static string Time { get; set; }
        public static string AddAddress { get; set; }
        public static string Postcodeaddresscty { get; set; }
        public static string PostCode { get; set; }
        public static string Finde { get; set; }
        public static string HouseNo { get; set; }
        public static string Address { get; set; }
        public static string FullName { get; set; }
        public static string City { get; set; }
        public static string Business { get; set; }
        public static string LoyaltycardNo { get; set; }
        public static string Telephone { get; set; }
        public static string Date { get; set; }
        public static string Finder { get; set; }
    }

    /// <summary>
    /// Dashbord contains a property DashBord that differs from the class name only in case. C#
    /// allows this because a member name must not exactly equal its enclosing type's name, and it
    /// remains an ordinary static string.
    /// </summary>
    public static class Dashbord
    {
        public static string DashBord { get; set; }
        public static string Comapny { get; set; }
        public static string Employee { get; set; }
        public static string Products { get; set; }
        public static string Supplier { get; set; }
        public static string Expesnse { get; set; }
        public static string POS { get; set; }
        public static string Category { get; set; }
        public static string Logout { get; set; }
        public static string Group { get; set; }
        public static string Shoopinfo { get; set; }
        public static string Setting { get; set; }
        public static string Customer { get; set; }
        public static string Booking { get; set; }
        public static string Report { get; set; }
        public static string backup { get; set; }
        public static string Restore { get; set; }
        public static string Xreport { get; set; }
        public static string YReport { get; set; }
        public static string DetailReport { get; set; }
        public static string CustomerReport { get; set; }
        public static string CustomerCreditList { get; set; }
        public static string Saleitem { get; set; }
        public static string TopItem { get; set; }
        public static string ProfitLoss { get; set; }
        public static string Bill { get; set; }
        public static string Deriverreport { get; set; }
        public static string Allreports { get; set; }


    }
    /// <summary>
    /// Postcode contains a property postcode that differs only in case, which is allowed for the
    /// same reason. Its save, delete and close are separate from similarly named members in other
    /// classes here.
    /// </summary>
    public static class Postcode
    {
        public static string postcode { get; set; }
        public static string city { get; set; }
        public static string address { get; set; }
        public static string addcustomeraddres { get; set; }
        public static string save { get; set; }
        public static string delete { get; set; }
        public static string close { get; set; }


    }
    /// <summary>
    /// Customerlist holds six more static strings, independent of the customer groups above even
    /// where the meaning looks close.
    /// </summary>
    public static class Customerlist
    {
        public static string Addnewcustomer { get; set; }
        public static string Delete { get; set; }
        public static string Modify { get; set; }
        public static string Order { get; set; }
        public static string Walkin { get; set; }
        public static string Search { get; set; }
    }

    /// <summary>
    /// Unlike the other groups this holds two doubles rather than strings. They start at 0.0 and
    /// any code can read or replace them, so a value left by one use persists into the next until
    /// reset.
    /// </summary>
    public static class partialpaymentclass
    {
        public static double carfmadepayment { get; set; }
        public static double cashpayment { get; set; }
    }
}
