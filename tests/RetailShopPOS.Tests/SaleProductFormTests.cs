/*
 * Drives the sale-side forms of the shop program as a user would, filling their text boxes and
 * clicking their buttons, then checks the database rows they leave behind. Product and Seed build
 * a private category, one option group and three products with one stock row each, so the tests
 * that seed start from known prices and stock. A dialog that a click opens is answered by handing
 * Modal a callback before the click, and Warning uses this to capture a message box's text. Sql,
 * F, LabelJobs and WaitForLabel come from the statically imported ProductFormTests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bike_Showroom_System;
using InvenToryComputer;
using melneDex.GernalClasses;
using melneDex.Group;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.ProductFormTests;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Quick add, product list, category picker, offers popup, the small editors and the food label.
    /// Own rows: PIDs 950xx, bills 95000xx, names starting "i5".
    /// </summary>
    [Collection("POS")]
    public class SaleProductFormTests
    {
        /// <summary>
        /// Category shared by the three seeded products; the category picker tests open it by this
        /// name.
        /// </summary>
        private const string Cat = "i5Cat";
        /// <summary>
        /// Option group seeded with MultiSele 'No' and MaxSele 1. Product 95003 carries it as its
        /// GroupName, and 95001 is linked to it through Group_Inside_Products.
        /// </summary>
        private const string Grp = "i5Group";

        /// <summary>Product 950nn of category i5Cat with one stock row.</summary>
        private static void Product(int pid, string name, string ptype, string vat, string vatState, string perKg, double sale, double purchase, string group = "0")
        {
            // Deletes the product's stock, details and group links before inserting, so a rerun
            // never meets a duplicate PID. The stock row gives StockQty and AvailQty 10, a far
            // expiry date and barcode 'i5B' plus the PID, e.g. i5B95001, which the product list
            // test expects back.
            Sql($"DELETE FROM Stock_Info WHERE PID={pid}; DELETE FROM Product_Details WHERE PID={pid}; DELETE FROM Group_Inside_Products WHERE PID={pid};" +
                $"INSERT INTO Product_Details (PID, Name, Category, Ptype, Vatpercentage, VatState, PerKGweight, GroupName, Brand) VALUES ({pid}, '{name}', '{Cat}', '{ptype}', {vat}, '{vatState}', '{perKg}', '{group}', '');" +
                $"INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES ('0', {pid}, 10, 10, {purchase}, {sale}, '2099-01-01', 'i5B{pid}')");
        }

        private static void Seed(string bill)
        {
            Login.LoadSettings();
            // Clears earlier lines of this bill first. The category goes in with INSERT IGNORE and
            // the group with REPLACE, so a row left from an earlier run does not make the
            // statement fail.
            Sql($"DELETE FROM Sold_Items_Details WHERE BilNo={bill}; INSERT IGNORE INTO Category_Details (CatType, Name) VALUES ('Category', '{Cat}');" +
                $"REPLACE INTO Group_Ristrication (GName, ForceSele, MultiSele, MinSele, MaxSele, ForeColor, BackColor) VALUES ('{Grp}', 'No', 'No', 0, 1, '#000000', '#FFD700')");
            // 95001: inventory product at 2.50 with 20% VAT included, sold by the unit.
            Product(95001, "i5Tea", "Inventory", "20", "Include", "No", 2.5, 1);
            // 95002: weighed product (PerKGweight 'Yes') at 8.00, cost 5.00, with 10% VAT added on
            // top; the picker test sells 2 of it.
            Product(95002, "i5Nuts", "Non-Inventory", "10", "Exclude", "Yes", 8, 5);
            // 95003 is the group's option at 0.50 with no VAT.
            Product(95003, "i5Sauce", "Non-Inventory", "0", "Include", "No", 0.5, 0.1, Grp);
            // Links 95001 to the group; the offers popup test opens with PID 95001.
            Sql($"INSERT INTO Group_Inside_Products (PID, Gname) VALUES (95001, '{Grp}')");
        }

        /// <summary>
        /// Registers an answer for a MexgBox that stores its MessageTxt and presses OK, then runs
        /// act. Returns null if no box appeared, since seen only changes inside the callback.
        /// </summary>
        private static string Warning(Action act)
        {
            string seen = null;
            Modal.Answer<MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); });
            act();
            return seen;
        }

        private static Button ProductButton(Control panel, string pid)
        {
            // Product buttons are named by PID; First throws when none matches, which fails the
            // test.
            return panel.Controls.OfType<Button>().First(b => b.Name == pid);
        }

        [Fact]
        public void QuickAddSavesAProductWithAFreeBarcode()
        {
            Login.LoadSettings();
            // getbarcode starts empty; the barcode the form ends up using is read back from
            // form.barcode to find the saved stock row.
            var form = new AddQuick_Producst { getbarcode = "" };
            form.Show();
            F<TextBox>(form, "NametextBox").Text = "i5Quick";
            F<TextBox>(form, "SaletextBox").Text = "3.25";
            F<Button>(form, "button2").PerformClick();
            // A successful save closes and disposes the form.
            Assert.True(form.IsDisposed);
            // The join proves that a details row and a stock row were both written under one PID,
            // with the typed price and the Non-Inventory type.
            Assert.Equal("i5Quick", Sql($"SELECT p.Name FROM Product_Details p JOIN Stock_Info s ON s.PID=p.PID WHERE s.BarcodeNo='{form.barcode}' AND s.Saleprice=3.25 AND p.Ptype='Non-Inventory'"));
        }

        [Fact]
        public void QuickAddRefusesAnEmptySalePrice()
        {
            Login.LoadSettings();
            using (var form = new AddQuick_Producst())
            {
                form.Show();
                F<TextBox>(form, "NametextBox").Text = "i5NoPrice";
                // With the sale price left empty the click must only warn, and no product named
                // i5NoPrice may be stored.
                Assert.Equal("Please Fill All Fileds", Warning(() => F<Button>(form, "button1").PerformClick()));
            }
            Assert.Null(Sql("SELECT PID FROM Product_Details WHERE Name='i5NoPrice'"));
        }

        [Fact]
        public void CategoryPickerAddsLinesIncludingAWeighedOne()
        {
            Seed("9500001");
            using (var form = new ProductFormBaseonCategory(null) { Catname = Cat, iscategory = true, BilNo = "9500001", Itemwithsaleprice = "" })
            {
                form.Show();
                var panel = F<FlowLayoutPanel>(form, "flowLayoutPanel1");
                ProductButton(panel, "95001").PerformClick();
                // The weight dialog answer is registered before the click on 95002, the product
                // with PerKGweight 'Yes'. The 2 entered here becomes that line's Qty.
                Modal.Answer<Weight_Product_Calculation>(w => { w.WeighttextBox.Text = "2"; w.OKbutton.PerformClick(); });
                ProductButton(panel, "95002").PerformClick();
                // 95001 is sold by the unit and adds its line without a dialog, giving two rows.
                Assert.Equal(2, F<DataGridView>(form, "dataGridView1").Rows.Count);
            }
            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo=9500001")));
            // 95002 at Qty 2: Amount 2 × 8.00 = 16.00. VAT is excluded, so 10% of 16.00 = 1.60 is
            // added. Profit is 2 × (8 − 5) = 6.00, and the total is 16.00 + 1.60 = 17.60.
            Assert.Equal("16.00 1.60 6.00 17.60", Sql("SELECT CONCAT(Amount,' ',Vatamount,' ',Profit,' ',totalamountwithvat) FROM Sold_Items_Details WHERE BilNo=9500001 AND PID=95002 AND Qty=2"));
        }

        [Fact]
        public void CategoryPickerCapsAQuantityAboveTheStock()
        {
            Seed("9500003");
            using (var form = new ProductFormBaseonCategory(null) { Catname = Cat, iscategory = true, BilNo = "9500003", Itemwithsaleprice = "" })
            {
                form.Show();
                ProductButton(F<FlowLayoutPanel>(form, "flowLayoutPanel1"), "95001").PerformClick();
                var grid = F<DataGridView>(form, "dataGridView1");
                // OnCellClick is protected, so reflection raises the grid's cell click on row 0,
                // column 1 (the line just added) to select it for editing.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // The stock row holds 10, so typing 50 must raise the warning.
                Assert.StartsWith("No More Quantity available", Warning(() => F<TextBox>(form, "QtytextBox").Text = "50"));
            }
            // The saved quantity is held at the available 10 rather than 50.
            Assert.Equal(10.0, Convert.ToDouble(Sql("SELECT Qty FROM Sold_Items_Details WHERE BilNo=9500003")));
        }

        [Fact]
        public void OffersPopupAddsAGroupItemOnlyOnce()
        {
            Seed("9500002");
            using (var form = new Offers_inSale_Form_Popup_Form { PID = "95001", BilID = "9500002" })
            {
                form.Show();
                var panel = F<FlowLayoutPanel>(form, "ProductsNameflowLayoutPanel");
                // 95003 belongs to a group with MultiSele 'No' and MaxSele 1, so the first click
                // adds it and the second must be refused.
                ProductButton(panel, "95003").PerformClick();
                Assert.Equal("Multi Selection are not Allowed", Warning(() => ProductButton(panel, "95003").PerformClick()));
            }
            // GROUP_CONCAT over one row yields just the group name; a second line would give
            // 'i5Group,i5Group'.
            Assert.Equal(Grp, Sql("SELECT GROUP_CONCAT(Gname) FROM Sold_Items_Details WHERE BilNo=9500002 AND PID=95003"));
        }

        [Fact]
        public void ProductListHandsOverTheBarcodeAndOpensTheProductForEditing()
        {
            Seed("9500004");
            using (var list = new Product_Detaisl())
            {
                list.Show();
                list.SearchtextBox.Text = "i5Tea";
                string opened = null;
                // The AddProduct answer records the product id and update flag the form was opened
                // with, then closes it so the Modifybutton click can return.
                Modal.Answer<AddProduct>(f => { opened = f.ProID + f.IsUpdate; f.Close(); });
                list.Modifybutton.PerformClick();
                Assert.Equal("95001True", opened);
                // Select hands back the barcode of the stock row seeded for 95001.
                list.Selectbutton.PerformClick();
                Assert.False(list.isclose);
                Assert.Equal("i5B95001", list.Barcode);
            }
        }

        [Fact]
        public void ProductListWarnsWhenNothingIsSelected()
        {
            using (var list = new Product_Detaisl())
            {
                list.Show();
                list.SearchtextBox.Text = "i5 no such product";
                // A search that matches nothing leaves no row selected, so the click only warns
                // and isclose is set.
                Assert.Equal("There is No Record Selected.", Warning(() => list.Selectbutton.PerformClick()));
                Assert.True(list.isclose);
            }
        }

        [Fact]
        public void GroupAndOfferEditorsSaveAndRefuseNonNumbers()
        {
            using (var groups = new GroupRistricationDetails())
            {
                groups.Show();
                groups.GNametextBox.Text = "i5Extras";
                groups.MaxtextBox.Text = "x";
                // A non-numeric maximum is refused before saving; the same form is then saved with
                // 3.
                Assert.StartsWith("Please Enter", Warning(() => groups.Savebutton.PerformClick()));
                groups.MaxtextBox.Text = "3";
                groups.Savebutton.PerformClick();
            }
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT MaxSele FROM Group_Ristrication WHERE GName='i5Extras'")));
            var offer = new AddNewOffer();
            offer.Show();
            offer.OfferNametextBox.Text = "i5Offer";
            offer.MinQtytextBox.Text = "5";
            offer.MaxQtytextBox.Text = "10";
            offer.PricetextBox.Text = "cheap";
            Assert.StartsWith("Please Enter", Warning(() => offer.Savebutton.PerformClick()));
            offer.PricetextBox.Text = "8";
            offer.Savebutton.PerformClick();
            // Min and max quantities are stored joined as 'min-max'. Nothing here deletes older
            // i5Offer rows, so only the newest one is checked.
            Assert.Equal("5-10", Sql("SELECT QtyRange FROM Offer_Details WHERE OfferName='i5Offer' ORDER BY OfferID DESC LIMIT 1"));
        }

        [Fact]
        public void CategoryFormRefusesAnEmptyName()
        {
            // CatName is static state shared across tests, so it is cleared first to show that the
            // refused save leaves it empty.
            ActiveEmployedetails.CatName = "";
            using (var form = new AddCategoryForm { Combocondition = "Brand" })
            {
                form.Show();
                Assert.Equal("Please Enter the Name", Warning(() => form.Savebutton.PerformClick()));
                // The refused save keeps the form open.
                Assert.False(form.IsDisposed);
            }
            Assert.Equal("", ActiveEmployedetails.CatName);
        }

        [Fact]
        public void FoodLabelsArePrintedForABill()
        {
            Seed("9500005");
            // The bill and its one line of half a unit of 95001 are written directly, since the
            // label printer is given only a bill number.
            Sql("DELETE FROM Sold_Items_Details WHERE BilNo=9500005; DELETE FROM Customer_Bill_Details WHERE BilNo=9500005;" +
                "INSERT INTO Customer_Bill_Details (BilNo) VALUES (9500005); INSERT INTO Sold_Items_Details (BilNo, PID, Qty) VALUES (9500005, 95001, 0.5)");
            // Label jobs are counted before printing so WaitForLabel can compare against this
            // count.
            int before = LabelJobs();
            // Only the constructor is called; the object is not kept.
            new Print_Product_Label("9500005");
            Assert.True(WaitForLabel(before));
        }
    }
}
