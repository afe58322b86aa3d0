/*
 * Drives bills through the signed-in POS window and checks the database rows each step leaves
 * behind. The constructor clears and reseeds two products, each with 50 in stock. Dispose deletes
 * every bill, table, sale, stock and product row tied to those products or to bill numbers
 * collected during the test, then reloads settings. Helpers click buttons and grid cells, answer
 * MexgBox and system message boxes, and count receipt PDFs written since a given time by polling a
 * print folder and extracting their text. The tests cover hold and unhold, laundry orders held
 * with a collection date, reprint and edit of a paid bill, line and whole-bill refunds, and the
 * warnings each flow gives.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Bills on the POS window: hold and unhold, laundry orders, reprint and edit of an old bill,
    /// refunds. Products 98801 "Tea f8a" and 98802 "Milk f8a" and their bills belong to these tests.
    /// </summary>
    [Collection("POS")]
    public class PosBillTests : IDisposable
    {
        /// <summary>
        /// Barcodes of the two seeded stock rows, scanned into the POS barcode box.
        /// </summary>
        const string Tea = "8800000098801", Milk = "8800000098802";
        /// <summary>
        /// Starts with "0" so the IN list in Dispose stays valid SQL when no bill was paid. Each
        /// PayCash call adds the paid bill's number.
        /// </summary>
        readonly List<string> bills = new List<string> { "0" };

        public PosBillTests()
        {
            // Clears rows left by an earlier run that stopped before its own Dispose, so the
            // inserts below do not collide.
            Dispose();
            Sql("INSERT INTO Product_Details (PID, Name, PDescription, Category, Vatpercentage, VatState, Ptype) VALUES " +
                "(98801, 'Tea f8a', 'Tea', 'Drinks', 20, 'Include', 'Inventory'), (98802, 'Milk f8a', 'Milk', 'Drinks', 20, 'Include', 'Inventory')");
            // Both stock rows start at 50 available. The stock assertions count down from this,
            // for example one tea sold leaves 49.
            Sql("INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES " +
                "('f8a', 98801, 50, 50, 1, 2, '2099-01-01', '" + Tea + "'), ('f8a', 98802, 50, 50, 0.5, 1, '2099-01-01', '" + Milk + "')");
        }

        public void Dispose()
        {
            // Headers are matched through Sold_Items_Details, so this and the table delete must
            // run before the sold lines are removed. The bills list also catches headers whose
            // lines were all refunded away.
            Sql("DELETE FROM Customer_Bill_Details WHERE BilNo IN (SELECT BilNo FROM Sold_Items_Details WHERE PID IN (98801, 98802)) OR BilNo IN (" + string.Join(",", bills) + ")");
            Sql("DELETE FROM Active_Table_details WHERE BillNo IN (SELECT BilNo FROM Sold_Items_Details WHERE PID IN (98801, 98802))");
            Sql("DELETE FROM Sold_Items_Details WHERE PID IN (98801, 98802)");
            Sql("DELETE FROM Stock_Info WHERE PID IN (98801, 98802)");
            Sql("DELETE FROM Product_Details WHERE PID IN (98801, 98802)");
            // Tests change SystemSettings (for example the business type), so the saved settings
            // are reloaded for the next test.
            Bike_Showroom_System.Login.LoadSettings();
        }

        /// <summary>
        /// Unlike Pos.Sql, no session sql_mode is set here. It returns the first column of the
        /// first row, or null when no row matches.
        /// </summary>
        private static object Sql(string text)
        {
            using (var con = new MySqlConnector.MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                return new MySqlConnector.MySqlCommand(text, con).ExecuteScalar();
            }
        }

        /// <summary>
        /// Available quantity of the product's stock row. Each test seeds one row per product, so
        /// the first row is the only one.
        /// </summary>
        private static double Stock(int pid) { return Convert.ToDouble(Sql("SELECT AvailQty FROM Stock_Info WHERE PID=" + pid)); }

        private static T Get<T>(Form1 pos, string name) { return Pos.Get<T>(pos, name); }

        private static void Click(Form1 pos, string button) { Get<Button>(pos, button).PerformClick(); }

        /// <summary>Answers the next MexgBox with OK and returns what it said (read after the click).</summary>
        private static Func<string> Message()
        {
            // Filled only when the box appears during the click, so the returned function must be
            // called after the click, not before.
            string seen = null;
            // Registered before the caller's click so the box is answered as soon as it opens.
            Modal.Answer<MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); });
            return () => seen;
        }

        /// <summary>Sells what is on the grid for cash and starts a new bill; returns the bill number.</summary>
        private string PayCash(Form1 pos)
        {
            // The number is read before Cash, because starting the new sale replaces it in the
            // box.
            string bill = Get<TextBox>(pos, "BillNotextBox").Text;
            // Recorded so Dispose can delete the bill header even after a refund has removed all
            // of its lines.
            bills.Add(bill);
            Click(pos, "Cashbutton");
            Click(pos, "NewSalenoprintbutton");
            return bill;
        }

        /// <summary>Selects the row of a bill in a dialog's grid.</summary>
        private static void Pick(DataGridView grid, string bill)
        {
            // First throws when no row holds the bill, which fails the test inside the dialog
            // handler.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["BilNo"].Value.ToString() == bill).Cells["BilNo"];
        }

        /// <summary>Clicks a grid cell as a user does: CellClick, then CellContentClick.</summary>
        private static void ClickCell(Form1 pos, int row, int column)
        {
            var grid = Get<DataGridView>(pos, "dataGridView1");
            // CurrentCell is set first so handlers that read the current row see the clicked one.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            var args = new DataGridViewCellEventArgs(column, row);
            // Raised in the order a real click produces them, through reflection because both
            // methods are protected.
            foreach (string raise in new[] { "OnCellClick", "OnCellContentClick" })
            {
                typeof(DataGridView).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            }
        }

        /// <summary>Answers the next system MessageBox (Yes/No/Cancel) with the given button.</summary>
        private static void AnswerMessageBox(DialogResult answer)
        {
            // A WinForms timer ticks on the UI thread, so it keeps running while MessageBox.Show
            // blocks the caller and can find the box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                // No box yet: the timer keeps polling every 100 ms.
                if (box == null) return;
                // Disposed before answering so a later box is not answered too.
                timer.Dispose();
                // Setting DialogResult on a modal form closes it and returns that result from
                // Show.
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>Receipts (cups-pdf files) printed since the given time that hold all the texts, once there are count of them.</summary>
        private static int Receipts(DateTime since, int count, params string[] texts)
        {
            // Waits at most 20 seconds, checking every 300 ms. It returns the last count even when
            // fewer than count receipts arrived, so the assertion shows how many were found.
            var wait = Stopwatch.StartNew();
            int found = 0;
            while (found < count && wait.ElapsedMilliseconds < 20000)
            {
                System.Threading.Thread.Sleep(300);
                // Each pass re-extracts the text of every PDF newer than since; a file counts only
                // when it contains all of the texts.
                found = new DirectoryInfo("/root/PDF").GetFiles("*.pdf").Where(f => f.LastWriteTime >= since)
                    .Count(f => texts.All(PdfText(f.FullName).Contains));
            }
            return found;
        }

        private static string PdfText(string file)
        {
            // Without -layout, unlike Pos.PdfText, so the text is matched in pdftotext's default
            // reading order.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void HeldBillIsResumedAndTakesStockOnce()
        {
            using (var pos = Pos.SignIn())
            {
                // One tea on the grid, so the held bill has a single line.
                Pos.Scan(pos, "BarcodeseachtextBox", Tea);
                string held = Get<TextBox>(pos, "BillNotextBox").Text;
                Click(pos, "HoldBillbutton");
                Assert.Equal("Hold", Sql("SELECT BillType FROM Customer_Bill_Details WHERE BilNo=" + held));
                Assert.Equal(0, Get<DataGridView>(pos, "dataGridView1").Rows.Count);

                // The dialog opened by the Unhold button chooses this test's held bill by number
                // and confirms it.
                Modal.Answer<Holded_Record_Form>(f => { Pick(f.HoldeddataGridView, held); f.Unholdbutton.PerformClick(); });
                Click(pos, "Unholdbutton");
                Assert.Equal("Tea f8a", Get<DataGridView>(pos, "dataGridView1").Rows[0].Cells["Name"].Value);
                string paid = PayCash(pos);

                // Paying the resumed bill gives it a new number. The held header is then removed,
                // so only the paid one remains.
                Assert.NotEqual(held, paid);
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Customer_Bill_Details WHERE BilNo=" + held)));
                Assert.Equal("Cash", Sql("SELECT BillType FROM Customer_Bill_Details WHERE BilNo=" + paid));
                // Stock goes from 50 to 49, so the hold and the later payment take the single tea
                // only once between them.
                Assert.Equal(49, Stock(98801));
                pos.Close();
            }
        }

        [Fact]
        public void UnholdRefusesWhileABillIsOpen()
        {
            using (var pos = Pos.SignIn())
            {
                // A line on the grid makes the current bill open, which is what Unhold refuses.
                Pos.Scan(pos, "BarcodeseachtextBox", Milk);
                var seen = Message();
                Click(pos, "Unholdbutton");
                Assert.Equal("Please First Complete the process of Curent Bill", seen());
                pos.Close();
            }
        }

        [Fact]
        public void LaundryOrderIsHeldWithStatusAndCollectionDate()
        {
            // Signing in runs Login, which loads settings and roles; the window it opens is closed
            // and a fresh one is built below.
            Pos.SignIn().Close();
            // Set before the Form1 constructor, which the visibility check right after expects to
            // show the laundry button.
            SystemSettings.businesstype = "Laundary";
            using (var pos = new Form1())
            {
                pos.Show();
                Assert.True(Get<Button>(pos, "laundryorderbutton").Visible);
                Pos.Scan(pos, "BarcodeseachtextBox", Tea);
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                Click(pos, "laundryorderbutton");
                Assert.True(Get<Panel>(pos, "Loundarypanel").Visible);
                Get<DateTimePicker>(pos, "delivrydatedateTimePicker").Value = new DateTime(2031, 5, 17);
                // Saves the laundry order from the panel. It is stored as a held bill carrying the
                // picked collection date and the amount status checked below.
                Click(pos, "button44");
                Assert.Equal("Hold", Sql("SELECT BillType FROM Customer_Bill_Details WHERE BilNo=" + bill));
                Assert.Equal("Cash Paid", Sql("SELECT AmountStatus FROM Customer_Bill_Details WHERE BilNo=" + bill));
                Assert.Equal(new DateTime(2031, 5, 17), Sql("SELECT DeliveryDate FROM Customer_Bill_Details WHERE BilNo=" + bill));
                pos.Close();
            }
        }

        [Fact]
        public void LaundryOrderRefusesAnEmptyBill()
        {
            Pos.SignIn().Close();
            SystemSettings.businesstype = "Laundary";
            using (var pos = new Form1())
            {
                pos.Show();
                // Opens the laundry panel with an empty grid, so saving has nothing to hold.
                Click(pos, "laundryorderbutton");
                var seen = Message();
                Click(pos, "button31");
                Assert.Equal("There is no Record for Hold", seen());
                pos.Close();
            }
        }

        [Fact]
        public void OldBillIsReprinted()
        {
            // One second back, so a receipt written in the same second as the start is still
            // counted.
            DateTime since = DateTime.Now.AddSeconds(-1);
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Tea);
                // Two scans of the same barcode make one line with quantity 2, matched by the
                // "Total Qty:2" text.
                Pos.Scan(pos, "BarcodeseachtextBox", Tea);
                string bill = PayCash(pos);
                Assert.Equal(1, Receipts(since, 1, "Tea f8a", "Total Qty:2"));
                Modal.Answer<CustomerBilDetailForm>(f => { f.SearchtextBox.Text = bill; Pick(f.BillsdataGridView, bill); f.Reprintbutton.PerformClick(); });
                // Armed before Printbutton2 so the system box raised during the reprint is
                // answered No.
                AnswerMessageBox(DialogResult.No);
                Click(pos, "Printbutton2");
                // The count rises from one receipt to three, so the reprint writes two more
                // receipts.
                Assert.Equal(3, Receipts(since, 3, "Tea f8a", "Total Qty:2"));
                // The reprint flow is expected to clear the static bill number the dialog set.
                Assert.Null(BarcodePrint.BilNo);
                pos.Close();
            }
        }

        [Fact]
        public void OldBillIsReopenedForEditing()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Milk);
                string bill = PayCash(pos);
                // After payment the window has moved on to a new bill number.
                Assert.NotEqual(bill, Get<TextBox>(pos, "BillNotextBox").Text);
                Modal.Answer<CustomerBilDetailForm>(f => { f.SearchtextBox.Text = bill; Pick(f.BillsdataGridView, bill); f.Editbutton.PerformClick(); });
                Click(pos, "Printbutton2");
                // Edit reloads the paid bill's number and its line into the window.
                Assert.Equal(bill, Get<TextBox>(pos, "BillNotextBox").Text);
                Assert.Equal("Milk f8a", Get<DataGridView>(pos, "dataGridView1").Rows[0].Cells["Name"].Value);
                pos.Close();
            }
        }

        [Fact]
        public void ReprintRefusesWhenNoBillIsFound()
        {
            using (var pos = Pos.SignIn())
            {
                string seen = null;
                Modal.Answer<CustomerBilDetailForm>(f =>
                {
                    f.SearchtextBox.Text = "no such bill f8a";
                    // Registered inside the dialog handler so it answers the warning raised from
                    // that dialog. It then closes the dialog so the window's call returns.
                    Modal.Answer<MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); f.Close(); });
                    f.Reprintbutton.PerformClick();
                });
                Click(pos, "Printbutton2");
                Assert.Equal("Please select a bill", seen);
                pos.Close();
            }
        }

        [Fact]
        public void PartOfALineThenTheWholeBillAreRefunded()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Milk);
                // One milk and three teas; stock of tea drops from 50 to 47.
                for (int i = 0; i < 3; i++) Pos.Scan(pos, "BarcodeseachtextBox", Tea);
                string bill = PayCash(pos);
                Assert.Equal(47, Stock(98801));

                Click(pos, "Refundbutton2");
                Get<TextBox>(pos, "RefundbilnotextBox").Text = bill;
                // In refund mode, this button loads the typed bill onto the grid; row 1 is
                // expected to hold the tea line.
                Click(pos, "Printreciptbutton");
                Assert.Equal("Tea f8a", Get<DataGridView>(pos, "dataGridView1").Rows[1].Cells["Name"].Value);
                ClickCell(pos, 1, 17);
                // The box is reused for the quantity to refund from the clicked line: one of three
                // teas, leaving 2 sold and stock at 48.
                Get<TextBox>(pos, "RefundbilnotextBox").Text = "1";
                Click(pos, "Printreciptbutton");
                Assert.Equal(2.0, Convert.ToDouble(Sql("SELECT Qty FROM Sold_Items_Details WHERE PID=98801")));
                Assert.Equal(48, Stock(98801));

                // The remaining lines are then refunded with a quantity of 2 and settled with
                // Cash. Tea goes back from 48 to 50 and milk from 49 to 50.
                ClickCell(pos, 0, 17);
                ClickCell(pos, 0, 17);
                Get<TextBox>(pos, "RefundbilnotextBox").Text = "2";
                Click(pos, "Printreciptbutton");
                Click(pos, "Cashbutton");

                Assert.Equal(50, Stock(98801));
                Assert.Equal(50, Stock(98802));
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo=" + bill)));
                // The header is kept with a zero amount and a Refund Bill note, while all its sold
                // lines are gone.
                Assert.Equal(0.0, Convert.ToDouble(Sql("SELECT Billamount FROM Customer_Bill_Details WHERE BilNo=" + bill)));
                Assert.Equal("Refund Bill", Sql("SELECT Notes FROM Customer_Bill_Details WHERE BilNo=" + bill));
                pos.Close();
            }
        }

        [Fact]
        public void RefundRefusesAnUnknownBillNumber()
        {
            using (var pos = Pos.SignIn())
            {
                Click(pos, "Refundbutton2");
                // A number taken to be far outside any bill in the test database.
                Get<TextBox>(pos, "RefundbilnotextBox").Text = "999999999";
                var seen = Message();
                Click(pos, "Printreciptbutton");
                Assert.Equal("Invalid Recipt No", seen());
                pos.Close();
            }
        }
    }
}
