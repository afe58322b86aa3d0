using System;
using System.Configuration;
using System.Windows.Forms;
using melneDex.GernalClasses;
using melneDex.Group;
using MySqlConnector;
using RetailShop_POS.Group;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The dialogs the sale screens open for one bill line. Own rows: PIDs 931xx, bills 931xxxx.
    /// </summary>
    [Collection("POS")]
    public class BillDialogTests
    {
        internal static object Sql(string text)
        {
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                return new MySqlCommand("SET SESSION sql_mode='MSSQL'; " + text, con).ExecuteScalar();
            }
        }

        /// <summary>Product 931nn with stock rows "size,color,avail,purchase,sale,expdate".</summary>
        internal static void Product(int pid, string name, string vatState, params string[] stock)
        {
            Sql($"DELETE FROM Sold_Items_Details WHERE PID={pid}; DELETE FROM Stock_Info WHERE PID={pid}; DELETE FROM Product_Details WHERE PID={pid};" +
                $"INSERT INTO Product_Details (PID, Name, PDescription, Brand, Vatpercentage, VatState, ProductInfo, Ingredient, Issized, IsColord) VALUES ({pid}, '{name}', 'Test item', 'TestBrand', 20, '{vatState}', 'Cotton', 'None', 1, 1)");
            foreach (string s in stock)
            {
                string[] v = s.Split(',');
                Sql($"INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES ('T', {pid}, {v[2]}, {v[2]}, '{v[0]}', '{v[1]}', {v[3]}, {v[4]}, '{v[5]}', '')");
            }
        }

        private static string Warning(Action open)
        {
            string seen = null;
            Modal.Answer<MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); });
            open();
            return seen;
        }

        [Fact]
        public void RemarksAreEditedAndCloseKeepsThem()
        {
            var edit = new Customer_Remarks { Remarks = "No starch" };
            Modal.Answer<Customer_Remarks>(f => { f.RemarkstextBox.Text = "Extra starch"; f.Savebutton.PerformClick(); });
            edit.ShowDialog();
            Assert.Equal("Extra starch", edit.Throughremarks);

            var keep = new Customer_Remarks { Remarks = "No starch" };
            Modal.Answer<Customer_Remarks>(f => { f.RemarkstextBox.Text = "changed"; f.Closebutton.PerformClick(); });
            keep.ShowDialog();
            Assert.Equal("No starch", keep.Throughremarks);
        }

        [Fact]
        public void WeightIsReturnedAndCancelIsFlagged()
        {
            GernalClassevariables.iscancelfromweightbox = false;
            var w = new Weight_Product_Calculation { ProductName = "Apples" };
            Modal.Answer<Weight_Product_Calculation>(f => { f.WeighttextBox.Text = "1.25"; f.OKbutton.PerformClick(); });
            w.ShowDialog();
            Assert.Equal(1.25, w.qtyofweightedpro);
            Assert.False(GernalClassevariables.iscancelfromweightbox);

            var c = new Weight_Product_Calculation { ProductName = "Apples" };
            Modal.Answer<Weight_Product_Calculation>(f => f.Cancelbutton.PerformClick());
            c.ShowDialog();
            Assert.True(GernalClassevariables.iscancelfromweightbox);
            GernalClassevariables.iscancelfromweightbox = false;
        }

        [Fact]
        public void WeightRefusesAnEmptyBox()
        {
            var w = new Weight_Product_Calculation { ProductName = "Apples" };
            string warning = null;
            bool stayed = false;
            Modal.Answer<Weight_Product_Calculation>(f => { warning = Warning(f.OKbutton.PerformClick); stayed = f.Visible; f.WeighttextBox.Text = "2"; f.OKbutton.PerformClick(); });
            w.ShowDialog();
            Assert.Equal("Please enter the weight or quantity.", warning);
            Assert.True(stayed);
            Assert.Equal(2, w.qtyofweightedpro);
        }

        [Fact]
        public void TemporaryPriceIsHandedBackAndPermanentPriceIsSaved()
        {
            Product(93101, "Price Shirt", "Include", "M,Blue,5,4.00,9.00,2030-01-01", "L,Red,5,4.00,9.50,2030-01-01");
            var temp = new PriceUpdate_Module { ProName = "Price Shirt", Price = "9.00", PID = "93101" };
            Modal.Answer<PriceUpdate_Module>(f => { f.PricetextBox.Text = "7.5"; f.Updatebutton.PerformClick(); });
            temp.ShowDialog();
            Assert.False(temp.isclose);
            Assert.True(temp.istemporary);
            Assert.Equal("7.5", temp.TemPrice);
            Assert.Equal("18.50", Sql("SELECT SUM(Saleprice) FROM Stock_Info WHERE PID=93101").ToString());

            var perm = new PriceUpdate_Module { ProName = "Price Shirt", Price = "9.00", PID = "93101" };
            Modal.Answer<PriceUpdate_Module>(f => { f.PricetextBox.Text = "11"; f.PermanentradioButton.Checked = true; f.Updatebutton.PerformClick(); });
            perm.ShowDialog();
            Assert.False(perm.isclose);
            Assert.False(perm.istemporary);
            Assert.Equal("22.00", Sql("SELECT SUM(Saleprice) FROM Stock_Info WHERE PID=93101").ToString());
        }

        [Fact]
        public void PriceRefusesAnEmptyPriceAndCloseChangesNothing()
        {
            var pm = new PriceUpdate_Module { ProName = "Price Shirt", Price = "9.00", PID = "93101" };
            string warning = null;
            Modal.Answer<PriceUpdate_Module>(f => { f.PricetextBox.Text = ""; warning = Warning(f.Updatebutton.PerformClick); f.Closebutton.PerformClick(); });
            pm.ShowDialog();
            Assert.Equal("Please enter a valid price.", warning);
            Assert.True(pm.isclose);
        }

        [Fact]
        public void ProductInfoShowsTheProduct()
        {
            Product(93102, "Info Shirt", "Include", "M,Blue,7,4.00,12.00,2030-01-01");
            var info = new Producst_InfoScreen { pro = "93102" };
            string name = null, price = null, qty = null, text = null;
            Modal.Answer<Producst_InfoScreen>(f => { name = f.Namelabel.Text; price = f.Pricelabel.Text; qty = f.Qtylabel.Text; text = f.Infolabel.Text; f.Close(); });
            info.ShowDialog();
            Assert.Equal("Info Shirt", name);
            Assert.Equal("Price: 12.00", price);
            Assert.Equal("Available Qty: 7", qty);
            Assert.Contains("Cotton", text);
        }

        [Fact]
        public void SizeAndColourPickAddsTheSoldLine()
        {
            Product(93103, "Size Shirt", "Exclude", "M,Blue,5,4.00,10.00,2030-01-01", "L,Red,5,4.50,12.00,2030-01-01");
            var form = new SizesandcolordforsaleForm { PID = "93103", BilID = "9310301", Issized = true, isexpire = false, Iscolored = true, Vatpercentage = "20", VatState = "Exclude" };
            form.additemwithsaleamounttextBox.Text = "";
            int rows = 0;
            Modal.Answer<SizesandcolordforsaleForm>(f =>
            {
                rows = f.StockdataGridView.Rows.Count;
                f.StockdataGridView.CurrentCell = f.StockdataGridView.Rows[1].Cells["Size"];
                f.Addbutton.PerformClick();
            });
            form.ShowDialog();
            Assert.Equal(2, rows);
            string sid = Sql("SELECT SID FROM Stock_Info WHERE PID=93103 AND Size='L'").ToString();
            Assert.Equal("1|" + sid + "|12.00|1|12.00|7.50|2.40|14.40|4.50|0|TestBrand",
                Sql("SELECT CONCAT_WS('|', COUNT(*), MAX(Psr), MAX(Rate), MAX(Qty), MAX(Amount), MAX(Profit), MAX(Vatamount), MAX(totalamountwithvat), MAX(Purchaseprice), MAX(Gname), MAX(BrandNameforgrp)) FROM Sold_Items_Details WHERE BilNo=9310301"));
        }

        [Fact]
        public void SizeAndColourWarnsWhenThereIsNoStockRow()
        {
            Product(93104, "Empty Shirt", "Include");
            var form = new SizesandcolordforsaleForm { PID = "93104", BilID = "9310401", Issized = true, Vatpercentage = "0", VatState = "Include" };
            string warning = null;
            Modal.Answer<SizesandcolordforsaleForm>(f => { warning = Warning(f.Addbutton.PerformClick); f.Closebutton.PerformClick(); });
            form.ShowDialog();
            Assert.Equal("Please select a size or colour.", warning);
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo=9310401")));
        }
    }
}
