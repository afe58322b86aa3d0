/*
 * Sells through the POS window's own controls and checks the grid lines, the totals, the saved
 * bill and the printed receipt. A static constructor seeds the categories and six products once
 * for the whole class. Each test then signs in, drives scans, keypad, category and grid clicks,
 * and answers the dialogs those clicks open. Grid events and key presses are raised by invoking
 * the controls' protected handlers through reflection. Receipts are read back from PDF files with
 * pdftotext, and the drawer kick is looked for in the lpstat job list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bike_Showroom_System;
using melneDex.Group;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.ProductFormTests;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Selling in the POS window through its own controls: scan, scale label, menu code,
    /// categories, open price, line edits, cash and card payment with the receipt, void, logout.
    /// Own rows: PIDs 97001-97006, barcodes 77000000000xx, names and categories starting "f7".
    /// </summary>
    [Collection("POS")]
    public class PosSaleTests
    {
        /// <summary>
        /// The test deletes any product with this barcode before use, so the scan finds no product.
        /// </summary>
        private const string Unknown = "7700000000993";

        /// <summary>
        /// Replaces the product and its single stock row. Both are deleted first so reruns start
        /// clean. Stock is 100 at a purchase price of 0.5 with a far-off expiry date, and a sale
        /// price of 0 is used for the open-price items.
        /// </summary>
        private static void Product(int pid, string name, string cat, string sub, string barcode, double sale, int vat = 20, string noVat = "No")
        {
            Sql($"DELETE FROM Stock_Info WHERE PID={pid}; DELETE FROM Product_Details WHERE PID={pid};" +
                $"INSERT INTO Product_Details (PID, Name, Category, Scategory, SScategeory, Ptype, Vatpercentage, VatState, PerKGweight, IsNoVat, GroupName, Brand) VALUES ({pid}, '{name}', '{cat}', '{sub}', '', 'Inventory', {vat}, 'Include', 'No', '{noVat}', '0', '');" +
                $"INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES ('0', {pid}, 100, 100, 0.5, {sale}, '2099-01-01', '{barcode}')");
        }

        /// <summary>
        /// Runs once before the class's first test. Categories whose names start with f7 are
        /// replaced, and f7Soft is placed under f7Drinks.
        /// </summary>
        static PosSaleTests()
        {
            Sql("DELETE FROM Category_Details WHERE Name LIKE 'f7%';" +
                "INSERT INTO Category_Details (CatType, Name, ParentName, BackColor, TextColor, CatasPro, Height, Width, CatTax, Underage, weblink, SortingOrder) VALUES " +
                "('Category', 'f7Bakery', '', 'Peru', 'White', 'No', 90, 130, 'VAT', 'No', '', 80)," +
                "('Category', 'f7Drinks', '', 'Teal', 'White', 'No', 90, 130, 'VAT', 'No', '', 81)," +
                "('Sub Category', 'f7Soft', 'f7Drinks', 'LightBlue', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1)");
            Product(97001, "f7 Tea", "f7Bakery", "", "7700000000016", 2.50);
            Product(97002, "f7 Biscuits", "f7Bakery", "", "7700000000023", 1.25);
            // Soup's barcode doubles as the menu code used in MenuCodeSellsItsProduct.
            Product(97003, "f7 Soup", "f7Bakery", "", "F7M1", 3.00);
            Product(97004, "f7 Lemonade", "f7Drinks", "f7Soft", "7700000000030", 1.75);
            // These are the open-price items: Sundries is filed under VAT at 20%, and Stamps under
            // NON VAT at 0% with IsNoVat set to Yes.
            Product(97005, "f7 Sundries", "VAT", "", "7700000000047", 0);
            Product(97006, "f7 Stamps", "NON VAT", "", "7700000000054", 0, 0, "Yes");
            // The logout test counts the files in this folder, so the folder must already exist.
            Directory.CreateDirectory(SystemSettings.Backuppathforautobackup ?? "/tmp/posbackup");
        }

        private static DataGridView Grid(Form pos) => Pos.Get<DataGridView>(pos, "dataGridView1");

        private static string Text(Form pos, string box) => Pos.Get<TextBox>(pos, box).Text;

        /// <summary>The bill's own lines as "name qty amount", in grid order.</summary>
        private static string Lines(Form pos) => string.Join("; ", Grid(pos).Rows.Cast<DataGridViewRow>()
            .Where(r => r.Cells["Name"].Value.ToString().StartsWith("f7") || r.Cells["Name"].Value.ToString().StartsWith("Bananas"))
            .Select(r => r.Cells["Name"].Value + " " + Convert.ToDouble(r.Cells["Qty"].Value) + " " + r.Cells["Amount"].Value));

        private static void Grid(Form pos, string handler, int column, string name)
        {
            // First throws when no row has exactly this name. The protected handler, such as
            // OnCellClick, is invoked with that column and row, raising the same grid event a
            // click on the cell would.
            int row = Grid(pos).Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == name).Index;
            typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid(pos), new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        private static void Click(Form form, string button) => Pos.Get<Button>(form, button).PerformClick();

        /// <summary>Answers the product picker: clicks the product button, then Done if the picker is still open.</summary>
        private static void Pick(string pid)
        {
            // Product buttons are named by PID. Clicking one may close the picker, so Done is
            // pressed only while the picker is still shown and not disposed.
            Modal.Answer<ProductFormBaseonCategory>(f =>
            {
                F<FlowLayoutPanel>(f, "flowLayoutPanel1").Controls.OfType<Button>().First(b => b.Name == pid).PerformClick();
                if (!f.IsDisposed && f.Visible) F<Button>(f, "button3").PerformClick();
            });
        }

        private static string Pdf(string path)
        {
            // Runs pdftotext with -layout and sends the text to standard output, which keeps
            // columns lined up for the regex checks. The output is read in full before waiting, so
            // a full pipe can't block the exit.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>Waits for the PDF printer to write a page made after start that contains the text.</summary>
        private static string Printed(DateTime start, string text)
        {
            // Receipts are looked for in the PDF folder under the user profile.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Polls up to 400 times, 250 ms apart (about 100 seconds plus conversion time). Files
            // written up to a second before start count. The first page holding the text is
            // returned, or empty text on timeout.
            for (int i = 0; i < 400; i++)
            {
                foreach (var file in new DirectoryInfo(dir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start.AddSeconds(-1)))
                {
                    string page = Pdf(file.FullName);
                    if (page.Contains(text)) return page;
                }
                Thread.Sleep(250);
            }
            return "";
        }

        /// <summary>The cash drawer kick: 5 raw bytes queued on the drawer printer after start.</summary>
        private static bool DrawerKicked(DateTime start)
        {
            // Lists jobs in every state on the cash drawer printer named in the settings.
            var lp = Process.Start(new ProcessStartInfo("lpstat", "-W all -o " + SystemSettings.Cashdrawprintername) { RedirectStandardOutput = true, UseShellExecute = false });
            string jobs = lp.StandardOutput.ReadToEnd();
            lp.WaitForExit();
            // Splits each job line into fields. A match needs a third field equal to 1024, and
            // fields four to eight must parse as a 'ddd MMM d HH:mm:ss yyyy' time no earlier than
            // one second before start.
            return jobs.Split('\n').Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Any(c => c.Length > 3 && c[2] == "1024"
                && DateTime.TryParseExact(string.Join(" ", c.Skip(3).Take(5)), "ddd MMM d HH:mm:ss yyyy", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out var at) && at >= start.AddSeconds(-1));
        }

        [Fact]
        public void SaleFromLoginIsPaidInCashWithReceiptDrawerAndNextBill()
        {
            DateTime start = DateTime.Now;
            using (var pos = Pos.SignIn())
            {
                string bill = Text(pos, "BillNotextBox");
                // Tea at 2.50 and Biscuits at 1.25 are scanned, and Soup at 3.00 comes from the
                // picker that the f7Bakery button opens.
                Pos.Scan(pos, "BarcodeseachtextBox", "7700000000016");
                Pos.Scan(pos, "BarcodeseachtextBox", "7700000000023");
                Pick("97003");
                Pos.Get<FlowLayoutPanel>(pos, "CategoryflowLayoutPanel").Controls.OfType<Button>().First(b => b.Text == "f7Bakery").PerformClick();
                Assert.Equal("f7 Tea 1 2.50; f7 Biscuits 1 1.25; f7 Soup 1 3.00", Lines(pos));
                // After Tea's row is selected, setting the quantity box to 3 must give 3 × 2.50 =
                // 7.50. The content click on column 17 of the Biscuits row must remove that line.
                Grid(pos, "OnCellClick", 1, "f7 Tea");
                Pos.Get<TextBox>(pos, "QtytextBox").Text = "3";
                Grid(pos, "OnCellContentClick", 17, "f7 Biscuits");
                Assert.Equal("f7 Tea 3 7.50; f7 Soup 1 3.00", Lines(pos));
                // 7.50 + 3.00 = 10.50.
                Assert.Equal("10.50", Text(pos, "TotaltextBox"));

                // This keypad button is expected to put 20 in the paid box.
                Click(pos, "button21");
                Assert.Equal("20", Text(pos, "PaidtextBox"));
                Click(pos, "Cashbutton");
                // 20.00 − 10.50 = 9.50 in change.
                Assert.Equal("9.50", Pos.Get<Label>(pos, "changeValuelabel").Text);
                Assert.True(Pos.Get<Panel>(pos, "PrintButtonpanel").Visible);
                Assert.Equal("Cash 10.50 20.00 9.50", Sql($"SELECT CONCAT(BillType,' ',Receableamount,' ',paidamount,' ',`Change`) FROM Customer_Bill_Details WHERE BilNo={bill}"));
                string receipt = Printed(start, "f7 Soup");
                // The expected VAT figure is 20% of the line amount, 7.50 × 0.20 = 1.50, printed
                // beside the unit price of 2.50.
                Assert.Matches(@"f7 Tea\s+Vat \(20%\)@1\.50 @2\.50\s+3\s+7\.50", receipt);
                Assert.Matches(@"Total Amount\s+£ 10\.50", receipt);
                Assert.Matches(@"Change\s+£ 9\.50", receipt);
                // The removed line must not appear on the receipt.
                Assert.DoesNotContain("f7 Biscuits", receipt);
                Assert.True(DrawerKicked(start));

                // Token numbering is switched on only for the next-sale click, and the finally
                // block switches it off even if the click throws.
                SystemSettings.usetoken = "Yes";
                try { Click(pos, "NewSalenoprintbutton"); }
                finally { SystemSettings.usetoken = "No"; }
                // The new sale gets a higher bill number, a token of at least 2, a bottom barcode
                // image and an empty grid.
                Assert.True(Convert.ToInt64(Text(pos, "BillNotextBox")) > Convert.ToInt64(bill));
                Assert.True(Convert.ToInt32(Text(pos, "TokenNotextBox")) >= 2);
                Assert.NotNull(Pos.Get<PictureBox>(pos, "BottombarcodepictureBox").Image);
                Assert.Equal("", Lines(pos));
                Assert.False(Pos.Get<Panel>(pos, "PrintButtonpanel").Visible);
            }
        }

        [Fact]
        public void CardSaleIsSavedAndItsReceiptPrinted()
        {
            DateTime start = DateTime.Now;
            using (var pos = Pos.SignIn())
            {
                string bill = Text(pos, "BillNotextBox");
                Pos.Scan(pos, "BarcodeseachtextBox", "7700000000030");
                Click(pos, "Cardbutton2");
                // MySQL yields 1 for a true comparison, so 'Card 1' means the paid amount equals
                // the bill total.
                Assert.Equal("Card 1", Sql($"SELECT CONCAT(BillType,' ',paidamount=Receableamount) FROM Customer_Bill_Details WHERE BilNo={bill}"));
                string receipt = Printed(start, "f7 Lemonade");
                // 1.75 × 0.20 = 0.35 VAT.
                Assert.Matches(@"f7 Lemonade\s+Vat \(20%\)@0\.35 @1\.75\s+1\s+1\.75", receipt);
                Assert.Contains("Paid(Card)", receipt);
            }
        }

        [Fact]
        public void ScaleLabelSellsItsWeightAndARescanAddsIt()
        {
            using (var pos = Pos.SignIn())
            {
                // One scan of the scale label gives quantity 2 at 2.20. Scanning the same label
                // again must double both on the same line rather than add a second line.
                Pos.Scan(pos, "BarcodeseachtextBox", "2100003002206");
                Assert.Equal("Bananas (per kg) 2 2.20", Lines(pos));
                Pos.Scan(pos, "BarcodeseachtextBox", "2100003002206");
                Assert.Equal("Bananas (per kg) 4 4.40", Lines(pos));
            }
        }

        [Fact]
        public void MenuCodeSellsItsProduct()
        {
            using (var pos = Pos.SignIn())
            {
                var box = Pos.Get<TextBox>(pos, "MenucodetextBox");
                box.Text = "F7M1";
                // Raises the box's KeyDown with Return through the protected handler, as pressing
                // Enter would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal("f7 Soup 1 3.00", Lines(pos));
                // Selling a menu code clears the box.
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void UnknownBarcodeOpensQuickAddAndSellsTheNewProduct()
        {
            // Removes any product holding this barcode, together with its stock rows, so the scan
            // reaches the quick-add dialog.
            Sql($"DELETE p, s FROM Product_Details p JOIN Stock_Info s ON s.PID = p.PID WHERE s.BarcodeNo = '{Unknown}'");
            using (var pos = Pos.SignIn())
            {
                Modal.Answer<AddQuick_Producst>(q =>
                {
                    // The quick-add dialog must arrive with the scanned barcode already filled in.
                    Assert.Equal(Unknown, F<TextBox>(q, "BarcodetextBox").Text);
                    F<TextBox>(q, "NametextBox").Text = "f7 Quick";
                    F<TextBox>(q, "SaletextBox").Text = "4.40";
                    F<Button>(q, "button2").PerformClick();
                });
                Pos.Scan(pos, "BarcodeseachtextBox", Unknown);
                Assert.Equal("f7 Quick 1 4.40", Lines(pos));
                // The POS window must be enabled again after the dialog closes.
                Assert.True(pos.Enabled);
            }
        }

        [Fact]
        public void SubCategoryButtonLeadsToItsProducts()
        {
            using (var pos = Pos.SignIn())
            {
                var panel = Pos.Get<FlowLayoutPanel>(pos, "CategoryflowLayoutPanel");
                // Opening f7Drinks shows its sub category, f7Soft. The picker answer is set up
                // before f7Soft is clicked.
                panel.Controls.OfType<Button>().First(b => b.Text == "f7Drinks").PerformClick();
                Pick("97004");
                panel.Controls.OfType<Button>().First(b => b.Text == "f7Soft").PerformClick();
                Assert.Equal("f7 Lemonade 1 1.75", Lines(pos));
            }
        }

        [Fact]
        public void OpenPriceItemsAreSoldWithAndWithoutVat()
        {
            using (var pos = Pos.SignIn())
            {
                string bill = Text(pos, "BillNotextBox");
                // These four keypad clicks must produce 2.50 in the open-price box.
                foreach (var key in new[] { "button10", "button6", "button14", "button4" }) Click(pos, key);
                Assert.Equal("2.50", Text(pos, "AddItemwithsalepricetextBox"));
                Pick("97005");
                // Sells the picked Sundries at the entered 2.50 as a VAT line.
                Click(pos, "MiscVATbutton");
                Click(pos, "button11");
                // After button11, Stamps is sold through the non-VAT button and is expected at
                // 1.00.
                Pick("97006");
                Click(pos, "MisNonVatbutton");
                Assert.Equal("f7 Sundries 1 2.50; f7 Stamps 1 1.00", Lines(pos));
                // 20% VAT on 2.50 is 0.50, and the no-VAT item carries 0.00. The entry box must be
                // empty after use.
                Assert.Equal("0.50 0.00", Sql($"SELECT GROUP_CONCAT(Vatamount ORDER BY PID SEPARATOR ' ') FROM Sold_Items_Details WHERE BilNo={bill} AND PID IN (97005, 97006)"));
                Assert.Equal("", Text(pos, "AddItemwithsalepricetextBox"));
            }
        }

        [Fact]
        public void VoidRemovesTheBillLines()
        {
            using (var pos = Pos.SignIn())
            {
                string bill = Text(pos, "BillNotextBox");
                Pos.Scan(pos, "BarcodeseachtextBox", "7700000000016");
                // Answers the confirmation before the void button is clicked.
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                Click(pos, "button3");
                Assert.Equal(0, Grid(pos).Rows.Count);
                // The void must also delete the sold line from the database, not only from the
                // grid.
                Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo={bill} AND PID=97001")));
            }
        }

        [Fact]
        public void LogoutBacksUpRecordsTheLogoutAndOpensLogin()
        {
            // The number of files in the backup folder before logout is compared with the number
            // afterwards.
            string dir = SystemSettings.Backuppathforautobackup ?? "/tmp/posbackup";
            int backups = Directory.GetFiles(dir).Length;
            using (var pos = Pos.SignIn())
            {
                // The newest Login_Logout row belongs to this sign-in.
                string session = Sql("SELECT MAX(Sr) FROM Login_Logout").ToString();
                Login shown = null;
                // Catches the login form that logout opens and closes it, so the test can carry
                // on.
                Modal.Answer<Login>(l => { shown = l; l.Close(); });
                Click(pos, "Logoutbutton");
                Assert.NotNull(shown);
                Assert.True(pos.IsDisposed);
                // The session row must now have an end time.
                Assert.IsType<DateTime>(Sql($"SELECT EndDate FROM Login_Logout WHERE Sr={session}"));
            }
            // A non-empty .bak file must exist, and the folder must hold more files than before.
            Assert.Contains(Directory.GetFiles(dir), f => f.EndsWith(".bak") && new FileInfo(f).Length > 0);
            Assert.True(Directory.GetFiles(dir).Length > backups);
        }

        [Fact]
        public void EmptyScanAddsNothing()
        {
            using (var pos = Pos.SignIn())
            {
                // A whitespace-only scan adds nothing, and the box keeps its text.
                Pos.Scan(pos, "BarcodeseachtextBox", "   ");
                Assert.Equal(0, Grid(pos).Rows.Count);
                Assert.Equal("   ", Text(pos, "BarcodeseachtextBox"));
            }
        }
    }
}
