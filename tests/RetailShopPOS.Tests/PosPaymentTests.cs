/*
 * Drives the POS window's payment buttons end to end, then checks both the saved
 * Customer_Bill_Details rows and the printed output. Each test signs in, scans fixed barcodes,
 * sets up answers for the dialogs a button will open, clicks that button, and then queries the
 * database. Receipts are found by polling the PDF files written after the test began. The
 * constructor seeds two products with their stock, two companies and a credit customer, and
 * Dispose deletes them all. The tests share these rows, and the xUnit "POS" collection keeps them
 * from running alongside the other POS test classes.
 */
using melneDex.Group;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static RetailShopPOS.Tests.MoreOptionsTests;
using static RetailShopPOS.Tests.Pos;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The POS window's payment jobs through its own buttons: discount, other and split payment,
    /// credit, the multi-company bill, the A4 bill, the cash drawer and payouts. Products 985001-2
    /// (Tea F8B of Alpha F8B, Cake F8B of Beta F8B), customer 985001 and companies "* F8B" belong
    /// to these tests.
    /// </summary>
    [Collection("POS")]
    public class PosPaymentTests : IDisposable
    {
        public PosPaymentTests()
        {
            // Runs the cleanup first so that rows left by an interrupted run, such as an existing
            // PID 985001, don't collide with the inserts below.
            Dispose();
            // Copies the row of PID 1 into a temporary table, so both new products take every
            // other column from an existing product; PID 1 must exist. Tea sells at 2 and Cake at
            // 3, so a bill with one of each totals 5.00. The customer starts with 10 credit
            // against a limit of 20.
            Sql(@"CREATE TEMPORARY TABLE f8b AS SELECT * FROM Product_Details WHERE PID = 1;
                UPDATE f8b SET PID = 985001, Name = 'Tea F8B', SupplierName = 'Alpha F8B';
                INSERT INTO Product_Details SELECT * FROM f8b;
                UPDATE f8b SET PID = 985002, Name = 'Cake F8B', SupplierName = 'Beta F8B';
                INSERT INTO Product_Details SELECT * FROM f8b;
                INSERT INTO Stock_Info (PID, StockQty, AvailQty, Purchaseprice, Saleprice, BarcodeNo) VALUES
                  (985001, 50, 50, 1, 2, '9850000000011'), (985002, 50, 50, 1.5, 3, '9850000000028');
                INSERT INTO Company_Details (Name) VALUES ('Alpha F8B'), ('Beta F8B');
                INSERT INTO Customer_Details (CID, FirstName, LastName, Credit, CreditLimit) VALUES (985001, 'Ann', 'CreditF8B', 10, 20);");
        }

        public void Dispose()
        {
            // Bills are deleted first because they are found through their sold items; deleting
            // Sold_Items_Details earlier would leave the subquery nothing to match. Companies and
            // payouts are matched by their F8B suffix.
            Sql(@"DELETE FROM Customer_Bill_Details WHERE BilNo IN (SELECT BilNo FROM Sold_Items_Details WHERE PID IN (985001, 985002));
                DELETE FROM Sold_Items_Details WHERE PID IN (985001, 985002);
                DELETE FROM Stock_Info WHERE PID IN (985001, 985002);
                DELETE FROM Product_Details WHERE PID IN (985001, 985002);
                DELETE FROM Company_Details WHERE Name LIKE '% F8B';
                DELETE FROM Customer_Details WHERE CID = 985001;
                DELETE FROM Expense_Details WHERE Details LIKE '%F8B';");
        }

        /// <summary>
        /// Looks up a named control of the POS window through the shared Pos helper.
        /// </summary>
        private static T Get<T>(Form1 pos, string name) { return Pos.Get<T>(pos, name); }

        /// <summary>
        /// PerformClick raises the button's Click event the way a user click would.
        /// </summary>
        private static void Click(Form1 pos, string button) { Get<Button>(pos, button).PerformClick(); }

        /// <summary>The text of the receipts printed on POS_Receipt since a time that hold every text given.</summary>
        private static string[] Printed(DateTime since, params string[] texts)
        {
            string[] found = new string[0];
            // Polls up to 100 times, 100 ms apart (about 10 seconds), and stops at the first poll
            // that finds any match; an empty array means no receipt appeared in time.
            for (int i = 0; i < 100 && found.Length == 0; i++)
            {
                Thread.Sleep(100);
                // Only PDFs written at or after since are read, and a file counts only when its
                // text holds every given string; with no strings given, any new PDF matches.
                found = Directory.GetFiles("/root/PDF", "*.pdf").Where(f => File.GetLastWriteTime(f) >= since)
                    .Select(PdfText).Where(t => texts.All(t.Contains)).ToArray();
            }
            return found;
        }

        [Fact]
        public void SplitPaymentIsSavedAndPrinted()
        {
            // Starting the window a second early lets a receipt written right at the test's start
            // still pass the since check.
            DateTime since = DateTime.Now.AddSeconds(-1);
            using (var pos = Pos.SignIn())
            {
                // Cake 3.00 plus Tea 2.00 gives a bill total of 5.00.
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000028");
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                // The dialog's answer is set up before the click that opens it: 1.50 in cash, so
                // the card part is 5.00 − 1.50 = 3.50.
                Modal.Answer<Paymentsoption>(d =>
                {
                    d.CashtextBox.Text = "1.50";
                    d.OptionsflowLayoutPanel.Controls.OfType<Button>().Single(b => b.Text == "SPLIT PAYMENT").PerformClick();
                });
                Click(pos, "Otherbutton52");
                Assert.Equal("SPLIT PAYMENT", Scalar("SELECT BillType FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                // The parts are saved as cash then card, written as plain numbers without trailing
                // zeros.
                Assert.Equal("1.5,3.5", Scalar("SELECT PartialPayment FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                                pos.Close();
                // Exactly one new receipt may hold all of these texts.
                Assert.Single(Printed(since, "Cake F8B", "SPLIT PAYMENT", "Cash: 1.50", "Card: 3.50"));
            }
        }

        [Fact]
        public void BillDiscountWithReasonIsSavedAndPrinted()
        {
            DateTime since = DateTime.Now.AddSeconds(-1);
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000028");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                // The 10 entered takes 0.50 off the 5.00 total, which is ten percent, leaving
                // 4.50.
                Modal.Answer<Linedisc>(d =>
                {
                    d.DiscounttextBox.Text = "10";
                    d.ReasoncomboBox.Text = "Damaged item";
                    d.OKbutton.PerformClick();
                });
                Click(pos, "discountbutton");
                Assert.Equal("0.50", Get<TextBox>(pos, "discamounttextBox").Text);
                Assert.Equal("4.50", Get<TextBox>(pos, "TotaltextBox").Text);
                Click(pos, "Cashbutton");
                // The reason is stored as DiscountReasonID 2 rather than as text; the receipt
                // check below looks for the text itself.
                Assert.Equal("0.50|4.50|2", Scalar("SELECT CONCAT(Overalldiscount, '|', Receableamount, '|', DiscountReasonID) FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                                pos.Close();
                Assert.Single(Printed(since, "Tea F8B", "Damaged item"));
            }
        }

        [Fact]
        public void DiscountThatIsNotANumberIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                // Nested answers: the error box raised for the non-numeric discount is answered
                // with OK, and then the discount dialog is closed. Both are set up inside the
                // discount dialog's handler, before its OK click.
                Modal.Answer<Linedisc>(d =>
                {
                    d.DiscounttextBox.Text = "ten";
                    Modal.Answer<MexgBox>(m => { m.OKbutton.PerformClick(); d.Closebutton.PerformClick(); });
                    d.OKbutton.PerformClick();
                });
                Click(pos, "discountbutton");
                // The total stays at Tea's 2.00, so no discount was applied.
                Assert.Equal("2.00", Get<TextBox>(pos, "TotaltextBox").Text);
                pos.Close();
            }
        }

        [Fact]
        public void CashPartAboveTheTotalIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                Modal.Answer<Paymentsoption>(d =>
                {
                    // 9 in cash is more than the 2.00 total. The refusal message is answered, and
                    // then the payment dialog is closed.
                    d.CashtextBox.Text = "9";
                    Modal.Answer<MexgBox>(m => { m.OKbutton.PerformClick(); d.Closebutton.PerformClick(); });
                    d.OptionsflowLayoutPanel.Controls.OfType<Button>().Single(b => b.Text == "SPLIT PAYMENT").PerformClick();
                });
                Click(pos, "Otherbutton52");
                // The bill has no BillType and its line is still in the grid, so the sale remains
                // open.
                Assert.Equal("", Scalar("SELECT BillType FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                Assert.Equal(1, Get<DataGridView>(pos, "dataGridView1").Rows.Count);
                pos.Close();
            }
        }

        /// <summary>
        /// Sets up the answer to the customer search before opening the picker; the search text
        /// matches the last name of seeded customer 985001.
        /// </summary>
        private static void ChooseCustomer(Form1 pos)
        {
            Modal.Answer<Customer_Details>(d =>
            {
                d.SearchtextBox.Text = "CreditF8B";
                d.Selectbutton.PerformClick();
            });
            Click(pos, "Customerbutton");
        }

        [Fact]
        public void CreditSaleWithinTheLimitIsBookedToTheCustomer()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000028");
                ChooseCustomer(pos);
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                // The label shows the customer's current credit, 10.00, before the sale.
                Assert.Equal("10.00", Get<Label>(pos, "Pcreditlabel").Text);
                Click(pos, "Creditbutton");
                // Credit of 10.00 plus the 3.00 Cake gives a closing balance of 13.00, which must
                // also be written back to the customer row.
                Assert.Equal("Credit|3.00|13.00", Scalar("SELECT CONCAT(BillType, '|', Credit, '|', Closingbalnce) FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                Assert.Equal("13.00", Scalar("SELECT Credit FROM Customer_Details WHERE CID = 985001"));
                pos.Close();
            }
        }

        [Fact]
        public void CreditAboveTheLimitIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                // Four Cakes make 12.00, and 10.00 existing credit plus 12.00 is 22.00, above the
                // limit of 20.
                for (int i = 0; i < 4; i++)
                    Pos.Scan(pos, "BarcodeseachtextBox", "9850000000028");
                ChooseCustomer(pos);
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                // Answers the refusal message that the Credit click is expected to raise.
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                Click(pos, "Creditbutton");
                Assert.Equal("", Scalar("SELECT BillType FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                // The customer's credit must stay at the seeded 10.00.
                Assert.Equal("10.00", Scalar("SELECT Credit FROM Customer_Details WHERE CID = 985001"));
                pos.Close();
            }
        }

        [Fact]
        public void MultiCompanyBillPrintsOneReceiptPerCompanyAndRestoresTheShop()
        {
            DateTime since = DateTime.Now.AddSeconds(-1);
            using (var pos = Pos.SignIn())
            {
                // Keeps the shop name so the test can check that the multi-company path puts it
                // back.
                string shop = ShoopinfoForReportscls.ShopName;
                // These static settings stay changed in this process until LoadSettings reloads
                // them below.
                SystemSettings.IsUseMulticomapny = "Yes";
                SystemSettings.isreatilshop = "No";
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000028");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                Click(pos, "CashMulticompanybutton");
                // One bill row per company: Tea's 2.00 under Alpha F8B and Cake's 3.00 under Beta
                // F8B, ordered by company name.
                Assert.Equal("2.00|Alpha F8B,3.00|Beta F8B", Scalar("SELECT GROUP_CONCAT(CONCAT(Receableamount, '|', CompanyName) ORDER BY CompanyName) FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                Assert.Equal(shop, ShoopinfoForReportscls.ShopName);
                // The selected company name must be empty once the bill is done.
                Assert.Equal("", Pos.Get<string>(pos, "SelectedCompanyName"));
                pos.Close();
            }
            // Reloads the settings that were changed above before the receipts are read.
            Bike_Showroom_System.Login.LoadSettings();
            // Each company's receipt carries only its own total.
            Assert.Matches(@"Total Amount +£ 2\.00", Printed(since, "Alpha F8B").First());
            Assert.Matches(@"Total Amount +£ 3\.00", Printed(since, "Beta F8B").First());
        }

        [Fact]
        public void MultiCompanyUnderpaymentIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                // Paying 1 against a 2.00 bill is an underpayment.
                Get<TextBox>(pos, "PaidtextBox").Text = "1";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                Click(pos, "CashMulticompanybutton");
                Assert.Equal("", Scalar("SELECT BillType FROM Customer_Bill_Details WHERE BilNo = @p0", bill));
                pos.Close();
            }
        }

        [Fact]
        public void A4BillShowsThePaidBill()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "9850000000011");
                string bill = Get<TextBox>(pos, "BillNotextBox").Text;
                Click(pos, "Cashbutton");
                Microsoft.Reporting.WinForms.LocalReport report = null;
                // The A4 dialog's answer keeps its local report and closes the dialog, so the
                // report can be checked after the click returns.
                Modal.Answer<melneDex.Reportss.ReportForms.A4_Size_Bill>(a => { report = Viewer(a); a.Close(); });
                Click(pos, "Printfulpagebutton2");
                Assert.Equal("Invoice No: " + bill, report.Parameters["InvoiceNo"]);
                // The paid text joins the payment type with Tea's price of 2.00.
                Assert.Equal("(Cash) 2.00", report.Parameters["PaidandChangeAmount"]);
                Assert.Equal("Tea F8B", report.DataSources.Single(d => d.Name == "A4CustomerBill").Value.Rows[0]["Name"].ToString());
                pos.Close();
            }
        }

        [Fact]
        public void DrawerOpensThroughTheReceiptPrinter()
        {
            DateTime since = DateTime.Now.AddSeconds(-1);
            using (var pos = Pos.SignIn())
            {
                // Only the drawer button is clicked; no sale is made.
                Click(pos, "Recivedbutton");
                pos.Close();
            }
            // Looks in the CUPS spool for data files written since the start. One of them must
            // hold exactly these five bytes and nothing else, because the whole file is compared
            // rather than searched.
            Assert.Contains(Directory.GetFiles("/var/spool/cups", "d*-001").Where(f => File.GetLastWriteTime(f) >= since),
                f => File.ReadAllBytes(f).SequenceEqual(new byte[] { 0x1B, 0x70, 0x30, 0x37, 0x79 }));
        }

        [Fact]
        public void PayoutIsRecorded()
        {
            using (var pos = Pos.SignIn())
            {
                // Enters a payout of 4.25 and saves it; this answer is set up before the Payout
                // click opens the form.
                Modal.Answer<ExpenseForm>(d =>
                {
                    d.AmounttextBox.Text = "4.25";
                    d.DetailstextBox.Text = "Window cleaner F8B";
                    d.Savebutton.PerformClick();
                });
                Click(pos, "Payoutbutton");
                pos.Close();
            }
            // The payout's row must show EmID 1, the type Payout and the amount as entered.
            Assert.Equal("1|Payout|4.25", Scalar("SELECT CONCAT(EmID, '|', ExpenseType, '|', Amount) FROM Expense_Details WHERE Details = 'Window cleaner F8B'"));
        }

        [Fact]
        public void PayoutWithoutAnAmountIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                Modal.Answer<ExpenseForm>(d =>
                {
                    d.DetailstextBox.Text = "Nothing F8B";
                    // With no amount entered, saving must raise a message; its answer clicks OK
                    // and then closes the payout form.
                    Modal.Answer<MexgBox>(m => { m.OKbutton.PerformClick(); d.Close(); });
                    d.Savebutton.PerformClick();
                });
                Click(pos, "Payoutbutton");
                pos.Close();
            }
            // No expense row may exist with these details.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Expense_Details WHERE Details = 'Nothing F8B'"));
        }
    }
}
