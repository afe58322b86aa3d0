/*
 * Loads the caption text for one screen in one language from the database and copies it into
 * static caption holders that the screens read. The constructor fetches rows through DbAccess and
 * builds a dictionary keyed by the first column, with the second column as the value. The form
 * name then picks which private Fill methods run. Each Fill method looks up fixed English phrases
 * and overwrites the matching static member only when that phrase is found. Because every target
 * is static, the results outlive this object, and a later construction for another form or
 * language overwrites them.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Collections.Generic;
using System.Data;

namespace melneDex.GernalClasses
{
    /// <summary>
    /// Builds its lookup table in the constructor and then copies entries out to static members, so
    /// creating an instance is the whole operation. No public member exposes the table, so callers
    /// only see the effect through the static caption classes.
    /// </summary>
    public class GetandSetlanguageWord
    {
        /// <summary>
        /// Maps a stored phrase (column 0) to its caption (column 1) for the requested form and
        /// language. Lookups use the default ordinal comparer, so keys are case- and
        /// space-sensitive: "LogOut" and "Logout" are different keys, and so are "Balance" and
        /// "Balance :".
        /// </summary>
        Dictionary<string, string> _LanguageList = new Dictionary<string, string>();
        /// <summary>
        /// Lanuage and FormName are used only as values for the query. FormName is also compared by
        /// exact, case-sensitive equality to choose the Fill methods. A form name that matches none
        /// of the checks still runs the query but updates no static member.
        /// </summary>
        public GetandSetlanguageWord(string Lanuage, string FormName)
        {

            // The arguments follow the order procedure name, first parameter name, second
            // parameter name, first value, second value. FormName therefore pairs with "@Formname"
            // and Lanuage with "@langaugeName". What comes back is whatever rows the procedure
            // returns for that pair.
            DataTable dtLanguageList = DbAccess.Withtwoparamtere("USP_Select_Words_baseon_Word", "@Formname", "@langaugeName", FormName, Lanuage);
            // With zero rows the dictionary stays empty. Every later TryGetValue then misses, and
            // the static captions keep their current values. The only exception is the "Receipt"
            // branch, which does not read the dictionary.
            if (dtLanguageList.Rows.Count > 0)
            {
                for (int i = 0; i < dtLanguageList.Rows.Count; i++)
                {
                    // Only the first two columns are read, by position, so the procedure's column
                    // order matters more than the column names. Convert.ToString turns each cell
                    // into a string before it is used as a key or value.
                    string DefaultName = Convert.ToString(dtLanguageList.Rows[i][0]);
                    string ChangeName = Convert.ToString(dtLanguageList.Rows[i][1]);
                    // When the same phrase comes back in more than one row, the first row wins and
                    // later rows are skipped. For example, rows ("Cash","A") then ("Cash","B")
                    // give _LanguageList["Cash"] = "A". Calling Add without this check would throw
                    // ArgumentException on the second row.
                    if (!_LanguageList.ContainsKey(DefaultName))
                    {
                        _LanguageList.Add(DefaultName, ChangeName);
                    }
                }
            }
            // These are independent if statements rather than an else-if chain, so every matching
            // branch runs, in source order. The dictionary is fully built before any branch runs.
            if (FormName == "POS")
            {
                FillPosScreenwords(_LanguageList);

            }
            // "Add Customer" matches here and again further down. Both FillAddCustomer and then
            // FillAddcstomerForm run, each filling a different static class from the same
            // dictionary.
            if (FormName == "Add Customer")
            {
                FillAddCustomer(_LanguageList);
            }
            if (FormName == "Add Products")
            {
                FillAddProduct(_LanguageList);
            }
            if (FormName == "Products Details")
            {
                FillProductDetails(_LanguageList);
            }
            if (FormName == "Add Category")
            {
                FillCategory(_LanguageList);
            }
            if (FormName == "Add Group")
            {
                FillGroupds(_LanguageList);
            }
            if (FormName == "Offer Form")
            {
                FillOfferForm(_LanguageList);
            }
            // Runs in addition to the "Add Customer" branch above and after it. AddCustomer and
            // Addcustomerform end up with captions from the same rows.
            if (FormName == "Add Customer")
            {
                FillAddcstomerForm(_LanguageList);
            }
            if (FormName == "Dashbord")
            {
                FillDashbordForm(_LanguageList);
            }
            if (FormName == "Add post Code")
            {
                FillAddPostCodeForm(_LanguageList);
            }
            if (FormName == "Customer Details")
            {
                FilCustomerList(_LanguageList);
            }
            // Unlike the other branches, the method called here ignores the dictionary and writes
            // fixed English text. The rows fetched for a "Receipt" form therefore have no effect
            // on any static member.
            if (FormName == "Receipt")
            {
                FilReceiptWords(_LanguageList);
            }
        }

        /// <summary>
        /// Assigns hard-coded English captions to ReciptLanguageClass whatever the dictionary
        /// holds. If a "POS" construction has already filled translated receipt words, building a
        /// "Receipt" instance afterwards puts these English values back. Only the members listed
        /// here are reset; Fax, Email, Rate and Qty are left as they were.
        /// </summary>
        private void FilReceiptWords(Dictionary<string, string> _LanguageList)
        {
            ReciptLanguageClass.RecepitNo = "Receipt No";
            ReciptLanguageClass.Unpaid = "Unpaid";
            ReciptLanguageClass.CustomerDetails = "Customer Details";
            ReciptLanguageClass.Telphone = "Telephone";
            ReciptLanguageClass.LoyaltyPoints = "Loyalty";
            ReciptLanguageClass.Products = "Products";
            ReciptLanguageClass.Amount = "Amount";
            ReciptLanguageClass.VAT = "VAT";
            ReciptLanguageClass.Kgx = "Kg";
            ReciptLanguageClass.TotalItems = "Total Items";
            ReciptLanguageClass.ICS = "ICS";
            ReciptLanguageClass.Discount = "Discount";
            ReciptLanguageClass.Subtotal = "Sub Total";
            ReciptLanguageClass.TotalAmount = "Total Amount";
            ReciptLanguageClass.CardPayment = "Card Payment";
            ReciptLanguageClass.Cash = "Cash";
            ReciptLanguageClass.refundbilNo = "Refund Bill No";
            ReciptLanguageClass.PreviousAmount = "Previous";
            ReciptLanguageClass.NewbilAmount = "New Bill No";
            ReciptLanguageClass.ReturnAmount = "Return Amount";
            ReciptLanguageClass.Change = "Change";
            ReciptLanguageClass.Credit = "Credit";
            ReciptLanguageClass.Balance = "Balance";
            ReciptLanguageClass.TotalVat = "Total Vat";
            ReciptLanguageClass.VATNO ="VAT No";
            ReciptLanguageClass.Noofperson = "No of Person";
            ReciptLanguageClass.Splitbil = "Split Bill";
            ReciptLanguageClass.Notes = "Notes";
        }
        /// <summary>
        /// Fills the customer-list captions. Each key is looked up on its own, so a missing phrase
        /// leaves only that one static member unchanged.
        /// </summary>
        private void FilCustomerList(Dictionary<string, string> _LanguageList)
        {
            // The initial value is never read: TryGetValue always assigns ln, and ln is only
            // copied inside the success branch.
            string ln = "";
            if (_LanguageList.TryGetValue("Add New Customer", out ln))
            {
                Customerlist.Addnewcustomer = ln;
            }
            if (_LanguageList.TryGetValue("Delete", out ln))
            {
                Customerlist.Delete = ln;
            }
            if (_LanguageList.TryGetValue("Modify", out ln))
            {
                Customerlist.Modify = ln;
            }
            if (_LanguageList.TryGetValue("Order", out ln))
            {
                Customerlist.Order = ln;
            }
            if (_LanguageList.TryGetValue("Walk In", out ln))
            {
                Customerlist.Walkin = ln;
            }
            if (_LanguageList.TryGetValue("Search", out ln))
            {
                Customerlist.Search = ln;
            }
        }
        /// <summary>
        /// Fills the post-code form captions. "Delete", "Save", "Close", "City" and "Address" are
        /// shared phrases, so the same rows also feed other screens when those screens are built
        /// with the same language.
        /// </summary>
        private void FillAddPostCodeForm(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Post Code", out ln))
            {
                Postcode.postcode = ln;
            }
            if (_LanguageList.TryGetValue("City", out ln))
            {
                Postcode.city = ln;
            }
            if (_LanguageList.TryGetValue("Address", out ln))
            {
                Postcode.address = ln;
            }
            if (_LanguageList.TryGetValue("Add Customer Address", out ln))
            {
                Postcode.addcustomeraddres = ln;
            }
            if (_LanguageList.TryGetValue("Save", out ln))
            {
                Postcode.save = ln;
            }
            if (_LanguageList.TryGetValue("Delete", out ln))
            {
                Postcode.delete = ln;
            }
            if (_LanguageList.TryGetValue("Close", out ln))
            {
                Postcode.close = ln;
            }
        }
        /// <summary>
        /// Fills the dashboard captions from the phrases for the "Dashbord" form. Each phrase is
        /// written only on a hit, so a partial translation gives a mix of new and previous
        /// captions.
        /// </summary>
        private void FillDashbordForm(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Dashbord", out ln))
            {
                Dashbord.DashBord = ln;
            }
            if (_LanguageList.TryGetValue("Company", out ln))
            {
                Dashbord.Comapny = ln;
            }
            if (_LanguageList.TryGetValue("Employee", out ln))
            {
                Dashbord.Employee = ln;
            }
            if (_LanguageList.TryGetValue("Products", out ln))
            {
                Dashbord.Products = ln;
            }
            if (_LanguageList.TryGetValue("Supplier", out ln))
            {
                Dashbord.Supplier = ln;
            }
            if (_LanguageList.TryGetValue("Expense", out ln))
            {
                Dashbord.Expesnse = ln;
            }
            if (_LanguageList.TryGetValue("POS", out ln))
            {
                Dashbord.POS = ln;
            }
            if (_LanguageList.TryGetValue("Customer", out ln))
            {
                Dashbord.Customer = ln;
            }
            if (_LanguageList.TryGetValue("Booking", out ln))
            {
                Dashbord.Booking = ln;
            }
            if (_LanguageList.TryGetValue("Category", out ln))
            {
                Dashbord.Category = ln;
            }
            if (_LanguageList.TryGetValue("Logout", out ln))
            {
                Dashbord.Logout = ln;
            }
            if (_LanguageList.TryGetValue("Group", out ln))
            {
                Dashbord.Group = ln;
            }
            if (_LanguageList.TryGetValue("Shop info", out ln))
            {
                Dashbord.Shoopinfo = ln;
            }
            if (_LanguageList.TryGetValue("Setting", out ln))
            {
                Dashbord.Setting = ln;
            }
            if (_LanguageList.TryGetValue("", out ln))
            {
                Dashbord.Customer = ln;
            }
            if (_LanguageList.TryGetValue("", out ln))
            {
                Dashbord.Booking = ln;
            }
            // The keys from here on spell report names exactly as stored, for example "Backp",
            // "Xreport" and "Zreport". Because matching is exact, a row whose phrase differs in
            // spelling, case or spacing is never used.
            if (_LanguageList.TryGetValue("Reports", out ln))
            {
                Dashbord.Report = ln;
            }
            if (_LanguageList.TryGetValue("Backp", out ln))
            {
                Dashbord.backup = ln;
            }
            if (_LanguageList.TryGetValue("Restore", out ln))
            {
                Dashbord.Restore = ln;
            }
            if (_LanguageList.TryGetValue("Xreport", out ln))
            {
                Dashbord.Xreport = ln;
            }
            if (_LanguageList.TryGetValue("Zreport", out ln))
            {
                Dashbord.YReport = ln;
            }
            if (_LanguageList.TryGetValue("Detail report", out ln))
            {
                Dashbord.DetailReport = ln;
            }
            if (_LanguageList.TryGetValue("Customer report", out ln))
            {
                Dashbord.CustomerReport = ln;
            }
            if (_LanguageList.TryGetValue("Customer Credit List", out ln))
            {
                Dashbord.CustomerCreditList = ln;
            }
            if (_LanguageList.TryGetValue("Sale items", out ln))
            {
                Dashbord.Saleitem = ln;
            }
            if (_LanguageList.TryGetValue("Top items", out ln))
            {
                Dashbord.TopItem = ln;
            }
            if (_LanguageList.TryGetValue("Profitloss", out ln))
            {
                Dashbord.ProfitLoss = ln;
            }
            if (_LanguageList.TryGetValue("Bills", out ln))
            {
                Dashbord.Bill = ln;
            }
            if (_LanguageList.TryGetValue("Driver Report", out ln))
            {
                Dashbord.Deriverreport = ln;
            }
            if (_LanguageList.TryGetValue("All reports", out ln))
            {
                Dashbord.Allreports = ln;
            }
        }
        /// <summary>
        /// Fills a second customer-form holder, Addcustomerform, with mostly the same phrases as
        /// FillAddCustomer. The member names differ, for example Finde versus Find and Telephone
        /// versus TelephoneNo.
        /// </summary>
        private void FillAddcstomerForm(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            // "Print Label" and "Print ID label" below both write Addcustomerform.PrintIDlabel.
            // When both phrases exist, the later "Print ID label" value wins. When only "Print
            // Label" exists, its value is kept.
            if (_LanguageList.TryGetValue("Print Label", out ln))
            {
                Addcustomerform.PrintIDlabel = ln;
            }
            if (_LanguageList.TryGetValue("History", out ln))
            {
                Addcustomerform.History = ln;
            }
            if (_LanguageList.TryGetValue("Dis%", out ln))
            {
                Addcustomerform.Discountpercantage = ln;
            }
            if (_LanguageList.TryGetValue("Credit Limit", out ln))
            {
                Addcustomerform.Creditlimit = ln;
            }
            // Runs after the "Print Label" lookup and overwrites the same member on a hit. A
            // missing "Print ID label" phrase leaves the earlier value in place.
            if (_LanguageList.TryGetValue("Print ID label", out ln))
            {
                Addcustomerform.PrintIDlabel = ln;
            }
            if (_LanguageList.TryGetValue("Remarks", out ln))
            {
                Addcustomerform.Remarks = ln;
            }
            if (_LanguageList.TryGetValue("Time", out ln))
            {
                Addcustomerform.Time = ln;
            }
            if (_LanguageList.TryGetValue("Add Address", out ln))
            {
                Addcustomerform.AddAddress = ln;
            }
            if (_LanguageList.TryGetValue("Post code Address City", out ln))
            {
                Addcustomerform.Postcodeaddresscty = ln;
            }
            if (_LanguageList.TryGetValue("Post Code", out ln))
            {
                Addcustomerform.PostCode = ln;
            }
            if (_LanguageList.TryGetValue("Find", out ln))
            {
                Addcustomerform.Finde = ln;
            }
            if (_LanguageList.TryGetValue("House No", out ln))
            {
                Addcustomerform.HouseNo = ln;
            }
            if (_LanguageList.TryGetValue("Address", out ln))
            {
                Addcustomerform.Address = ln;
            }
            if (_LanguageList.TryGetValue("Full Name", out ln))
            {
                Addcustomerform.FullName = ln;
            }
            if (_LanguageList.TryGetValue("City", out ln))
            {
                Addcustomerform.City = ln;
            }
            if (_LanguageList.TryGetValue("Business", out ln))
            {
                Addcustomerform.Business = ln;
            }
            if (_LanguageList.TryGetValue("Loyalty Card No", out ln))
            {
                Addcustomerform.LoyaltycardNo = ln;
            }
            if (_LanguageList.TryGetValue("Telephone No", out ln))
            {
                Addcustomerform.Telephone = ln;
            }
            if (_LanguageList.TryGetValue("Date", out ln))
            {
                Addcustomerform.Date = ln;
            }
            if (_LanguageList.TryGetValue("Finder", out ln))
            {
                Addcustomerform.Finder = ln;
            }
        }
        /// <summary>
        /// Fills the offer-form captions. "Qty", "Price" and "Clear" are generic phrases that the
        /// POS and category screens also read, but each screen is only filled when its own form
        /// name is requested.
        /// </summary>
        private void FillOfferForm(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Starting Date", out ln))
            {
                OfferForm.StartingDate = ln;
            }
            if (_LanguageList.TryGetValue("Ending Date", out ln))
            {
                OfferForm.EndingDate = ln;
            }
            if (_LanguageList.TryGetValue("Unit Price", out ln))
            {
                OfferForm.UnitPrice = ln;
            }
            // The stored phrase must match this text exactly, including the spaces around the
            // hyphen and the lower-case "use".
            if (_LanguageList.TryGetValue("use - Signfor qty Range", out ln))
            {
                OfferForm.useminussignforqtyrange = ln;
            }
            if (_LanguageList.TryGetValue("Qty", out ln))
            {
                OfferForm.qty = ln;
            }
            if (_LanguageList.TryGetValue("Price", out ln))
            {
                OfferForm.price = ln;
            }
            if (_LanguageList.TryGetValue("Sale Price%", out ln))
            {
                OfferForm.salepricepercentae = ln;
            }
            if (_LanguageList.TryGetValue("Clear", out ln))
            {
                OfferForm.Clear = ln;
            }
        }
        /// <summary>
        /// Fills the group-form captions. Note the exact key "Multi Selecion": a row spelled any
        /// other way will not match.
        /// </summary>
        private void FillGroupds(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Group Name", out ln))
            {
                AddGroup.groupname = ln;
            }
            if (_LanguageList.TryGetValue("Force Selection", out ln))
            {
                AddGroup.forceselection = ln;
            }
            if (_LanguageList.TryGetValue("Multi Selecion", out ln))
            {
                AddGroup.multiselection = ln;
            }
            if (_LanguageList.TryGetValue("Minimum Selection", out ln))
            {
                AddGroup.minimumselection = ln;
            }
            if (_LanguageList.TryGetValue("Max Selection", out ln))
            {
                AddGroup.maximumselection = ln;
            }
        }
        /// <summary>
        /// Fills the category-form captions. The "Text Color" phrase goes into Category.taxcolor,
        /// while the add-product screen looks up "Tex Color" for its own colour caption. These are
        /// two separate keys.
        /// </summary>
        private void FillCategory(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Select Choice", out ln))
            {
                Category.selectchoice = ln;
            }
            if (_LanguageList.TryGetValue("Cat Status", out ln))
            {
                Category.categorystatus = ln;
            }
            if (_LanguageList.TryGetValue("Text Color", out ln))
            {
                Category.taxcolor = ln;
            }
            if (_LanguageList.TryGetValue("Under age", out ln))
            {
                Category.underage = ln;
            }
            if (_LanguageList.TryGetValue("Sorder", out ln))
            {
                Category.sorder = ln;
            }
            if (_LanguageList.TryGetValue("Ctype", out ln))
            {
                Category.ctype = ln;
            }
            if (_LanguageList.TryGetValue("Category as Product", out ln))
            {
                Category.categoryasproducts = ln;
            }
            if (_LanguageList.TryGetValue("Browse", out ln))
            {
                Category.Browse = ln;
            }
            if (_LanguageList.TryGetValue("Clear", out ln))
            {
                Category.Clear = ln;
            }
        }
        /// <summary>
        /// Fills the product-list captions. Member names are lower- and mixed-case and are used
        /// exactly as the ProductsDetails class declares them.
        /// </summary>
        private void FillProductDetails(Dictionary<string, string> _LanguageList)
        {
            // String and string are the same type, so this declaration behaves exactly like the
            // string locals in the other Fill methods.
            String ln = "";
            if (_LanguageList.TryGetValue("Add New Product", out ln))
            {
                ProductsDetails.Addnewproducts = ln;
            }
            if (_LanguageList.TryGetValue("Delete", out ln))
            {
                ProductsDetails.delete = ln;
            }
            if (_LanguageList.TryGetValue("Modify", out ln))
            {
                ProductsDetails.modify = ln;
            }
            if (_LanguageList.TryGetValue("Search Product", out ln))
            {
                ProductsDetails.searchproducts = ln;
            }
            if (_LanguageList.TryGetValue("Product Details", out ln))
            {
                ProductsDetails.productsdetals = ln;
            }
            if (_LanguageList.TryGetValue("All Products", out ln))
            {
                ProductsDetails.Allproducts = ln;
            }
        }
        /// <summary>
        /// Fills the largest set of captions, for the add-product form. Two keys that differ only
        /// by a trailing letter or a case change, such as "Offers" versus "Offer", fill different
        /// members (Offer versus offer).
        /// </summary>
        private void FillAddProduct(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Product ID", out ln))
            {
                AddProductcls.ProductsID = ln;
            }
            if (_LanguageList.TryGetValue("Menu Code", out ln))
            {
                AddProductcls.Menucode = ln;
            }
            if (_LanguageList.TryGetValue("Name", out ln))
            {
                AddProductcls.Name = ln;
            }
            if (_LanguageList.TryGetValue("Description", out ln))
            {
                AddProductcls.Decription = ln;
            }
            if (_LanguageList.TryGetValue("Category", out ln))
            {
                AddProductcls.Category = ln;
            }
            if (_LanguageList.TryGetValue("Sub Category", out ln))
            {
                AddProductcls.SubCategory = ln;
            }
            if (_LanguageList.TryGetValue("Sub Sub category", out ln))
            {
                AddProductcls.SubSUbCategory = ln;
            }
            if (_LanguageList.TryGetValue("Brand", out ln))
            {
                AddProductcls.Brand = ln;
            }
            if (_LanguageList.TryGetValue("Group", out ln))
            {
                AddProductcls.group = ln;
            }
            if (_LanguageList.TryGetValue("Company Name", out ln))
            {
                AddProductcls.companyname = ln;
            }
            if (_LanguageList.TryGetValue("Status", out ln))
            {
                AddProductcls.status = ln;
            }
            if (_LanguageList.TryGetValue("Weight", out ln))
            {
                AddProductcls.wight = ln;
            }
            if (_LanguageList.TryGetValue("Sorting Order", out ln))
            {
                AddProductcls.sortingorder = ln;
            }
            // "Qty Alert textbox" and "Qty Alert Checkbox" below are separate phrases, so each
            // control label can be translated on its own.
            if (_LanguageList.TryGetValue("Qty Alert textbox", out ln))
            {
                AddProductcls.Qtyalerttetbox = ln;
            }
            if (_LanguageList.TryGetValue("Location", out ln))
            {
                AddProductcls.Location = ln;
            }
            if (_LanguageList.TryGetValue("Item Type", out ln))
            {
                AddProductcls.ItemType = ln;
            }
            if (_LanguageList.TryGetValue("Printer", out ln))
            {
                AddProductcls.Printer = ln;
            }
            if (_LanguageList.TryGetValue("No of Box Printing", out ln))
            {
                AddProductcls.NoofBox = ln;
            }
            if (_LanguageList.TryGetValue("Vat Percentage", out ln))
            {
                AddProductcls.Vatpercenatge = ln;
            }
            if (_LanguageList.TryGetValue("Tex Color", out ln))
            {
                AddProductcls.TAxcolor = ln;
            }
            if (_LanguageList.TryGetValue("Qty Alert Checkbox", out ln))
            {
                AddProductcls.QtyalertCheckbox = ln;
            }
            if (_LanguageList.TryGetValue("Expiry Alert", out ln))
            {
                AddProductcls.Expiryalert = ln;
            }
            if (_LanguageList.TryGetValue("Size", out ln))
            {
                AddProductcls.Size = ln;
            }
            if (_LanguageList.TryGetValue("Offers", out ln))
            {
                AddProductcls.Offer = ln;
            }
            if (_LanguageList.TryGetValue("Colors", out ln))
            {
                AddProductcls.Color = ln;
            }
            if (_LanguageList.TryGetValue("Use Groups", out ln))
            {
                AddProductcls.Usegorup = ln;
            }
            if (_LanguageList.TryGetValue("No Vat", out ln))
            {
                AddProductcls.NoVat = ln;
            }
            if (_LanguageList.TryGetValue("Alert", out ln))
            {
                AddProductcls.Alert = ln;
            }
            if (_LanguageList.TryGetValue("Print Barcode", out ln))
            {
                AddProductcls.PrintBarcode = ln;
            }
            if (_LanguageList.TryGetValue("System Barcode", out ln))
            {
                AddProductcls.Systembarcode = ln;
            }
            if (_LanguageList.TryGetValue("Qty", out ln))
            {
                AddProductcls.Qty = ln;
            }
            // "PPrice" is matched literally. It is a different key from "Price" used by the offer
            // form and from "Sale Price" below.
            if (_LanguageList.TryGetValue("PPrice", out ln))
            {
                AddProductcls.PPric = ln;
            }
            if (_LanguageList.TryGetValue("Sale Price", out ln))
            {
                AddProductcls.Saleprice = ln;
            }
            if (_LanguageList.TryGetValue("Per Kg", out ln))
            {
                AddProductcls.Perkg = ln;
            }
            // "Sale Price%" is the same key the offer form reads. When add-product and offer forms
            // are built in the same language, both captions come from one stored row.
            if (_LanguageList.TryGetValue("Sale Price%", out ln))
            {
                AddProductcls.Salepricepercentage = ln;
            }
            if (_LanguageList.TryGetValue("Offer", out ln))
            {
                AddProductcls.offer = ln;
            }
            if (_LanguageList.TryGetValue("Add", out ln))
            {
                AddProductcls.Add = ln;
            }
            if (_LanguageList.TryGetValue("Edit", out ln))
            {
                AddProductcls.Edit = ln;
            }
            if (_LanguageList.TryGetValue("Delete", out ln))
            {
                AddProductcls.Delete = ln;
            }
            if (_LanguageList.TryGetValue("Save", out ln))
            {
                AddProductcls.Save = ln;
            }
            if (_LanguageList.TryGetValue("Close", out ln))
            {
                AddProductcls.close = ln;
            }
            if (_LanguageList.TryGetValue("Exp Date", out ln))
            {
                AddProductcls.ExpDate = ln;
            }
            if (_LanguageList.TryGetValue("Clear Image", out ln))
            {
                AddProductcls.clearimage = ln;
            }
            if (_LanguageList.TryGetValue("Browse Image", out ln))
            {
                AddProductcls.browseimage = ln;
            }
        }
        /// <summary>
        /// Fills the AddCustomer holder. This is the first of the two methods run for the "Add
        /// Customer" form name. Unlike FillAddcstomerForm, it keeps "Print Label" and "Print ID
        /// label" in separate members and also reads "Take Order".
        /// </summary>
        private void FillAddCustomer(Dictionary<string, string> _LanguageList)
        {
            string ln = "";
            if (_LanguageList.TryGetValue("Print Label", out ln))
            {
                AddCustomer.PrintLabel = ln;
            }
            if (_LanguageList.TryGetValue("History", out ln))
            {
                AddCustomer.History = ln;
            }
            if (_LanguageList.TryGetValue("Dis%", out ln))
            {
                AddCustomer.Discountpercentage = ln;
            }
            if (_LanguageList.TryGetValue("Credit Limit", out ln))
            {
                AddCustomer.Creditlimit = ln;
            }
            if (_LanguageList.TryGetValue("Print ID label", out ln))
            {
                AddCustomer.PrintIDlabel = ln;
            }
            if (_LanguageList.TryGetValue("Remarks", out ln))
            {
                AddCustomer.Remarks = ln;
            }
            if (_LanguageList.TryGetValue("Time", out ln))
            {
                AddCustomer.Time = ln;
            }
            if (_LanguageList.TryGetValue("Add Address", out ln))
            {
                AddCustomer.AddAddress = ln;
            }
            if (_LanguageList.TryGetValue("Post code Address City", out ln))
            {
                AddCustomer.PostCodeaddresscity = ln;
            }
            if (_LanguageList.TryGetValue("Post Code", out ln))
            {
                AddCustomer.PostCode = ln;
            }
            if (_LanguageList.TryGetValue("Find", out ln))
            {
                AddCustomer.Find = ln;
            }
            if (_LanguageList.TryGetValue("House No", out ln))
            {
                AddCustomer.HouseNo = ln;
            }
            if (_LanguageList.TryGetValue("Address", out ln))
            {
                AddCustomer.Address = ln;
            }
            if (_LanguageList.TryGetValue("Full Name", out ln))
            {
                AddCustomer.FullName = ln;
            }
            if (_LanguageList.TryGetValue("City", out ln))
            {
                AddCustomer.City = ln;
            }
            if (_LanguageList.TryGetValue("Business", out ln))
            {
                AddCustomer.Business = ln;
            }
            if (_LanguageList.TryGetValue("Loyalty Card No", out ln))
            {
                AddCustomer.LoyaltycardNo = ln;
            }
            if (_LanguageList.TryGetValue("Telephone No", out ln))
            {
                AddCustomer.TelephoneNo = ln;
            }
            if (_LanguageList.TryGetValue("Date", out ln))
            {
                AddCustomer.Date = ln;
            }
            if (_LanguageList.TryGetValue("Finder", out ln))
            {
                AddCustomer.Finder = ln;
            }
            if (_LanguageList.TryGetValue("Take Order", out ln))
            {
                AddCustomer.Takeorder = ln;
            }

        }
        /// <summary>
        /// Fills the POS screen captions and then, in a second block, the receipt captions.
        /// Building a "POS" instance is the only shown way to get translated receipt text, since
        /// the "Receipt" branch writes fixed English.
        /// </summary>
        private void FillPosScreenwords(Dictionary<string, string> _LanguageList)
        {
           
            // Reused for every POS lookup. Each TryGetValue overwrites it, so no value leaks from
            // one key to the next.
            string ln = "";
            if (_LanguageList.TryGetValue("Take Away", out ln))
            {
                POSLanguageClass.Takeaway = ln;
            }
            if (_LanguageList.TryGetValue("Collection", out ln))
            {
                POSLanguageClass.Collection = ln;
            }
            if (_LanguageList.TryGetValue("Dine In", out ln))
            {
                POSLanguageClass.Dinein = ln;
            }
            if (_LanguageList.TryGetValue("Delivery", out ln))
            {
                POSLanguageClass.Delivery = ln;
            }
            if (_LanguageList.TryGetValue("Table", out ln))
            {
                POSLanguageClass.Tables = ln;
            }
            if (_LanguageList.TryGetValue("Remarks", out ln))
            {
                POSLanguageClass.Remarkslbl = ln;
            }
            if (_LanguageList.TryGetValue("Qty", out ln))
            {
                POSLanguageClass.Qtylbl = ln;
            }
            if (_LanguageList.TryGetValue("Barcode", out ln))
            {
                POSLanguageClass.barcodelbl = ln;
            }
            if (_LanguageList.TryGetValue("Add", out ln))
            {
                POSLanguageClass.Addbtn = ln;
            }
            // Written "LogOut" with a capital O. Because keys are case-sensitive, this is a
            // different row from the dashboard's "Logout", and each form needs its own spelling
            // stored.
            if (_LanguageList.TryGetValue("LogOut", out ln))
            {
                POSLanguageClass.Logoutbtn = ln;
            }
            if (_LanguageList.TryGetValue("Balance", out ln))
            {
                POSLanguageClass.Balancelbl = ln;
            }
            if (_LanguageList.TryGetValue("Points", out ln))
            {
                POSLanguageClass.Pointslbl = ln;
            }
            if (_LanguageList.TryGetValue("Order List", out ln))
            {
                POSLanguageClass.OrderListbtn = ln;
            }
            // Keys such as "BookingbtnPOS", "Find CustomerPOS", "SKUAdd" and "Skumenue" look like
            // internal identifiers rather than display text. They must still appear with exactly
            // this spelling in column 0 for the POS form.
            if (_LanguageList.TryGetValue("BookingbtnPOS", out ln))
            {
                POSLanguageClass.Bookingbtn = ln;
            }
            if (_LanguageList.TryGetValue("Group", out ln))
            {
                POSLanguageClass.Groupbtn = ln;
            }
            if (_LanguageList.TryGetValue("Find", out ln))
            {
                POSLanguageClass.Findbtn = ln;
            }
            if (_LanguageList.TryGetValue("Find CustomerPOS", out ln))
            {
                POSLanguageClass.Findcustomerbtn = ln;
            }
            if (_LanguageList.TryGetValue("Refresh", out ln))
            {
                POSLanguageClass.Refreshbtn = ln;
            }
            if (_LanguageList.TryGetValue("SKUAdd", out ln))
            {
                POSLanguageClass.SKUADDbtn = ln;
            }
            if (_LanguageList.TryGetValue("Skumenue", out ln))
            {
                POSLanguageClass.MenucodeSkulbl = ln;
            }
            if (_LanguageList.TryGetValue("VAT", out ln))
            {
                POSLanguageClass.VATbtn = ln;
            }
            if (_LanguageList.TryGetValue("NON VAT", out ln))
            {
                POSLanguageClass.NONVATbtn = ln;
            }
            // "Draw Open" is read twice in this method: here for DrawOpenbtn and again below for
            // Opendrawbtn. One stored row therefore sets both buttons to the same caption.
            if (_LanguageList.TryGetValue("Draw Open", out ln))
            {
                POSLanguageClass.DrawOpenbtn = ln;
            }
            // "Void" is looked up again further down for VoidKioskbtn, so the regular and kiosk
            // void buttons always receive the same translated caption.
            if (_LanguageList.TryGetValue("Void", out ln))
            {
                POSLanguageClass.Voidbtn = ln;
            }
            if (_LanguageList.TryGetValue("BarcodeRemove", out ln))
            {
                POSLanguageClass.BarcodeRemovebtn = ln;
            }
            if (_LanguageList.TryGetValue("BKP", out ln))
            {
                POSLanguageClass.BKPbtn = ln;
            }
            if (_LanguageList.TryGetValue("No of items", out ln))
            {
                POSLanguageClass.Noofitemlbl = ln;
            }
            if (_LanguageList.TryGetValue("Sub Total", out ln))
            {
                POSLanguageClass.Subtotallbl = ln;
            }
            if (_LanguageList.TryGetValue("Discount", out ln))
            {
                POSLanguageClass.Discountbutn = ln;
            }
            if (_LanguageList.TryGetValue("PriceTend", out ln))
            {
                POSLanguageClass.Pricetendlbl = ln;
            }
            if (_LanguageList.TryGetValue("Card", out ln))
            {
                POSLanguageClass.Cardbtn = ln;
            }
            if (_LanguageList.TryGetValue("Cash", out ln))
            {
                POSLanguageClass.Cashbtn = ln;
            }
            if (_LanguageList.TryGetValue("Refund", out ln))
            {
                POSLanguageClass.Refundbtn = ln;
            }
            if (_LanguageList.TryGetValue("Payout", out ln))
            {
                POSLanguageClass.Payoutbtn = ln;
            }
            if (_LanguageList.TryGetValue("Customer", out ln))
            {
                POSLanguageClass.customerbtn = ln;
            }
            if (_LanguageList.TryGetValue("Last receipt", out ln))
            {
                POSLanguageClass.Lastreciptbtn = ln;
            }
            if (_LanguageList.TryGetValue("Hold Order", out ln))
            {
                POSLanguageClass.Holdorderbtn = ln;
            }
            if (_LanguageList.TryGetValue("Credit", out ln))
            {
                POSLanguageClass.Creditbtn = ln;
            }
            if (_LanguageList.TryGetValue("Other", out ln))
            {
                POSLanguageClass.Otherbtn = ln;
            }
            if (_LanguageList.TryGetValue("Loyalty Card", out ln))
            {
                POSLanguageClass.LoyaltycrdBtn = ln;
            }
            // Same "Void" key as above, so on a hit VoidKioskbtn equals Voidbtn. On a miss both
            // keep their previous values.
            if (_LanguageList.TryGetValue("Void", out ln))
            {
                POSLanguageClass.VoidKioskbtn = ln;
            }
            if (_LanguageList.TryGetValue("OrderNowpayoutKiosk", out ln))
            {
                POSLanguageClass.OrderNowpayoutKioskbtn = ln;
            }
            if (_LanguageList.TryGetValue("changelbl", out ln))
            {
                POSLanguageClass.Changelbl = ln;
            }
            if (_LanguageList.TryGetValue("Full Page invoice", out ln))
            {
                POSLanguageClass.Fullpageinvoicebtn = ln;
            }
            // Second lookup of "Draw Open". It gives Opendrawbtn the same value already assigned
            // to DrawOpenbtn.
            if (_LanguageList.TryGetValue("Draw Open", out ln))
            {
                POSLanguageClass.Opendrawbtn = ln;
            }
            if (_LanguageList.TryGetValue("printbtn", out ln))
            {
                POSLanguageClass.Printbtn = ln;
            }
            if (_LanguageList.TryGetValue("NewsaleNoprint", out ln))
            {
                POSLanguageClass.NewsaleNoprintbtn = ln;
            }
            if (_LanguageList.TryGetValue("Done Numpad", out ln))
            {
                POSLanguageClass.Donenumpadbtn = ln;
            }
            if (_LanguageList.TryGetValue("Clear numpad", out ln))
            {
                POSLanguageClass.Clearnumpadbtn = ln;
            }
            if (_LanguageList.TryGetValue("Paid", out ln))
            {
                POSLanguageClass.Paid = ln;
            }
            // The "Amount" row feeds both POSLanguageClass.Amount here and
            // ReciptLanguageClass.Amount in the receipt block below, so the screen and the receipt
            // share this caption.
            if (_LanguageList.TryGetValue("Amount", out ln))
            {
                POSLanguageClass.Amount = ln;
            }

            // From here on the POS form's rows also supply receipt captions, using a separate
            // local. Several keys carry trailing punctuation ("Tel:", "Receipt #", "Balance :")
            // that must match the stored phrase exactly.
            string rc = "";
            if (_LanguageList.TryGetValue("Tel:", out rc))
            {
                ReciptLanguageClass.Telphone = rc;
            }
            if (_LanguageList.TryGetValue("Fax:", out rc))
            {
                ReciptLanguageClass.Fax = rc;
            }
            if (_LanguageList.TryGetValue("Email:", out rc))
            {
                ReciptLanguageClass.Email = rc;
            }
            // Fills the same RecepitNo member that FilReceiptWords sets to fixed English.
            // Whichever form, "POS" or "Receipt", is built last decides the text.
            if (_LanguageList.TryGetValue("Receipt #", out rc))
            {
                ReciptLanguageClass.RecepitNo = rc;
            }
            if (_LanguageList.TryGetValue("Unpaid", out rc))
            {
                ReciptLanguageClass.Unpaid = rc;
            }
            if (_LanguageList.TryGetValue("Customer Details", out rc))
            {
                ReciptLanguageClass.CustomerDetails = rc;
            }
            if (_LanguageList.TryGetValue("Loyalty points:", out rc))
            {
                ReciptLanguageClass.LoyaltyPoints = rc;
            }
            // The key is singular "Product", while FilReceiptWords writes "Products" into the same
            // member. The stored phrase must use the singular form to be picked up here.
            if (_LanguageList.TryGetValue("Product", out rc))
            {
                ReciptLanguageClass.Products = rc;
            }
            if (_LanguageList.TryGetValue("Rate", out rc))
            {
                ReciptLanguageClass.Rate = rc;
            }
            if (_LanguageList.TryGetValue("Amount", out rc))
            {
                ReciptLanguageClass.Amount = rc;
            }
            // Keys with an "inrecipt" suffix ("VATinrecipt", "Discountinrecipt", "Sub
            // Totalinrecipt", "Creditinrecipt") keep receipt captions apart from the plain "VAT",
            // "Discount", "Sub Total" and "Credit" rows used for POS buttons and labels.
            if (_LanguageList.TryGetValue("VATinrecipt", out rc))
            {
                ReciptLanguageClass.VAT = rc;
            }
            if (_LanguageList.TryGetValue("Kg x", out rc))
            {
                ReciptLanguageClass.Kgx = rc;
            }
            if (_LanguageList.TryGetValue("Total Items:", out rc))
            {
                ReciptLanguageClass.TotalItems = rc;
            }
            if (_LanguageList.TryGetValue("ICS", out rc))
            {
                ReciptLanguageClass.ICS = rc;
            }
            if (_LanguageList.TryGetValue("Discountinrecipt", out rc))
            {
                ReciptLanguageClass.Discount = rc;
            }
            // Reads the same "Qty" row already used for POSLanguageClass.Qtylbl, so the quantity
            // label and the receipt column share one caption.
            if (_LanguageList.TryGetValue("Qty", out rc))
            {
                ReciptLanguageClass.Qty = rc;
            }
            if (_LanguageList.TryGetValue("Sub Totalinrecipt", out rc))
            {
                ReciptLanguageClass.Subtotal = rc;
            }
            if (_LanguageList.TryGetValue("Total Amount", out rc))
            {
                ReciptLanguageClass.TotalAmount = rc;
            }
            if (_LanguageList.TryGetValue("Card Payment", out rc))
            {
                ReciptLanguageClass.CardPayment = rc;
            }

            if (_LanguageList.TryGetValue("Refund Bill", out rc))
            {
                ReciptLanguageClass.refundbilNo = rc;
            }
            if (_LanguageList.TryGetValue("Previous Amount", out rc))
            {
                ReciptLanguageClass.PreviousAmount = rc;
            }
            if (_LanguageList.TryGetValue("New Bill Amount", out rc))
            {
                ReciptLanguageClass.NewbilAmount = rc;
            }
            if (_LanguageList.TryGetValue("Return Amount", out rc))
            {
                ReciptLanguageClass.ReturnAmount = rc;
            }
            // The "Cash" row also supplies POSLanguageClass.Cashbtn above, so the cash button and
            // the receipt's cash line show the same text.
            if (_LanguageList.TryGetValue("Cash", out rc))
            {
                ReciptLanguageClass.Cash = rc;
            }
            if (_LanguageList.TryGetValue("Change", out rc))
            {
                ReciptLanguageClass.Change = rc;
            }
            if (_LanguageList.TryGetValue("Creditinrecipt", out rc))
            {
                ReciptLanguageClass.Credit = rc;
            }
            // Note the space before the colon. A row stored as "Balance" fills the POS balance
            // label only and never reaches this receipt member.
            if (_LanguageList.TryGetValue("Balance :", out rc))
            {
                ReciptLanguageClass.Balance = rc;
            }
            // This key ends with a space after the colon, so the stored phrase needs that trailing
            // space too. "Total VAT:" without it will not match.
            if (_LanguageList.TryGetValue("Total VAT: ", out rc))
            {
                ReciptLanguageClass.TotalVat = rc;
            }
            if (_LanguageList.TryGetValue("V.A.T No -", out rc))
            {
                ReciptLanguageClass.VATNO = rc;
            }
            
            // The last three keys also carry a colon, two of them with a space before it ("No of
            // Person :", "Split Bill :"). Each misses unless the stored phrase has that exact
            // spacing, leaving the receipt member at its previous value.
            if (_LanguageList.TryGetValue("No of Person :", out rc))
            {
                ReciptLanguageClass.Noofperson = rc;
            }
            if (_LanguageList.TryGetValue("Split Bill :", out rc))
            {
                ReciptLanguageClass.Splitbil = rc;
            }
            if (_LanguageList.TryGetValue("Notes:", out rc))
            {
                ReciptLanguageClass.Notes = rc;
            }
        }
    }
}
