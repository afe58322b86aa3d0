/*
 * Opens the POS and tanning dialogs on their own, fills their controls as their callers do, and
 * checks what each leaves behind. Results come back through database rows, public fields of the
 * dialog, or static holders such as CallerIDNo, Un_holdBil_Detils, CustomerPointsDetils,
 * Salonsetup and BarcodePrint. The constructor clears the test's own rows and sets the employee,
 * table count and points rate that the dialogs read. Dispose deletes those rows again in one batch
 * and makes sure the test bed's category exists. Tests that change a static holder reset it before
 * finishing, since later tests in the collection read the same statics.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melneDex.Group;
using melneDex.Loyalty_Program;
using melneDex.Resturent;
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
    /// The dialogs the POS window and the tanning room open, used the way their callers use them.
    /// Own rows: customers with last name "i4", bills 944000xx, employees "I4"/"I4W", table 57,
    /// bed "I4Bed", bookings "... i4".
    /// </summary>
    [Collection("POS")]
    public class PosDialogTests : IDisposable
    {
        public PosDialogTests()
        {
            // Clears rows left by an interrupted run before the statics below are set.
            Dispose();
            // Dialogs that record an employee, such as payouts and table bills, take this id.
            // Dispose removes rows stored under it.
            ActiveEmployedetails.EmID = "I4";
            // Sixty tables, so the grid of tables includes button 57, the table these tests use.
            SystemSettings.NoofTables = "60";
            // One point per unit; the points test derives its worked numbers from this rate.
            SystemSettings.pointsrate = "1";
        }

        public void Dispose()
        {
            // Tanning minutes are deleted before the customers, since their subselect finds them
            // through the customers' CID.
            Sql("DELETE FROM Sold_Items_Details WHERE BilNo BETWEEN 94400001 AND 94400099;" +
                "DELETE FROM Customer_Bill_Details WHERE BilNo BETWEEN 94400001 AND 94400099;" +
                "DELETE FROM Active_Table_details WHERE TableNo = '57' OR BillNo BETWEEN 94400001 AND 94400099;" +
                "DELETE FROM Active_Tanning_Bed WHERE bedno = 'I4Bed'; DELETE FROM Tanning_Used_Minutes WHERE Bedno = 'I4Bed';" +
                "DELETE FROM Tinning_TotalMinuts WHERE CID IN (SELECT CID FROM Customer_Details WHERE LastName = 'i4');" +
                "DELETE FROM Customer_Details WHERE LastName = 'i4';" +
                "DELETE FROM Salon_Booking WHERE Service LIKE '% i4'; DELETE FROM Expense_Details WHERE EmID = 'I4';" +
                "DELETE FROM Employee_Roles WHERE EmID = 'I4W'; DELETE FROM Employee WHERE EmID = 'I4W';" +
                "INSERT IGNORE INTO Category_Details (CatType, Name) VALUES ('Tanning Bed', 'I4Bed')");
        }

        private static string Customer(string first, string phone, int points = 0)
        {
            // The stored procedure returns the new customer's id as the first value; the empty and
            // zero arguments fill its other fields.
            string cid = Sql($"CALL USP_Save_Customer_Details('', '{first}', 'i4', '{phone}', '', '', '', '', '0', '0')").ToString();
            // Points are set afterwards because the procedure call here does not take them.
            Sql($"UPDATE Customer_Details SET Points = {points} WHERE CID = {cid}");
            return cid;
        }

        /// <summary>ResturentsVersionClass is internal to the program.</summary>
        private static object Restaurant(string name)
        {
            // Reads a static property through reflection, so a renamed property shows up as a null
            // reference at GetProperty.
            return typeof(ShowTables).Assembly.GetType("melneDex.GernalClasses.ResturentsVersionClass").GetProperty(name).GetValue(null);
        }

        [Fact]
        public void CustomerIsAddedFoundAndChosenForASale()
        {
            // Issale puts the list in sale mode, where Selectbutton chooses the customer for a
            // sale.
            var list = new Customer_Details { Issale = true };
            Modal.Answer<Customer_Details>(f =>
            {
                // The nested answer fills the add dialog that Addbutton opens, before the search
                // for the new number runs.
                Modal.Answer<Add_Customer>(a =>
                {
                    a.FirstNametextBox.Text = "Ann";
                    a.LastNametextBox.Text = "i4";
                    a.TelephonetextBox.Text = "07944000001";
                    a.Savebutton.PerformClick();
                });
                f.Addbutton.PerformClick();
                f.SearchtextBox.Text = "07944000001";
                f.MinutstextBox.Text = "20";
                f.Selectbutton.PerformClick();
            });
            list.ShowDialog();
            Assert.Equal(Sql("SELECT CID FROM Customer_Details WHERE Telephone = '07944000001'").ToString(), list.CustmID);
            Assert.Equal("Ann i4", list.CustomName);
            Assert.Equal("20", list.TimeforOrder);
            // The customer's minutes row stays at 0 even though 20 were entered, so choosing for a
            // sale does not deduct tanning minutes.
            Assert.Equal(0, Convert.ToInt32(Sql($"SELECT Minuts FROM Tinning_TotalMinuts WHERE CID = '{list.CustmID}'")));
        }

        [Fact]
        public void TanningMinutesBeyondTheAccountAreRefused()
        {
            Customer("Bob", "07944000002");
            using (var list = new Customer_Details { istanning = true })
            {
                list.Show();
                list.SearchtextBox.Text = "07944000002";
                list.MinutstextBox.Text = "15";
                // The new customer has 0 minutes, so asking for 15 is refused and the warning
                // states the limit.
                Assert.Equal("Please enter the minutes to use, up to 0", Warning(() => list.Selectbutton.PerformClick()));
                Assert.Null(list.CustmID);
            }
        }

        [Fact]
        public void SmsFormOpensForTheChosenCustomer()
        {
            Customer("Cy", "07944000003");
            string number = null, name = null;
            using (var list = new Customer_Details { Issale = true })
            {
                list.Show();
                list.SearchtextBox.Text = "07944000003";
                // Reads what the SMS dialog was given and closes it so the click returns.
                Modal.Answer<sms_send.use_templetes>(s => { number = s.customerNumber; name = s.customerName; s.Close(); });
                list.SMSbutton.PerformClick();
            }
            Assert.Equal("07944000003", number);
            Assert.Equal("Cy i4", name);
        }

        [Fact]
        public void CallerIsFoundByNumberAndSaved()
        {
            string cid = Customer("Dee", "07944000004");
            // With IscolerID set, the add dialog looks the customer up by this static caller
            // number and fills its fields.
            CallerIDNo.CallerNo = "07944000004";
            var add = new Add_Customer { IscolerID = true };
            string first = null;
            Modal.Answer<Add_Customer>(a => { first = a.FirstNametextBox.Text; a.AddresstextBox.Text = "1 High St"; a.Savebutton.PerformClick(); });
            add.ShowDialog();
            Assert.Equal("Dee", first);
            Assert.Equal(cid, CallerIDNo.CID);
            Assert.Equal("Dee i4", CallerIDNo.Name);
            // Saving without opening a bill leaves the edit flag false.
            Assert.False(add.EditcustmerBillDetails);
            Assert.Equal("1 High St", Sql($"SELECT Address FROM Customer_Details WHERE CID = {cid}"));
        }

        [Fact]
        public void CallersOldBillIsChosenForEditing()
        {
            string cid = Customer("Eve", "07944000005");
            // An old bill linked to the caller, for the bill list to show.
            Sql($"INSERT INTO Customer_Bill_Details (BilNo, CustomID, Receableamount, BillType) VALUES (94400005, '{cid}', 9.5, 'Cash')");
            CallerIDNo.CallerNo = "07944000005";
            var add = new Add_Customer { IscolerID = true };
            Modal.Answer<Add_Customer>(a =>
            {
                // Registered before Billsbutton so the bill list that opens is answered with Edit.
                Modal.Answer<CustomerBilDetailForm>(b => b.Editbutton.PerformClick());
                a.Billsbutton.PerformClick();
            });
            add.ShowDialog();
            Assert.True(add.EditcustmerBillDetails);
            // Edit hands the bill's number back to the caller dialog for editing.
            Assert.Equal("94400005", add.BillNoforEDIT);
            Assert.Equal(cid, CallerIDNo.CID);
        }

        [Fact]
        public void CustomerWithoutANameIsNotSaved()
        {
            using (var add = new Add_Customer())
            {
                add.Show();
                add.TelephonetextBox.Text = "07944000006";
                Assert.Equal("Please enter the first name and the telephone", Warning(() => add.Savebutton.PerformClick()));
            }
            // A null first value means no customer row was written for the number.
            Assert.Null(Sql("SELECT CID FROM Customer_Details WHERE Telephone = '07944000006'"));
        }

        [Fact]
        public void OldBillIsPickedForReprint()
        {
            Sql("INSERT INTO Customer_Bill_Details (BilNo, Receableamount, BillType) VALUES (94400007, 4.2, 'Card')");
            // BarcodePrint.BilNo is static, so it is cleared before and after to keep other tests'
            // checks independent.
            BarcodePrint.BilNo = null;
            using (var bills = new CustomerBilDetailForm())
            {
                bills.Show();
                bills.SearchtextBox.Text = "94400007";
                // The search leaves one bill in the list, which Reprint takes without an explicit
                // pick.
                bills.Reprintbutton.PerformClick();
            }
            Assert.Equal("94400007", BarcodePrint.BilNo);
            BarcodePrint.BilNo = null;
        }

        [Fact]
        public void ReprintWithoutABillWarns()
        {
            using (var bills = new CustomerBilDetailForm())
            {
                bills.Show();
                bills.SearchtextBox.Text = "no such bill";
                Assert.Equal("Please select a bill", Warning(() => bills.Reprintbutton.PerformClick()));
            }
            // Nothing was picked, so the static bill number stays unset.
            Assert.Null(BarcodePrint.BilNo);
        }

        [Fact]
        public void HeldBillIsPicked()
        {
            string cid = Customer("Fay", "07944000008");
            // A held takeaway bill for the test employee, the one the held-bill list is expected
            // to show.
            Sql($"INSERT INTO Customer_Bill_Details (BilNo, CustomID, EmID, BillType, OrderType) VALUES (94400008, '{cid}', 'I4', 'Hold', 'TAKEAWAY')");
            using (var held = new Holded_Record_Form())
            {
                held.Show();
                held.Unholdbutton.PerformClick();
            }
            Assert.True(Un_holdBil_Detils.Isunhold);
            Assert.Equal("94400008", Un_holdBil_Detils.BillNo);
            Assert.Equal(cid, Un_holdBil_Detils.CID);
            Assert.Equal("Fay i4", Un_holdBil_Detils.CName);
            Assert.Equal("TAKEAWAY", Un_holdBil_Detils.Resturnt);
            // Cleared so later tests do not see a pending unhold.
            Un_holdBil_Detils.Isunhold = false;
        }

        [Fact]
        public void UnholdWithoutAHeldBillWarnsAndCancelClearsTheFlag()
        {
            // Set beforehand so the check below proves that Cancel clears it.
            Un_holdBil_Detils.Isunhold = true;
            using (var held = new Holded_Record_Form())
            {
                held.Show();
                Assert.Equal("Please select a held bill", Warning(() => held.Unholdbutton.PerformClick()));
                held.Cancelbutton.PerformClick();
            }
            Assert.False(Un_holdBil_Detils.Isunhold);
        }

        private static void Line(long bilNo, double amount)
        {
            // Each call adds one sold line with PID 1 whose rate and amount both equal the given
            // amount.
            Sql($"INSERT INTO Sold_Items_Details (BilNo, PID, Rate, Amount) VALUES ({bilNo}, 1, {amount}, {amount})");
        }

        private static Button Table(ShowTables tables, string no)
        {
            // Finds the table button by its control name, which is the table number.
            return (Button)tables.TablesflowLayoutPanel.Controls[no];
        }

        [Fact]
        public void BillGoesToAFreeTableAndTheNextBillJoinsIt()
        {
            // Bill 94400010 has lines of 5 and 7, a total of 12. Bill 94400011 has one line of 3.
            Line(94400010, 5);
            Line(94400010, 7);
            Line(94400011, 3);
            // Guest count the table dialog stores with the bill when seating it.
            typeof(ShowTables).Assembly.GetType("melneDex.GernalClasses.ResturentsVersionClass").GetProperty("NoofPerson").SetValue(null, "3");
            foreach (string bill in new[] { "94400010", "94400011" })
            {
                // StrtSr passes the first sold-line Sr of the bill being sent.
                using (var tables = new ShowTables { BilNo = bill, StrtSr = Sql($"SELECT MIN(Sr) FROM Sold_Items_Details WHERE BilNo = {bill}").ToString() })
                {
                    tables.Show();
                    Table(tables, "57").PerformClick();
                    // In both passes the dialog reports the lines as sent to the table.
                    Assert.True(tables.isSendproductrfromtabletobill);
                }
            }
            // The second bill joins the first at table 57: the header becomes a held dine-in bill
            // worth 12 + 3 = 15.00.
            Assert.Equal("Hold|Dine in|15.00", Sql("SELECT CONCAT(BillType, '|', OrderType, '|', Billamount) FROM Customer_Bill_Details WHERE BilNo = 94400010 AND TableNo = '57'"));
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo = 94400010")));
            // One active table row, still the first bill with its 3 guests.
            Assert.Equal("94400010|3", Sql("SELECT CONCAT(BillNo, '|', NoofPersion) FROM Active_Table_details WHERE TableNo = '57'"));
        }

        [Fact]
        public void TableBillIsTakenForPayment()
        {
            Line(94400012, 4);
            // Seats the bill at table 57 with 2 guests through the same procedure the program
            // uses.
            Sql("CALL USP_Send_Bill_To_Table('94400012', '57', '2', 'I4')");
            using (var tables = new ShowTables())
            {
                tables.Show();
                // An occupied table's button is red.
                Assert.Equal(Color.Red, Table(tables, "57").BackColor);
                Table(tables, "57").PerformClick();
            }
            Assert.True((bool)Restaurant("isreadyforprint"));
            Assert.Equal("94400012", Restaurant("ReadyforprintBillNo"));
            Assert.Equal("57", Restaurant("Table"));
            Assert.Equal("2", Restaurant("NoofPerson"));
            // Taking the bill for payment frees the table.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Active_Table_details WHERE TableNo = '57'")));
        }

        [Fact]
        public void FreeTableWithoutABillWarns()
        {
            using (var tables = new ShowTables())
            {
                tables.Show();
                Assert.Equal("This table has no bill, and there is no bill to send", Warning(() => Table(tables, "57").PerformClick()));
                // A free table with no bill leaves nothing marked for printing.
                Assert.False((bool)Restaurant("isreadyforprint"));
            }
        }

        [Fact]
        public void GuestCountIsKept()
        {
            using (var people = new NoofPeople())
            {
                people.Show();
                people.NoofPeopletextBox.Text = "4";
                people.OKbutton.PerformClick();
            }
            Assert.Equal("4", Restaurant("NoofPerson"));
        }

        [Fact]
        public void GuestCountMustBeANumber()
        {
            using (var people = new NoofPeople())
            {
                people.Show();
                people.NoofPeopletextBox.Text = "four";
                Assert.Equal("Please enter the number of people", Warning(() => people.OKbutton.PerformClick()));
                // After the warning the dialog stays open for a new entry.
                Assert.True(people.Visible);
            }
        }

        [Fact]
        public void CallerOrderGetsATimeAndAnOption()
        {
            using (var order = new DelierytakeAwayoption_CallerID())
            {
                order.Show();
                // The plain caller dialog shows the delivery and takeaway buttons rather than OK.
                Assert.False(order.OKbutton.Visible);
                order.TimetextBox.Text = "30";
                order.Deliverybutton.PerformClick();
                Assert.Equal("30", order.Time);
                Assert.Equal("DELIVERY", order.option);
            }
        }

        [Fact]
        public void OrderTypeButtonAsksOnlyTheTime()
        {
            // isfromcustomer switches the dialog to asking only the time, hiding the option
            // buttons.
            using (var order = new DelierytakeAwayoption_CallerID { isfromcustomer = true })
            {
                order.Show();
                Assert.False(order.Deliverybutton.Visible);
                order.TimetextBox.Text = "45";
                order.OKbutton.PerformClick();
                Assert.Equal("45", order.Time);
            }
        }

        [Fact]
        public void OrderTimeMustBeMinutes()
        {
            using (var order = new DelierytakeAwayoption_CallerID())
            {
                order.Show();
                order.TimetextBox.Text = "soon";
                Assert.Equal("Please enter the time in minutes", Warning(() => order.Takeawaybutton.PerformClick()));
                // A refused time leaves no order option chosen.
                Assert.Null(order.option);
            }
        }

        [Fact]
        public void PointsAreSpentUpToTheBill()
        {
            // The customer starts with 50 points.
            string cid = Customer("Gus", "07944000013", 50);
            using (var cards = new SearchCutsomerForm { Bilamount = "20.50" })
            {
                cards.Show();
                cards.SearchtextBox.Text = "07944000013";
                cards.UsePointsbutton.PerformClick();
            }
            Assert.Equal(cid, CustomerPointsDetils.CID);
            Assert.Equal("Gus i4", CustomerPointsDetils.Cnmae);
            Assert.True(CustomerPointsDetils.usepointsinbil);
            // With a rate of 1, a 20.50 bill uses 20 whole points, leaving 50 - 20 = 30.
            Assert.Equal("20", CustomerPointsDetils.Points);
            Assert.Equal("30", CustomerPointsDetils.RemaningpointsafterUse);
        }

        [Fact]
        public void CardIsAddedToCollectPoints()
        {
            Customer("Hal", "07944000014", 50);
            using (var cards = new SearchCutsomerForm { Bilamount = "20.50" })
            {
                cards.Show();
                cards.SearchtextBox.Text = "07944000014";
                cards.AddCardbutton.PerformClick();
            }
            Assert.False(CustomerPointsDetils.usepointsinbil);
            Assert.Equal("50", CustomerPointsDetils.Points);
            // Adding the card collects points without spending any, so the points stay at 50 and
            // the remaining value is "0".
            Assert.Equal("0", CustomerPointsDetils.RemaningpointsafterUse);
        }

        [Fact]
        public void ActiveCardListShowsOnlyCardsWithPoints()
        {
            Customer("Ike", "07944000015", 8);
            Customer("Ira", "07944000115", 0);
            using (var cards = new SearchCutsomerForm { onlyactivecard = true })
            {
                cards.Show();
                // This prefix matches both customers; only the one holding points may be listed.
                cards.SearchtextBox.Text = "0794400";
                Assert.False(cards.UsePointsbutton.Visible);
                Assert.Equal("Ike i4", cards.CardsdataGridView.Rows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
            }
        }

        [Fact]
        public void CardMustBeChosen()
        {
            using (var cards = new SearchCutsomerForm { Bilamount = "5" })
            {
                cards.Show();
                cards.SearchtextBox.Text = "no such card";
                Assert.Equal("Please select a card", Warning(() => cards.AddCardbutton.PerformClick()));
            }
        }

        [Fact]
        public void PayoutIsRecorded()
        {
            using (var expense = new ExpenseForm())
            {
                expense.Show();
                expense.AmounttextBox.Text = "12.50";
                expense.DetailstextBox.Text = "Window cleaner";
                expense.Savebutton.PerformClick();
            }
            // Stored under the employee id set in the constructor, with the fixed type Payout.
            Assert.Equal("Payout|12.50|Window cleaner", Sql("SELECT CONCAT(ExpenseType, '|', Amount, '|', Details) FROM Expense_Details WHERE EmID = 'I4'"));
        }

        [Fact]
        public void PayoutAmountMustBeANumber()
        {
            using (var expense = new ExpenseForm())
            {
                expense.Show();
                expense.AmounttextBox.Text = "ten";
                Assert.Equal("Please enter the amount", Warning(() => expense.Savebutton.PerformClick()));
            }
            // A null first value means no expense row was saved.
            Assert.Null(Sql("SELECT Sr FROM Expense_Details WHERE EmID = 'I4'"));
        }

        [Fact]
        public void SaleStartsFromABooking()
        {
            string cid = Customer("Ivy", "07944000016");
            Sql($"INSERT INTO Salon_Booking (CID, BookingDate, BookingTime, Service) VALUES ('{cid}', '2031-03-04', '10:30', 'Haircut i4')");
            // Cleared first so the assertion below shows this test set it.
            Salonsetup.IsorderfromSalon = false;
            using (var bookings = new BookingdetailsAll())
            {
                bookings.Show();
                // Picks the booking date, listing the single booking inserted for that day.
                bookings.BookingdateTimePicker.Value = new DateTime(2031, 3, 4);
                bookings.StartSalebutton.PerformClick();
            }
            Assert.True(Salonsetup.IsorderfromSalon);
            Assert.Equal(cid, Salonsetup.CID);
            Assert.Equal("Ivy i4", Salonsetup.cname);
            Salonsetup.IsorderfromSalon = false;
        }

        [Fact]
        public void BookingMustBeChosen()
        {
            using (var bookings = new BookingdetailsAll())
            {
                bookings.Show();
                bookings.BookingdateTimePicker.Value = new DateTime(2031, 3, 5);
                Assert.Equal("Please select a booking", Warning(() => bookings.StartSalebutton.PerformClick()));
            }
            // A date with no booking leaves the static flag unset.
            Assert.False(Salonsetup.IsorderfromSalon);
        }

        private static beddesignUserControl Bed(BadroomsForm room)
        {
            // Single fails the test when the test bed's tile is missing or doubled. Its category
            // row is ensured by Dispose.
            return room.BedsflowLayoutPanel.Controls.OfType<beddesignUserControl>().Single(t => t.bedname == "I4Bed");
        }

        /// <summary>
        /// The tile holds a button named after the bed, found by a recursive search of its
        /// controls.
        /// </summary>
        private static void ClickBed(beddesignUserControl tile)
        {
            ((Button)tile.Controls.Find("I4Bed", true)[0]).PerformClick();
        }

        [Fact]
        public void BedIsStartedForACustomerAndFreed()
        {
            string cid = Customer("Jo", "07944000018");
            // Gives the customer 30 tanning minutes to spend.
            Sql($"UPDATE Tinning_TotalMinuts SET Minuts = 30 WHERE CID = '{cid}'");
            using (var room = new BadroomsForm())
            {
                room.Show();
                beddesignUserControl tile = Bed(room);
                // Registered before the bed click, which opens the customer list; 10 minutes are
                // taken.
                Modal.Answer<Customer_Details>(f => { f.SearchtextBox.Text = "07944000018"; f.MinutstextBox.Text = "10"; f.Selectbutton.PerformClick(); });
                ClickBed(tile);
                Assert.Equal(Color.Red, tile.btnbackcolor);
                Assert.Equal("Jo i4", tile.customername);
                // The account drops from 30 to 20, and the active bed holds 10 used and 20
                // remaining, with one used-minutes row logged.
                Assert.Equal(20, Convert.ToInt32(Sql($"SELECT Minuts FROM Tinning_TotalMinuts WHERE CID = '{cid}'")));
                Assert.Equal("10|20", Sql("SELECT CONCAT(usedminuts, '|', Remaningminuts) FROM Active_Tanning_Bed WHERE bedno = 'I4Bed'"));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Tanning_Used_Minutes WHERE Bedno = 'I4Bed'")));
                // A second click on the busy bed raises a message; answering it frees the bed and
                // turns it green.
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                ClickBed(tile);
                Assert.Equal(Color.Green, tile.btnbackcolor);
            }
            Assert.Null(Sql("SELECT bedno FROM Active_Tanning_Bed WHERE bedno = 'I4Bed'"));
        }

        [Fact]
        public void FinishedBedComesBackYellowPrintsAndIsFreed()
        {
            // Loads the saved settings, then overrides the print preview setting before the bed is
            // freed and its slip printed.
            Bike_Showroom_System.Login.LoadSettings();
            SystemSettings.bilprintprivew = "No";
            // The ending time is already one minute past, so the form shows the bed as finished.
            Sql("INSERT INTO Active_Tanning_Bed (bedno, CID, Cname, Startingtime, Endingtime, availableminuts, usedminuts, Remaningminuts) " +
                "VALUES ('I4Bed', '0', 'Kim i4', '09:00', NOW() - INTERVAL 1 MINUTE, 30, 10, 20)");
            using (var room = new BadroomsForm())
            {
                room.Show();
                beddesignUserControl tile = Bed(room);
                Assert.Equal(Color.Yellow, tile.btnbackcolor);
                Assert.Equal("Kim i4", tile.customername);
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                ClickBed(tile);
                Assert.Equal(Color.Green, tile.btnbackcolor);
            }
            Assert.Null(Sql("SELECT bedno FROM Active_Tanning_Bed WHERE bedno = 'I4Bed'"));
        }

        [Fact]
        public void WaiterWithSeveralOrdersOpensOne()
        {
            // A waiter allowed several orders, holding one held bill.
            Sql("INSERT INTO Employee (EmID, Name, ButtonColor) VALUES ('I4W', 'Waiter i4', 'Khaki');" +
                "INSERT INTO Employee_Roles (EmID, RoleName, Value) VALUES ('I4W', 'Allow Multiple Orders', 'Yes');" +
                "INSERT INTO Customer_Bill_Details (BilNo, EmID, BillType) VALUES (94400020, 'I4W', 'Hold')");
            // Cleared so the assertion below shows the bill came from this flow.
            Un_holdBil_Detils.BillNo = null;
            using (var staff = new Employee_Selection())
            {
                staff.Show();
                // The order list opened by the waiter's button is answered with Open; it holds
                // only this waiter's one held bill.
                Modal.Answer<Employee_Orders>(o => o.Openbutton.PerformClick());
                ((Button)staff.Controls.Find("I4W", true)[0]).PerformClick();
                Assert.Equal("I4W", staff.emid);
            }
            // Opening the order passes its bill number through the static unhold holder.
            Assert.Equal("94400020", Un_holdBil_Detils.BillNo);
            Un_holdBil_Detils.BillNo = null;
        }

        [Fact]
        public void NewOrderIsStartedForTheWaiter()
        {
            Un_holdBil_Detils.isneworrder = false;
            using (var orders = new Employee_Orders { emid = "I4W", emname = "Waiter i4" })
            {
                orders.Show();
                orders.NewOrderbutton.PerformClick();
            }
            // Cleared again so later tests do not start a new order.
            Assert.True(Un_holdBil_Detils.isneworrder);
            Un_holdBil_Detils.isneworrder = false;
        }

        [Fact]
        public void OrderMustBeChosen()
        {
            using (var orders = new Employee_Orders { emid = "I4W", emname = "Waiter i4" })
            {
                orders.Show();
                // Dispose removed every bill of this waiter, so there is no order to open.
                Assert.Equal("Please select an order", Warning(() => orders.Openbutton.PerformClick()));
            }
        }
    }
}
