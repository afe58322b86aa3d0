/*
 * Exercises the POS window's order types, customers, loyalty points, vouchers, remarks and caller
 * ID by clicking the window's own buttons. Each test answers the dialog a button opens before
 * clicking that button. It then checks both the database rows and the PDFs written under
 * /root/PDF. The constructor clears leftover rows and seeds one pizza product with stock. Dispose
 * deletes every row tied to that product, to customers with last name "f8c" and to vouchers
 * starting "F8C". The "POS" collection keeps these tests from running alongside the others that
 * share the same database and window statics.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using melneDex.Group;
using MySqlConnector;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.Pos;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Order types, customers, loyalty, vouchers, remarks and caller ID, driven through the POS
    /// window's own buttons. Own rows: product "Pizza f8c" (PID 96883, barcode 5098800000017,
    /// kitchen caption "Kitchen"), customers with last name "f8c", vouchers "F8C..", and the bills
    /// these tests open.
    /// </summary>
    [Collection("POS")]
    public class PosOrderCustomerTests : IDisposable
    {
        /// <summary>
        /// Barcode of the seeded stock row; scanning it adds one pizza at the 8.00 sale price.
        /// Totals in the tests are built from that price, for example 8.00 - 2.00 voucher = 6.00.
        /// </summary>
        private const string Pizza = "5098800000017";
        /// <summary>
        /// Creation time of the test instance, which is before the test's first print. Printed only
        /// reads PDFs written after it, so receipts from earlier tests are ignored.
        /// </summary>
        private readonly DateTime started = DateTime.Now;

        public PosOrderCustomerTests()
        {
            // Runs the cleanup first so that rows left by a run that stopped before Dispose cannot
            // clash with the fixed PID 96883 or the barcode.
            Dispose();
            // Inserts the product and a stock row of 1000 units at 3.00 cost and 8.00 sale in one
            // batch. PrinterName 'Kitchen' and IsPrint 'Both' feed the printed checks below.
            Sql("INSERT INTO Product_Details (PID, Name, PDescription, Category, Scategory, SScategeory, Brand, GroupName, Vatpercentage, VatState, Ptype," +
                " Weight, QtyAlret, IsQtyalret, PerKGweight, IsNoVat, SortingOrder, procolor, txtcolor, PrinterName, IsPrint, NoofBoxprinting, ProductInfo," +
                " Ingredient, batchNo, Minuts, Isscaleproduct, IsUseweighingscalebarcode) VALUES (96883, 'Pizza f8c', 'Pizza', 'Food', '', '', 'House Brand', '0'," +
                " 0, 'Include', 'Inventory', '', '5', 0, 'No', 'Yes', 1, 'White', 'Black', 'Kitchen', 'Both', 1, '', '', '', 0, 0, 0);" +
                "INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Amount, Purchaseprice, Saleprice, ExpDate, BarcodeNo, Lastupdatedatetime)" +
                " VALUES ('F8C', 96883, 1000, 1000, '', '', '', 3.00, 8.00, '2030-12-31', '" + Pizza + "', NOW())");
        }

        public void Dispose()
        {
            // The bill list is derived from Sold_Items_Details, so every delete that uses it runs
            // before that table's own rows are removed.
            const string bills = "(SELECT BilNo FROM Sold_Items_Details WHERE PID = 96883)";
            // Customer_Details goes last because the bill, Tinning_TotalMinuts and other deletes
            // above select CIDs from it.
            const string customers = "(SELECT CID FROM Customer_Details WHERE LastName = 'f8c')";
            // In SQL, AND binds tighter than OR, so the Stock_Info and Product_Details deletes
            // each match either the seeded pizza row or any product named "Gift-F8C...".
            Sql("DELETE FROM Active_Table_details WHERE BillNo IN " + bills + ";" +
                "DELETE FROM Customer_Bill_Details WHERE BilNo IN " + bills + " OR CustomID IN " + customers + ";" +
                "DELETE FROM Sold_Items_Details WHERE BilNo IN " + bills + ";" +
                "DELETE FROM Stock_Info WHERE PID = 96883 AND InviceNo = 'F8C' OR PID IN (SELECT PID FROM Product_Details WHERE Name LIKE 'Gift-F8C%');" +
                "DELETE FROM Product_Details WHERE PID = 96883 AND Name = 'Pizza f8c' OR Name LIKE 'Gift-F8C%';" +
                "DELETE FROM Voucher_Details WHERE VoucherNumber LIKE 'F8C%';" +
                "DELETE FROM Tinning_TotalMinuts WHERE CID IN " + customers + ";" +
                "DELETE FROM Customer_Details WHERE LastName = 'f8c'");
        }

        private static string Customer(string first, string phone, int points = 0)
        {
            // The stored procedure's result is taken as the new customer's CID. All test customers
            // get last name "f8c" so Dispose can find them.
            string cid = Sql($"CALL USP_Save_Customer_Details('', '{first}', 'f8c', '{phone}', '7', 'Mill Lane', 'ZZ9 9ZZ', 'Leeds', '0', '0')").ToString();
            // Points are set with a separate update. The default of 0 gives a customer with no
            // loyalty balance, which EmptyBillListsOnlyCardsWithPoints depends on.
            Sql($"UPDATE Customer_Details SET Points = {points} WHERE CID = {cid}");
            return cid;
        }

        private static string Bill(string bilNo, string column)
        {
            // A bill can have several Customer_Bill_Details rows, and ordering by Sr descending
            // picks the latest one. Convert.ToString turns a missing row into "" rather than null.
            return Convert.ToString(Sql($"SELECT {column} FROM Customer_Bill_Details WHERE BilNo = {bilNo} ORDER BY Sr DESC LIMIT 1"));
        }

        private static void Click(Form pos, string button)
        {
            Pos.Get<Button>(pos, button).PerformClick();
        }

        private static string Text(Form pos, string control)
        {
            return Pos.Get<Control>(pos, control).Text;
        }

        /// <summary>The text of the first page printed since the test began that holds every part.</summary>
        private string Printed(params string[] parts)
        {
            // Polls for up to 15 seconds because the PDF may still be being written when the
            // payment click returns.
            var stop = DateTime.Now.AddSeconds(15);
            while (DateTime.Now < stop)
            {
                // The one-second slack allows for file timestamps that are coarser than
                // DateTime.Now.
                foreach (var pdf in new DirectoryInfo("/root/PDF").GetFiles("*.pdf").Where(f => f.LastWriteTime >= started.AddSeconds(-1)))
                {
                    // pdftotext with -raw writes the text to stdout in content-stream order. This
                    // keeps pairs such as "Order No" followed by the bill number on adjacent lines
                    // for the matches below.
                    var run = Process.Start(new ProcessStartInfo("pdftotext", "-raw \"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
                    // Stdout is read to the end before WaitForExit, so a full output pipe cannot
                    // stall the child process.
                    string text = run.StandardOutput.ReadToEnd();
                    run.WaitForExit();
                    // Returns the first page that holds every part. If none matches before the
                    // deadline, the method returns null, which the tests assert against.
                    if (parts.All(text.Contains)) return text;
                }
                Thread.Sleep(300);
            }
            return null;
        }

        /// <summary>Shows buttons that a setting shows at load (TakeAway, Dinein, UsecallerID ...), as the seed keeps some off.</summary>
        private static void Shown(Form pos, params string[] buttons)
        {
            // Only Visible is changed; the click handlers still run with whatever settings the
            // seed loaded.
            foreach (string b in buttons) Pos.Get<Control>(pos, b).Visible = true;
        }

        [Fact]
        public void TakeAwayWithTimeIsSavedAndPrintedForTheKitchen()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                // The time dialog is answered before TakeAwybutton is clicked, because the click
                // opens it and waits on it.
                Modal.Answer<DelierytakeAwayoption_CallerID>(f => { f.TimetextBox.Text = "25"; f.OKbutton.PerformClick(); });
                Click(pos, "TakeAwybutton");
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                Assert.Equal("TAKEAWAY", Bill(bill, "OrderType"));
                // The kitchen copy shows the order type, the bill number on the line after "Order
                // No", the item, and the minutes typed in the dialog.
                Assert.NotNull(Printed("TAKEAWAY", "Order No\n" + bill, "Pizza f8c", "Time :25 min"));
            }
        }

        [Fact]
        public void OrderTimeMustBeMinutes()
        {
            using (var pos = Pos.SignIn())
            {
                string warning = null, time = null;
                // "soon" is refused with a warning and the dialog stays open. An empty box is then
                // accepted and leaves Time as "".
                Modal.Answer<DelierytakeAwayoption_CallerID>(f => { f.TimetextBox.Text = "soon"; warning = Warning(f.OKbutton.PerformClick); f.TimetextBox.Text = ""; f.OKbutton.PerformClick(); time = f.Time; });
                Click(pos, "TakeAwybutton");
                Assert.Equal("Please enter the time in minutes", warning);
                Assert.Equal("", time);
            }
        }

        [Fact]
        public void DeliveryGoesToTheChosenCustomerWithItsTime()
        {
            string cid = Customer("Dora", "07700988002");
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                // The customer and time dialogs are both answered ahead of the Deliverybutton41
                // click. Dora is found by the search text "first last".
                Modal.Answer<RetailShop_POS.Customer_Details>(f => { f.SearchtextBox.Text = "Dora f8c"; f.Selectbutton.PerformClick(); });
                Modal.Answer<DelierytakeAwayoption_CallerID>(f => { f.TimetextBox.Text = "40"; f.OKbutton.PerformClick(); });
                Click(pos, "Deliverybutton41");
                Assert.Equal("Dora f8c", Text(pos, "Cnamelabel"));
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                Assert.Equal(cid, Bill(bill, "CustomID"));
                Assert.Equal("DELIVERY", Bill(bill, "OrderType"));
                // The delivery slip must carry the chosen customer's name and the telephone that
                // Customer stored.
                Assert.NotNull(Printed("DELIVERY", "Order No\n" + bill, "Dora f8c", "07700988002", "Time :40 min"));
            }
        }

        [Fact]
        public void CustomerIsAddedAndTheBillMovesToThem()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                string oldBill = Text(pos, "BillNotextBox");
                // The Add_Customer answer is set inside the Customer_Details handler, before
                // Addbutton opens that second dialog. The new customer is then found by name and
                // selected.
                Modal.Answer<RetailShop_POS.Customer_Details>(f =>
                {
                    Modal.Answer<RetailShop_POS.Add_Customer>(a => { a.FirstNametextBox.Text = "Cara"; a.LastNametextBox.Text = "f8c"; a.TelephonetextBox.Text = "07700988003"; a.Savebutton.PerformClick(); });
                    f.Addbutton.PerformClick();
                    f.SearchtextBox.Text = "Cara f8c";
                    f.Selectbutton.PerformClick();
                });
                Click(pos, "Customerbutton");
                string bill = Text(pos, "BillNotextBox");
                string cid = Sql("SELECT CID FROM Customer_Details WHERE FirstName = 'Cara' AND LastName = 'f8c'").ToString();
                Assert.Equal(cid, Text(pos, "CIDlabel"));
                // Choosing a customer gives the cart a new bill number, and the old bill has no
                // sold items left, so the pizza moved rather than being copied.
                Assert.NotEqual(oldBill, bill);
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo = " + oldBill)));
                Click(pos, "Cashbutton");

                Assert.Equal(cid, Bill(bill, "CustomID"));
                // One pizza at 8.00 with no discount.
                Assert.Equal("8.00", Bill(bill, "Receableamount"));
            }
        }

        [Fact]
        public void CustomerNeedsANameAndTelephone()
        {
            using (var pos = Pos.SignIn())
            {
                string warning = null;
                Modal.Answer<RetailShop_POS.Customer_Details>(f =>
                {
                    // Only the last name is filled in, so saving must warn. The dialog is closed
                    // by hand because a refused save leaves it open.
                    Modal.Answer<RetailShop_POS.Add_Customer>(a => { a.LastNametextBox.Text = "f8c"; warning = Warning(a.Savebutton.PerformClick); a.Close(); });
                    f.Addbutton.PerformClick();
                    f.Close();
                });
                Click(pos, "Customerbutton");
                Assert.Equal("Please enter the first name and the telephone", warning);
                Assert.Equal("", Text(pos, "CIDlabel"));
                // Nothing was saved, and the main window holds no customer.
                Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Customer_Details WHERE LastName = 'f8c'")));
            }
        }

        [Fact]
        public void DineInWithGuestsIsPaidAsDineIn()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "Dineinbutton33");
                // Turning this setting on makes a second, box slip print besides the kitchen copy;
                // it is restored by LoadSettings after the window closes.
                SystemSettings.isprintslipforbox = "Yes";
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                Modal.Answer<melneDex.Resturent.NoofPeople>(f => { f.NoofPeopletextBox.Text = "3"; f.OKbutton.PerformClick(); });
                Click(pos, "Dineinbutton33");
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                Assert.Equal("Dine in", Bill(bill, "OrderType"));
                Assert.NotNull(Printed("Dine in", "Order No\n" + bill, "1 x Pizza f8c"));
                // The box slip is matched with exact line breaks: order type, "Order No", bill
                // number, today's date as dd-MM-yyyy, then the item name.
                Assert.NotNull(Printed("Dine in\nOrder No\n" + bill + "\n" + DateTime.Now.ToString("dd-MM-yyyy") + "\nPizza f8c"));
            }
            // Reloads the settings so the forced isprintslipforbox value does not leak into later
            // tests in the collection.
            Bike_Showroom_System.Login.LoadSettings();
        }

        [Fact]
        public void GuestCountMustBeANumber()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "Dineinbutton33");
                string warning = null;
                // OK is pressed with an empty guest box, then the dialog is closed since the
                // refusal leaves it open.
                Modal.Answer<melneDex.Resturent.NoofPeople>(f => { warning = Warning(f.OKbutton.PerformClick); f.Close(); });
                Click(pos, "Dineinbutton33");
                Assert.Equal("Please enter the number of people", warning);
            }
        }

        [Fact]
        public void DineInBillWaitsAtATableAndIsPaidFromIt()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "Dineinbutton33", "Opentablebutton");
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                Modal.Answer<melneDex.Resturent.NoofPeople>(f => { f.NoofPeopletextBox.Text = "4"; f.OKbutton.PerformClick(); });
                Click(pos, "Dineinbutton33");
                string tableBill = Text(pos, "BillNotextBox");
                string table = null;
                Modal.Answer<RetailShop_POS.ShowTables>(f =>
                {
                    // A green table button counts as a free table here. Its Name is kept as the
                    // table number for the SQL check and for reopening the same table.
                    var free = f.TablesflowLayoutPanel.Controls.OfType<Button>().Last(b => b.BackColor == System.Drawing.Color.Green);
                    table = free.Name;
                    free.PerformClick();
                });
                Click(pos, "Opentablebutton");
                // Sending the bill to a table saves it as "Hold", stores the guest count (4), and
                // clears the cart grid.
                Assert.Equal("Hold", Bill(tableBill, "BillType"));
                Assert.Equal("4", Convert.ToString(Sql($"SELECT NoofPersion FROM Active_Table_details WHERE TableNo = '{table}' AND BillNo = {tableBill}")));
                Assert.Equal(0, Pos.Get<DataGridView>(pos, "dataGridView1").Rows.Count);

                // Clicking the same table again brings the held bill back into the cart with its
                // one row.
                Modal.Answer<RetailShop_POS.ShowTables>(f => f.TablesflowLayoutPanel.Controls.OfType<Button>().Single(b => b.Name == table).PerformClick());
                Click(pos, "Opentablebutton");
                // The bill number is read again after reopening, and the payment is checked
                // against this number.
                string bill = Text(pos, "BillNotextBox");
                Assert.Equal(1, Pos.Get<DataGridView>(pos, "dataGridView1").Rows.Count);
                Click(pos, "Cashbutton");

                Assert.Equal("Dine in", Bill(bill, "OrderType"));
                // After payment the held bill's BillType reads "", and its Active_Table_details
                // row is gone, which frees the table.
                Assert.Equal("", Bill(tableBill, "BillType"));
                Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT COUNT(*) FROM Active_Table_details WHERE BillNo = {tableBill}")));
            }
        }

        [Fact]
        public void FreeTableWithoutABillIsRefused()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "Opentablebutton");
                string warning = null;
                Modal.Answer<RetailShop_POS.ShowTables>(f =>
                {
                    // With an empty cart, clicking a free table is refused with a warning.
                    warning = Warning(f.TablesflowLayoutPanel.Controls.OfType<Button>().Last(b => b.BackColor == System.Drawing.Color.Green).PerformClick);
                    f.Close();
                });
                Click(pos, "Opentablebutton");
                Assert.Equal("This table has no bill, and there is no bill to send", warning);
            }
        }

        [Fact]
        public void LoyaltyCardEarnsPoints()
        {
            string cid = Customer("Lia", "07700988004", 5);
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                // button27 opens the loyalty search. Adding the card links Lia to the bill without
                // spending her points.
                Modal.Answer<melneDex.Loyalty_Program.SearchCutsomerForm>(f => { f.SearchtextBox.Text = "Lia f8c"; f.AddCardbutton.PerformClick(); });
                Click(pos, "button27");
                Assert.Equal(cid, Text(pos, "CIDlabel"));
                // Shown points are 5 + 0.8, which is a tenth of the 8.00 bill.
                Assert.Equal("5.8", Text(pos, "CustomerPointslabel"));
                Click(pos, "Cashbutton");

                // After payment the stored balance is the same 5.8 that was shown before paying.
                Assert.Equal(5.8m, Convert.ToDecimal(Sql("SELECT Points FROM Customer_Details WHERE CID = " + cid)));
            }
        }

        [Fact]
        public void EmptyBillListsOnlyCardsWithPoints()
        {
            Customer("Ida", "07700988009", 7);
            Customer("Ned", "07700988010");
            using (var pos = Pos.SignIn())
            {
                string[] names = null;
                bool canAdd = true;
                Modal.Answer<melneDex.Loyalty_Program.SearchCutsomerForm>(f =>
                {
                    // The leading space makes the search match "Ida f8c" and "Ned f8c" alike. Only
                    // Ida, with 7 points, is listed, and adding a card is hidden because the bill
                    // is empty.
                    f.SearchtextBox.Text = " f8c";
                    names = f.CardsdataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()).ToArray();
                    canAdd = f.AddCardbutton.Visible;
                    f.Close();
                });
                Click(pos, "button27");
                Assert.Equal(new[] { "Ida f8c" }, names);
                Assert.False(canAdd);
                Assert.Equal("", Text(pos, "CIDlabel"));
            }
        }

        [Fact]
        public void LoyaltyCardIsAddedOnce()
        {
            Customer("Lou", "07700988005", 5);
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                Modal.Answer<melneDex.Loyalty_Program.SearchCutsomerForm>(f => { f.SearchtextBox.Text = "Lou f8c"; f.AddCardbutton.PerformClick(); });
                Click(pos, "button27");
                // The second add for the same card warns when button27 is clicked, instead of
                // adding the points twice.
                Modal.Answer<melneDex.Loyalty_Program.SearchCutsomerForm>(f => { f.SearchtextBox.Text = "Lou f8c"; f.AddCardbutton.PerformClick(); });
                Assert.Equal("Loyalty Points already added, remove and ADD again.", Warning(Pos.Get<Button>(pos, "button27").PerformClick));
            }
        }

        [Fact]
        public void LoyaltyPointsPayPartOfTheBill()
        {
            string cid = Customer("Rae", "07700988006", 5);
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                // UsePointsbutton spends all 5 points against the bill.
                Modal.Answer<melneDex.Loyalty_Program.SearchCutsomerForm>(f => { f.SearchtextBox.Text = "Rae f8c"; f.UsePointsbutton.PerformClick(); });
                Click(pos, "button27");
                string bill = Text(pos, "BillNotextBox");
                // The points are spent as a "Loyalty Points" line of -5, taking the 8.00 total to
                // 3.00.
                Assert.Equal(-5m, Convert.ToDecimal(Sql($"SELECT s.Amount FROM Sold_Items_Details s JOIN Product_Details p ON p.PID = s.PID WHERE s.BilNo = {bill} AND p.Name = 'Loyalty Points'")));
                Assert.Equal("3.00", Text(pos, "TotaltextBox"));
                Click(pos, "Cashbutton");

                Assert.Equal("3.00", Bill(bill, "Receableamount"));
                // 5 - 5 spent + 0.3 earned on the 3.00 actually paid = 0.3.
                Assert.Equal(0.3m, Convert.ToDecimal(Sql("SELECT Points FROM Customer_Details WHERE CID = " + cid)));
            }
        }

        [Fact]
        public void VoucherTakesItsAmountOffAndIsMarkedUsed()
        {
            // A 2.00 voucher with a 5.00 minimum that the 8.00 bill meets. The empty CID and the
            // 30-day expiry are part of the seeded voucher row.
            Sql("INSERT INTO Voucher_Details (VoucherNumber, VoucherName, Amount, CID, MinBillAmount, IssueDate, ExpDate, isused) VALUES ('F8C001', 'Gift', 2.00, '', 5.00, CURDATE(), CURDATE() + INTERVAL 30 DAY, 0)");
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                Modal.Answer<ScanVoucherNo_Form>(f => { f.VoucherNotextBox.Text = "F8C001"; f.Checkbutton.PerformClick(); });
                Click(pos, "UseVoucherbutton");
                // The voucher adds its own cart line next to the pizza.
                Assert.Equal(2, Pos.Get<DataGridView>(pos, "dataGridView1").Rows.Count);
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                // 8.00 - 2.00 = 6.00, and paying marks the voucher used so it cannot be taken
                // again.
                Assert.Equal("6.00", Bill(bill, "Receableamount"));
                Assert.Equal("1", Convert.ToString(Sql("SELECT isused FROM Voucher_Details WHERE VoucherNumber = 'F8C001'")));
            }
        }

        [Fact]
        public void VoucherNeedsItemsOnTheBill()
        {
            using (var pos = Pos.SignIn())
            {
                // With an empty cart the voucher button warns before any dialog opens.
                Assert.Equal("There is no item in Cart.", Warning(Pos.Get<Button>(pos, "UseVoucherbutton").PerformClick));
            }
        }

        [Fact]
        public void BillRemarksAreSavedAndPrintedForTheKitchen()
        {
            using (var pos = Pos.SignIn())
            {
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                // The Customer_Remarks dialog is answered for the click on OnlineOrderbutton, and
                // its text shows in Remarkslabel.
                Modal.Answer<Customer_Remarks>(f => { f.RemarkstextBox.Text = "No onions"; f.Savebutton.PerformClick(); });
                Click(pos, "OnlineOrderbutton");
                Assert.Equal("No onions", Text(pos, "Remarkslabel"));
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                Assert.Equal("No onions", Bill(bill, "Notes"));
                // The remark is stored in the bill's Notes and printed on the kitchen copy beneath
                // the order number.
                Assert.NotNull(Printed("Order No\n" + bill, "No onions"));
            }
        }

        [Fact]
        public void AcceptedCallAddsTheCallerAndSetsTheOrderType()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "Acceptbutton", "Rejectbutton");
                // What serialPort_DataReceived does with a decoded COMET frame.
                CallerIDNo.CallerNo = "07700988007";
                // No telephone is typed. The assertions below find Cal by 07700988007, which shows
                // that the caller number reaches the new customer.
                Modal.Answer<RetailShop_POS.Add_Customer>(a => { a.FirstNametextBox.Text = "Cal"; a.LastNametextBox.Text = "f8c"; a.Savebutton.PerformClick(); });
                // Collectionbutton closes the time dialog instead of OK and picks the collection
                // order type.
                Modal.Answer<DelierytakeAwayoption_CallerID>(f => { f.TimetextBox.Text = "30"; f.Collectionbutton.PerformClick(); });
                Click(pos, "Acceptbutton");
                string cid = Sql("SELECT CID FROM Customer_Details WHERE Telephone = '07700988007'").ToString();
                Assert.Equal(cid, Text(pos, "CIDlabel"));
                Assert.Equal("Cal f8c", Text(pos, "Cnamelabel"));
                // Accepting the call marks Collectionbutton yellow and clears the stored caller
                // number.
                Assert.Equal(System.Drawing.Color.Yellow, Pos.Get<Button>(pos, "Collectionbutton").BackColor);
                Assert.Null(CallerIDNo.CallerNo);
                // The pizza is scanned after the call is accepted, so the bill opened now belongs
                // to Cal.
                Pos.Scan(pos, "BarcodeseachtextBox", Pizza);
                string bill = Text(pos, "BillNotextBox");
                Click(pos, "Cashbutton");

                Assert.Equal(cid, Bill(bill, "CustomID"));
                Assert.Equal("COLLECTION", Bill(bill, "OrderType"));
                Assert.NotNull(Printed("COLLECTION", "Order No\n" + bill, "Cal f8c", "Time :30 min"));
            }
        }

        [Fact]
        public void RejectedCallLeavesNoOrderToAccept()
        {
            using (var pos = Pos.SignIn())
            {
                Shown(pos, "CallerIDCustomernumberlabel", "Acceptbutton", "Rejectbutton");
                CallerIDNo.CallerNo = "07700988008";
                // The label is set by hand alongside CallerNo, since Reject clears the label.
                Pos.Get<Label>(pos, "CallerIDCustomernumberlabel").Text = "07700988008";
                Click(pos, "Rejectbutton");
                Assert.Equal("", Text(pos, "CallerIDCustomernumberlabel"));
                // Once the call is rejected there is nothing to accept, so Accept only warns.
                Assert.Equal("There is no Order Active", Warning(Pos.Get<Button>(pos, "Acceptbutton").PerformClick));
            }
        }
    }
}
