/*
 * Records the operator's decision on the selected online order and prints its ticket. Accept and
 * Reject both send orderID, a verdict word and the DescriptiontextBox text to
 * ClsOnlineOrders.ProceedOrder. They then set orderdt to null, call addRowsinOrderDt and
 * loadData("all"), and finish with Clearallvalues. The preset minute buttons only fill
 * DescriptiontextBox, so one must be pressed before Accept or Reject for its text to be sent.
 * Accept can also print the order from zero to three times. Each print runs
 * InvoiceprintDocument_PrintPage, which draws the ticket from the detail labels and _listofitems,
 * so those must still hold the order when Print is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using melneDex;
using Newtonsoft.Json;
using RestSharp;
using RetailShop_POS.GernalClasses;

namespace APIIntegrsation
{
    public partial class OnlineOrders : Form
    {
        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void Rejectbutton_Click(object sender, EventArgs e)
        {
            // The description goes out as typed or as set by a preset button, e.g. " 20 Min". The
            // refresh steps below run whatever res holds.
            var res = ClsOnlineOrders.ProceedOrder(orderID, "Reject",DescriptiontextBox.Text);
            // The same three refresh steps follow Accept and Reject, in this order: drop orderdt,
            // rebuild rows, then reload the list with the "all" filter.
            orderdt = null;
            addRowsinOrderDt();
            loadData("all");
            // Clearing comes last, so the detail panel is left empty until another order is shown.
            Clearallvalues();
         
           
        }

        private void Acceptbutton_Click(object sender, EventArgs e)
        {
            // Accept sends the "Accept" verdict; the description here is usually the preparation
            // time chosen with a preset button.
            var res = ClsOnlineOrders.ProceedOrder(orderID, "Accept",DescriptiontextBox.Text);
            orderdt = null;
            addRowsinOrderDt();
            loadData("all");
         
            // Printing is skipped only when NoprintradioButton is checked; every other radio
            // choice prints at least one copy.
            bool isbothprint = true;
            if (this.NoprintradioButton.Checked)
            {
                isbothprint = false;
            }

            if (isbothprint == true)
            {
                // Copy count follows the radio buttons: radioButton3 prints three copies,
                // radioButton2 two, and any other non-"No print" choice one.
                if (this.radioButton3.Checked)
                {
                    // A configured printer name of "No" turns off printing even when copies were
                    // chosen.
                    if (RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter != "No")
                    {
                        // Each Print call raises InvoiceprintDocument_PrintPage once, which reads
                        // the labels and _listofitems still filled for this order.
                        InvoiceprintDocument.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter;
                        InvoiceprintDocument.Print();
                        InvoiceprintDocument.Print();
                        InvoiceprintDocument.Print();

                    }
                }
                else if (this.radioButton2.Checked)
                {
                    if (RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter != "No")
                    {
                        InvoiceprintDocument.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter;
                        InvoiceprintDocument.Print();
                        InvoiceprintDocument.Print();
                    }
                }
                else
                {
                    if (RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter != "No")
                    {
                        InvoiceprintDocument.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.onlineorderprinter;
                        InvoiceprintDocument.Print();
                    }
                }
            }

            // This must stay after the prints: the page handler draws from these labels and list,
            // so clearing earlier would print an empty ticket.
            Clearallvalues();

        }

        /// <summary>
        /// Text fields become empty and money fields "0.00". The grid is unbound and _listofitems
        /// emptied, so a later print would show only headers and no item block.
        /// </summary>
        private void Clearallvalues()
        {

            CustomerNamelabel.Text = "";
            OrderTypelabel.Text = "";
            CustomerAddresslabel.Text = "";
            apaymenttypelabel.Text = "";
            MobileNumberlabel.Text = "";
            Subtotallabel.Text = "0.00";
            ServiceFeelabel.Text = "0.00";
            PackagingFeelabel.Text = "0.00";
            VATlabel.Text = "0.00";
            TotalBillAMountlabel.Text = "0.00";
            DescriptiontextBox.Text = "";
            ProdataGridView.DataSource = null;
            Datelabel.Text = "";
            deliveryNoteslabel.Text = "";
            DeliveryCahargeslabel.Text = "0.00";
            Tiplabel.Text = "0.00";
            _listofitems.Clear();
            Timelabel.Text = "";

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Each preset button replaces any typed description with a minutes text that has a
            // leading space: 10, 20, 30 (button4), 40 (button3_Click_1), 50 (button6), 60
            // (button5), 75 and 85.
            DescriptiontextBox.Text = " 10 Min";
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
          

            DescriptiontextBox.Text = " 20 Min";
        }

        private void button4_Click(object sender, EventArgs e)
        {
         

            DescriptiontextBox.Text = " 30 Min";
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
         

            DescriptiontextBox.Text = " 40 Min";
        }

        private void button6_Click(object sender, EventArgs e)
        {
            DescriptiontextBox.Text = " 50 Min";
        }

        private void button5_Click(object sender, EventArgs e)
        {
      

            DescriptiontextBox.Text = " 60 Min";
        }

        private void OrderTypelabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws one ticket page from top to bottom. top is the running y position, and each block
        /// adds its own height plus any gap. Text comes straight from the form's labels and
        /// _listofitems, and e.HasMorePages is not set, so all output goes on this one page.
        /// </summary>
        private void InvoiceprintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Font smallFont = new Font("Arial", 7f, FontStyle.Regular);
            int leftMargin = 10;
            int top = 10;
            // width is both the width of every text box and the x position where amounts are
            // drawn. For example, Spacing "250" gives boxes from x 15 to 265 and prices starting
            // at x 250. float.Parse throws if the setting is not numeric.
            float width = float.Parse(RetailShop_POS.GernalClasses.SystemSettings.Spacing);

            // Centered right-to-left format used for the title, order type, payment, delivery
            // notes and mobile number; other lines are left-aligned.
            StringFormat centerFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            centerFormat.Alignment = StringAlignment.Center;

            // header
            Font titleFont = new Font("Arial", 16f, FontStyle.Regular);
            // Box height is the measured text height when wrapped to width, truncated to int, plus
            // 1; top then moves down by that height.
            RectangleF titleRect = new RectangleF(15f, top, width, (int)graphics.MeasureString("Online Order", titleFont, (int)width, StringFormat.GenericTypographic).Height + 1);
            graphics.DrawString("Online Order", titleFont, Brushes.Black, titleRect, centerFormat);
            top += (int)titleRect.Height;

            RectangleF poweredRect = new RectangleF(15f, top, width, (int)graphics.MeasureString("A project of pos-vendor.example", smallFont, (int)width, StringFormat.GenericTypographic).Height + 1);
            graphics.DrawString("Powered by pos-vendor.example", new Font("Arial", 8f, FontStyle.Regular), Brushes.Black, poweredRect, centerFormat);
            top += (int)poweredRect.Height;

            // order type and payment
            Font measureFont = new Font("Arial", 16f, FontStyle.Bold);
            Font bigBoldFont = new Font("Arial", 20f, FontStyle.Bold);
            RectangleF orderTypeRect = new RectangleF(1f, top, width, (int)graphics.MeasureString(OrderTypelabel.Text, measureFont, (int)width, StringFormat.GenericTypographic).Height + 1);
            // Only the exact text "delivery" prints DELIVERY; anything else, including an empty
            // label or "Delivery", prints PICKUP.
            if (OrderTypelabel.Text == "delivery")
            {
                graphics.DrawString("DELIVERY", bigBoldFont, Brushes.Black, orderTypeRect, centerFormat);
            }
            else
            {
                graphics.DrawString("PICKUP", bigBoldFont, Brushes.Black, orderTypeRect, centerFormat);
            }
            top += (int)orderTypeRect.Height;

            RectangleF paymentRect = new RectangleF(1f, top, width, (int)graphics.MeasureString(OrderTypelabel.Text, measureFont, (int)width, StringFormat.GenericTypographic).Height + 1);
            graphics.DrawString(apaymenttypelabel.Text, bigBoldFont, Brushes.Black, paymentRect, centerFormat);
            top += (int)paymentRect.Height;

            // date and time
            Font infoFont = new Font("Arial", 14f, FontStyle.Bold);
            top += 15;
            // The date and time share one fixed 20-unit box after a 15-unit gap, and top then
            // advances 22.
            RectangleF dateRect = new RectangleF(15f, top, width, 20f);
            graphics.DrawString(Datelabel.Text + "   " + Timelabel.Text, infoFont, Brushes.Black, dateRect);
            top += 22;

            // customer
            if (CustomerNamelabel.Text != string.Empty)
            {
                // The name block adds a 20 gap, a "Customer Info" caption, a 10 gap and the name,
                // each in a fixed 20-high box.
                top += 20;
                RectangleF captionRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString("Customer Info", infoFont, Brushes.Black, captionRect);
                top += (int)captionRect.Height;

                top += 10;
                RectangleF nameRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString(CustomerNamelabel.Text, infoFont, Brushes.Black, nameRect);
                top += (int)nameRect.Height;
            }

            if (CustomerAddresslabel.Text != string.Empty)
            {
                top += 10;
                // The address box is measured, so a long address wraps onto several lines and
                // pushes later blocks down.
                RectangleF addressRect = new RectangleF(15f, top, width, (int)graphics.MeasureString(CustomerAddresslabel.Text, new Font("", 14f, FontStyle.Bold), (int)width, StringFormat.GenericTypographic).Height + 1);
                graphics.DrawString(CustomerAddresslabel.Text, infoFont, Brushes.Black, addressRect);
                top += (int)addressRect.Height;
            }

            // Notes follow the address with no extra gap and are drawn centered in a smaller font.
            if (deliveryNoteslabel.Text != "" && deliveryNoteslabel.Text != null)
            {
                Font notesFont = new Font("", 10f, FontStyle.Regular);
                RectangleF notesRect = new RectangleF(15f, top, width, (int)graphics.MeasureString(deliveryNoteslabel.Text, notesFont, (int)width, StringFormat.GenericTypographic).Height + 1);
                graphics.DrawString(deliveryNoteslabel.Text, notesFont, Brushes.Black, notesRect, centerFormat);
                top += (int)notesRect.Height;
            }

            if (MobileNumberlabel.Text != string.Empty)
            {
                top += 10;
                RectangleF mobileRect = new RectangleF(15f, top, width, 25f);
                graphics.DrawString(MobileNumberlabel.Text, bigBoldFont, Brushes.Black, mobileRect, centerFormat);
                top += (int)mobileRect.Height;
            }

            string separator = "----------------------------------------------------------------------";
            top += 15;
            // The separator is drawn at a point (leftMargin, top) rather than in a box, with
            // 15-unit gaps before and after.
            graphics.DrawString(separator, smallFont, Brushes.Black, leftMargin, top);
            top += 15;

            // items
            if (_listofitems.Count > 0)
            {
                Font addonFont = new Font("Arial", 8f, FontStyle.Bold);
                Font itemFont = new Font("Arial", 10f, FontStyle.Bold);

                for (int index = 0; index < _listofitems.Count; index++)
                {
                    var item = _listofitems[index];
                    // Add-on rows are indented four spaces and show "Qty X " only when Qty is not
                    // "1", e.g. "    2 X Cheese".
                    if (item.isadon)
                    {
                        string addonName = item.Name;
                        if (item.Qty != "1")
                        {
                            addonName = item.Qty + " X " + addonName;
                        }

                        RectangleF addonRect = new RectangleF(15f, top, width, 20f);
                        graphics.DrawString("    " + addonName, addonFont, Brushes.Black, addonRect);

                        string addonPrice = item.Price;
                        // A price of "False" counts as zero, for add-ons and main items alike.
                        if (addonPrice == "False")
                        {
                            addonPrice = "0";
                        }

                        if (addonPrice != "" && addonPrice != null && addonPrice != "0" && addonPrice != "0.00")
                        {
                            double amount = Convert.ToDouble(addonPrice) * Convert.ToDouble(item.Qty);
                            string amountText = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(amount))).ToString();
                            graphics.DrawString(amountText, addonFont, Brushes.Black, width, top);
                        }

                        // Every row, add-on or item, advances by its 20-unit box plus 2.
                        top = top + (int)addonRect.Height + 2;
                    }
                    else
                    {
                        // A category line is printed above each item that has one, so items
                        // sharing a category repeat the header.
                        if (item.Category != "" && item.Category != null)
                        {
                            RectangleF categoryRect = new RectangleF(15f, top, width, 20f);
                            graphics.DrawString(item.Category, itemFont, Brushes.Black, categoryRect);
                            top = top + (int)categoryRect.Height + 2;
                        }

                        RectangleF itemRect = new RectangleF(15f, top, width, 20f);
                        graphics.DrawString(item.Qty + " X " + item.Name, itemFont, Brushes.Black, itemRect);

                        string itemPrice = item.Price;
                        if (itemPrice == "False")
                        {
                            itemPrice = "0";
                        }

                        // Unlike add-ons, a main item with a zero price still prints "0.00".
                        if (itemPrice != "" && itemPrice != null)
                        {
                            double amount = Convert.ToDouble(itemPrice) * Convert.ToDouble(item.Qty);
                            string amountText = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(amount))).ToString();
                            graphics.DrawString(amountText, itemFont, Brushes.Black, width, top);
                        }

                        top = top + (int)itemRect.Height + 2;
                    }
                }

                // totals
                graphics.DrawString(separator, smallFont, Brushes.Black, leftMargin, top);

                // The totals block appears only when there are items. It prints the label texts as
                // they are, without recalculating from the rows.
                top += 10;
                RectangleF subtotalRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString("Sub total", smallFont, Brushes.Black, subtotalRect);
                graphics.DrawString(Subtotallabel.Text, smallFont, Brushes.Black, width, top);
                top += (int)subtotalRect.Height;

                top += 2;
                RectangleF serviceRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString("Service Fee", smallFont, Brushes.Black, serviceRect);
                graphics.DrawString(ServiceFeelabel.Text, smallFont, Brushes.Black, width, top);
                top += (int)serviceRect.Height;

                top += 2;
                RectangleF packagingRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString("PACKAGING FEE", smallFont, Brushes.Black, packagingRect);
                graphics.DrawString(PackagingFeelabel.Text, smallFont, Brushes.Black, width, top);
                top += (int)packagingRect.Height;

                top += 2;
                RectangleF taxRect = new RectangleF(15f, top, width, 20f);
                graphics.DrawString("TAX", smallFont, Brushes.Black, taxRect);
                graphics.DrawString(VATlabel.Text, smallFont, Brushes.Black, width, top);
                top += (int)taxRect.Height;

                top += 5;
                // The total line starts at x 20 in the large bold font, in a 27-high box.
                RectangleF totalRect = new RectangleF(20f, top, width, 27f);
                graphics.DrawString("TOTAL: " + TotalBillAMountlabel.Text, bigBoldFont, Brushes.Black, totalRect);
                top += (int)totalRect.Height;
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
       

            DescriptiontextBox.Text = " 75 Min";
        }

        private void button8_Click(object sender, EventArgs e)
        {
          

            DescriptiontextBox.Text = " 85 Min";
        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are released only on an
            // explicit dispose, before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
