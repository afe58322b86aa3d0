/*
 * Event handlers for the point-of-sale window. They cover barcode entry, laundry orders held with
 * a payment status, barcode label printing, vouchers, choosing an employee (which can restore a
 * held bill), and polling for online orders. Most handlers share state on the form: the current
 * bill number in BillNotextBox, the cart grid dataGridView1, and the fields istrue and i. Online
 * orders are fetched by a background worker that loops while istrue is set. When orders arrive it
 * turns the ordering button red, and BackColorChanged then starts Onlineordertimer, whose ticks
 * replay the alert sound until the button goes black. Every path that adds a sale ends with
 * GetandSetSaledItemdetilsBaseonBilNo, which refreshes the cart and totals.
 */
using melneDex;
using melneDex.GernalClasses;
using melneDex.Moodels;
using FoxLearn.License;
using RestSharp;
using RetailShop_POS.GernalClasses;
using System;

using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.Http;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zen.Barcode;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// QtytextBox_TextChanged is detached while "-" is written, so a lone minus sign never
        /// reaches it. It is reattached before "1" is appended, so it runs once, on the text "-1".
        /// Focus then returns to the barcode box and the numeric panel is hidden.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            QtytextBox       .TextChanged -=new EventHandler(QtytextBox_TextChanged);
            QtytextBox.Text = "-";
            QtytextBox.TextChanged += new EventHandler(QtytextBox_TextChanged);
            QtytextBox.Text += "1";
            BarcodeseachtextBox.Focus();
            numariccodepanel.Visible = false;

        }
        private void delivrydatedateTimePicker_ValueChanged(object sender, EventArgs e)
        {
        }

        private void delivrydatedateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void delivrydatedateTimePicker_ValueChanged_1(object sender, EventArgs e)
        {
            // The picker shows its value as day-month-year digits separated by dashes, the same
            // pattern the laundry buttons use when they copy the date into DateofOrder.
            delivrydatedateTimePicker.CustomFormat = "dd-MM-yyyy";
        }
       
        private void laundryorderbutton_Click(object sender, EventArgs e)
        {
            // The setting must equal "Laundary" exactly; for any other business type the button
            // does nothing. useforlondrypayment is set to true on every click, including the click
            // that hides the panel.
            if (GernalClasses.SystemSettings.businesstype == "Laundary")
            {
                useforlondrypayment = true;
                if (Loundarypanel.Visible == false)
                {
                    Loundarypanel.Visible = true;
                }
                else
                {
                    Loundarypanel.Visible = false;
                }
            }
        }
       

        /// <summary>
        /// The three laundry payment buttons differ only in the amountstatus text they store.
        /// Customer details and DateofOrder are set before Holdbill is called, so both are in place
        /// when it runs. DateofOrder takes only the date part of the picker, formatted dd-MM-yyyy.
        /// </summary>
        private void button32_Click_1(object sender, EventArgs e)
        {
            QtytextBox.Clear();
            this.amountstatus = "Card Paid";
            GetandSetCutsomerDetilForBill();
            DateofOrder = delivrydatedateTimePicker.Value.Date.ToString("dd-MM-yyyy");
            Holdbill();
            Loundarypanel.Visible = false;
        }

        private void button44_Click_1(object sender, EventArgs e)
        {
            QtytextBox.Clear();
            this.amountstatus = "Cash Paid";
            GetandSetCutsomerDetilForBill();
             DateofOrder = delivrydatedateTimePicker.Value.Date.ToString("dd-MM-yyyy");
            Holdbill();
            Loundarypanel.Visible = false;
        }

        private void button31_Click_1(object sender, EventArgs e)
        {
            QtytextBox.Clear();
            this.amountstatus = "Not Paid";
            GetandSetCutsomerDetilForBill();
             DateofOrder = delivrydatedateTimePicker.Value.Date.ToString("dd-MM-yyyy");
            Holdbill();
            Loundarypanel.Visible = false;
        }

        private void tinningbutton_Click(object sender, EventArgs e)
        {
             // The dialog is modal, so the sale screen cannot be used until it is closed.
             melneDex.TanningSystem.BadroomsForm tbForm = new melneDex.TanningSystem.BadroomsForm();
             tbForm.ShowDialog();
        }

        private void label9_Click_1(object sender, EventArgs e)
        {
            // Clicking this label minimizes the window instead of closing it.
            this.WindowState = FormWindowState.Minimized;
        }

        private void webbutton_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Draws one label from top to bottom, moving the y cursor shipmentleftmargin, which starts
        /// at 10. The order is: product name wrapped to the Spacing width, size and colour,
        /// currency sign with price, barcode digits, and finally the barcode picture. Before each
        /// later item the cursor gains barcodeslipspacing; after each rectangle it gains the
        /// measured height plus 5. Example: a name 14 units high fills y 10 to 29. With spacing 3,
        /// size and colour print at y 32. The price rectangle then starts at 35, because the size
        /// line advances the cursor only by the spacing, not by its own height.
        /// </summary>
        private void BarcodeprintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Font sizes are settings strings converted with Convert.ToInt16, so a non-numeric
            // setting throws FormatException. The size-and-colour font is 2 points smaller than
            // the name font.
            Font ProNameFont = new Font("", Convert.ToInt16(GernalClasses.SystemSettings.Barcodefontsize), FontStyle.Regular, GraphicsUnit.Point);
            Font priceFont = new Font("", Convert.ToInt16(GernalClasses.SystemSettings.Pricefontsize), FontStyle.Regular, GraphicsUnit.Point);
            Font BarcodeNumFont = new Font("", Convert.ToInt16(GernalClasses.SystemSettings.BarcodeNofontSize), FontStyle.Regular, GraphicsUnit.Point);
            Font SizeColorFont = new Font("", Convert.ToInt16(GernalClasses.SystemSettings.Barcodefontsize)-2, FontStyle.Regular);
            int shipmentX = 5;
            int shipmentleftmargin = 10;
            String Size = " ";
            String color = " ";
            // Spacing becomes the width of every rectangle and the wrap width for MeasureString.
            // Multiplying by 1f leaves the value unchanged.
            float printerWidth = float.Parse(GernalClasses.SystemSettings.Spacing);
            printerWidth = printerWidth * 1f;
            SizeF ProNameStringsize = new SizeF();
            ProNameStringsize = e.Graphics.MeasureString(_proname, ProNameFont,(int) printerWidth, StringFormat.GenericTypographic);
            RectangleF recpro = new RectangleF(x: 1, y: shipmentleftmargin, width: printerWidth, height: (int)ProNameStringsize.Height + 5);
            g.DrawString(_proname, ProNameFont, Brushes.Black, recpro); shipmentleftmargin += (int)recpro.Height;
            string pricestting = "0.00";
            // The concatenation is never null and is at least a single space. The test therefore
            // skips only the case where both _Size and _color are empty. With _Size empty and
            // _color "Red", the text " Red" is printed.
            string SarecoStr = _Size + " " + _color;
            if (SarecoStr != null && SarecoStr != "" && SarecoStr != string.Empty && SarecoStr != " ")
            {
                g.DrawString(SarecoStr, SizeColorFont, Brushes.Black, shipmentX, shipmentleftmargin+=Convert.ToInt16(GernalClasses.SystemSettings.barcodeslipspacing));
            }
            if (_Price != null && _Price != "" && _Price != string.Empty)
            {
                // The price is rounded to two decimals by formatting and then parsing back to
                // decimal, which keeps the scale. "12.5" becomes "12.50". A null or empty _Price
                // prints "0.00".
                pricestting = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(_Price))).ToString();
            }
            RectangleF recpic = new RectangleF(x: 1, y: shipmentleftmargin += Convert.ToInt16(GernalClasses.SystemSettings.barcodeslipspacing), width: printerWidth, height: (int)e.Graphics.MeasureString("Price:" + pricestting, priceFont, (int)printerWidth, StringFormat.GenericTypographic).Height + 5);
            g.DrawString(GernalClasses.ShoopinfoForReportscls.crancysign + pricestting, priceFont, Brushes.Black, recpic); shipmentleftmargin += (int)recpic.Height;

            RectangleF barcodenum = new RectangleF(x: 1, y: shipmentleftmargin += Convert.ToInt16(GernalClasses.SystemSettings.barcodeslipspacing), width: printerWidth, height: (int)e.Graphics.MeasureString(_barcode, BarcodeNumFont, (int)printerWidth, StringFormat.GenericTypographic).Height + 5);
            g.DrawString(_barcode, BarcodeNumFont, Brushes.Black, barcodenum); shipmentleftmargin += (int)barcodenum.Height;

            // The picture box image is drawn at x 5, scaled to half the box's width and height
            // minus 5 each. If the box has no image, DrawImage throws ArgumentNullException.
            e.Graphics.DrawImage(BarcodeproductspictureBox.Image, shipmentX, shipmentleftmargin += Convert.ToInt16(GernalClasses.SystemSettings.barcodeslipspacing), BarcodeproductspictureBox.Width / 2 - 5, BarcodeproductspictureBox.Height / 2 - 5);
        }

        /// <summary>
        /// Each cart row sends its Sr value and its Qty to printsinglelabelbaseonsr, so labels are
        /// printed per row and per quantity. A null Qty cell converts to 0.
        /// </summary>
        private void PrintBarcodeAllbutton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                string Sr = Convert.ToString(dr.Cells["Sr"].Value);
                double qty = Convert.ToDouble(dr.Cells["Qty"].Value);
                printsinglelabelbaseonsr(Sr, qty);
            }
        }



        private void button34_Click_1(object sender, EventArgs e)
        {
            // The info screen opens only after a product id has been stored; a null or empty id is
            // ignored.
            if (producstidforProducstinfo != "" && producstidforProducstinfo != null)
            {
                melneDex.Group.Producst_InfoScreen producst_InfoScreen = new melneDex.Group.Producst_InfoScreen();
                producst_InfoScreen.pro = producstidforProducstinfo;
                producst_InfoScreen.ShowDialog();
            }
        }

      
        
        private void RefundbilnotextBox_Enter_1(object sender, EventArgs e)
        {
            // Stores the control that just received focus in ActiveControle.
            ActiveControle = ((Control)sender);
        }

        private void button34_Click_2(object sender, EventArgs e)
        {
            // Shows the numeric pad at a fixed spot, 420 from the left and 80 from the top of its
            // container.
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 420;
            numariccodepanel.Visible = true;
        }

        private void CategoryflowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PrintButtonpanel_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void Changelabel_Click(object sender, EventArgs e)
        {

        }



        private void Numlockpanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Controls the polling loop in FetchOnlineordersbackgroundWorker_DoWork. It is written on
        /// the UI thread and read on the worker thread.
        /// </summary>
        public bool istrue { get; set; }
        private void Onlineorderingbutton35_Click(object sender, EventArgs e)
        {
            // Clearing istrue makes the polling loop exit at its next check. A pass already under
            // way, including its sleep, still finishes first; a loop that has exited is started
            // again once the dialog closes.
            Onlineordertimer.Stop();
            istrue = false;
            
            // The API key setting is appended directly to the API address setting, with no
            // separator added.
            APIIntegrsation.OnlineOrders onlineOrders = new APIIntegrsation.OnlineOrders(GernalClasses.SystemSettings.OnlineorderAPI + GernalClasses.SystemSettings.onlinerorderAPIKEY);

            onlineOrders.ShowDialog();
            istrue = true;
            // The IsBusy check matters because RunWorkerAsync throws InvalidOperationException if
            // the worker is still running, for example during its 50-second sleep. Setting the
            // colour to black raises BackColorChanged, which stops the timer when the button was
            // red. The Start call that follows is therefore what leaves the timer running, and its
            // ticks play no sound while the button stays black.
            if (!FetchOnlineordersbackgroundWorker.IsBusy) FetchOnlineordersbackgroundWorker.RunWorkerAsync();
            Onlineorderingbutton35.BackColor = Color.Black;
            Onlineordertimer.Start();
        }

        private void FetchOnlineordersbackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each pass blocks this background thread on Result. The request is sent a second time
            // to read the order data. Polling ends once the window is closed.
            while (istrue && !IsDisposed)
            {
                
                // A non-null first reply leads to the alert path; a null reply leads to the
                // one-second wait below.
                if (APIIntegrsation.ClsOnlineOrders.GetNewOrders(GernalClasses.SystemSettings.OnlineorderAPI + GernalClasses.SystemSettings.onlinerorderAPIKEY).Result != null)
                {
                    var noofneworders= APIIntegrsation.ClsOnlineOrders.GetNewOrders(GernalClasses.SystemSettings.OnlineorderAPI + GernalClasses.SystemSettings.onlinerorderAPIKEY).Result;
                    // If the first request returned data but the second returns null, the button
                    // is set back to black and the loop polls again straight away.
                    if (noofneworders != null)
                    {
                        // After an alert the worker sleeps for 50000 ms, which is 50 seconds,
                        // before it polls again.
                        int delay = 50000;//in mili seconds
                        for (var i = 0; i < 100; i++)
                        {
                            // The sound file is Order.wav in the executable's folder. Each pass
                            // builds a new SoundPlayer and calls Play, which plays asynchronously;
                            // a missing file makes Play throw.
                            var assemblyPath = Path.GetDirectoryName(Application.ExecutablePath);
                            string filepath = Path.Combine(assemblyPath, "Order.wav");
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(filepath);
                            player.Play();

                        }
                        // The colour is set on the window's thread; a closed window's loop ends here.
                        Invoke(new Action(() => Onlineorderingbutton35.BackColor = Color.Red));
                        Thread.Sleep(delay);
                    }
                    else
                    {
                        Invoke(new Action(() => Onlineorderingbutton35.BackColor = Color.Black));
                    }
                }
                // No new orders (any reply but 200): wait a second before asking again.
                else Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// i is a form field that counts ticks. A sound plays on a tick only when i is at least 15
        /// and the button is red; i is then reset and incremented again. Trace: the tick that finds
        /// 15 plays, leaving i at 1. Ticks at 1 to 14 are silent, and the next sound comes on the
        /// fifteenth tick. While the button is black, i keeps growing, so the first tick after it
        /// turns red plays at once.
        /// </summary>
        private void Onlineordertimer_Tick(object sender, EventArgs e)
        {
            if (i >= 15)
            {
                if (Onlineorderingbutton35.BackColor == Color.Red)
                {
                    var assemblyPath = Path.GetDirectoryName(Application.ExecutablePath);
                    string filepath = Path.Combine(assemblyPath, "Order.wav");
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(filepath);
                    player.Play();
                    i = 0;
                }

            }
            i++;
        }

        private void Onlineorderingbutton35_BackColorChanged(object sender, EventArgs e)
        {
            // The timer runs only while the button is red, which keeps the repeated alert tied to
            // orders that have not been handled.
            if (Onlineorderingbutton35.BackColor == Color.Red)
            {
                Onlineordertimer.Start();
            }
            else
            {
                Onlineordertimer.Stop();
            }
        }

        private void Rejectbutton_Click(object sender, EventArgs e)
        {
            // Rejecting a call clears the stored caller number and the label that shows it.
            RetailShop_POS.GernalClasses.CallerIDNo.CallerNo = null;
            CallerIDCustomernumberlabel.Text = "";
        }

        private void Acceptbutton_Click(object sender, EventArgs e)
        {
            AcceptcallFromcallerID();
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }



        private void SearchProductbutton35_Click(object sender, EventArgs e)
        {
            // The barcode is sold only when the dialog reports isclose as false. It is passed with
            // an empty weight string, then the cart is refreshed and the barcode box cleared.
            Product_Detaisl product_Detaisl = new Product_Detaisl();
            product_Detaisl.ShowDialog();
            if (product_Detaisl.isclose == false)
            {
                Saleditembaseonbarcode(product_Detaisl.Barcode,"");
                GetandSetSaledItemdetilsBaseonBilNo();
                BarcodeseachtextBox.Clear();
            }

        }
        private void UseVoucherbutton_Click(object sender, EventArgs e)
        {
            // A voucher can be used only when the cart has rows; an empty cart shows a warning
            // instead.
            if (dataGridView1.Rows.Count > 0)
            {
                melneDex.Group.ScanVoucherNo_Form scanVoucherNo_Form = new melneDex.Group.ScanVoucherNo_Form();
                // The bill total is read from TotaltextBox, and text that is not numeric throws
                // FormatException.
                scanVoucherNo_Form.totalbilamount = Convert.ToDouble(TotaltextBox.Text);
                scanVoucherNo_Form.ShowDialog();
                if (scanVoucherNo_Form.isusevoucher == true)
                {
                    isusevoucher = true;
                    vouchercardno = scanVoucherNo_Form.cardnumber;
                    // The voucher is added as a cart line with a negative sale price. A discount
                    // of 5 puts "-5" in the price box, and the line is named after the voucher and
                    // card number. isusevoucher and vouchercardno keep the voucher for later use
                    // on the bill.
                    AddItemwithsalepricetextBox.Text = "-" + scanVoucherNo_Form.discountamount;
                    MakecateasproandShowinGrid(scanVoucherNo_Form.VoucherName + "-" + scanVoucherNo_Form.cardnumber, "No");
                    GetandSetSaledItemdetilsBaseonBilNo();
                    BarcodeseachtextBox.Clear();
                }
            }
            else
            { RetailShop_POS.Group.MexgBox mexgBox = new RetailShop_POS.Group.MexgBox();
                mexgBox.MessageTxt = "There is no item in Cart.";
            mexgBox.MsgType = "Warn"; mexgBox.ShowDialog(); }
        }

        private void Addproductsdetailbutton_Click(object sender, EventArgs e)
        {

        }

        private void button35_Click_1(object sender, EventArgs e)
        {
            // Opens a fixed web address through the shell, which uses the default browser.
            Process.Start("https://pos-portal.example/pos/index/customer");
        }

        private void BarcodeseachtextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key triggers a search, and text that is blank after trimming is
            // ignored.
            if (e.KeyChar == (char)Keys.Return)
            {
                if (BarcodeseachtextBox.Text.Trim() != string.Empty)
                {
                    // With this setting "Yes", Enter searches only once the text reaches
                    // seacrhbarcodeafterdigit characters. With 8, a 7-character entry is left in
                    // the box. A weighing label sells the product code it carries; this path adds
                    // no related products.
                    if (RetailShop_POS.GernalClasses.SystemSettings.Useaseacrhafterword == "Yes")
                    {
                        // The text length and the digit setting are compared as doubles, so a
                        // setting that is not numeric throws FormatException.
                        if (Convert.ToDouble(BarcodeseachtextBox.Text.Length) >= Convert.ToDouble(RetailShop_POS.GernalClasses.SystemSettings.seacrhbarcodeafterdigit))
                        {
                            melneDex.Moodels.BarcodereturnValues BarcodereturnValues = barcodematchorNot(BarcodeseachtextBox.Text);
                            if (BarcodereturnValues.isbarcodeexisit == true)
                            {
                                // The stock check uses the typed text, not the barcode decoded
                                // from a weighing label.
                                if (isavilableqty(BarcodeseachtextBox.Text)==true)
                                {
                                    // For a weighing product the decoded barcode is sold;
                                    // otherwise the raw text is sold. The weight from the lookup
                                    // is passed in both cases.
                                    Saleditembaseonbarcode(BarcodereturnValues.isweighingproduct ? BarcodereturnValues.Barcode : BarcodeseachtextBox.Text, BarcodereturnValues.weight);
                                    GetandSetSaledItemdetilsBaseonBilNo();
                                    BarcodeseachtextBox.Clear();
                                }
                            }
                            else
                            {
                                // For an unknown barcode the user is asked whether to add the
                                // product. On yes, the shared flag Isfilproductfromsale and the
                                // typed barcode are stored before AddProduct opens. The box is
                                // cleared whatever the answer.
                                RetailShop_POS.Group.MexgBox mexgBox = new RetailShop_POS.Group.MexgBox();
                                mexgBox.MessageTxt = "This Barcode does Not Exist. Do you want to add Products";
                                mexgBox.MsgType = "confo";
                                mexgBox.isconfarmation = true;
                                mexgBox.ShowDialog();
                                bool result = mexgBox.dilogresult;
                                if (result == true)
                                {
                                    AddProduct addProduct = new AddProduct();
                                    RetailShop_POS.GernalClasses.ActiveEmployedetails.Isfilproductfromsale = true;
                                    RetailShop_POS.GernalClasses.ActiveEmployedetails.barcodeno = BarcodeseachtextBox.Text;
                                    addProduct.ShowDialog();
                                }
                                BarcodeseachtextBox.Clear();
                            }

                        }

                    }
                    else
                    {
                        // When the length setting is not "Yes", every non-blank entry is searched,
                        // whatever its length.
                        melneDex.Moodels.BarcodereturnValues BarcodereturnValues = barcodematchorNot(BarcodeseachtextBox.Text);
                        if (BarcodereturnValues.isbarcodeexisit == true)
                        {
                            if (isavilableqty(BarcodeseachtextBox.Text) == true)
                            {

                                  string barcoddeasseeched =   BarcodeseachtextBox.Text;
                                if (BarcodereturnValues.isweighingproduct)
                                {
                                   barcoddeasseeched = BarcodereturnValues.Barcode;
                                }
                                Saleditembaseonbarcode(barcoddeasseeched, BarcodereturnValues.weight);
                                // When addrelatedpro is set, each barcode in rp.addpro_barcodelist
                                // is also sold, with no weight. The single refresh that follows
                                // covers the main item and all related items.
                                if (addrelatedpro)
                                {
                                    string[] plist = rp.addpro_barcodelist;
                                    foreach (string p in plist)
                                    {
                                        Saleditembaseonbarcode(p,"");
                                    }
                                }
                                GetandSetSaledItemdetilsBaseonBilNo();
                                BarcodeseachtextBox.Clear();
                            }
                        }
                        else
                        {
                            // "No" opens the quick-add form and "Yes" just clears the box and
                            // refocuses it. Any other value does neither and leaves the typed text
                            // in place.
                            if (RetailShop_POS.GernalClasses.SystemSettings.allowvnnotificatiiononNobarcodefound == "No")
                            {
                                Showquickaddform();
                            }
                            if (RetailShop_POS.GernalClasses.SystemSettings.allowvnnotificatiiononNobarcodefound == "Yes")
                            {
                                BarcodeseachtextBox.Clear();
                                BarcodeseachtextBox.Focus();
                            }
                        }
                    }
                }
            }
        }
        private void Employeelistbutton_Click(object sender, EventArgs e)
        {
            using (melneDex.Group.Employee_Selection employee_Selection = new melneDex.Group.Employee_Selection())
            {
                // The chosen id and name are copied to the shared ActiveEmployedetails after the
                // dialog closes, without checking how it was closed.
                employee_Selection.ShowDialog();
                Emidlabel.Text = employee_Selection.emid;
                ActiveEmployedetails.Name = employee_Selection.emName;
                ActiveEmployedetails.EmID = employee_Selection.emid;
                // A new employee order only takes its remarks and resets the shared flag.
                // Otherwise, a held bill number left in Un_holdBil_Detils is restored onto the
                // current bill.
                if (Un_holdBil_Detils.isneworrder==true)
                {
                    Remarkslabel.Text = Un_holdBil_Detils.remarks_employeorder;
                    Un_holdBil_Detils.remarks_employeorder = "";
                    Un_holdBil_Detils.isneworrder = false;
                    isemployeeselected = true;
                    // This object is not used again. Its construction simply comes before
                    // Employee_Roles.AllowdiscountonPOS is read. The discount controls are hidden
                    // only when that value is exactly "No".
                    GetandSetEmployeeRole getandSetEmployeeRole = new GetandSetEmployeeRole();
                    if (Employee_Roles.AllowdiscountonPOS == "No")
                    {
                        discountbutton.Visible = false;
                        discpercentagetextBox.Visible = false;
                        label5.Visible = false;
                        discamounttextBox.Visible = false;
                    }
                    else
                    {
                        discountbutton.Visible = true;
                        discpercentagetextBox.Visible = true;
                        label5.Visible = true;
                        discamounttextBox.Visible = true;
                    }
                }
                else
                {
                    if (Un_holdBil_Detils.BillNo != null && Un_holdBil_Detils.BillNo != string.Empty)
                    {
                        GetandSetEmployeeRole getandSetEmployeeRole = new GetandSetEmployeeRole();
                        if (Employee_Roles.AllowdiscountonPOS == "No")
                        {
                            discountbutton.Visible = false;
                            discpercentagetextBox.Visible = false;
                            label5.Visible = false;
                            discamounttextBox.Visible = false;
                        }
                        else
                        {
                            discountbutton.Visible = true;
                            discpercentagetextBox.Visible = true;
                            label5.Visible = true;
                            discamounttextBox.Visible = true;
                        }
                        string BilNo = Un_holdBil_Detils.BillNo;
                        isemployeeselected = true;
                        // Loads the held bill's header through a stored procedure, passing the
                        // bill number as @Bilno.
                        DataTable unholdbilList = DbAccess.Oneperameter("USP_Select_Holded_Bill_ForEmployee_baseonBilno", BilNo, "@Bilno");
                        if (unholdbilList.Rows.Count > 0)
                        {
                            // Each returned row runs the whole restore again. If there are several
                            // rows, the labels and status from the last row are what remain.
                            for (var i = 0; i < unholdbilList.Rows.Count; i++)
                            {
                                unholdbilno = Convert.ToString(unholdbilList.Rows[i]["BilNo"]);
                                CIDlabel.Text = Convert.ToString(unholdbilList.Rows[i]["CustomID"]);
                                Cnamelabel.Text = Convert.ToString(unholdbilList.Rows[i]["Name"]);
                                CollectionorTakeway = Convert.ToString(unholdbilList.Rows[i]["Status"]);
                                Remarkslabel.Text = Convert.ToString(unholdbilList.Rows[i]["Remarks"]);
                                // The held bill's history is deleted and its items moved to the
                                // current bill before the total and the grid are read. Both of
                                // those reads use BillNotextBox.Text, so doing them earlier would
                                // show the cart without the restored items.
                                DeletebillHis(unholdbilno);
                                updateItemsToNewbilllno(unholdbilno);
                                double totalamountwithvatincluded = Convert.ToDouble(Gettotalamountwithvatincluded(BillNotextBox.Text));
                                // The total is rounded to two decimals by formatting, so 12.3 is
                                // shown as "12.30".
                                string vatandtotalamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(totalamountwithvatincluded))).ToString();
                                SubTotaltextBox.Text = vatandtotalamount;
                                // Columns are cleared before rebinding so the button columns added
                                // by CreateGridBtn are not duplicated.
                                dataGridView1.Columns.Clear();
                                dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                                CreateGridBtn("Delete", "X");
                                if (GernalClasses.SystemSettings.Possinglebarcodeprint == "Yes")
                                {
                                    // The per-row barcode button column is added only when single
                                    // barcode printing is set to "Yes".
                                    CreateGridBtn("BCode", "BCode");
                                }
                                HideCellAndAdjustWidth();
                                notprintproforboxbecsitssendfomunhold = false;
                                HoldState = false;
                                freeupholdeditemfromtabledetils();
                                Notsendtokitchenbecusalredyprinted = false;
                                GetcustomdetailsbaseonCID();

                            }

                            // The shared bill number is cleared only when rows were found, so the
                            // same bill is not restored twice. If the query returns no rows, it
                            // stays set.
                            RetailShop_POS.GernalClasses.Un_holdBil_Detils.BillNo = null;
                        }
                    }
                }
            }
        } 
        private void Printlabelbutton_Click(object sender, EventArgs e)
        {
            // Creates the label printer for the current bill number; nothing else is done with the
            // object here.
            melneDex.GernalClasses.Print_Product_Label p = new melneDex.GernalClasses.Print_Product_Label(BillNotextBox.Text);
            
        }

        private void button36_Click_1(object sender, EventArgs e)
        {
        
            // The options dialog gets the current bill number. The cart is refreshed after it
            // closes, so any changes made there appear.
            melneDex.Group.More_options_form more_OptionsForm = new melneDex.Group.More_options_form();
            more_OptionsForm.Bilno = BillNotextBox.Text;
            more_OptionsForm.ShowDialog();
            GetandSetSaledItemdetilsBaseonBilNo();
        }

        private void BarcodeseachtextBox_FontChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the form's components,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
