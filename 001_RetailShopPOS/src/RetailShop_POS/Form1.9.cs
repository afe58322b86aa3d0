/*
 * Runs part of the sales screen's event handling: bookings, tables, payment types, discounts,
 * expenses and the cash drawer, plus an on-screen number pad, menu-code lookup and splitting one
 * bill into a receipt per company. The number-pad keys all pass through Sendbutntext, which types
 * into ActiveControle; the Enter handlers and button53 set that target and move the pad. Many
 * handlers end by putting focus back on the barcode box so the next scan lands there. Two
 * PrintPage handlers draw a box slip and a product list from the bill's sold-item rows, form
 * labels and customer fields, moving a running y coordinate down the page. The multi-company
 * billing loop swaps the shop name and selected company while it prints each company's receipt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using melneDex;
using RetailShop_POS.Group;
using melneDex.Salonbooking;
using melneDex.Moodels;
using RetailShop_POS.GernalClasses;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the bookings list modally; the code after ShowDialog runs only once that window
        /// closes, so the shared Salonsetup flag is read after the dialog has run.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            BookingdetailsAll a = new BookingdetailsAll();
            a.ShowDialog();
            // A booking chosen for a sale puts its customer on this bill, as the window does at load.
            if (Salonsetup.IsorderfromSalon) { Salonsetup.IsorderfromSalon = false; CIDlabel.Text = Salonsetup.CID; Cnamelabel.Text = Salonsetup.cname; GetcustomdetailsbaseonCID(); }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Passes the current bill number and the first cell of the first grid row to the tables
        /// dialog only when the grid has rows; an empty grid leaves both unset. After the dialog
        /// closes, the screen is reset for a new bill and the grid is refilled by one of two paths.
        /// </summary>
        private void Opentablebutton_Click(object sender, EventArgs e)
        {
            ShowTables a = new ShowTables();
            if (dataGridView1.Rows.Count > 0)
            {
                a.BilNo = BillNotextBox.Text;
                a.StrtSr = dataGridView1.Rows[0].Cells[0].Value.ToString();
            }
            a.ShowDialog();
            // Copies the dialog's isSendproductrfromtabletobill result into
            // Notsendtokitchenbecusalredyprinted, where other billing code can read it.
            Notsendtokitchenbecusalredyprinted = a.isSendproductrfromtabletobill;
                CIDlabel.Text = "";
                Cnamelabel.Text = "";


            // The in-memory item list and the customer labels are cleared before ReadyForNewBill,
            // so no line or customer from the previous bill carries into whatever is loaded next.
            _List.Clear();
            ReadyForNewBill();
            // The static isreadyforprint flag picks the path: when set, the items of
            // ReadyforprintBillNo are moved onto the current bill; otherwise the grid is just
            // reloaded for the number in BillNotextBox.
            if (melneDex.GernalClasses.ResturentsVersionClass.isreadyforprint)
            {
                FillgridwithEatItems();
            }
            else
            {
                Getitemsifnotaddtoatable();
            }
            melneDex.GernalClasses.ResturentsVersionClass.BillNo = null; 

            // The Unhold button's caption is replaced by the string the procedure returns for the
            // active employee's ID.
            Unholdbutton.Text = DbAccess.ReturnStringoneparameter("USP_Count_Noof_Holded_record", ActiveEmployedetails.EmID, "@Emid");

            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Reloads the grid for the current bill number. Columns are cleared before rebinding, and
        /// the Delete button column is then added back through CreateGridBtn, before the cells are
        /// hidden and the widths adjusted.
        /// </summary>
        private void Getitemsifnotaddtoatable()
        {
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);

            CreateGridBtn("Delete", "X");

            double z = 0;
            // The VAT-inclusive total arrives as a string and goes through double and decimal
            // before being formatted to two places. For example, 7.5 becomes "7.50", and the
            // decimal keeps that scale when converted back to text.
            z = Convert.ToDouble(Gettotalamountwithvatincluded(BillNotextBox.Text));
            string cta = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(z))).ToString();

            SubTotaltextBox.Text = cta;
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
            AddItemwithsalepricetextBox.Clear();
            HideCellAndAdjustWidth();
        }

        /// <summary>
        /// Calls DeletebillHis and then updateItemsToNewbilllno, both with ReadyforprintBillNo, and
        /// only after that rebinds the grid to BillNotextBox so the moved lines show. Unlike
        /// Getitemsifnotaddtoatable, it shows the total unformatted and sets the order type.
        /// </summary>
        private void FillgridwithEatItems()
        {

            DeletebillHis(melneDex.GernalClasses.ResturentsVersionClass.ReadyforprintBillNo);
            updateItemsToNewbilllno(melneDex.GernalClasses.ResturentsVersionClass.ReadyforprintBillNo);
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);

            CreateGridBtn("Delete", "X");
            HideCellAndAdjustWidth();

            SubTotaltextBox.Text = Gettotalamountwithvatincluded(BillNotextBox.Text);
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
            // This field is what both print handlers below draw as the order type.
            CollectionorTakeway = "Dine in";

        }

        /// <summary>
        /// Makes the barcode box the pad's target and moves the pad to (200, 80). Unlike the refund
        /// and menu-code boxes, this handler does not make the pad visible.
        /// </summary>
        private void BarcodeseachtextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 200;
        }

        /// <summary>
        /// Each of these number-pad key handlers forwards its own button as sender to Sendbutntext,
        /// which types into ActiveControle.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button48_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button47_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button46_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button45_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button43_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button42_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button41_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button40_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button33_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button2_Click_3(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        /// <summary>
        /// Stores where the left button went down on the pad's drag panel; panel14_MouseMove
        /// measures from this point.
        /// </summary>
        private void panel14_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                p = e.Location;
            }
        }

        /// <summary>
        /// Moves the pad by the mouse's offset from the stored point while the left button is held.
        /// For example, pressed at (10, 5) and now at (25, 8), the pad moves 15 right and 3 down.
        /// </summary>
        private void panel14_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                numariccodepanel.Location = new Point(
                numariccodepanel.Left + (e.X - p.X), numariccodepanel.Top + (e.Y - p.Y));
            }
        }

        private void button51_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            numariccodepanel.Visible = false;
        }

        /// <summary>
        /// Relies on ActiveControle having been set already by one of the Enter handlers or by
        /// button53_Click.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            // Clear resets the Qty box to "1" and empties any other target box.
            if (ActiveControle.Name == "QtytextBox")
            {
                ActiveControle.Text = "1";
            }
            else
            ActiveControle.Text = "";
        }

        /// <summary>
        /// When the grid has rows, asks for a payment type, builds the bill with the returned
        /// BilType and prints printDocument1 directly. BilType is passed on without a check here.
        /// An empty grid only shows a warning.
        /// </summary>
        private void Othersbutton_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count > 0)
            {

                melneDex.Group.Paymentsoption a = new melneDex.Group.Paymentsoption();
                a.ShowDialog();
                string BilType = a.BilType;
                BillWithPaymentTypeCalorOther(BilType);
                printdirectPrintReport(printDocument1);
            }
            else
            {
                MexgBox a = new MexgBox();
                a.MessageTxt = "Please Select Items First";
                a.MsgType = "Warn";
                a.ShowDialog();
            }
         }

        private void Otherbutton52_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count > 0)
            {

                melneDex.Group.Paymentsoption a = new melneDex.Group.Paymentsoption();
                a.ispayment = true;
                a.paymentamount = Convert.ToDouble(TotaltextBox.Text);
            a.ShowDialog();
            if (a.BilType != "" && a.BilType != null && a.BilType != string.Empty)
            {
                // Sets the shared billing flags before calling PrintCahsBill with the chosen type;
                // these fields keep their values after this handler returns.
                Othertypeofbill = a.BilType;
                printbillagainanadagain = true;
                iscashbill = true;
                iscardpayment = true;
                PrintCahsBill(Othertypeofbill);
                // The amount label and the paid label both get the total rounded to two places, so
                // for a total of 19.9 each shows "19.90".
                string Ctarounded = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(TotaltextBox.Text))).ToString();


                string otherpiad = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(TotaltextBox.Text))).ToString();
                Amountlabel13.Text = Ctarounded;
                Paidlabel14.Text = otherpiad.ToString();
            }
                
            }
            else
            {
                MexgBox a = new MexgBox();
                a.MessageTxt = "Please Select Items First";
                a.MsgType = "Warn";
                a.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }

        private void RefundbilnotextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any mouse movement over the form pulls focus back to the barcode box, so a scan lands
        /// there even after another control was clicked.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Shows the pad at (50, 80) and points it at the refund bill-number box.
        /// </summary>
        private void RefundbilnotextBox_Enter(object sender, EventArgs e)
        {
            numariccodepanel.Visible = true;
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 50;
        }

        /// <summary>
        /// Any edit resets the background to white, undoing whatever colour other code gave this
        /// box.
        /// </summary>
        private void AddItemwithsalepricetextBox_TextChanged(object sender, EventArgs e)
        {
            AddItemwithsalepricetextBox.BackColor = Color.White;
        }

        /// <summary>
        /// Opens the discount dialog only when the subtotal box has text. It passes the subtotal
        /// and the last reason ID and text, and keeps what the dialog returns for the next call. A
        /// null discount is taken as "0".
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
            if (SubTotaltextBox.Text != string.Empty)
            {
                Group.Linedisc a = new Group.Linedisc();
                a.billamount = SubTotaltextBox.Text;
                a.DisreasonID = disreasonid;
                a.disreason = disreasonlbl;
                a.ShowDialog();
                if(a.discount==null)
                {
                    a.discount = "0";
                } 
                disreasonid = a.DisreasonID;
                disreasonlbl = a.disreason;
                
                // SystemSettings.discountoption decides which box gets the value. In Percentage
                // mode it goes straight into the percentage box, so any TextChanged handler on
                // that box runs.
                if (SystemSettings.discountoption == "Percentage")
                {

                    discpercentagetextBox.Text = a.discount;
                }
                if (SystemSettings.discountoption == "Amount")
                {
                    // In Amount mode the percentage handler is detached while the amount is
                    // written and the matching percentage is computed, then it is reattached, so
                    // writing the derived percentage does not run textBox1_TextChanged.
                    discpercentagetextBox.TextChanged -= new EventHandler(textBox1_TextChanged);
                    discamounttextBox.Text = a.discount;
                    double prontage;
                    double S;
                    double DiscAmt = Convert.ToDouble(discamounttextBox.Text);
                    S = Convert.ToDouble(SubTotaltextBox.Text);
                    // Percentage = amount × 100 / subtotal. For example, 5 off 40 gives 12.5,
                    // shown as "12.50". A zero subtotal makes the double infinite, and
                    // Convert.ToDecimal throws an OverflowException for it.
                    prontage = ((DiscAmt * 100) / (S));
                    string to = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(prontage))).ToString();
                    discpercentagetextBox.Text = to;

                    discpercentagetextBox.TextChanged += new EventHandler(textBox1_TextChanged);
                }
            }
        }

        /// <summary>
        /// Empties the quantity box and sets ActiveControle to this button; focusing QtytextBox at
        /// the end runs whatever Enter handler that box has. The pad and button1 are shown only
        /// when Getsaleditemsr is not null.
        /// </summary>
        private void button53_Click(object sender, EventArgs e)
        {
            QtytextBox.Clear();
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 50;
            if (Getsaleditemsr != null)
            {
                button1.Visible = true;
                numariccodepanel.Visible = true;
            }
            QtytextBox.Focus();

        }

        private void button54_Click(object sender, EventArgs e)
        {
            OpenDraw();
        }

        private void button55_Click(object sender, EventArgs e)
        {
            
        }

        private void button55_Click_1(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Clear();
            BarcodeseachtextBox.Focus();

        }

        private void Payoutbutton_Click(object sender, EventArgs e)
        {
            ExpenseForm a = new ExpenseForm();
            a.ShowDialog();

        }

        /// <summary>
        /// Draws a box slip: the order type, the order number, the date from the delivery picker,
        /// the customer's details, then item names according to the slip setting. Font size, left
        /// margin and line step come from SystemSettings. Most entries are a blank DrawString plus
        /// the text, each moving y one step. With a step of 15 starting from y = 10, the type lands
        /// at 25, "Order No" at 40, the bill number at 55 and the date at 85.
        /// </summary>
        private void SlipforBoxprintDocument4_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Graphics graphic = e.Graphics;

            System.Drawing.Font font1 = new System.Drawing.Font("Arial", Convert.ToInt16 (SystemSettings.labelprintsizeforbox), System.Drawing.FontStyle.Regular);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial",Convert.ToInt16(SystemSettings.labelprintsizeforbox), System.Drawing.FontStyle.Bold);
            int Xspace = Convert.ToInt16(SystemSettings.Xspaceinlabelprint);
            int y = 0;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;

            y = 10;
            if (CollectionorTakeway=="TAKEAWAY")
            {

                // TAKEAWAY is renamed to "Pick Up" in the shared field itself, so later prints and
                // any other code reading CollectionorTakeway see "Pick Up".
                CollectionorTakeway = "Pick Up";
            }
            graphic.DrawString(CollectionorTakeway, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);

            graphic.DrawString("Order No", font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
            graphic.DrawString(BillNotextBox.Text, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);

            graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
            graphic.DrawString(delivrydatedateTimePicker.Value.Date.ToString("dd-MM-yyyy") ?? "", font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
            // Customer lines print only when the ID label holds something other than "" or "0".
            // Name, Lastname, Area, street, city and phone are each skipped when blank after
            // trimming, and phone gets a "Tel: " prefix.
            if (CIDlabel.Text != "" && CIDlabel.Text!="0")
            {
                if (Cnamelabel.Text.Trim() != "")
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(Cnamelabel.Text, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
                if (Lastname.Trim() != "")
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(Lastname, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
                if (Area.Trim() != string.Empty)
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(Area, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
                if (street.Trim() != string.Empty)
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(street, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
                if (city.Trim() != string.Empty)
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(city, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
                if (phone.Trim() != string.Empty)
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString("Tel: " + phone, font1, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
            }


            // "Complete" lists the column-1 value of every sold row in bold. "Product Wise" prints
            // only pronameforlabelonproduct and its remarks. Any other setting prints no items.
            if (SystemSettings.silpprintprocessonebyoneorcomplyet == "Complete")
            {
                DataTable dtstsold = GetSolditemsbaseonbillNo(BillNotextBox.Text);

                for (int N = 0; N < dtstsold.Rows.Count; N++)
                {
                    graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                    graphic.DrawString(Convert.ToString(dtstsold.Rows[N][1]), font2, System.Drawing.Brushes.Black, Xspace, y += Convert.ToInt16(SystemSettings.Yspaceinlabelprint), format);
                }
            }
            if (SystemSettings.silpprintprocessonebyoneorcomplyet == "Product Wise")
            {

                graphic.DrawString("", font1, System.Drawing.Brushes.Black, Xspace, y = Convert.ToInt16(SystemSettings.Yspaceinlabelprint) + y, format);
                // This name sits a fixed 15 below the blank line, not the configured step, and the
                // remarks go a further 20 down.
                graphic.DrawString(pronameforlabelonproduct, font2, System.Drawing.Brushes.Black, Xspace, y += 15, format);
                if (proremarks != "" && proremarks != string.Empty && proremarks != null)
                {
                    graphic.DrawString(proremarks, font2, System.Drawing.Brushes.Black, Xspace, y = 20 + y, format);
                }
            }

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the item for the typed menu code when barcodematchorNot reports it exists, then
        /// refreshes the bill's item details. An unknown code shows a message. The box is cleared
        /// in both cases.
        /// </summary>
        private void SearchMenucodebutton_Click(object sender, EventArgs e)
        {
            BarcodereturnValues a = barcodematchorNot(MenucodetextBox.Text);
            if (a.isbarcodeexisit)
            {
                Saleditembaseonbarcode(MenucodetextBox.Text, "");
                GetandSetSaledItemdetilsBaseonBilNo();
                AddItemwithsalepricetextBox.Clear();
                MenucodetextBox.Clear();
            }
            else
            {
                MexgBox a1 = new MexgBox();
                a1.MsgType = "Info";
                a1.MessageTxt = "Please Enter Correct Menu Code";
                a1.ShowDialog();
                MenucodetextBox.Clear();
            }
        }

        private void MenucodetextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the pad at (650, 110) and points it at the menu-code box.
        /// </summary>
        private void MenucodetextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 110;
            numariccodepanel.Left = 650;
            numariccodepanel.Visible = true;
        }

        /// <summary>
        /// Draws the product list for the bill: an optional token line, the order type in 18pt
        /// bold, today's date and time, the order number, the customer's details, the items by
        /// group, an optional cooking time with its ready time, and the wrapped bill remarks. Apart
        /// from the margin and font size, the y steps are fixed numbers here, not the configured
        /// step.
        /// </summary>
        private void printDocumentProducts_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Graphics graphic = e.Graphics;

            System.Drawing.Font font1 = new System.Drawing.Font("Arial", Convert.ToInt16 (SystemSettings.labelprintsizeforbox), System.Drawing.FontStyle.Regular);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial", (Convert.ToInt16 (SystemSettings.labelprintsizeforbox)+2), System.Drawing.FontStyle.Bold);
            System.Drawing.Font font3 = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold);
            int Xspace = Convert.ToInt16(SystemSettings.Xspaceinlabelprint);
            int y = 0;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;
            y = 0;



            // The token line is TokenLabel, then Taxforedit when it is not empty, then the token
            // number, and it prints only when usetoken is "Yes".
            string tokenforprint = SystemSettings.TokenLabel;
            if (Taxforedit != null && Taxforedit != string.Empty&&Taxforedit!="")
            {
                tokenforprint += Taxforedit;
            }
            if (SystemSettings.usetoken == "Yes")
            {
                graphic.DrawString(tokenforprint + TokenNotextBox.Text, new System.Drawing.Font("Arial",( Convert.ToInt16 (SystemSettings.labelprintsizeforbox)+2), System.Drawing.FontStyle.Bold ), System.Drawing.Brushes.Black, Xspace + 2, y = y + 5, format);

            }
            graphic.DrawString(CollectionorTakeway, font3, System.Drawing.Brushes.Black, Xspace, y = y + 20, format);
            graphic.DrawString("", font3, System.Drawing.Brushes.Black, Xspace, y = y + 10, format);
            graphic.DrawString(DateTime.Now.Date.ToString("dd-MM-yyyy"), font1, System.Drawing.Brushes.Black, Xspace, y = y + 15, format);
            graphic.DrawString(DateTime.Now.ToShortTimeString(), font1, System.Drawing.Brushes.Black, Xspace, y = y + 15, format);
            graphic.DrawString("Order No", font1, System.Drawing.Brushes.Black, Xspace, y = y + 15, format);
            graphic.DrawString(BillNotextBox.Text, font1, System.Drawing.Brushes.Black,Xspace, y = y + 15, format);

            // Uses the same customer-ID test as the box slip, but prints only name, phone, Area
            // and city, each 20 below the last, and tests blanks without trimming.
            if (CIDlabel.Text != "" && CIDlabel.Text != "0")
            {
                if (Cnamelabel.Text.Trim() != "")
                {
                    graphic.DrawString(Cnamelabel.Text, font1, System.Drawing.Brushes.Black, Xspace, y = y + 20, format);
                }
                if (phone != "")
                {
                    graphic.DrawString(phone, font1, System.Drawing.Brushes.Black, Xspace, y = y + 20, format);
                }
                if (Area != "")
                {
                    graphic.DrawString(Area, font1, System.Drawing.Brushes.Black, Xspace, y = y + 20, format);
                }
                if (city != "")
                {
                    graphic.DrawString(city, font1, System.Drawing.Brushes.Black, Xspace, y = y + 20, format);
                }
            }

            DataTable dtstsold = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            // The outer loop runs once per name from getuniqgroupname. The inner loop walks every
            // sold row and prints the ones whose column 9 equals
            // printcaptipnameforProductlistprint and whose _List entry at the same index has that
            // group as ProBrandName. Row G1 of dtstsold is paired with _List[G1], so both must be
            // in the same order and _List needs at least as many entries as the table has rows.
            string[] Distincrgroupnames = getuniqgroupname();
            for (int G = 0; G < Distincrgroupnames.Count(); G++)
            {
                string catenameonquere = Distincrgroupnames [G];
                if (SystemSettings.Usegrouponrecipts == "Yes")
                {

                    // Group headings are drawn at x = 10 with no StringFormat, and only when
                    // grouping on receipts is "Yes".
                    graphic.DrawString(catenameonquere, font2, System.Drawing.Brushes.Black, 10, y = y + 23);
                }

                for (int G1 = 0; G1 < dtstsold.Rows.Count; G1++)
                {

                    if (Convert.ToString(dtstsold.Rows[G1][9]) == printcaptipnameforProductlistprint)
                    {
                        // With grouping off, every matching _List entry's ProBrandName is
                        // overwritten with "A" for good, and the break below stops after the first
                        // group. So on that single pass an item prints only if the first group
                        // name is "A".
                        if (SystemSettings.Usegrouponrecipts == "No")
                        {
                            _List[G1].ProBrandName = "A";
                        }
                        if (catenameonquere == _List[G1].ProBrandName)

                        {
                            // A column-6 value of "0" prints "<col 3> x <col 1>", for example "2 x
                            // Tea". Any other value prints the quantity indented in brackets, as
                            // in "   (2 X)   Tea".
                            if (Convert.ToString(dtstsold.Rows[G1][6]) == "0")
                            {

                                graphic.DrawString(Convert.ToString(dtstsold.Rows[G1][3]) + " x " + Convert.ToString(dtstsold.Rows[G1][1]), font2, System.Drawing.Brushes.Black,Xspace, y = y + 18, format);
                            }
                            else
                            {
                                graphic.DrawString("   (" + Convert.ToString(dtstsold.Rows[G1][3]) + " X)   " + Convert.ToString(dtstsold.Rows[G1][1]), font2, System.Drawing.Brushes.Black, Xspace, y = y + 18, format);
                            }
                            // Remarks are looked up by the row's column 0 and modifier text by its
                            // column 7, so each printed row makes two separate database calls
                            // while the page is drawn.
                            string remarks = DbAccess.ReturnStringoneparameter("USP_Select_Proremarks", Convert.ToString(dtstsold.Rows[G1][0]), "@Sr");
                            if (remarks != string.Empty && remarks != null)
                            {
                                graphic.DrawString(remarks, font2, System.Drawing.Brushes.Black, Xspace, y = y + 18, format);
                            }
                            string itmid = Convert.ToString(dtstsold.Rows[G1][7]);
                            string modifieritems = DbAccess.ReturnStringoneparameter("USP_Select_Prodetils", itmid, "@PID");

                            // Wraps the modifier text at 40 characters. Words are joined with
                            // single spaces, and the word that would push past the limit is added
                            // after a space and then followed by a newline, so it ends the current
                            // line. For example, with 38 characters so far, "cheese" (6) gives a
                            // 45-character line, and the next word starts a new line at length 0.
                            string input = modifieritems;
                            int maxcar = 40;
                            if (Convert.ToInt16 (SystemSettings.Spacing)<180)
                            {
                                 maxcar = 40;
                            }

                            string[] words = input.Split();
                            string result = "";
                            int curLen = 0;
                            int addHeight = 0;
                            int addCount = 0;
                            foreach (var word in words)
                            {
                                if (word.Length + curLen > maxcar)
                                {
                                    result = result + " " + word + "\n";
                                    curLen = 0;
                                    addHeight += 16;
                                    addCount += 4;
                                }
                                else
                                {
                                    if (curLen > 0)
                                    {
                                        result += " ";
                                        curLen += 1;
                                    }
                                    result += word;
                                    curLen += word.Length;
                                }
                            }
                            graphic.DrawString(result, font1, System.Drawing.Brushes.Black, Xspace, y = y + 18, format);

                        }
                    }
                }
                graphic.DrawString("-------------------------------------------------------------------------", font1, System.Drawing.Brushes.Black, Xspace, y += 18, format);
                if (SystemSettings.Usegrouponrecipts == "No")
                {
                    break;
                }
            }
            // When time is set, it is printed in minutes and then as a clock time. For example,
            // "15" at 10:50 in the morning prints "10:50 AM" plus 15 minutes, which is 11:05 AM in
            // the hh:mm tt format.
            if (time != "" && time != null && time != string.Empty)
            {

                graphic.DrawString("Time :" + time + " min", font3, System.Drawing.Brushes.Black, Xspace, y += 24, format);
                double hour = Convert.ToDouble(time);
                graphic.DrawString(DateTime.Now.AddMinutes(hour).ToString("hh:mm tt"), font3, System.Drawing.Brushes.Black, Xspace, y += 24, format);
            }
            // The bill remarks wrap the same way, with a 35-character limit, and are drawn 18
            // below the last line.
            string input1 = Remarkslabel.Text;
            int maxcar1 = 35;
            if (Convert.ToInt16(SystemSettings.Spacing) < 180)
            {
                maxcar1 = 35;
            }

            string[] words1 = input1.Split();
            string result1 = "";
            int curLen1 = 0;
            int addHeight1 = 0;
            int addCount1 = 0;
            foreach (var word1 in words1)
            {
                if (word1.Length + curLen1 > maxcar1)
                {
                    result1 = result1 + " " + word1 + "\n";
                    curLen1 = 0;
                    addHeight1 += 16;
                    addCount1 += 4;
                }
                else
                {
                    if (curLen1 > 0)
                    {
                        result1 += " ";
                        curLen1 += 1;
                    }
                    result1 += word1;
                    curLen1 += word1.Length;
                }
            }
            graphic.DrawString(result1, font1, System.Drawing.Brushes.Black, Xspace, y = y + 18, format);
            


        }

        private void Firstbutton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Zeroes the bill's amount boxes after each company's receipt in the multi-company loop.
        /// </summary>
        void clearbilfileds()
        {
            SubTotaltextBox.Text = "0";
            discamounttextBox.Text = "0";
            discpercentagetextBox.Text = "0";
            // The total is set to "0", not cleared: clearing the paid box below runs its handler,
            // which reads the total while the grid still holds this company's lines.
            TotaltextBox.Text = "0";
            PaidtextBox.Clear();
        }

        private void ThirdCompanybutton_Click(object sender, EventArgs e)
        {


        }

        private void Secondcompanybutton_Click(object sender, EventArgs e)
        {


        }

        private void CashMulticompanybutton_Click(object sender, EventArgs e)
        {
            CreateBillformulticompany("Cash", false);
        }
        /// <summary>
        /// Settles one bill as several receipts, one per company from the purchase-company list.
        /// The paid amount is normalised first. An empty paid box is taken as the exact total; for
        /// example, a total of 50 with 60 paid gives change 10.00. A negative change shows a
        /// warning to use credit and returns before anything prints and before FormforNewBill, so
        /// the bill stays on screen.
        /// </summary>
        void CreateBillformulticompany(string biltyp, bool iscard)
        {
            setpaidamountwithdecimplepoint();
            if (dataGridView1.Rows.Count > 0)
            {
                double totalanount = 0;
                if (TotaltextBox.Text != "")
                {
                    totalanount = Convert.ToDouble(TotaltextBox.Text);
                }
                if (PaidtextBox.Text == string.Empty)
                {
                    PaidtextBox.Text = TotaltextBox.Text;
                }
                double paidAmount = Convert.ToDouble(PaidtextBox.Text);

                change = paidAmount - totalanount;

                string changeroun = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(change))).ToString();
                changeValuelabel.Text = changeroun.ToString();
                double balance = totalanount - paidAmount;
                balance = 0;
                if (change < 0 )
                {
                    MexgBox a = new MexgBox();
                    a.MessageTxt = "Customer is creditor please Use Credit Button";
                    a.MsgType = "Warn";
                    a.ShowDialog();
                    return;

                }

                DataTable dttb = DbAccess.withoutperameter("USP_Select_PurchaseFrm_Com_ForCombo");
                 
                // Each company's name stands in as the shop name on its receipt; the shop name
                // and the selected company are put back once every receipt is printed.
                string shopname = ShoopinfoForReportscls.ShopName, company = SelectedCompanyName;
                for (int i = 0; i < dttb.Rows.Count; i++)
                {
                    iscardpayment = iscard;
                    SelectedCompanyName = Convert.ToString(dttb.Rows[i]["Name"]);
                    // A company whose name equals crediorSupplierName is skipped. For any other
                    // company, a receipt prints only if the first row the store-wise query returns
                    // for this bill names that company as SupplierName.
                    if (crediorSupplierName != SelectedCompanyName)
                    {
                        ShoopinfoForReportscls.ShopName = SelectedCompanyName;
                        bool isupply = false;
                        DataTable dtitemsold = DbAccess.Withtwoparamtere("USP_Select_Solditems_baseon_billNo_and_StoreNo", "@Bilno", "@StoreID", BillNotextBox.Text, SelectedCompanyName);
                        if (dtitemsold.Rows .Count>0)
                        {
                            string suppli = dtitemsold.Rows[0]["SupplierName"].ToString();
                            if (SelectedCompanyName == suppli)
                            {
                                isupply = true;
                            }
                        }

                        if (isupply)
                        {
                            // For each qualifying company, the display is narrowed to that company
                            // and the paid box is cleared. The bill is then built with the given
                            // type, previewed when bilprintprivew is "Yes", printed directly, and
                            // the amount boxes are zeroed before the next company.
                            getdatabaseoncompanyNameandhidecell(SelectedCompanyName);
                            PaidtextBox.Clear();
                            PrintCahsBill(biltyp);
                            if (SystemSettings.bilprintprivew == "Yes")
                            {
                                printPreviewDialog1.Document = printDocument1;
                                printPreviewDialog1.ShowDialog();
                            }
                            printdirectPrintReport(printDocument1);
                            clearbilfileds();
                        }
                    }
                }
                ShoopinfoForReportscls.ShopName = shopname;
                SelectedCompanyName = company;
            }

            // Runs even when the grid was empty, but not after the credit warning.
            FormforNewBill();
        }


        private void Readyfornewbilmulticompanybutton_Click(object sender, EventArgs e)
        {
            FormforNewBill();

        }

        private void CardMulticompanybutton_Click(object sender, EventArgs e)
        {
            CreateBillformulticompany("Card", true);

        }

        private void MenucodetextBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Return in the menu-code box does the same lookup as SearchMenucodebutton_Click. On
        /// failure it shows a message worded for SKUs and returns focus to the box.
        /// </summary>
        private void MenucodetextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BarcodereturnValues a = barcodematchorNot(MenucodetextBox.Text);
                if (a.isbarcodeexisit)
                {
                    Saleditembaseonbarcode(MenucodetextBox.Text, "");
                    GetandSetSaledItemdetilsBaseonBilNo();
                    AddItemwithsalepricetextBox.Clear();
                    MenucodetextBox.Clear();
                }
                else
                {
                    MexgBox a1 = new MexgBox();
                    a1.MsgType = "Info";
                    a1.MessageTxt = "This SKU not Exist.Please Enter Correct SKU";
                    a1.ShowDialog();
                    MenucodetextBox.Clear();
                    MenucodetextBox.Focus();
                }
            }
        }

        private void OrderNowbutton_Click(object sender, EventArgs e)
        {
        }

        private void OrderNowbutton_Click_1(object sender, EventArgs e)
        {
            
        }

        private void button56_Click(object sender, EventArgs e)
        {

        }

        private void button57_Click(object sender, EventArgs e)
        {

        }

        private void OrderNowbutton_Click_2(object sender, EventArgs e)
        {
        }

        private void loyltybutton_Click(object sender, EventArgs e)
        {

        }

        private void VoidinKISOKbutton_Click(object sender, EventArgs e)
        {
            VoidBill();
        }

        private void OrderNowbutton_Click_3(object sender, EventArgs e)
        {
        }

        private void loyltybutton_Click_1(object sender, EventArgs e)
        {
             ScanandShowLoyaltyCardpanel();
        }

        private void OrderNowbutton_Click_4(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the static FastTrack setting to "Yes" before running the cash flow, and leaves it
        /// set afterwards.
        /// </summary>
        private void OrderNowbutton_Click_5(object sender, EventArgs e)
        {
            RetailShop_POS.GernalClasses.SystemSettings.FastTrack = "Yes";

            CashButtonMethid();
        }

        private void PrintButtonpanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
