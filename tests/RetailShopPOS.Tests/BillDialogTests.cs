/*
 * Drives the dialogs the sale screens open for one bill line, letting Modal.Answer act as the
 * user. Each test arms the answer before ShowDialog, because ShowDialog blocks in its own message
 * loop and only there can the answer's timer tick, find the new dialog and click its buttons.
 * Every answer must therefore end by closing the dialog, or ShowDialog never returns. Afterwards
 * the test checks the dialog's public fields and, for dialogs that write, the rows that Product or
 * Vouchers seeded.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using melneDex.GernalClasses;
using melneDex.Group;
using MySqlConnector;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;
using static RetailShopPOS.Tests.Pos;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The dialogs the sale screens open for one bill line. Own rows: PIDs 931xx, bills 931xxxx.
    /// </summary>
    [Collection("POS")]
    public class BillDialogTests
    {
        /// <summary>Product 931nn with stock rows "size,color,avail,purchase,sale,expdate".</summary>
        internal static void Product(int pid, string name, string vatState, params string[] stock)
        {
            // Deletes the PID's sold lines, stock and product row before inserting it again, so
            // each run starts from the same rows; every product gets VAT 20 and 'Cotton' as its
            // info.
            Sql($"DELETE FROM Sold_Items_Details WHERE PID={pid}; DELETE FROM Stock_Info WHERE PID={pid}; DELETE FROM Product_Details WHERE PID={pid};" +
                $"INSERT INTO Product_Details (PID, Name, PDescription, Brand, Vatpercentage, VatState, ProductInfo, Ingredient, Issized, IsColord) VALUES ({pid}, '{name}', 'Test item', 'TestBrand', 20, '{vatState}', 'Cotton', 'None', 1, 1)");
            // Each stock string becomes one Stock_Info row: "M,Blue,5,4.00,9.00,2030-01-01" gives
            // size M, colour Blue, 5 in stock and 5 available, purchase 4.00 and sale 9.00;
            // ",,10,..." leaves size and colour empty, and passing no strings leaves the product
            // without stock.
            foreach (string s in stock)
            {
                string[] v = s.Split(',');
                Sql($"INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Purchaseprice, Saleprice, ExpDate, BarcodeNo) VALUES ('T', {pid}, {v[2]}, {v[2]}, '{v[0]}', '{v[1]}', {v[3]}, {v[4]}, '{v[5]}', '')");
            }
        }

        [Fact]
        public void RemarksAreEditedAndCloseKeepsThem()
        {
            var edit = new Customer_Remarks { Remarks = "No starch" };
            // Save hands back the edited text; below, Close hands back the Remarks the dialog
            // opened with, although the box was changed.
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
            // The cancel flag is static and shared across tests, so it is cleared before and
            // after; the POS collection keeps these classes from running in parallel.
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
            // The first OK, on an empty box, warns and leaves the dialog visible; typing 2 and
            // clicking OK again closes it so ShowDialog can return.
            Modal.Answer<Weight_Product_Calculation>(f => { warning = Warning(f.OKbutton.PerformClick); stayed = f.Visible; f.WeighttextBox.Text = "2"; f.OKbutton.PerformClick(); });
            w.ShowDialog();
            Assert.Equal("Please enter the weight or quantity.", warning);
            Assert.True(stayed);
            Assert.Equal(2, w.qtyofweightedpro);
        }

        [Fact]
        public void TemporaryPriceIsHandedBackAndPermanentPriceIsSaved()
        {
            // The two stock rows sell at 9.00 and 9.50, summing to 18.50. The sum stays 18.50
            // after a temporary price, which only comes back in TemPrice, and becomes 22.00 after
            // a permanent 11, since both rows take the new price.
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
            // PID 93101 needs no seeding here, as the empty price is refused and Close ends the
            // dialog before any update.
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
                // Row 1 is expected to be the L/Red row, as the SID lookup below assumes, so the
                // grid must list the stock rows in insertion order.
                f.StockdataGridView.CurrentCell = f.StockdataGridView.Rows[1].Cells["Size"];
                f.Addbutton.PerformClick();
            });
            form.ShowDialog();
            Assert.Equal(2, rows);
            string sid = Sql("SELECT SID FROM Stock_Info WHERE PID=93103 AND Size='L'").ToString();
            // Worked line for the L row: one item at 12.00, profit 12.00 − 4.50 = 7.50, and VAT
            // 20% of 12.00 = 2.40 added on top because the product is Exclude, for a total of
            // 14.40; Psr is the sold row's SID. With COUNT 1, each MAX is that one row's value.
            Assert.Equal("1|" + sid + "|12.00|1|12.00|7.50|2.40|14.40|4.50|0|TestBrand",
                Sql("SELECT CONCAT_WS('|', COUNT(*), MAX(Psr), MAX(Rate), MAX(Qty), MAX(Amount), MAX(Profit), MAX(Vatamount), MAX(totalamountwithvat), MAX(Purchaseprice), MAX(Gname), MAX(BrandNameforgrp)) FROM Sold_Items_Details WHERE BilNo=9310301"));
        }

        [Fact]
        public void SizeAndColourWarnsWhenThereIsNoStockRow()
        {
            // No stock strings, so the grid is empty and Add has no row to take; the count shows
            // no line was written for the bill.
            Product(93104, "Empty Shirt", "Include");
            var form = new SizesandcolordforsaleForm { PID = "93104", BilID = "9310401", Issized = true, Vatpercentage = "0", VatState = "Include" };
            string warning = null;
            Modal.Answer<SizesandcolordforsaleForm>(f => { warning = Warning(f.Addbutton.PerformClick); f.Closebutton.PerformClick(); });
            form.ShowDialog();
            Assert.Equal("Please select a size or colour.", warning);
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Sold_Items_Details WHERE BilNo=9310401")));
        }

        [Fact]
        public void DiscountIsTakenWithItsReason()
        {
            // discountoption is static, and each discount test sets the mode it needs, since the
            // other test changes it.
            SystemSettings.discountoption = "Percentage";
            var d = new Linedisc { billamount = "50.00", DisreasonID = "1", disreason = "Staff discount" };
            string preselected = null;
            Modal.Answer<Linedisc>(f =>
            {
                preselected = f.ReasoncomboBox.Text;
                f.DiscounttextBox.Text = "10";
                // The database must already hold a reason labelled "Damaged item"; otherwise
                // FindStringExact returns -1 and the selection is cleared.
                f.ReasoncomboBox.SelectedIndex = f.ReasoncomboBox.FindStringExact("Damaged item");
                f.OKbutton.PerformClick();
            });
            d.ShowDialog();
            Assert.Equal("Staff discount", preselected);
            Assert.Equal("10", d.discount);
            Assert.Equal("Damaged item", d.disreason);
            // Choosing the reason also replaces DisreasonID, which is expected to be the lowest ID
            // with that label.
            Assert.Equal(Sql("SELECT ID FROM Discount_Reason WHERE Label='Damaged item' ORDER BY ID LIMIT 1").ToString(), d.DisreasonID);
        }

        [Fact]
        public void DiscountRefusesAnEmptyBox()
        {
            // In Amount mode the range runs from 0 to the 50.00 bill amount; after the refusal and
            // Close, discount stays null and the reason ID stays empty.
            SystemSettings.discountoption = "Amount";
            var d = new Linedisc { billamount = "50.00", DisreasonID = "", disreason = "" };
            string warning = null;
            Modal.Answer<Linedisc>(f => { warning = Warning(f.OKbutton.PerformClick); f.Closebutton.PerformClick(); });
            d.ShowDialog();
            Assert.Equal("Please enter a discount from 0 to 50.", warning);
            Assert.Null(d.discount);
            Assert.Equal("", d.DisreasonID);
        }

        private static void Vouchers()
        {
            // The LIKE clears all three test vouchers before writing them again: VT931 gives 5 on
            // bills of at least 10, VT931U is marked used, and VT931E expired in 2020.
            Sql("DELETE FROM Voucher_Details WHERE VoucherNumber LIKE 'VT931%';" +
                "INSERT INTO Voucher_Details (VoucherNumber, VoucherName, Amount, CID, MinBillAmount, ExpDate, isused) VALUES" +
                " ('VT931', 'Test Voucher', 5, '1', 10, '2030-12-31', '0'), ('VT931U', 'Used', 5, '1', 0, '2030-12-31', '1'), ('VT931E', 'Old', 5, '1', 0, '2020-01-01', '0')");
        }

        [Fact]
        public void VoucherIsFoundAndHandedBack()
        {
            Vouchers();
            var v = new ScanVoucherNo_Form { totalbilamount = 20 };
            Modal.Answer<ScanVoucherNo_Form>(f => { f.VoucherNotextBox.Text = "VT931"; f.Checkbutton.PerformClick(); });
            v.ShowDialog();
            Assert.True(v.isusevoucher);
            Assert.Equal("VT931", v.cardnumber);
            Assert.Equal("5.00", v.discountamount);
            Assert.Equal("Test Voucher", v.VoucherName);
        }

        /// <summary>
        /// Each case ends with Close so ShowDialog returns. No voucher matches an empty number,
        /// VT931U and VT931E fail as used and expired, and VT931 fails only because 8 is under its
        /// 10.00 minimum.
        /// </summary>
        [Theory]
        [InlineData("", 20, "Voucher not found.")]
        [InlineData("VT931U", 20, "This voucher is already used.")]
        [InlineData("VT931E", 20, "This voucher is expired.")]
        [InlineData("VT931", 8, "The bill must be at least 10.00 to use this voucher.")]
        public void VoucherRefusals(string number, double total, string message)
        {
            Vouchers();
            var v = new ScanVoucherNo_Form { totalbilamount = total };
            string warning = null;
            Modal.Answer<ScanVoucherNo_Form>(f => { f.VoucherNotextBox.Text = number; warning = Warning(f.Checkbutton.PerformClick); f.Closebutton.PerformClick(); });
            v.ShowDialog();
            Assert.Equal(message, warning);
            Assert.False(v.isusevoucher);
        }

        /// <summary>
        /// Arms the answer, optionally types the cash part, and clicks the option button with the
        /// given text among those the form built; it returns BilType once the dialog has closed.
        /// </summary>
        private static string Choose(Paymentsoption p, string text, string cash = null)
        {
            Modal.Answer<Paymentsoption>(f =>
            {
                if (cash != null) f.CashtextBox.Text = cash;
                f.OptionsflowLayoutPanel.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
            });
            p.ShowDialog();
            return p.BilType;
        }

        [Fact]
        public void OfferModeAnswersQuantityTimesPrice()
        {
            Product(93105, "Offer Socks", "Include", ",,10,1.00,3.00,2030-01-01");
            // The offer sells 3 to 5 items at 2.50 and is shown as "3-5 @ 2.50"; the expected
            // answer pairs the range's lower bound with the price, giving "3X2.50".
            Sql("DELETE FROM Active_Offers WHERE PID=93105; INSERT INTO Active_Offers (PID, Price, QtyRange, StartDate, EndDate) VALUES (93105, 2.50, '3-5', '2020-01-01', '2030-12-31')");
            Assert.Equal("3X2.50", Choose(new Paymentsoption { ispayment = false, PID = "93105" }, "3-5 @ 2.50"));
        }

        [Fact]
        public void PaymentModeAnswersTheNameAndSplitsThePayment()
        {
            Assert.Equal("Cheque", Choose(new Paymentsoption { ispayment = true, paymentamount = 20 }, "Cheque"));
            // For a split, the typed 12.5 is the cash part and the card part is the rest of the
            // 20: 20 − 12.5 = 7.5, with both kept in static fields.
            Assert.Equal("SPLIT PAYMENT", Choose(new Paymentsoption { ispayment = true, paymentamount = 20 }, "SPLIT PAYMENT", "12.5"));
            Assert.Equal(12.5, partialpaymentclass.cashpayment);
            Assert.Equal(7.5, partialpaymentclass.carfmadepayment);
        }

        [Fact]
        public void SplitPaymentRefusesAnEmptyCashPart()
        {
            // No cash is typed, so the split is refused with the 0 to 20 range taken from
            // paymentamount, and BilType stays null.
            var p = new Paymentsoption { ispayment = true, paymentamount = 20 };
            string warning = null;
            Modal.Answer<Paymentsoption>(f => { warning = Warning(f.OptionsflowLayoutPanel.Controls.OfType<Button>().First(b => b.Text == "SPLIT PAYMENT").PerformClick); f.Closebutton.PerformClick(); });
            p.ShowDialog();
            Assert.Equal("Please enter the cash part, from 0 to 20.", warning);
            Assert.Null(p.BilType);
        }

        [Fact]
        public void RelatedItemIsChosenForTheCart()
        {
            Product(93106, "Main Shoe", "Include", ",,10,10.00,30.00,2030-01-01");
            Product(93107, "Shoe Polish", "Include", ",,10,1.00,4.00,2030-01-01");
            // There is one related product, so the panel holds exactly one button, as Single
            // requires.
            Sql("DELETE FROM Related_Products WHERE PID=93106; INSERT INTO Related_Products (PID, RelatedPID) VALUES (93106, 93107)");
            var r = new melneDex.RelatedItems_ForPOS { pid = "93106" };
            Modal.Answer<melneDex.RelatedItems_ForPOS>(f => f.RelatedflowLayoutPanel.Controls.OfType<Button>().Single().PerformClick());
            r.ShowDialog();
            // The click records the choice in rpd: one item, marked done, the base product also
            // going into the cart, and the related one listed as "PID|93107".
            Assert.True(r.rpd.isDone);
            Assert.Equal(1, r.rpd.count);
            Assert.True(r.rpd.isaddbaseproincart);
            Assert.Equal(new[] { "PID|93107" }, r.rpd.addpro_barcodelist);
        }
    }
}
