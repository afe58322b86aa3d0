/*
 * Runs the POS window's larger jobs from its buttons: choosing staff and opening their held
 * orders, starting tanning beds, starting a sale from a salon booking, printing bill and product
 * labels, the More options price change, and online orders. Each test sets the static settings it
 * needs between sign-in and the creation of a fresh Form1 (see Open), answers the dialogs with
 * Modal.Answer, and checks the window, the database, printed PDFs or the online order API. The
 * constructor runs Dispose first to clear leftovers, then seeds a product, a stock row, a bed
 * category and an employee, and resets static flags that other tests may have changed.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using APIIntegrsation;
using melneDex.Group;
using melneDex.Salonbooking;
using melneDex.TanningSystem;
using MySqlConnector;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.Pos;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Jobs of the POS window run from its own buttons: staff and their held orders, tanning beds,
    /// salon bookings, bill and product labels, More options and online orders. Own rows: product
    /// 988001 "F8E Soup" (barcode F8E988001), employee F8EW, customers with last name "f8e",
    /// bills 988000xx, bed F8EBed, bookings "... f8e", online orders "F8E...".
    /// </summary>
    [Collection("POS")]
    public class PosMoreTests : IDisposable
    {
        public PosMoreTests()
        {
            // Dispose runs first so rows from an earlier run are removed before seeding. REPLACE
            // and INSERT IGNORE let the product and category rows already exist.
            Dispose();
            Sql("REPLACE INTO Product_Details (PID, Name, Category, Vatpercentage, VatState, Ptype, Ingredient, batchNo) VALUES " +
                "(988001, 'F8E Soup', 'Drinks', 0, 'Include', 'Inventory', 'Tomato', 'F8E-B1');" +
                "INSERT INTO Stock_Info (PID, StockQty, AvailQty, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES (988001, 50, 50, 1, 2.5, '2030-12-31', 'F8E988001');" +
                "INSERT IGNORE INTO Category_Details (CatType, Name) VALUES ('Tanning Bed', 'F8EBed');" +
                "INSERT INTO Employee (EmID, Password, Name, ButtonColor) VALUES ('F8EW', 'x', 'Waiter f8e', 'Khaki')");
            // These static fields hold held-order and salon state across windows, so they are
            // reset for each test.
            Un_holdBil_Detils.BillNo = null;
            Un_holdBil_Detils.isneworrder = false;
            Salonsetup.IsorderfromSalon = false;
        }

        public void Dispose()
        {
            // Bill headers are removed before the sold lines because their subquery reads
            // Sold_Items_Details. For the same reason, Tinning_TotalMinuts is cleared before
            // Customer_Details.
            Sql("DELETE FROM Customer_Bill_Details WHERE BilNo IN (SELECT BilNo FROM Sold_Items_Details WHERE PID = 988001) OR BilNo BETWEEN 98800001 AND 98800099;" +
                "DELETE FROM Sold_Items_Details WHERE PID = 988001 OR BilNo BETWEEN 98800001 AND 98800099;" +
                "DELETE FROM Stock_Info WHERE PID = 988001; DELETE FROM Product_Details WHERE PID = 988001;" +
                "DELETE FROM Employee_Roles WHERE EmID = 'F8EW'; DELETE FROM Employee WHERE EmID = 'F8EW';" +
                "DELETE FROM Active_Tanning_Bed WHERE bedno = 'F8EBed'; DELETE FROM Tanning_Used_Minutes WHERE Bedno = 'F8EBed';" +
                "DELETE FROM Tinning_TotalMinuts WHERE CID IN (SELECT CID FROM Customer_Details WHERE LastName = 'f8e');" +
                "DELETE FROM Salon_Booking WHERE Service LIKE '% f8e'; DELETE FROM Customer_Details WHERE LastName = 'f8e'");
            // Puts the active employee back to "1", the id the sign-in uses, after a test chose
            // F8EW.
            ActiveEmployedetails.EmID = "1";
        }

        private static string Customer(string first, string phone)
        {
            // The procedure's scalar result is taken as the new customer's CID, which later
            // queries use.
            return Sql($"CALL USP_Save_Customer_Details('', '{first}', 'f8e', '{phone}', '', '', '', '', '0', '0')").ToString();
        }

        /// <summary>Signs in as Pos.SignIn does, with settings changed before the window loads.</summary>
        private static Form1 Open(Action settings)
        {
            using (var login = new Bike_Showroom_System.Login())
            {
                login.Show();
                login.EmployeetextBox.Text = "1";
                login.PasswordtextBox.Text = "1234";
                // The window the login opens is closed at once, with istrue cleared first as in
                // Close below. The test window is built afterwards, once settings have run.
                Modal.Answer<Form1>(p => { p.istrue = false; p.Close(); });
                login.Loginbutton.PerformClick();
            }
            settings();
            var pos = new Form1();
            pos.Show();
            return pos;
        }

        private static void Close(Form1 pos)
        {
            // istrue is cleared before Close, as for the window closed during sign-in.
            pos.istrue = false;
            pos.Close();
        }

        private static void Click(Form form, string button)
        {
            Pos.Get<Button>(form, button).PerformClick();
        }

        private static bool Until(Func<bool> done, int seconds = 10)
        {
            // Pumps the message loop every 50 ms until the condition holds or the time runs out.
            // done is checked once more at the end, so a condition met at the last moment still
            // counts.
            for (var watch = Stopwatch.StartNew(); !done() && watch.Elapsed.TotalSeconds < seconds; Thread.Sleep(50))
                Application.DoEvents();
            return done();
        }

        /// <summary>Whether a PDF printed after the given moment has text that matches.</summary>
        private static bool Printed(DateTime after, Func<string, bool> match)
        {
            // Only PDFs in /root/PDF written at or after the given time are read, and each one's
            // text is matched.
            return Until(() => new DirectoryInfo("/root/PDF").GetFiles("*.pdf").Where(f => f.LastWriteTime >= after).Any(f => match(PdfText(f.FullName))));
        }

        [Fact]
        public void StaffNewOrderTakesTheRemarks()
        {
            // With this setting on, Employeelistbutton opens the staff selection dialog.
            Form1 pos = Open(() => SystemSettings.AllowtoselctEmployeeonPOS = "Yes");
            try
            {
                Modal.Answer<Employee_Selection>(staff =>
                {
                    Modal.Answer<Customer_Remarks>(r => { r.RemarkstextBox.Text = "window seat f8e"; r.Savebutton.PerformClick(); });
                    // button1 on the staff dialog opens the remarks dialog answered just above;
                    // the staff button is then found by its Name, which is the EmID.
                    Click(staff, "button1");
                    ((Button)staff.Controls.Find("F8EW", true)[0]).PerformClick();
                });
                Click(pos, "Employeelistbutton");
                Assert.True(pos.Enabled);
                Assert.Equal("F8EW", Pos.Get<Label>(pos, "Emidlabel").Text);
                Assert.Equal("window seat f8e", Pos.Get<Label>(pos, "Remarkslabel").Text);
            }
            finally { Close(pos); }
        }

        [Fact]
        public void StaffHeldOrderIsOpenedOnTheBill()
        {
            // With 'Allow Multiple Orders' set to Yes, choosing F8EW opens Employee_Orders, which
            // lists the held bill 98800001 with two soups.
            Sql("INSERT INTO Employee_Roles (EmID, RoleName, Value) VALUES ('F8EW', 'Allow Multiple Orders', 'Yes');" +
                "INSERT INTO Customer_Bill_Details (BilNo, EmID, BillType, OrderType, Notes, Billamount) VALUES (98800001, 'F8EW', 'Hold', 'TAKEAWAY', 'table 5 f8e', 5);" +
                "INSERT INTO Sold_Items_Details (BilNo, PID, Rate, Qty, Amount, totalamountwithvat) VALUES (98800001, 988001, 2.5, 2, 5, 5)");
            Form1 pos = Open(() => SystemSettings.AllowtoselctEmployeeonPOS = "Yes");
            try
            {
                Modal.Answer<Employee_Selection>(staff =>
                {
                    Modal.Answer<Employee_Orders>(o => o.Openbutton.PerformClick());
                    ((Button)staff.Controls.Find("F8EW", true)[0]).PerformClick();
                });
                Click(pos, "Employeelistbutton");
                string bill = Pos.Get<TextBox>(pos, "BillNotextBox").Text;
                DataGridViewRow line = Pos.Get<DataGridView>(pos, "dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("F8E Soup", line.Cells["Name"].Value.ToString());
                Assert.Equal(2, Convert.ToDouble(line.Cells["Qty"].Value));
                Assert.Equal("table 5 f8e", Pos.Get<Label>(pos, "Remarkslabel").Text);
                // Opening the held order moves its line onto the window's current bill and removes
                // the held bill's header row.
                Assert.Equal(bill, Sql("SELECT BilNo FROM Sold_Items_Details WHERE PID = 988001").ToString());
                Assert.Null(Sql("SELECT BilNo FROM Customer_Bill_Details WHERE BilNo = 98800001"));
            }
            finally { Close(pos); }
        }

        [Fact]
        public void StaffOrderMustBeChosen()
        {
            // The role is set but no held order is seeded, so Open has nothing to open and warns.
            Sql("INSERT INTO Employee_Roles (EmID, RoleName, Value) VALUES ('F8EW', 'Allow Multiple Orders', 'Yes')");
            Form1 pos = Open(() => SystemSettings.AllowtoselctEmployeeonPOS = "Yes");
            try
            {
                string seen = null;
                Modal.Answer<Employee_Selection>(staff =>
                {
                    Modal.Answer<Employee_Orders>(o => { seen = Warning(() => o.Openbutton.PerformClick()); o.Close(); });
                    ((Button)staff.Controls.Find("F8EW", true)[0]).PerformClick();
                });
                Click(pos, "Employeelistbutton");
                Assert.Equal("Please select an order", seen);
                Assert.Equal(0, Pos.Get<DataGridView>(pos, "dataGridView1").Rows.Count);
            }
            finally { Close(pos); }
        }

        [Fact]
        public void TanningBedIsStartedFromTheWindow()
        {
            string cid = Customer("Tan", "07988000001");
            // The new customer's account is given 30 minutes.
            Sql($"UPDATE Tinning_TotalMinuts SET Minuts = 30 WHERE CID = '{cid}'");
            Form1 pos = Open(() => SystemSettings.IsTanningsystem = "Yes");
            try
            {
                Modal.Answer<BadroomsForm>(room =>
                {
                    var tile = room.BedsflowLayoutPanel.Controls.OfType<beddesignUserControl>().Single(t => t.bedname == "F8EBed");
                    Modal.Answer<RetailShop_POS.Customer_Details>(f => { f.SearchtextBox.Text = "07988000001"; f.MinutstextBox.Text = "10"; f.Selectbutton.PerformClick(); });
                    ((Button)tile.Controls.Find("F8EBed", true)[0]).PerformClick();
                    room.Close();
                });
                Click(pos, "tinningbutton");
            }
            finally { Close(pos); }
            // 10 of the 30 minutes are used, so the bed row shows 10 used and 20 remaining, and
            // the account drops to 20.
            Assert.Equal("Tan f8e|10|20", Sql("SELECT CONCAT(Cname, '|', usedminuts, '|', Remaningminuts) FROM Active_Tanning_Bed WHERE bedno = 'F8EBed'"));
            Assert.Equal(20, Convert.ToInt32(Sql($"SELECT Minuts FROM Tinning_TotalMinuts WHERE CID = '{cid}'")));
        }

        [Fact]
        public void TanningMinutesBeyondTheAccountStartNoBed()
        {
            // No minutes are added for this customer, so the warning offers up to 0 and asking for
            // 15 is refused.
            string cid = Customer("Tan", "07988000002");
            Form1 pos = Open(() => SystemSettings.IsTanningsystem = "Yes");
            try
            {
                string seen = null;
                Modal.Answer<BadroomsForm>(room =>
                {
                    var tile = room.BedsflowLayoutPanel.Controls.OfType<beddesignUserControl>().Single(t => t.bedname == "F8EBed");
                    Modal.Answer<RetailShop_POS.Customer_Details>(f =>
                    {
                        f.SearchtextBox.Text = "07988000002";
                        f.MinutstextBox.Text = "15";
                        seen = Warning(() => f.Selectbutton.PerformClick());
                        f.Close();
                    });
                    ((Button)tile.Controls.Find("F8EBed", true)[0]).PerformClick();
                    // The tile keeps its Green colour, and no Active_Tanning_Bed row is written.
                    Assert.Equal(Color.Green, tile.btnbackcolor);
                    room.Close();
                });
                Click(pos, "tinningbutton");
                Assert.Equal("Please enter the minutes to use, up to 0", seen);
            }
            finally { Close(pos); }
            Assert.Null(Sql("SELECT bedno FROM Active_Tanning_Bed WHERE bedno = 'F8EBed'"));
        }

        [Fact]
        public void SalonBookingStartsTheSale()
        {
            string cid = Customer("Sal", "07988000003");
            // CURDATE() puts the booking on today's date.
            Sql($"INSERT INTO Salon_Booking (CID, BookingDate, BookingTime, Service) VALUES ('{cid}', CURDATE(), '23:59', 'Nails f8e')");
            Form1 pos = Open(() => SystemSettings.Salonsystem = "Yes");
            try
            {
                Modal.Answer<BookingdetailsAll>(b =>
                {
                    var grid = b.BookingsdataGridView;
                    // The booking row is picked by the CID of the customer created above.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["CID"].Value.ToString() == cid).Cells[0];
                    b.StartSalebutton.PerformClick();
                });
                Click(pos, "Bookingbutton");
                Assert.Equal(cid, Pos.Get<Label>(pos, "CIDlabel").Text);
                Assert.Equal("Sal f8e", Pos.Get<Label>(pos, "Cnamelabel").Text);
            }
            finally { Close(pos); }
        }

        [Fact]
        public void SalonBookingMustBeChosen()
        {
            Form1 pos = Open(() => SystemSettings.Salonsystem = "Yes");
            try
            {
                string cname = Pos.Get<Label>(pos, "Cnamelabel").Text, seen = null;
                Modal.Answer<BookingdetailsAll>(b =>
                {
                    // No booking is seeded on this date, so there is no row to start from.
                    b.BookingdateTimePicker.Value = new DateTime(2032, 1, 7);
                    seen = Warning(() => b.StartSalebutton.PerformClick());
                    b.Close();
                });
                Click(pos, "Bookingbutton");
                Assert.Equal("Please select a booking", seen);
                // A refused start leaves the customer label as it was.
                Assert.Equal(cname, Pos.Get<Label>(pos, "Cnamelabel").Text);
            }
            finally { Close(pos); }
        }

        [Fact]
        public void BarcodeLabelsArePrintedForTheBillLines()
        {
            Form1 pos = Open(() => SystemSettings.POSlistbarcodeprint = "Yes");
            try
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "F8E988001");
                DateTime start = DateTime.Now.AddSeconds(-1);
                Click(pos, "PrintBarcodeAllbutton");
                // The PDF must have the product name and its 2.50 price, and must not contain
                // "Corner Shop".
                Assert.True(Printed(start, t => t.Contains("F8E Soup") && t.Contains("2.50") && !t.Contains("Corner Shop")));
            }
            finally { Close(pos); }
        }

        [Fact]
        public void ProductLabelsArePrintedForThePaidBill()
        {
            Form1 pos = Open(() => prolabelsettings.printprolabel = "Yes");
            try
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "F8E988001");
                // The bill is paid with Cash before the label print. The label must show the
                // product's Ingredient, "Tomato".
                Click(pos, "Cashbutton");
                DateTime start = DateTime.Now.AddSeconds(-1);
                Click(pos, "Printlabelbutton");
                Assert.True(Printed(start, t => t.Contains("F8E Soup") && t.Contains("Tomato")));
            }
            finally { Close(pos); }
        }

        [Fact]
        public void MoreOptionsSpecialPriceChangesTheCart()
        {
            // This setting enables the More options price change used below.
            Form1 pos = Open(() => SystemSettings.alolowtopupdatepriceinPOS = "Yes");
            try
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "F8E988001");
                Image delivery = null;
                Modal.Answer<More_options_form>(more =>
                {
                    // The Findbutton image is captured from inside the dialog and only checked for
                    // being present.
                    delivery = Pos.Get<Button>(more, "Findbutton").Image;
                    Modal.Answer<update_cart_itemRates>(u => { u.ItemsdataGridView.Rows[0].Cells["Rate"].Value = "1.99"; u.Savebutton.PerformClick(); });
                    // The rate dialog is answered before this click opens it; button1 then closes
                    // More options.
                    Click(more, "changecrtitempricebutton");
                    Click(more, "button1");
                });
                Click(pos, "button36");
                Assert.True(pos.Enabled);
                Assert.NotNull(delivery);
                // The new rate is checked both in grid column 4 and in the saved line.
                Assert.Equal(1.99, Convert.ToDouble(Pos.Get<DataGridView>(pos, "dataGridView1").Rows[0].Cells[4].Value));
                Assert.Equal(1.99, Convert.ToDouble(Sql("SELECT Rate FROM Sold_Items_Details WHERE PID = 988001")));
            }
            finally { Close(pos); }
        }

        [Fact]
        public void MoreOptionsSpecialPriceMustBeANumber()
        {
            Form1 pos = Open(() => SystemSettings.alolowtopupdatepriceinPOS = "Yes");
            try
            {
                Pos.Scan(pos, "BarcodeseachtextBox", "F8E988001");
                string seen = null;
                Modal.Answer<More_options_form>(more =>
                {
                    Modal.Answer<update_cart_itemRates>(u =>
                    {
                        // "cheap" does not parse, so saving is refused and the line keeps its 2.5.
                        u.ItemsdataGridView.Rows[0].Cells["Rate"].Value = "cheap";
                        seen = Warning(() => u.Savebutton.PerformClick());
                        u.Close();
                    });
                    Click(more, "changecrtitempricebutton");
                    Click(more, "button1");
                });
                Click(pos, "button36");
                Assert.Equal("Please enter a valid price for F8E Soup.", seen);
                Assert.Equal(2.5, Convert.ToDouble(Pos.Get<DataGridView>(pos, "dataGridView1").Rows[0].Cells[4].Value));
            }
            finally { Close(pos); }
        }

        /// <summary>
        /// The poller stops while the order window is open and starts again when it closes; a new
        /// order then turns the button red, and the window accepts it.
        /// </summary>
        [Fact]
        public void OnlineOrderIsAlertedAndAcceptedInTheOrderWindow()
        {
            // The alert plays Order.wav next to the running exe, here the test runner.
            string wav = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Order.wav");
            // The sound file is copied next to the runner's executable only when it is not already
            // there.
            if (!File.Exists(wav))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Order.wav"), wav);
            // Ticks make the order id unique for each run, and the F8E prefix marks it as a test
            // row.
            string id = "F8E" + DateTime.Now.Ticks;
            Form1 pos = Open(() => SystemSettings.onlineorderprinter = "No");
            var button = Pos.Get<Button>(pos, "Onlineorderingbutton35");
            var poller = Pos.Get<BackgroundWorker>(pos, "FetchOnlineordersbackgroundWorker");
            try
            {
                bool stopped = false;
                Modal.Answer<OnlineOrders>(f =>
                {
                    // While the orders window is open the poller is expected to go idle. The new
                    // order is posted only after that, so the poller cannot pick it up before the
                    // window closes.
                    stopped = Until(() => !poller.IsBusy);
                    new WebClient().UploadString(SystemSettings.OnlineorderAPI, "POST", @"{""order_id"":""" + id + @""",""trans_type"":""collection"",""full_name"":""F8E Buyer"",""order_details"":[],""json_details"":[]}");
                    f.Close();
                });
                Click(pos, "Onlineorderingbutton35");
                Assert.True(stopped);
                // After the window closes the poller runs again, and it should pick up the posted
                // order and turn the button red.
                Assert.True(Until(() => button.BackColor == Color.Red));
                Modal.Answer<OnlineOrders>(f =>
                {
                    var grid = Pos.Get<DataGridView>(f, "OrderDetailsdataGridView");
                    // The row is found by the new order's id and selected through the protected
                    // OnCellClick, as in PosLineTests.
                    int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Order ID"].Value == id).Index;
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
                    Click(f, "Acceptbutton");
                    f.Close();
                });
                Click(pos, "Onlineorderingbutton35");
                // After accepting, the button is back to Black, the poller is running, and the API
                // reports the order's status as Accept.
                Assert.Equal(Color.Black, button.BackColor);
                Assert.True(poller.IsBusy);
                Assert.Contains(@"""status"": ""Accept""", new WebClient().DownloadString(SystemSettings.OnlineorderAPI + "?action=getOrders").Split('}').Single(o => o.Contains(id)));
            }
            finally
            {
                Close(pos);
                // In finally, the order is sent as Accept to the API even if an assertion failed
                // before the window accepted it.
                ClsOnlineOrders.ProceedOrder(id, "Accept", "");
            }
        }
    }
}
