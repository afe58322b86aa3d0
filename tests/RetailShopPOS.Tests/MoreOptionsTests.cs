/*
 * Tests the More options forms against one seeded day. Each test shows a form with Show, fills its
 * boxes and clicks its buttons, then reads the grid's DataTable, the LocalReport of a
 * ReportViewer, or the database through Scalar. Dialogs a click raises (message boxes, report
 * forms, print preview) are answered by Modal.Answer, armed before the click so its timer can tick
 * in the dialog's modal loop. Rows the tests create carry DateTime.Now.Ticks in their names, so
 * they don't collide with rows from earlier runs.
 */
using melneDex.Group;
using melneDex.Group.Promotion;
using melneDex.Mobile_reparing;
using melneDex.Reportss.ReportForms;
using Microsoft.Reporting.WinForms;
using MySqlConnector;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The More options menu's forms, on a day of sales made here: employee I6E signed in at
    /// midnight and sold bill 960000001 (cash 12.50, a delivery) and 960000002 (card 7.50).
    /// </summary>
    [Collection("POS")]
    public class MoreOptionsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and rewrites
        /// the fixture rows so every test sees the same day. Worked totals: bill 960000001 is 2
        /// colas at 5 = 10 plus 2 VAT and a 0.50 crisps line, 12.50 in all, paid 20 with 7.50
        /// change; bill 960000002 is 3 crisps at 2.50 = 7.50. The shift thus takes 20.00: 12.50 in
        /// cash and 7.50 by card.
        /// </summary>
        public MoreOptionsTests()
        {
            Bike_Showroom_System.Login.LoadSettings();
            Sql(@"DELETE FROM Sold_Items_Details WHERE BilNo IN (960000001, 960000002);
                DELETE FROM Customer_Bill_Details WHERE BilNo IN (960000001, 960000002);
                DELETE FROM Login_Logout WHERE Emid = 'I6E';
                DELETE FROM Stock_Info WHERE PID IN (960001, 960002);
                REPLACE INTO Employee (EmID, Password, Name) VALUES ('I6E', 'x', 'I6 Tester');
                REPLACE INTO Product_Details (PID, Name, Brand, Vatpercentage, VatState) VALUES
                  (960001, 'I6 Cola', 'I6Brand', 20, 'Exclude'), (960002, 'I6 Crisps', 'I6Brand', 0, 'Include');
                INSERT INTO Stock_Info (PID, StockQty, AvailQty, Purchaseprice, Saleprice, BarcodeNo) VALUES
                  (960001, 50, 48, 2, 5, 'I6-960001'), (960002, 30, 29, 1, 2.5, 'I6-960002');
                INSERT INTO Login_Logout (Emid, StartDate, StartTime) VALUES ('I6E', CURDATE(), '00:00:00');
                INSERT INTO Customer_Bill_Details (BilNo, Billdate, Billtime, CustomID, EmID, Billamount, Receableamount,
                  paidamount, VatAmount, `Change`, BillType, OrderType, DeliveryDate) VALUES
                  (960000001, CURDATE(), CURTIME(), '0', 'I6E', 12.50, 12.50, 20, 2, 7.50, 'Cash', 'DELIVERY', CURDATE()),
                  (960000002, CURDATE(), CURTIME(), '0', 'I6E', 7.50, 7.50, 7.50, 0, 0, 'Card', 'TAKEAWAY', CURDATE());
                INSERT INTO Sold_Items_Details (BilNo, PID, Rate, Qty, Amount, Profit, Vatamount, totalamountwithvat, Purchaseprice) VALUES
                  (960000001, 960001, 5, 2, 10, 6, 2, 12, 2), (960000001, 960002, 0.5, 1, 0.5, 0, 0, 0.5, 0),
                  (960000002, 960002, 2.5, 3, 7.5, 4.5, 0, 7.5, 1);");
        }

        [Fact]
        public void XAndZReportShowTheDaysSalesOfEachShift()
        {
            using (var report = new EmployeeReport { isdetailsrprt = false })
            {
                report.Show();
                // Single requires exactly one summary row for I6E: Bills 2, Amount 12.50 + 7.50 =
                // 20.00, split by BillType into Cash 12.50 and Card 7.50.
                DataRow shift = ((DataTable)report.ReportdataGridView.DataSource).Select("[Employee ID] = 'I6E'").Single();
                Assert.Equal(2L, Convert.ToInt64(shift["Bills"]));
                Assert.Equal(20.00m, Convert.ToDecimal(shift["Amount"]));
                Assert.Equal(12.50m, Convert.ToDecimal(shift["Cash"]));
                Assert.Equal(7.50m, Convert.ToDecimal(shift["Card"]));
                Assert.StartsWith("Total:", report.Totallabel.Text);
            }
        }

        [Fact]
        public void DetailReportListsTheLinesSoldInTheShift()
        {
            using (var report = new EmployeeReport { isdetailsrprt = true })
            {
                report.Show();
                DataRow[] lines = ((DataTable)report.ReportdataGridView.DataSource).Select("[Employee ID] = 'I6E'");
                // There are three lines, two on the first bill and one on the second; lines[0]
                // being the cola relies on the row order the form produces.
                Assert.Equal(3, lines.Length);
                Assert.Equal("I6 Cola", lines[0]["Product"]);
            }
        }

        [Fact]
        public void ReportRefusesAStartDateAfterTheEndDate()
        {
            using (var report = new EmployeeReport())
            {
                report.Show();
                object shown = report.ReportdataGridView.DataSource;
                string message = null;
                Modal.Answer<MexgBox>(m => { message = m.MessageTxt; m.OKbutton.PerformClick(); });
                // A start of tomorrow is expected to lie after the form's end date; Assert.Same
                // shows that the refused report left the grid bound to the same table.
                report.FromdateTimePicker.Value = DateTime.Today.AddDays(1);
                report.Showbutton.PerformClick();
                Assert.Equal("The start date is after the end date.", message);
                Assert.Same(shown, report.ReportdataGridView.DataSource);
            }
        }

        [Fact]
        public void StockReportListsTheAvailableStock()
        {
            DataTable rows = null;
            using (var report = new EmployeeReport())
            {
                report.Show();
                // The rows are read inside the answer while the report form is still open, and the
                // answer then closes it so the click can return.
                Modal.Answer<AllavailAbleStockReport>(f => { rows = Viewer(f).DataSources.Single(d => d.Name == "AllavailStockDataSet").Value; f.Close(); });
                report.Stockbutton.PerformClick();
            }
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => r.ItemArray.Contains("I6 Cola"));
        }

        [Fact]
        public void BrandSaleReportShowsEachBrandsSales()
        {
            LocalReport shown = null;
            using (var report = new EmployeeReport())
            {
                report.Show();
                Modal.Answer<BrandSaleReportForm>(f => { shown = Viewer(f); f.Close(); });
                report.Brandbutton.PerformClick();
            }
            DataRow brand = shown.DataSources.Single(d => d.Name == "BrandSaleDataSet").Value.Select("Brand = 'I6Brand'").Single();
            // 20.00 is the brand's sales with VAT: 12 + 0.50 on the first bill and 7.50 on the
            // second; without VAT the total would be 18.00.
            Assert.Equal(20.00m, Convert.ToDecimal(brand["Amount"]));
            Assert.Equal(DateTime.Today.ToString("dd-MM-yyyy"), shown.Parameters["FromDateReportParameter"]);
        }

        [Fact]
        public void A4BillShowsTheBillsLines()
        {
            using (var bill = new A4_Size_Bill { BillNo = "960000001" })
            {
                bill.Show();
                LocalReport report = Viewer(bill);
                // The first bill has two sold lines and 12.50 receivable.
                Assert.Equal(2, report.DataSources.Single(d => d.Name == "A4CustomerBill").Value.Rows.Count);
                Assert.Equal("Invoice No: 960000001", report.Parameters["InvoiceNo"]);
                Assert.Equal("12.50", report.Parameters["Receable"]);
            }
        }

        [Fact]
        public void VoucherIsCreatedAndPrinted()
        {
            bool printed = false;
            string name = "I6 Voucher " + DateTime.Now.Ticks;
            using (var form = new CreateVoucherForm())
            {
                form.Show();
                form.VoucherNametextBox.Text = name;
                form.AmounttextBox.Text = "10";
                form.MinBillAmounttextBox.Text = "50";
                // The answer prints the previewed document itself, with a PrintPage handler that
                // sets printed, then closes the preview so Save can finish.
                Modal.Answer<PrintPreviewDialog>(d => { d.Document.PrintPage += (s, e) => printed = true; d.Document.Print(); d.Close(); });
                form.Savebutton.PerformClick();
                // The voucher number is the one the form shows in VoucherNolabel after saving, and
                // its row must carry the unique name typed above.
                Assert.Equal(name, Scalar("SELECT VoucherName FROM Voucher_Details WHERE VoucherNumber = @p0", form.VoucherNolabel.Text));
            }
            Assert.True(printed);
        }

        [Fact]
        public void VoucherRefusesANonNumericAmount()
        {
            string name = "I6 Bad Voucher " + DateTime.Now.Ticks;
            using (var form = new CreateVoucherForm())
            {
                form.Show();
                form.VoucherNametextBox.Text = name;
                form.AmounttextBox.Text = "ten";
                form.MinBillAmounttextBox.Text = "50";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                form.Savebutton.PerformClick();
            }
            // Scalar turns COUNT into text, so "0" means the refused voucher wrote no row.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Voucher_Details WHERE VoucherName = @p0", name));
        }

        [Fact]
        public void PromotionIsAddedAndDeleted()
        {
            string name = "I6 Promo " + DateTime.Now.Ticks;
            using (var form = new PromitionList())
            {
                form.Show();
                form.NametextBox.Text = name;
                form.ProductstextBox.Text = "960001, 960002";
                form.QtytextBox.Text = "2";
                form.PricetextBox.Text = "6";
                form.Savebutton.PerformClick();
                // The product list is stored without the space typed after the comma.
                Assert.Equal("960001,960002", Scalar("SELECT PromotedProList FROM Promotion_Details WHERE PromotionName = @p0", name));
                // The new promotion is found in the grid by its unique name and made current
                // before Delete is clicked.
                form.PromotiondataGridView.CurrentCell = form.PromotiondataGridView.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Cells[0];
                form.Deletebutton.PerformClick();
            }
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Promotion_Details WHERE PromotionName = @p0", name));
        }

        [Fact]
        public void PromotionRefusesAnEmptyName()
        {
            using (var form = new PromitionList())
            {
                form.Show();
                int count = form.PromotiondataGridView.Rows.Count;
                form.PricetextBox.Text = "6";
                form.ProductstextBox.Text = "960001";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                form.Savebutton.PerformClick();
                // With no name the save is refused, and the grid keeps its row count.
                Assert.Equal(count, form.PromotiondataGridView.Rows.Count);
            }
        }

        [Fact]
        public void RepairIsBookedAndDelivered()
        {
            string device = "I6 Phone " + DateTime.Now.Ticks;
            using (var form = new BookingList())
            {
                form.Show();
                form.CustomertextBox.Text = "I6 Customer";
                form.DevicetextBox.Text = device;
                form.ProblemtextBox.Text = "Broken screen";
                form.ChargestextBox.Text = "45";
                form.Bookbutton.PerformClick();
                // The booking starts as Booked; its row is then selected by the unique device name
                // and marked Delivered.
                Assert.Equal("Booked", Scalar("SELECT Status FROM Repair_Booking WHERE Device = @p0", device));
                form.BookingdataGridView.CurrentCell = form.BookingdataGridView.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Device"].Value == device).Cells[0];
                form.Deliveredbutton.PerformClick();
            }
            Assert.Equal("Delivered", Scalar("SELECT Status FROM Repair_Booking WHERE Device = @p0", device));
        }

        [Fact]
        public void BookingRefusesMissingCharges()
        {
            string device = "I6 Tablet " + DateTime.Now.Ticks;
            using (var form = new BookingList())
            {
                form.Show();
                form.CustomertextBox.Text = "I6 Customer";
                form.DevicetextBox.Text = device;
                // Without charges the booking is refused once the message is answered, and no row
                // holds the device.
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                form.Bookbutton.PerformClick();
            }
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM Repair_Booking WHERE Device = @p0", device));
        }

        [Fact]
        public void DeliveryOrdersOfTheDayAreListed()
        {
            using (var form = new DeliveryFormDetails())
            {
                form.Show();
                DataTable orders = (DataTable)form.DeliverydataGridView.DataSource;
                // Only the first bill is a DELIVERY order; the second is TAKEAWAY, so it is left
                // out although both are dated today.
                Assert.Single(orders.Select("[Bill No] = 960000001"));
                Assert.Empty(orders.Select("[Bill No] = 960000002"));
            }
        }

        [Fact]
        public void SpecialPriceChangesTheLinesOfTheBill()
        {
            using (var form = new update_cart_itemRates { Bilno = "960000001" })
            {
                form.Show();
                form.ItemsdataGridView.Rows[0].Cells["Rate"].Value = "4.50";
                form.Savebutton.PerformClick();
            }
            // Worked line: a rate of 4.50 on 2 colas gives 9.00, VAT 20% adds 1.80 for 10.80, and
            // profit is 9.00 − 2 × 2.00 purchase = 5.00; Rows[0] is taken to be the cola line.
            Assert.Equal("4.50|9.00|1.80|10.80|5.00", Scalar(@"SELECT CONCAT_WS('|', Rate, Amount, Vatamount, totalamountwithvat, Profit)
                FROM Sold_Items_Details WHERE BilNo = 960000001 AND PID = 960001"));
        }

        [Fact]
        public void SpecialPriceRefusesANonNumericPrice()
        {
            using (var form = new update_cart_itemRates { Bilno = "960000001" })
            {
                form.Show();
                form.ItemsdataGridView.Rows[0].Cells["Rate"].Value = "cheap";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                form.Savebutton.PerformClick();
                // The refused save leaves the form open and the rate at its seeded 5.00.
                Assert.False(form.IsDisposed);
            }
            Assert.Equal("5.00", Scalar("SELECT Rate FROM Sold_Items_Details WHERE BilNo = 960000001 AND PID = 960001"));
        }

        internal static LocalReport Viewer(Form form)
        {
            // Single looks for the ReportViewer only among the form's own top-level controls, and
            // throws when there is none or more than one.
            return form.Controls.OfType<ReportViewer>().Single().LocalReport;
        }


        internal static void Sql(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        internal static string Scalar(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // Convert.ToString gives "" when the query returns no row or NULL, so a missing
                // value reads as an empty string.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
