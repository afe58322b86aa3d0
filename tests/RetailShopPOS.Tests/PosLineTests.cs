/*
 * Exercises the POS window's per-line features end to end: each test seeds its own products,
 * stock, offers, a related pair and a group, signs in, then drives the window's buttons and grid
 * cells and answers the dialogs they open. Each dialog handler is set up with Modal.Answer before
 * the click that shows the dialog, because the dialog is modal and the click does not return until
 * it closes. Results are checked on the grid and in Sold_Items_Details through Lines. Both the
 * constructor and Dispose run Clean, so rows from one test never reach the next.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melneDex;
using melneDex.Group;
using MySqlConnector;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.Pos;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The POS window's line jobs, driven through its own controls: product search, product info,
    /// price change, line remarks, quantity offers, sizes and colours, related items and the
    /// groups popup. Own rows: products 98401-98409 (barcodes 98400000000x1), group "F8d Sauces",
    /// bill 98400001.
    /// </summary>
    [Collection("POS")]
    public class PosLineTests : IDisposable
    {
        /// <summary>
        /// Every scanned line is written under this bill, which is how Lines and Clean find them;
        /// it is joined into SQL unquoted, so it has to stay numeric.
        /// </summary>
        private const string Bill = "98400001";
        private readonly Form1 pos;

        public PosLineTests()
        {
            // Clean runs before the inserts so rows left by an earlier run that never reached
            // Dispose cannot collide with them.
            Clean();
            // Each product covers one case: 98402 has Isactiveoffer 1 and two quantity bands,
            // 98403 has Issized 1 with stock rows for S at 9.00 and M at 9.50, 98404 is related to
            // 98405, and 98406 is in group "F8d Sauces", which allows one pick (MultiSele 'No',
            // MaxSele 1). GroupName '0' means no group, which Lines also relies on.
            Sql("INSERT INTO Product_Details (PID, Name, PDescription, Category, Brand, GroupName, Vatpercentage, VatState, Ptype, Isactiveoffer, Issized, ProductInfo, Ingredient) VALUES " +
                "(98401, 'F8d Tea', 'Tea 40 bags', 'Drinks', 'House Brand', '0', 20, 'Include', 'Inventory', 0, 0, 'Black tea', 'Tea leaves')," +
                "(98402, 'F8d Soap', 'Soap bar', 'Extras', 'House Brand', '0', 20, 'Include', 'Inventory', 1, 0, '', '')," +
                "(98403, 'F8d Shirt', 'Shirt', 'Extras', 'House Brand', '0', 20, 'Include', 'Inventory', 0, 1, '', '')," +
                "(98404, 'F8d Pasta', 'Pasta 500g', 'Extras', 'House Brand', '0', 20, 'Include', 'Inventory', 0, 0, '', '')," +
                "(98405, 'F8d Sauce', 'Pasta sauce', 'Extras', 'House Brand', '0', 20, 'Include', 'Inventory', 0, 0, '', '')," +
                "(98406, 'F8d Mayo', 'Mayo dip', 'Extras', 'House Brand', 'F8d Sauces', 20, 'Include', 'Inventory', 0, 0, '', '');" +
                "INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES " +
                "('F8D', 98401, 50, 50, '', '', 1.00, 2.00, '2030-12-31', '9840000000011')," +
                "('F8D', 98402, 4, 4, '', '', 0.50, 1.00, '2030-12-31', '9840000000021')," +
                "('F8D', 98403, 5, 5, 'S', '', 4.00, 9.00, '2030-12-31', '9840000000031')," +
                "('F8D', 98403, 5, 5, 'M', '', 4.00, 9.50, '2030-12-31', '9840000000032')," +
                "('F8D', 98404, 30, 30, '', '', 0.40, 0.90, '2030-12-31', '9840000000041')," +
                "('F8D', 98405, 30, 30, '', '', 0.80, 1.60, '2030-12-31', '9840000000051')," +
                "('F8D', 98406, 30, 30, '', '', 0.20, 0.50, '2030-12-31', '9840000000061');" +
                "INSERT INTO Active_Offers (PID, Price, QtyRange, StartDate, EndDate) VALUES (98402, 0.95, '2-3', '2020-01-01', '2099-12-31'), (98402, 0.85, '5-9', '2020-01-01', '2099-12-31');" +
                "INSERT INTO Related_Products (PID, RelatedPID) VALUES (98404, 98405);" +
                "INSERT INTO Group_Ristrication (GName, ForceSele, MultiSele, MinSele, MaxSele, ForeColor, BackColor, SortingOrder) VALUES ('F8d Sauces', 'No', 'No', 0, 1, '#000000', '#FFD700', 98);");
            // The window opens only after the rows exist, and the bill number is set before any
            // test scans.
            pos = Pos.SignIn();
            Pos.Get<TextBox>(pos, "BillNotextBox").Text = Bill;
        }

        public void Dispose()
        {
            // The ?. covers the case where pos was never assigned.
            pos?.Close();
            Clean();
        }

        private static void Clean()
        {
            // The PID range 98401-98409 is wider than the six seeded products; the group row is
            // removed by name.
            Sql("DELETE FROM Sold_Items_Details WHERE BilNo = " + Bill + " OR PID BETWEEN 98401 AND 98409;" +
                "DELETE FROM Active_Offers WHERE PID BETWEEN 98401 AND 98409; DELETE FROM Related_Products WHERE PID BETWEEN 98401 AND 98409;" +
                "DELETE FROM Stock_Info WHERE PID BETWEEN 98401 AND 98409; DELETE FROM Product_Details WHERE PID BETWEEN 98401 AND 98409;" +
                "DELETE FROM Group_Ristrication WHERE GName = 'F8d Sauces';");
        }

        /// <summary>The bill's lines as "name qty amount", in the order sold.</summary>
        private static string Lines()
        {
            // Opens its own connection through the "dbx" connection string, so it reads what the
            // window wrote to the database and not what the grid shows.
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                // ORDER BY Sr keeps lines in the order they were sold, and COALESCE turns missing
                // remarks into an empty string.
                var reader = new MySqlCommand("SELECT p.Name, s.Qty, s.Amount, COALESCE(s.Proremarks, ''), s.Gname FROM Sold_Items_Details s JOIN Product_Details p ON p.PID = s.PID WHERE s.BilNo = " + Bill + " ORDER BY s.Sr", con).ExecuteReader();
                var lines = new System.Collections.Generic.List<string>();
                while (reader.Read())
                {
                    // Remarks are added only when not empty, and the group is added in brackets
                    // only when Gname is not "0". For example, a Mayo line picked from the group
                    // reads "F8d Mayo 1 0.50 [F8d Sauces]".
                    lines.Add($"{reader[0]} {reader[1]} {reader[2]}" + (reader.GetString(3) != "" ? " " + reader[3] : "") + (reader.GetString(4) != "0" ? " [" + reader[4] + "]" : ""));
                }
                // A bill with no lines gives "", which the tests that expect nothing sold assert.
                return string.Join("; ", lines);
            }
        }

        private DataGridView Grid => Pos.Get<DataGridView>(pos, "dataGridView1");

        /// <summary>Clicks a cell of the bill grid as the user does (CellClick, or CellContentClick).</summary>
        private void ClickCell(int row, int column, bool content = false)
        {
            // CurrentCell is set first so the row is selected as a real click would leave it. The
            // protected handler is then called through reflection to raise the event the window
            // listens to.
            Grid.CurrentCell = Grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod(content ? "OnCellContentClick" : "OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [Fact]
        public void ProductFoundInTheListIsSold()
        {
            // Tea has one stock row at 2.00, so one unit is sold for an amount of 2.00.
            Modal.Answer<Product_Detaisl>(f => { f.SearchtextBox.Text = "F8d Tea"; f.Selectbutton.PerformClick(); });
            Pos.Get<Button>(pos, "SearchProductbutton35").PerformClick();
            Assert.Equal("F8d Tea 1 2.00", Lines());
            Assert.Equal("F8d Tea", Grid.Rows[0].Cells["Name"].Value);
        }

        [Fact]
        public void SearchWithNothingFoundWarnsAndSellsNothing()
        {
            string seen = null;
            Modal.Answer<Product_Detaisl>(f =>
            {
                f.SearchtextBox.Text = "F8d no such product";
                // Warning returns the text of the message the click shows, and the assertion below
                // checks that text.
                seen = Warning(() => f.Selectbutton.PerformClick());
                // The failed search leaves the dialog open, so it is closed here to let the search
                // button's click return.
                f.Closebutton.PerformClick();
            });
            Pos.Get<Button>(pos, "SearchProductbutton35").PerformClick();
            Assert.Equal("There is No Record Selected.", seen);
            Assert.Equal("", Lines());
        }

        [Fact]
        public void InfoShowsTheSelectedLinesProduct()
        {
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000011");
            ClickCell(0, 1);
            string name = null, price = null, info = null;
            Modal.Answer<Producst_InfoScreen>(f => { name = f.Namelabel.Text; price = f.Pricelabel.Text; info = f.Infolabel.Text; f.Close(); });
            Pos.Get<Button>(pos, "Infobutton").PerformClick();
            Assert.Equal("F8d Tea", name);
            Assert.Equal("Price: 2.00", price);
            Assert.Contains("Tea leaves", info);
        }

        [Fact]
        public void InfoWithNoLineChosenOpensNothing()
        {
            bool opened = false;
            // The answer is scoped with using because the dialog is expected never to open.
            using (Modal.Answer<Producst_InfoScreen>(f => { opened = true; f.Close(); }))
            {
                Pos.Get<Button>(pos, "Infobutton").PerformClick();
                // DoEvents gives any dialog queued by the click a chance to show before the scope
                // ends.
                Application.DoEvents();
            }
            Assert.False(opened);
        }

        [Fact]
        public void PriceIsChangedForThisSaleOnly()
        {
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000011");
            // TemporaryradioButton makes the new price apply to this sale only. The assertions
            // below check that the line amount is 1.75 while Stock_Info keeps 2.00.
            Modal.Answer<PriceUpdate_Module>(f => { f.PricetextBox.Text = "1.75"; f.TemporaryradioButton.Checked = true; f.Updatebutton.PerformClick(); });
            // Column 4 is the price cell; clicking it opens the price dialog answered above.
            ClickCell(0, 4);
            Assert.Equal("F8d Tea 1 1.75", Lines());
            Assert.Equal("2.00", Sql("SELECT Saleprice FROM Stock_Info WHERE PID = 98401").ToString());
        }

        [Fact]
        public void PriceThatIsNotANumberIsRefused()
        {
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000011");
            string seen = null;
            Modal.Answer<PriceUpdate_Module>(f =>
            {
                // "1,7x" does not parse as a number, so the line has to keep its 2.00.
                f.PricetextBox.Text = "1,7x";
                seen = Warning(() => f.Updatebutton.PerformClick());
                f.Closebutton.PerformClick();
            });
            ClickCell(0, 4);
            Assert.Equal("Please enter a valid price.", seen);
            Assert.Equal("F8d Tea 1 2.00", Lines());
        }

        [Fact]
        public void LaundryLineGetsRemarks()
        {
            // businesstype is static and shared with the other tests, so it is restored in finally
            // even if the click throws.
            string business = SystemSettings.businesstype;
            SystemSettings.businesstype = "Laundary";
            try
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9840000000011");
                Modal.Answer<Customer_Remarks>(f => { f.RemarkstextBox.Text = "No starch"; f.Savebutton.PerformClick(); });
                // A content click on the name cell opens the remarks dialog only under the
                // "Laundary" business type set above. The remark is then stored in the line and in
                // grid column 15.
                ClickCell(0, 1, content: true);
            }
            finally
            {
                SystemSettings.businesstype = business;
            }
            Assert.Equal("F8d Tea 1 2.00 No starch", Lines());
            Assert.Equal("No starch", Grid.Rows[0].Cells[15].Value);
        }

        /// <summary>Scans the offer product (its own offers popup has no groups and is closed with Done).</summary>
        private void ScanOfferProduct()
        {
            // Scanning this product first opens its own offers popup, so Done is answered before
            // the scan.
            Modal.Answer<Offers_inSale_Form_Popup_Form>(f => Pos.Get<Button>(f, "Donebutton").PerformClick());
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000021");
        }

        [Fact]
        public void QuantityOfferSetsQuantityAndPrice()
        {
            ScanOfferProduct();
            // Column 8 marks offer lines, and clicking it opens the bands as buttons labelled
            // "range @ price".
            Assert.Equal("OFFER", Grid.Rows[0].Cells[8].Value);
            Modal.Answer<Paymentsoption>(f => f.OptionsflowLayoutPanel.Controls.Cast<Button>().First(b => b.Text == "2-3 @ 0.95").PerformClick());
            ClickCell(0, 8);
            // Band 2-3 sets the quantity to 2 at 0.95, so the amount is 2 × 0.95 = 1.90.
            Assert.Equal("F8d Soap 2 1.90", Lines());
        }

        [Fact]
        public void OfferBeyondTheStockIsCappedAtTheOfferPrice()
        {
            ScanOfferProduct();
            Modal.Answer<Paymentsoption>(f => f.OptionsflowLayoutPanel.Controls.Cast<Button>().First(b => b.Text == "5-9 @ 0.85").PerformClick());
            // Band 5-9 asks for at least 5 units, but only 4 are in stock. The quantity is cut to
            // 4 at the band price, so 4 × 0.85 = 3.40.
            string seen = Warning(() => ClickCell(0, 8));
            Assert.Equal("No More Quantity available. Quantity4 Available", seen);
            Assert.Equal("F8d Soap 4 3.40", Lines());
        }

        [Fact]
        public void SizeIsChosenForASizedProduct()
        {
            Modal.Answer<SizesandcolordforsaleForm>(f =>
            {
                // Row 1 is expected to be the size M stock row, so the line is sold at 9.50 and
                // not 9.00.
                f.StockdataGridView.CurrentCell = f.StockdataGridView.Rows[1].Cells["Size"];
                f.Addbutton.PerformClick();
            });
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000031");
            Assert.Equal("F8d Shirt 1 9.50", Lines());
        }

        [Fact]
        public void SizeMustBeChosen()
        {
            string seen = null;
            Modal.Answer<SizesandcolordforsaleForm>(f =>
            {
                // A null CurrentCell means no size was chosen.
                f.StockdataGridView.CurrentCell = null;
                seen = Warning(() => f.Addbutton.PerformClick());
                f.Closebutton.PerformClick();
            });
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000031");
            Assert.Equal("Please select a size or colour.", seen);
            Assert.Equal("", Lines());
        }

        [Fact]
        public void RelatedItemIsAddedWithTheScannedOne()
        {
            // 98404 has exactly one related product, so Single finds its button.
            Modal.Answer<RelatedItems_ForPOS>(f => f.RelatedflowLayoutPanel.Controls.Cast<Button>().Single().PerformClick());
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000041");
            Assert.Equal("F8d Pasta 1 0.90; F8d Sauce 1 1.60", Lines());
            Assert.Equal(2, Grid.Rows.Count);
        }

        /// <summary>Opens the groups popup from the window and picks from group "F8d Sauces".</summary>
        private void PickFromGroup(Action<Offers_inSale_Form_Popup_Form> more)
        {
            Modal.Answer<Offers_inSale_Form_Popup_Form>(f =>
            {
                // The group button fills the products panel, Mayo is clicked once, and the
                // caller's action runs before Done closes the popup.
                Pos.Get<FlowLayoutPanel>(f, "GroupNamedflowLayoutPanel").Controls.Cast<Button>().Single(b => b.Text == "F8d Sauces").PerformClick();
                Mayo(f).PerformClick();
                more(f);
                Pos.Get<Button>(f, "Donebutton").PerformClick();
            });
            // This button opens the popup answered above.
            Pos.Get<Button>(pos, "Groupsbutton2").PerformClick();
        }

        private static Button Mayo(Offers_inSale_Form_Popup_Form f)
        {
            // The product buttons are found by Name, which holds the PID.
            return Pos.Get<FlowLayoutPanel>(f, "ProductsNameflowLayoutPanel").Controls.Cast<Button>().Single(b => b.Name == "98406");
        }

        [Fact]
        public void GroupItemIsAddedFromTheGroupsPopup()
        {
            Pos.Scan(pos, "BarcodeseachtextBox", "9840000000011");
            PickFromGroup(f => { });
            Assert.Equal("F8d Tea 1 2.00; F8d Mayo 1 0.50 [F8d Sauces]", Lines());
            Assert.Equal(2, Grid.Rows.Count);
            // The window has to be enabled again once the popup closes.
            Assert.True(pos.Enabled);
        }

        [Fact]
        public void SecondPickFromASingleChoiceGroupIsRefused()
        {
            string seen = null;
            // A second click on Mayo in the same popup breaks the one-pick rule of the group, so
            // only one Mayo line is written.
            PickFromGroup(f => seen = Warning(() => Mayo(f).PerformClick()));
            Assert.Equal("Multi Selection are not Allowed", seen);
            Assert.Equal("F8d Mayo 1 0.50 [F8d Sauces]", Lines());
        }
    }
}
