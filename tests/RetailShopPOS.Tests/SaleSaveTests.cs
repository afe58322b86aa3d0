using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Runtime.InteropServices;
using melneDex.Moodels;
using RetailShop_POS.GernalClasses;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// SaveDetails, the customer display, raw printing and caller-ID decoding, called the way
    /// Form1, AddProduct and ProductFormBaseonCategory call them. Bills 93300001-93300009 and
    /// names ending in "i3a" belong to these tests.
    /// </summary>
    [Collection("POS")]
    public class SaleSaveTests : IDisposable
    {
        public SaleSaveTests() { Dispose(); }

        public void Dispose()
        {
            Sql("DELETE FROM Sold_Items_Details WHERE BilNo BETWEEN 93300001 AND 93300009");
            Sql("DELETE FROM Customer_Bill_Details WHERE BilNo BETWEEN 93300001 AND 93300009");
            Sql("DELETE FROM Promotion_Details WHERE PromotionName LIKE '%i3a'");
            Sql("DELETE FROM Product_Details WHERE Name LIKE '%i3a'");
        }

        private static void Sql(string text)
        {
            using (var con = new MySqlConnector.MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                new MySqlConnector.MySqlCommand(text, con).ExecuteNonQuery();
            }
        }

        private static DataRow Product(string pid)
        {
            return DbAccess.Oneperameter("USP_Select_prodetilBaseOn_ProID", pid, "@PID").Rows[0];
        }

        private static void SaveProduct(string procedure, string pid, string name)
        {
            SaveDetails.SaveproductDetails(procedure, "0", "Black", "0", "1", "", "", "No", "No", "0", "Both", "",
                "", "White", "7", pid, "Active", name, "Test shirt", "Clothes", "", "", "House Brand", "0", "20",
                "Exclude", "Shelf 2", "Inventory", "1", "5", "0", "1", "0", "0", "1", "No", "0", null, null, "20",
                "Cotton", "B-7", "0");
        }

        [Fact]
        public void ProductIsInsertedThenUpdated()
        {
            string pid = (1 + Convert.ToInt64(SaveDetails.GetandSetproID())).ToString();
            SaveProduct("USP_Insert_Product_Details", pid, "Shirt i3a");
            SaveProduct("USP_Update_productdetails", pid, "Blue Shirt i3a");
            DataRow row = Product(pid);
            Assert.Equal("Blue Shirt i3a", row["Name"].ToString());
            Assert.Equal("Exclude", row["VatState"].ToString());
            Assert.True(Convert.ToBoolean(row["IsColord"].ToString()));
            Assert.Equal("Cotton", row["Ingredient"].ToString());
            Assert.Equal(DBNull.Value, row["PImage"]);
        }

        [Fact]
        public void InventoryLineIsSavedOnTheBill()
        {
            // Form1.4 Saveinventoryinsolditemdetails: stock row 1 of Cola, 3 at 1.20, VAT 20% included.
            SaveDetails.SaveinvInSoldItemlist("1", "1", 0.60, 1.20, 3, 3.6, 0.6, 0.72, 3.6, "93300001", "5000000000011");
            DataTable lines = DbAccess.Oneperameter("USP_Select_Solditems_baseon_billNo", "93300001", "@Bilno");
            Assert.Single(lines.Rows);
            Assert.Equal("Cola 330ml", lines.Rows[0]["Name"].ToString());
            Assert.Equal(3, Convert.ToDouble(lines.Rows[0]["Qty"]));
            Assert.Equal(3.6, Convert.ToDouble(lines.Rows[0]["Amount"]));
            Assert.Equal("1", lines.Rows[0][5].ToString());
            Assert.Equal("0", lines.Rows[0][6].ToString());
        }

        [Fact]
        public void BillRowIsSavedAndReadBack()
        {
            // Form1.5 Savestock after a card payment with a discount and no customer.
            SaveDetails.Insert_Customerbilhistory(0, 0, DateTime.Now.Date, "", "", "1", "93300002", "10.00", "1.00",
                "9.00", "9.00", "0", 0, "TAKEAWAY", "Local Sale", "Card", "", 1.8, DateTime.Now.Date, "", ",", "");
            DataRow bill = DbAccess.Oneperameter("USP_Selct_CustomerblDetils_Baseon_BilNo", "93300002", "@BilNo").Rows[0];
            Assert.Equal(10m, Convert.ToDecimal(bill["Billamount"]));
            Assert.Equal(1m, Convert.ToDecimal(bill["Overalldiscount"]));
            Assert.Equal(9m, Convert.ToDecimal(bill["paidamount"]));
            Assert.Equal("Card", bill["BillType"].ToString());
            Assert.Equal("TAKEAWAY", bill["Remarks"].ToString());
        }

        [Fact]
        public void PromotionAddsItsLineAndTiesTheItemsToIt()
        {
            Sql("INSERT INTO Promotion_Details (PromotionName, PromotedProList, Qty, Price, StartDate, EndDate) " +
                "VALUES ('Meal Deal i3a', '1,2', 2, 1.50, CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 1 DAY)");
            SaveDetails.SaveinvInSoldItemlist("1", "1", 0.60, 1.20, 1, 1.2, 0.6, 0.24, 1.2, "93300003", "");
            SaveDetails.SaveinvInSoldItemlist("2", "2", 0.35, 0.80, 1, 0.8, 0.45, 0.16, 0.8, "93300003", "");
            // Form1 createdatatable / checkProductPromotionandApplyPromotion.
            var promotions = new DataTable();
            promotions.Columns.Add("promotionName", typeof(string));
            promotions.Columns.Add("promotedprolist", typeof(string));
            promotions.Columns.Add("prodincart", typeof(string));
            promotions.Columns.Add("Qty", typeof(decimal));
            promotions.Columns.Add("price", typeof(decimal));
            promotions.Columns.Add("StartDate", typeof(DateTime));
            promotions.Columns.Add("EndDate", typeof(DateTime));
            SaveDetails.checkandApplyoffer(promotions, "93300003", "");
            SaveDetails.checkandApplyoffer(promotions, "93300003", "");

            var lines = DbAccess.Oneperameter("USP_Select_Solditems_baseon_billNo", "93300003", "@Bilno").Rows.Cast<DataRow>().ToList();
            Assert.Equal(3, lines.Count);
            DataRow deal = lines.Single(l => l["Name"].ToString() == "Meal Deal i3a");
            Assert.Equal(-0.5m, Convert.ToDecimal(deal["Amount"]));
            Assert.All(lines, l => Assert.Equal(deal["Sr"].ToString(), l[16].ToString()));
        }

        [Fact]
        public void OpenPriceProductIsCreatedOnce()
        {
            // Form1.2 MakecateasproandShowinGrid for a NON VAT category not yet sold.
            Assert.False(SaveDetails.Misitemexist("Flowers i3a"));
            long id = 1 + Convert.ToInt64(SaveDetails.GetandSetproID());
            SaveDetails.SaveprowithName(SaveDetails.getshopVat(), "Flowers i3a", id, "Yes");
            Assert.True(SaveDetails.Misitemexist("Flowers i3a"));
            DataRow row = Product(id.ToString());
            Assert.Equal("Flowers i3a", row["Name"].ToString());
            Assert.Equal(20m, Convert.ToDecimal(row["Vatpercentage"]));
            Assert.Equal("Yes", row["IsNoVat"].ToString());
        }

        [Fact]
        public void CustomerDisplayShowsTheBill()
        {
            using (var display = new melneDex.CustomerDisplay())
            {
                display.Show();
                display.additems("1", "Old line", "1", "9.99");
                display.Emptylistview();
                display.additems("7", "Cola 330ml", "2", "2.40");
                display.additems("8", "Crisps Ready Salted", "1", "0.80");
                display.Billdetils("3.20", "3.20", "0", "0.00");
                Assert.Equal(new[] { "Cola 330ml", "Crisps Ready Salted" },
                    display.ItemslistView.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Contains("3.20", display.Totallabel.Text);
            }
        }

        [Fact]
        public void CashDrawerKickReachesTheReceiptQueue()
        {
            // Form1.5 OpenDraw: ESC p 0 7 y in unmanaged memory.
            byte[] kick = { 0x1B, 0x70, 0x30, 0x37, 0x79 };
            IntPtr bytes = Marshal.AllocCoTaskMem(5);
            Marshal.Copy(kick, 0, bytes, 5);
            Assert.True(melneDex.GernalClasses.RawPrinterHelper.SendBytesToPrinter("POS_Receipt", bytes, 5));
            Marshal.FreeCoTaskMem(bytes);
        }

        [Fact]
        public void CallerNumberIsReadFromTheFrame()
        {
            // A multiple-data frame: date/time parameter, number parameter, checksum; rest zero.
            int[] buffer = new int[255];
            int[] frame = new[] { 0x80, 23, 0x01, 8 }.Concat("12131530".Select(c => (int)c))
                .Concat(new[] { 0x02, 11 }).Concat("01234567890".Select(c => (int)c)).Concat(new[] { 0x5A }).ToArray();
            frame.CopyTo(buffer, 0);
            Assert.Equal("01234567890", new RetailShop_POS.GernalClasses.COMET_Data(buffer).getCIDNumber());
        }
    }
}
