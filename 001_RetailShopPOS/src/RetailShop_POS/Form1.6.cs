/*
 * Draws a complete sales or refund receipt onto one print page, advancing a single vertical cursor
 * `y` down the page as each section is drawn. The sections run in order: shop logo and shop
 * details, date, bill and token numbers, order type and hold status, then the attached customer.
 * After that come the item list, with optional grouping, then totals read from a stored procedure,
 * payment and refund lines, a per-rate VAT breakdown, remarks, receipt text and a footer. Values
 * come from form controls, form fields, static settings classes and database lookups. Some shared
 * state is also written along the way: `ReciptLanguageClass.Unpaid`, `Othertypeofbill`,
 * `PaidtextBox` and each item's `ProBrandName`. `e.HasMorePages` is never set, so everything lands
 * on a single page.
 */
using melneDex;
using melneDex.GernalClasses;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        #region For printing
        /// <summary>
        /// Handles the PrintPage event. It reads the fields and controls the checkout screen has
        /// already filled in, and positions every line by adding a fixed step to `y` as it is
        /// drawn. Inserting or removing a line therefore shifts everything below it.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {


            // `graphics` and `e.Graphics` refer to the same surface and are used interchangeably
            // below.
            Graphics graphics = e.Graphics;

            //font for report
            Font reportfont = new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize), FontStyle.Bold);
            //font for shop name
            Font shopnamefont = new Font("Arial", Convert.ToInt16(SystemSettings.ResturntSize), FontStyle.Bold);
            // `printFont` and `FashionChupenterprice` are built with the same family, size and
            // style. The second one states the point unit explicitly.
            Font printFont = new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize), FontStyle.Bold);
            // This font is used for the main item name line, so it also drives the height measured
            // for that line's rectangle.
            Font FashionChupenterprice = new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize), FontStyle.Bold, GraphicsUnit.Point);
            //for items description
            Font Fontitemdescrption = new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize) - 2, FontStyle.Bold);
            // Both item fonts are two points smaller than the report size. A `ReportSize` of 10
            // gives 8-point text, bold for descriptions and regular for remarks and receipt text.
            Font Fontforitems = new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize) - 2, FontStyle.Regular);
            // The x position of the amount column. It also serves as the width of the amount and
            // item-name rectangles, so changing the `Spacing` setting moves and resizes them
            // together.
            int printSpacingInt = Convert.ToInt16(SystemSettings.Spacing);
            // Fixed x position of the optional per-item price column.
            int xsertch = 150;
            int x = 10;
            int y = 0;
            // Sum of the VAT amounts of item lines that have a non-zero VAT percentage. It
            // replaces the database VAT figure only when a discount is shown.
            double Totalvat = 0;
            // The cursor starts 10 units from the top. The logo is drawn at this y before any
            // text.
            y = 10;
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Alignment = StringAlignment.Near;
            //get all the printing setting for shop name 
            DataTable dt = DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
            // Only the first row of the shop-info result is used. With no rows, no logo is drawn
            // and `y` stays at 10.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];

                // An empty string from the image column means no logo is stored, and the else
                // branch runs instead.
                if (row["Image"].ToString() != "")
                {
                    // The stored bytes are decoded as an image and scaled to a fixed 180 by 140
                    // bitmap.
                    byte[] data = (byte[])row["Image"];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
                    Bitmap bm = new Bitmap(Image.FromStream(ms), new Size(180, 140));

                    // `y` is still 10 here and is reused as the x base. The logo goes to (25, 10)
                    // when `Spacing` is under 180, otherwise to (55, 10).
                    if (Convert.ToInt16(SystemSettings.Spacing) < 180)
                    {
                        e.Graphics.DrawImage(bm, new PointF(y + 15, y));
                    }
                    else
                    {
                        e.Graphics.DrawImage(bm, new PointF(y + 45, y));
                    }

                }
                else
                {
                    // The shop name line adds 155 to `y`, which leaves room below the logo.
                    // Subtracting 155 when there is no logo cancels that out: 10 - 155 = -145, and
                    // the name then lands at -145 + 155 = 10.
                    y = y - 155;
                }
            }
            // get all customer info to print
            SelectCustomerDetails();

            // Left margin for the header and customer text.
            int xi = 15;
            // Each shop detail is printed only when it is neither null nor empty, and every
            // printed line moves the cursor down 22.
            if (ShoopinfoForReportscls.ShopName != "" && ShoopinfoForReportscls.ShopName != null)
            {
                graphics.DrawString(ShoopinfoForReportscls.ShopName, reportfont, Brushes.Black, xi, y = y + 155, stringFormat);
            }
            if (ShoopinfoForReportscls.address != null && ShoopinfoForReportscls.address != "")
            {
                graphics.DrawString(ShoopinfoForReportscls.address, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.address2 != null && ShoopinfoForReportscls.address2 != "")
            {
                graphics.DrawString(ShoopinfoForReportscls.address2, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.City != null && ShoopinfoForReportscls.City != "")
            {
                graphics.DrawString(ShoopinfoForReportscls.City, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.Country != "" && ShoopinfoForReportscls.Country != null)
            {
                graphics.DrawString(ShoopinfoForReportscls.Country, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.PostCode != null && ShoopinfoForReportscls.PostCode != "")
            {
                graphics.DrawString(ShoopinfoForReportscls.PostCode, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.VatNo != "" && ShoopinfoForReportscls.VatNo != null)
            {
                graphics.DrawString(ShoopinfoForReportscls.VatNo, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.ContectNo != "" && ShoopinfoForReportscls.ContectNo != null)
            {
                graphics.DrawString(ReciptLanguageClass.Telphone + ShoopinfoForReportscls.ContectNo, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.Fax != "" && ShoopinfoForReportscls.Fax != null)
            {
                graphics.DrawString(ReciptLanguageClass.Fax + ShoopinfoForReportscls.Fax, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.Email != "" && ShoopinfoForReportscls.Email != null)
            {
                graphics.DrawString(ReciptLanguageClass.Email + ShoopinfoForReportscls.Email, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }
            if (ShoopinfoForReportscls.Weblink != "" && ShoopinfoForReportscls.Weblink != null)
            {
                graphics.DrawString(ShoopinfoForReportscls.Weblink, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
            }

            // The picker's DateTime is turned into text by concatenation, so it prints in the
            // default date and time format of the current culture.
            graphics.DrawString(dateTimePicker1.Value + "", reportfont, Brushes.Black, 15, y = y + 22, stringFormat);
            // Compound assignment advances `y` by 22 before the receipt number is drawn at the new
            // position.
            graphics.DrawString(ReciptLanguageClass.RecepitNo + BillNotextBox.Text, reportfont, Brushes.Black, 15, y += 22, stringFormat);
            // The token caption can carry `Taxforedit` as a suffix. The combined text is printed
            // only when tokens are in use.
            String cashtext = SystemSettings.TokenLabel;

            if ((Taxforedit != null) && (Taxforedit != string.Empty) && (Taxforedit != ""))
            {

                cashtext = cashtext + Taxforedit;
            }
            if (SystemSettings.usetoken == "Yes")
            {
                // The token line uses a font five points larger than the report size and sits five
                // units further right than the other header lines.
                graphics.DrawString(cashtext + TokenNotextBox.Text, new Font("Arial", Convert.ToInt16(SystemSettings.ReportSize) + 5, FontStyle.Bold), Brushes.Black, xi + 5, y = y + 22, stringFormat);
            }
            // An empty order type skips this section. "Unpaid" is also skipped here, because that
            // status is printed by the hold section further down.
            if ((CollectionorTakeway != ""))
            {

                if (CollectionorTakeway != "Unpaid")
                { String title = CollectionorTakeway;
                    if (CollectionorTakeway == "Dine in")
                    {
                        // "Dine in" is printed with the caption "Table", followed by the table
                        // value from `ResturentsVersionClass`.
                        title = "Table";
                    }
                    //we will replace variable with Table
                    graphics.DrawString(title + " -" + ResturentsVersionClass.Table, shopnamefont, Brushes.Black, xi, y += 22, stringFormat);
                    // Drawing an empty string paints nothing. Its only effect is to add a 5-unit
                    // gap below the order type.
                    graphics.DrawString("", shopnamefont, Brushes.Black, xi, y += 5, stringFormat);
                }
            }
            if ((time != "") && (time != null) && (time != string.Empty))
            {

                graphics.DrawString("Time :" + time + " min", shopnamefont, Brushes.Black, xi, y = y + 22, stringFormat);

                double timeretu = Convert.ToDouble(time);
                // Prints the ready time as now plus the minutes. For example, "20" printed at
                // 14:05 gives "02:25 PM". This line is drawn 34 below the previous one, at the
                // outer margin `x`.
                graphics.DrawString(DateTime.Now.AddMinutes(timeretu).ToString("hh:mm tt"), shopnamefont, Brushes.Black, x, y += 34, stringFormat);

            }
            // Held bills print a status caption, and this step writes it into the static
            // `ReciptLanguageClass.Unpaid`. The new value therefore stays in place for the later
            // line in this method and for anything else that reads it.
            if (HoldState == true)
            {
               
                if (useforlondrypayment)
                {
                    // For laundry payments the caption is `amountstatus`; otherwise it is the
                    // order type text.
                    ReciptLanguageClass.Unpaid = amountstatus;
                }
                else
                {
                    ReciptLanguageClass.Unpaid = CollectionorTakeway;
                }
               

                graphics.DrawString(ReciptLanguageClass.Unpaid, shopnamefont, Brushes.Black, 15, y += 22, stringFormat);
                graphics.DrawString("", shopnamefont, Brushes.Black, 15, y += 5, stringFormat);
            }
            // This line reuses whatever `ReciptLanguageClass.Unpaid` holds at this point,
            // including a value just set by the hold branch. It is printed in a fixed 14-point
            // bold font indented by six spaces.
            if (SystemSettings.isusekosik == "Yes")
            {
                graphics.DrawString("      " + ReciptLanguageClass.Unpaid, new Font("Arial", 14, FontStyle.Bold), Brushes.Black, 15, y += 22, stringFormat);

            }
            // Runs before the customer block below, which reads `CIDlabel` and the customer name
            // and address values.
            GetandSetCutsomerDetilForBill();
            // A customer block is printed only when a customer id is shown and it is not "0".
            if ((CIDlabel.Text != "" && CIDlabel.Text != "0"))
            {

                // Order date and time are printed in a fixed 20-point font, and only when an order
                // type is set.
                if (CollectionorTakeway != "")
                {
                    if (DateofOrder != string.Empty && DateofOrder != null)
                        graphics.DrawString(DateofOrder, new Font("Arial", 20, FontStyle.Bold), Brushes.Black, 15, y = y + 35, stringFormat);
                    if (Timeoforder != string.Empty && Timeoforder != null)
                        graphics.DrawString(Timeoforder, new Font("Arial", 20, FontStyle.Bold), Brushes.Black, 15, y = y + 26, stringFormat);

                }
                // An empty string again acts only as spacing. It adds 22 before the dashed
                // separator line.
                graphics.DrawString("", reportfont, Brushes.Black, 30, y = y + 22, stringFormat);
                graphics.DrawString("------------------------------------------------------------------------------------", reportfont, Brushes.Black, new Point(9, y = y + 22));

                graphics.DrawString(ReciptLanguageClass.CustomerDetails, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                graphics.DrawString("------------------------------------------------------------------------------------", reportfont, Brushes.Black, new Point(9, y = y + 22));

                if (Cnamelabel.Text.Trim() != "")
                {
                    graphics.DrawString(Cnamelabel.Text, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                }

                if (Lastname.Trim() != "")
                {
                    graphics.DrawString(Lastname, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                }
                // House and street are joined and wrapped together. If the street is blank, the
                // area line is skipped too, even when an area is present.
                if (street.Trim() != "")
                {
                    int xde = 0;
                    String testing = House + " " + street;
                    // String.Split with no arguments splits on whitespace.
                    String[] words = testing.Split();
                    String finalyouinfo = "";
                    // `magxii` counts the characters on the current wrapped line, and `xde`
                    // collects 10 extra units of height per line break.
                    int magxii = 0;
                    foreach (String str in words)
                    {
                        // The word that would push the line past 30 characters is still appended
                        // to the current line, followed by the newline. The line that ends
                        // therefore runs over 30.
                        if (str.Length + magxii > 30)
                        {

                            // Example: House "12" and street "Long Meadow Lane Industrial Estate".
                            // The count reaches 30 after "Industrial". "Estate" (6 + 30 > 30) is
                            // then appended with a newline, and `xde` becomes 10.
                            finalyouinfo = finalyouinfo + " " + str + "" + "\n";
                            magxii = 0;
                            xde = xde + 10;

                        }
                        else
                        {
                            // A separating space is added only between words on the same line. It
                            // counts as one character toward the limit.
                            if (magxii > 0)
                            {
                                finalyouinfo = finalyouinfo + " ";
                                magxii = magxii + 1;
                            }
                            finalyouinfo = finalyouinfo + str;
                            magxii = magxii + str.Length;

                        }
                    }

                    // This line is drawn without the StringFormat. Its offset is 20 plus 10 for
                    // each wrap break, so the next line clears the extra rows.
                    graphics.DrawString(finalyouinfo, reportfont, Brushes.Black, xi, y = y + 20 + xde);
                    if (Area.Trim() != "")
                    {

                        graphics.DrawString(Area, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);

                    }
                }
                if (city.Trim() != "")
                {
                    graphics.DrawString(city, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                }
                if (phone.Trim() != "")
                {
                    graphics.DrawString(ReciptLanguageClass.Telphone + phone, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                }
                double custpoints = Convert.ToDouble(CustomerPointslabel.Text) + Convert.ToDouble(melneDex.Loyalty_Program.CustomerPointsDetils.RemaningpointsafterUse);
                if (custpoints != 0)
                {
                    graphics.DrawString(ReciptLanguageClass.LoyaltyPoints + custpoints, reportfont, Brushes.Black, xi, y = y + 22, stringFormat);
                }
            }
            // Everything from here down is printed whether or not a customer is attached.
            graphics.DrawString("------------------------------------------------------------------------------------", reportfont, Brushes.Black, new Point(9, y = y + 22));

            graphics.DrawString(ReciptLanguageClass.Products, reportfont, Brushes.Black, new Point(x, y = y + 22));
            if (SystemSettings.showperitemrate == "Yes")
            {
                // The "Price" caption shares the row of the Products caption at x 150. It is shown
                // only when per-item rates are enabled.
                graphics.DrawString("Price", reportfont, Brushes.Black, new Point(xsertch, y));

            }
            // The amount caption is laid out in a rectangle at x = `printSpacingInt`, with that
            // same value as its width. Its height is measured so that a caption that wraps still
            // pushes the cursor down far enough.
            RectangleF rectamout = new RectangleF(printSpacingInt, y = y + 2, printSpacingInt, (int)e.Graphics.MeasureString(ReciptLanguageClass.Amount, reportfont, printSpacingInt, StringFormat.GenericTypographic).Height);
            graphics.DrawString(ReciptLanguageClass.Amount, reportfont, Brushes.Black, rectamout);

            // Advances by the measured caption height instead of a fixed step.
            y += (int)(rectamout.Height);

            int printSpacingIntseplinesop = printSpacingInt + 70;
            // The separator rectangle is 70 units wider than the amount column offset. Its height
            // comes from measuring a shorter dash string.
            RectangleF rectsepline = new RectangleF(5, y = y + 2, printSpacingIntseplinesop, (int)e.Graphics.MeasureString("---------------------------------", reportfont, printSpacingIntseplinesop, StringFormat.GenericTypographic).Height);

            graphics.DrawString("-----------------------------------------------------------------", reportfont, Brushes.Black, rectsepline);

            y += (int)(rectsepline.Height);
            // `ogxs` and `ogxs1` hold the extra height from wrapping a grouped line's caption and
            // its details. `hideitems1` does the same for a main item's details. All of them are
            // reset after every matched item.
            int ogxs = 0;
            int ogxs1 = 0;
            int hideitems = 0;
            int hideitems1 = 0;
            // Collects the names of grouped items (those whose `Gname` is not "0") into one
            // comma-separated text, which is printed as a block later.
            String Jointgroupname = "";
            // Number of main items (`Gname` == "0"). It is counted only when grouping on the
            // invoice is enabled, and it is compared after each group with the number of main
            // items actually printed.
            int checkgroupitmes = 0;
            int checkgroupitmesonbill = 0;
            if (SystemSettings.groupitemsonInv == "Yes")
            {
                checkgroupitmes = _List.Count(p => p.Gname == "0");
            }
            // Items are printed group by group, in the order `getuniqgroupname` returns. With an
            // empty array, the loop body never runs and no item lines are printed.
            string[] grouping = getuniqgroupname();
            for (int val = 0; val < grouping.Count(); val++)
            {
                string ggg = grouping[val];
                // When group headings are enabled, each group name is printed 15 below the
                // previous line before that group's items.
                if (SystemSettings.Usegrouponrecipts == "Yes")
                {
                    graphics.DrawString(ggg, printFont, Brushes.Black, x, y = y + 15);

                }

                for (int i = 0; i < _List.Count; i++)
                {
                    // With group headings off, every item's `ProBrandName` is overwritten with "A"
                    // on the objects held in `_List`. Item selection then depends only on whether
                    // the first group name equals "A", because the loop exits after one pass.
                    if (SystemSettings.Usegrouponrecipts == "No")
                    {
                        _List[i].ProBrandName = "A";
                    }
                    if (ggg == _List[i].ProBrandName)
                    {

                        // Items with `Gname` other than "0" go through this grouped branch. Main
                        // items are handled in the else branch further down.
                        if (_List[i].Gname != "0")
                        {
                            // In grouped-invoice mode nothing is drawn here. The name, plus the
                            // amount in parentheses when it is not zero, is appended to the joined
                            // text. For example, "Sauce" with amount 0.5 adds "Sauce (0.50)".
                            if (SystemSettings.groupitemsonInv == "Yes")
                            {
                                if (Jointgroupname != "")
                                {
                                    Jointgroupname = Jointgroupname + ", ";
                                }
                                Jointgroupname = Jointgroupname + _List[i].Name;
                                // Formatting with "0.00" and parsing back to decimal keeps two
                                // decimal places, because decimal preserves its scale. So 2.5
                                // becomes "2.50", and only a zero amount produces the "0.00" that
                                // is skipped.
                                String pamouus = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(_List[i].amount)))).ToString();
                                if (pamouus != "0.00")
                                {
                                    Jointgroupname = Jointgroupname + " (" + pamouus + ")";
                                }
                            }
                            else
                            {
                                // Outside grouped-invoice mode each grouped item is printed on its
                                // own line. `Jointgroupname` then just holds the group name, and
                                // that text is printed later by the flush step before the next
                                // main item or at the end of the group.
                                Jointgroupname = _List[i].Gname;
                                // The caption wraps at 17 characters, using the same greedy
                                // word-break rule as the address. Each break adds 10 to `ogxs`.
                                string car = "   (" + _List[i].Qty + " X)   " + _List[i].Name + " " + _List[i].sizcolor + " " + _List[i].Proremarks;
                                string[] wordscard = car.Split();
                                String finalcard = "";
                                int magtisdsssx = 0;
                                foreach (String str in wordscard)
                                {
                                    if (str.Length + magtisdsssx > 17)
                                    {

                                        finalcard = finalcard + " " + str + "" + "\n";
                                        magtisdsssx = 0;
                                        ogxs = ogxs + 10;

                                    }
                                    else
                                    {
                                        if (magtisdsssx > 0)
                                        {
                                            finalcard = finalcard + " ";
                                            magtisdsssx = magtisdsssx + 1;
                                        }
                                        finalcard = finalcard + str;
                                        magtisdsssx = magtisdsssx + str.Length;

                                    }
                                }
                                // The caption is drawn 10 below the previous line. The amount and
                                // optional rate are drawn on the same y, at the amount and price
                                // columns.
                                graphics.DrawString(finalcard, Fontitemdescrption, Brushes.Black, x, y = y + 10);
                                string pamouus = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(_List[i].amount))).ToString();
                                if (pamouus != "0.00")
                                {
                                    graphics.DrawString(pamouus, Fontitemdescrption, Brushes.Black, printSpacingInt, y);
                                }
                                if (SystemSettings.showperitemrate == "Yes")
                                {
                                    string pamouus2 = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(_List[i].Rate))).ToString();
                                    if (pamouus2 != "0.00")
                                    {
                                        graphics.DrawString(pamouus2, Fontitemdescrption, Brushes.Black, xsertch, y);
                                    }
                                }

                                // The item details wrap at 17 characters, and each break adds 10
                                // to `ogxs1`.
                                String testing = _List[i].NamDetails;

                                String[] words = testing.Split();
                                String final = "";
                                int magtisdsssxi = 0;
                                foreach (String str in words)
                                {
                                    if (str.Length + magtisdsssxi > 17)
                                    {

                                        final = final + " " + str + "" + "\n";
                                        magtisdsssxi = 0;
                                        ogxs1 = ogxs1 + 10;

                                    }
                                    else
                                    {
                                        if (magtisdsssxi > 0)
                                        {
                                            final = final + " ";
                                            magtisdsssxi = magtisdsssxi + 1;
                                        }
                                        final = final + str;
                                        magtisdsssxi = magtisdsssxi + str.Length;

                                    }
                                }


                                // The details line is offset by 10 plus both wrap heights, so it
                                // clears a caption and details that wrapped onto several rows.
                                graphics.DrawString(final, Fontitemdescrption, Brushes.Black, x, y = y + 10 + ogxs1 + ogxs);
                                if (_List[i].vateparecent != 0)
                                {
                                    // The VAT line shows the amount and percentage, for example
                                    // "VAT:1.2(20 %)", and adds the amount to `Totalvat`.
                                    graphics.DrawString(ReciptLanguageClass.VAT + ":" + _List[i].Vatamount + "(" + _List[i].vateparecent + " %)", Fontitemdescrption, Brushes.Black, x, y = y + 10 + ogxs1 + ogxs);
                                    Totalvat = Totalvat + _List[i].Vatamount;
                                }
                            }
                        }
                        else
                        {
                            // Each main item is counted. The count is compared with
                            // `checkgroupitmes` after the group to decide whether leftover joined
                            // names are flushed.
                            checkgroupitmesonbill = checkgroupitmesonbill + 1;
                            // Grouped names collected since the previous main item are printed as
                            // one wrapped block before this main item. The text is then cleared so
                            // it is not printed again.
                            if (Jointgroupname != string.Empty)
                            {
                                if (SystemSettings.groupitemsonInv == "Yes")
                                {
                                    int printSpacingIntf = printSpacingInt + 20;
                                    // The block is indented to x 30 and is 20 wider than the
                                    // amount column offset. Its measured height, plus 10, is added
                                    // to the cursor.
                                    RectangleF rect1 = new RectangleF(30, y = y + 2, printSpacingIntf, (int)e.Graphics.MeasureString(Jointgroupname, Fontitemdescrption, printSpacingIntf, StringFormat.GenericTypographic).Height);
                                    graphics.DrawString(Jointgroupname, Fontitemdescrption, Brushes.Black, rect1);
                                    y += (int)(rect1.Height);
                                    Jointgroupname = "";
                                    y = y + 10;
                                }
                            }

                            string jj = "";
                            // Weight items use the kilogram caption between quantity and name, for
                            // example "1.5" + Kgx + "Apples". Other items use " x ".
                            if (_List[i].isweightpro == "Yes")
                            {
                                jj = _List[i].Qty + ReciptLanguageClass.Kgx + _List[i].Name + " " + _List[i].sizcolor + " " + _List[i].Proremarks;
                            }
                            else
                            {
                                jj = _List[i].Qty + " x " + _List[i].Name + " " + _List[i].sizcolor + " " + _List[i].Proremarks;
                            }
                            // The name line is measured at the amount column width. A long name
                            // therefore wraps inside the rectangle, and its measured height is
                            // used to advance `y`.
                            RectangleF myRectName = new RectangleF(10, y = y + 5, printSpacingInt, (int)e.Graphics.MeasureString(jj, FashionChupenterprice, printSpacingInt, StringFormat.GenericTypographic).Height);
                            graphics.DrawString(jj, FashionChupenterprice, Brushes.Black, myRectName);
                            string pamouus = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(_List[i].amount))).ToString();
                            if (pamouus != "0.00")
                            {
                                // The amount is drawn at the top of the name rectangle, in line
                                // with the first row of the name.
                                graphics.DrawString(pamouus, printFont, Brushes.Black, printSpacingInt, y);
                            }
                            if (SystemSettings.showperitemrate == "Yes")
                            {
                                string pamouus2 = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(_List[i].Rate))).ToString();
                                if (pamouus2 != "0.00")
                                {
                                    graphics.DrawString(pamouus2, printFont, Brushes.Black, xsertch, y);
                                }
                            }



                            // The cursor moves past the whole, possibly wrapped, name before the
                            // details are drawn.
                            y += (int)(myRectName.Height);
                            string testing2 = _List[i].NamDetails;
                            int rowtetscount = 17;
                            String[] words2 = testing2.Split();
                            String final2 = "";
                            int mt = 0;
                            foreach (String str in words2)
                            {
                                // Details wrap at 17 characters per line. Each break adds 10 to
                                // `hideitems1`.
                                if (str.Length + mt > rowtetscount)
                                {

                                    final2 = final2 + " " + str + "" + "\n";
                                    mt = 0;
                                    hideitems1 = hideitems1 + 10;

                                }
                                else
                                {
                                    if (mt > 0)
                                    {
                                        final2 = final2 + " ";
                                        mt = mt + 1;
                                    }
                                    final2 = final2 + str;
                                    mt = mt + str.Length;

                                }
                            }
                            // Details are drawn only when present. Their offset of 15 already
                            // includes the wrap height.
                            if (_List[i].NamDetails != null && _List[i].NamDetails != "")
                            {
                                graphics.DrawString(final2, Fontitemdescrption, Brushes.Black, 10, y = y + 15 + hideitems1);
                            }
                            if (_List[i].vateparecent != 0)
                            {
                                // `ogxs` and `ogxs1` are zero here, because they are reset after
                                // every matched item. This VAT line therefore sits 10 below the
                                // previous line and includes the currency sign.
                                graphics.DrawString(ReciptLanguageClass.VAT + ShoopinfoForReportscls.crancysign + " " + _List[i].Vatamount + "(" + _List[i].vateparecent + " %)", Fontitemdescrption, Brushes.Black, 10, y = y + 10 + ogxs1 + ogxs);
                                Totalvat = Totalvat + _List[i].Vatamount;
                            }
                            // The wrap height in `hideitems1` is added to the cursor once more
                            // after the item's lines.
                            y = y + hideitems1;
                        }
                        // The per-item wrap heights are reset, so each item measures its own
                        // wrapping from zero.
                        ogxs = 0;
                        ogxs1 = 0;
                        hideitems = 0;
                        hideitems1 = 0;
                    }
                }
                // After a group, leftover joined names are flushed when there is exactly one main
                // item, or when every main item has been printed. Otherwise the text carries over
                // into the next group.
                if (checkgroupitmes == 1 || checkgroupitmes == checkgroupitmesonbill)
                {
                    if (Jointgroupname != string.Empty)
                    {
                        int printSpacingIntf = printSpacingInt + 20;
                        RectangleF rect1 = new RectangleF(30, y = y + 2, printSpacingIntf, (int)e.Graphics.MeasureString(Jointgroupname, Fontitemdescrption, printSpacingIntf, StringFormat.GenericTypographic).Height);
                        graphics.DrawString(Jointgroupname, Fontitemdescrption, Brushes.Black, rect1);
                        y += (int)(rect1.Height);
                        Jointgroupname = "";
                        y = y + 10;
                    }
                }
                if (SystemSettings.Usegrouponrecipts == "No")
                {
                    // With group headings off, only the first group pass runs.
                    break;
                }



            }

            graphics.DrawString("----------------------------------------------------------------------------------", new Font("Arial", 12F, FontStyle.Regular), Brushes.Black, new Point(x, y = y + 10));
            // The item count and the quantity total include only main items (`Gname` == "0"). For
            // example, two main items with quantities 2 and 1.5 print a count of 2 and a total
            // quantity of 3.5.
            int getcounttotal = _List.Count(p => p.Gname == "0");
            double totalamont = _List.Where(p => p.Gname == "0").Sum(p => p.Qty);
            graphics.DrawString(ReciptLanguageClass.TotalItems + " " + getcounttotal + "  ,Total Qty:" + totalamont, printFont, Brushes.Black, new Point(10, y = y + 15));
            // Prints the active employee's name after the `ICS` caption.
            graphics.DrawString(ReciptLanguageClass.ICS + ActiveEmployedetails.Name, reportfont, Brushes.Black, 10, y = y + 20);
            DataTable dtVatCal;
            // Refund prints look up totals by the refund bill number. Normal prints use the bill
            // number in the text box.
            if (printrefunbill)
            {
                dtVatCal = DatatablesingleRow.Oneperameter("USP_Select_CustmbillVatandAmount_ForPrint", Refunbilnoveriable);
            }
            else
            {
                dtVatCal = DatatablesingleRow.Oneperameter("USP_Select_CustmbillVatandAmount_ForPrint", BillNotextBox.Text);

            }

            // If the procedure returns no row, the discount, subtotal, VAT and total-amount lines
            // are all skipped.
            if (dtVatCal.Rows.Count > 0)
            {

                DataRow row = dtVatCal.Rows[0];
                // A discount line is printed only when the percentage text is not "0" and not
                // empty. The amount beside it comes from the discount amount box, formatted to two
                // decimals.
                if (discpercentagetextBox.Text != "0" && discpercentagetextBox.Text != string.Empty && discpercentagetextBox.Text != "")
                {
                    graphics.DrawString(ReciptLanguageClass.Discount + " (" + discpercentagetextBox.Text + "%)", printFont, Brushes.Black, new Point(10, y = y + 25));
                    string discamountlbl = Convert.ToString(String.Format("{0:0.00}", Convert.ToDecimal(discamounttextBox.Text)).ToString());
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + discamountlbl + "", printFont, Brushes.Black, new Point(printSpacingInt, y));
                    if (disreasonlbl != "" && disreasonlbl != string.Empty)
                    {

                        graphics.DrawString(disreasonlbl, printFont, Brushes.Black, new Point(10, y = y + 25));
                    }

                }

                string sendablelabelamount = "";

                // Holds `recevieableamountafterdis` formatted to two decimals. It is used below as
                // the gross amount from which VAT is removed to get the subtotal.
                string vatamountlbl = Convert.ToString(String.Format("{0:0.00}", (Convert.ToDecimal(recevieableamountafterdis))).ToString());

                // With a discount, the printed VAT is the `Totalvat` summed from the item lines.
                // Without one, it is the `Vatamount` column from the stored procedure row.
                if (discpercentagetextBox.Text != "0" && discpercentagetextBox.Text != string.Empty && discpercentagetextBox.Text != "")
                {

                    sendablelabelamount = Totalvat.ToString();
                    string total1amountlballmonut = Convert.ToString(String.Format("{0:0.00}", (Convert.ToDecimal(sendablelabelamount))).ToString());
                    sendablelabelamount = total1amountlballmonut;
                }
                else
                {
                    sendablelabelamount = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(row["Vatamount"])))).ToString();

                }
                // For VAT-inclusive pricing, the subtotal is the receivable amount minus VAT. For
                // example, 120.00 - 20.00 prints a subtotal of 100.00.
                if (ShoopinfoForReportscls.Vatstate == "Include")
                {
                    double vatremoval = Convert.ToDouble(vatamountlbl) - Convert.ToDouble(sendablelabelamount);
                    string vatremovalstr = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(vatremoval)))).ToString();
                    graphics.DrawString(ReciptLanguageClass.Subtotal, reportfont, Brushes.Black, new Point(10, y = y + 30));
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + vatremovalstr + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                }


                // Zero VAT produces no VAT line. Both "0.00" and "0" are checked because the
                // discount path's string can come from a double.
                if (sendablelabelamount != "0.00" && sendablelabelamount != "0")
                {
                    graphics.DrawString(ReciptLanguageClass.VAT, reportfont, Brushes.Black, new Point(10, y = y + 25));

                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + sendablelabelamount + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                }

                graphics.DrawString(ReciptLanguageClass.TotalAmount, reportfont, Brushes.Black, new Point(10, y = y + 25));

                String totalafterdis = "";
                // In multi-company mode the total is taken as the text of `TotaltextBox`.
                // Otherwise it is the `totalamountwithvat` column, formatted to two decimals.
                if (SystemSettings.IsUseMulticomapny == "Yes")
                {
                    totalafterdis = TotaltextBox.Text;
                }
                else
                {
                    totalafterdis = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(row["totalamountwithvat"])))).ToString();

                }

                if (discpercentagetextBox.Text != "0" && discpercentagetextBox.Text != string.Empty && discpercentagetextBox.Text != "")
                {
                    // The discount amount is subtracted from the total. For example, 120.00 -
                    // 12.00 gives the double 108, which is reformatted to "108.00".
                    totalafterdis = (Convert.ToDouble(totalafterdis) - Convert.ToDouble(discamounttextBox.Text)).ToString();
                    totalafterdis = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(totalafterdis)))).ToString();
                }

                graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + totalafterdis + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

            }

            graphics.DrawString("----------------------------------------------------------------------------------", reportfont, Brushes.Black, new Point(x, y = y + 15));
            // The card section applies when `iscardpayment` is true. The cash section further down
            // applies only when it is false.
            if (iscardpayment == true)
            {
                if (PaidtextBox.Text == "")
                {
                    // An empty paid box is set to "0" on the form itself, so the value is still
                    // there after printing.
                    PaidtextBox.Text = "0";

                }
                // With no other bill type set, this branch prints a plain card-payment line for
                // the paid amount.
                if ((Othertypeofbill == null ||   (Othertypeofbill == string.Empty) || Othertypeofbill == ""))
                {

                    graphics.DrawString(ReciptLanguageClass.CardPayment, reportfont, Brushes.Black, new Point(10, y = y + 20));
                    String cardpayment = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(PaidtextBox.Text)))).ToString();
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + cardpayment + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                }
                else if (Othertypeofbill == "SPLIT PAYMENT")
                {
                    // Split payments print the bill type caption, then separate cash and card
                    // amounts taken from `partialpaymentclass`.
                    graphics.DrawString(Othertypeofbill, reportfont, Brushes.Black, new Point(10, y = y + 20));
                    // `Othertypeofbill` is cleared once it has been printed, so the next print
                    // falls back to the plain card line unless it is set again.
                    Othertypeofbill = "";
                    graphics.DrawString(ReciptLanguageClass.Cash, reportfont, Brushes.Black, new Point(10, y = y + 20));
                    String cashpayment = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(partialpaymentclass.cashpayment)))).ToString();
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + cashpayment + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                    graphics.DrawString(ReciptLanguageClass.CardPayment, reportfont, Brushes.Black, new Point(10, y = y + 20));
                    String cardpayment = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(partialpaymentclass.carfmadepayment)))).ToString();
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + cardpayment + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                }
                else
                {
                    // Any other bill type prints its own caption, followed by the paid amount.
                    graphics.DrawString(Othertypeofbill, reportfont, Brushes.Black, new Point(10, y = y + 20));
                    Othertypeofbill = "";
                    String cardpayment = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(PaidtextBox.Text)))).ToString();
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + cardpayment + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                }

            }
            // Refund prints show the refund bill caption, followed by the refund bill number on
            // the next line.
            if (printrefunbill == true)
            {

                graphics.DrawString(ReciptLanguageClass.refundbilNo, reportfont, Brushes.Black, new Point(10, y = y + 20));
                graphics.DrawString(Refunbilnoveriable, reportfont, Brushes.Black, new Point(10, y = y + 20));

            }

            if (printrefunbill == true)
            {
                // The previous total is the amount before the refund, and the new total is the
                // current text of `TotaltextBox`.
                String prevoiamount = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(TotalAmountBeforeReund)))).ToString();
                graphics.DrawString(ReciptLanguageClass.PreviousAmount, reportfont, Brushes.Black, new Point(10, y = y + 20));
                graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + prevoiamount + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                String newtotalamount = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(TotaltextBox.Text)))).ToString();
                graphics.DrawString(ReciptLanguageClass.NewbilAmount, reportfont, Brushes.Black, new Point(10, y = y + 20));
                graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + newtotalamount + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                // The returned amount is the old total minus the new one. For example, 50.00 -
                // 35.00 prints 15.00.
                double removebilamount = Convert.ToDouble(TotalAmountBeforeReund) - Convert.ToDouble(TotaltextBox.Text);
                String balanceamount = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(removebilamount)))).ToString();

                graphics.DrawString(ReciptLanguageClass.ReturnAmount, reportfont, Brushes.Black, new Point(10, y = y + 20));
                graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + balanceamount + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));


            }
            if (iscardpayment == false)
            {
                // Cash lines appear only when a paid amount has been entered.
                if (PaidtextBox.Text != "")
                {
                    graphics.DrawString(ReciptLanguageClass.Cash, reportfont, Brushes.Black, new Point(10, y = y + 20));

                    string cashamoiut = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(PaidtextBox.Text)))).ToString();
                    graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + cashamoiut + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                    // When the amount paid exceeds the total, the `change` field is printed, not
                    // recomputed. When the two are equal, neither a change line nor a credit line
                    // appears.
                    if (Convert.ToDouble(PaidtextBox.Text) > Convert.ToDouble(TotaltextBox.Text))
                    {
                        graphics.DrawString(ReciptLanguageClass.Change, reportfont, Brushes.Black, new Point(10, y = y + 20));

                        string changeamount = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(change)))).ToString();
                        graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + changeamount + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));

                    }

                    // An underpayment prints the credit from `Getcreditamount`, then a balance
                    // equal to the credit already on `Pcreditlabel` plus this credit. For example,
                    // 5.00 + 10.00 prints 15.00.
                    if (Convert.ToDouble(PaidtextBox.Text) < Convert.ToDouble(TotaltextBox.Text))
                    {
                        double chagedone = Getcreditamount();
                        string creditamounts = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(chagedone)))).ToString();

                        graphics.DrawString(ReciptLanguageClass.Credit, reportfont, Brushes.Black, new Point(10, y = y + 20));

                        graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + creditamounts + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                        double creditbal = Convert.ToDouble(Pcreditlabel.Text) + chagedone;
                        string Balancecredit = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(creditbal)))).ToString();

                        graphics.DrawString(ReciptLanguageClass.Balance, reportfont, Brushes.Black, new Point(10, y = y + 20));
                        graphics.DrawString(ShoopinfoForReportscls.crancysign + " " + Balancecredit + "", reportfont, Brushes.Black, new Point(printSpacingInt, y));
                    }

                }

            }
            // Reads the "VAT Percentage" categories and takes column 1 of the first two rows as
            // the two rates to report. A rate whose row is missing stays 0.
            DataTable DT = DbAccess.Oneperameter("USP_Select_Category", "VAT Percentage", "@CatType");
            double Categoryvat = 0;
            double Categoryvat2 = 0;
            if (DT.Rows.Count > 0)
            {
                Categoryvat = Convert.ToDouble(DT.Rows[0][1]);
            }
            if (DT.Rows.Count > 1)
            {
                Categoryvat2 = Convert.ToDouble(DT.Rows[1][1]);
            }

            double tslvat1 = 0;
            double tslvat2 = 0;
            // This pass covers every item in `_List`, not only the ones printed above. Each item's
            // VAT amount is added to the bucket whose rate matches its percentage exactly.
            for (int i = 0; i < _List.Count; i++)
            {
                if (_List[i].vateparecent == Categoryvat)
                {
                    tslvat1 = tslvat1 + _List[i].Vatamount;
                }
                if (_List[i].vateparecent == Categoryvat2)
                {
                    tslvat2 = tslvat2 + _List[i].Vatamount;
                }

            }
            // A rate line appears only when its bucket is non-zero. For example, 20% items with
            // VAT 1.20 and 0.80 print "(20%)=" with 2.00.
            if (tslvat1 != 0)
            {
                string tslvat1s = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(tslvat1)))).ToString();
                graphics.DrawString(ReciptLanguageClass.VAT + " (" + Categoryvat + "%)=" + ShoopinfoForReportscls.crancysign + " " + tslvat1s + "", reportfont, Brushes.Black, new Point(10, y = y + 20));
            }
            if (tslvat2 != 0)
            {
                string tslvat2s = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(tslvat2)))).ToString();
                graphics.DrawString(ReciptLanguageClass.VAT + " (" + Categoryvat2 + "%)=" + ShoopinfoForReportscls.crancysign + " " + tslvat2s + "", reportfont, Brushes.Black, new Point(10, y = y + 20));
            }
            // The total VAT line is the sum of the two buckets and is skipped when that sum
            // formats as zero.
            string totalvatamounts = Convert.ToDecimal(String.Format("{0:0.00}", (Convert.ToDecimal(tslvat1 + tslvat2)))).ToString();
            if (totalvatamounts != "0" && totalvatamounts != "0.00")
            {
                graphics.DrawString(ReciptLanguageClass.TotalVat + ShoopinfoForReportscls.crancysign + " " + totalvatamounts + "", reportfont, Brushes.Black, new Point(10, y = y + 20));
            }
            if (ShoopinfoForReportscls.VatNo != null && ShoopinfoForReportscls.VatNo != "")
            {
                graphics.DrawString(ReciptLanguageClass.VATNO + ShoopinfoForReportscls.VatNo, reportfont, Brushes.Black, new Point(10, y = y + 20));
            }

            if (SystemSettings.Dinein == "Yes")
            {
                if (ResturentsVersionClass.NoofPerson != "" && ResturentsVersionClass.NoofPerson != null)
                {
                    graphics.DrawString(ReciptLanguageClass.Noofperson + ResturentsVersionClass.NoofPerson, reportfont, Brushes.Black, new Point(x + 10, y = y + 20));
                    // The per-person share is the text of `TotaltextBox` divided by the number of
                    // persons. For example, 90.00 / 3 prints 30.00 per person.
                    string splitbilamount = Convert.ToDecimal(String.Format("{0:0.00}", ((Convert.ToDouble(TotaltextBox.Text)) / Convert.ToDouble(ResturentsVersionClass.NoofPerson)))).ToString();
                    graphics.DrawString(ReciptLanguageClass.Splitbil + ShoopinfoForReportscls.crancysign + " " + splitbilamount + " Per Person", reportfont, Brushes.Black, new Point(x + 10, y = y + 20));

                }
            }
            if (SystemSettings.secondcrncy == "Yes")
            {
                // When a second currency is enabled, the label's text is printed as it is
                // currently shown on the form.
                graphics.DrawString(Secondcrncylabel.Text + "", reportfont, Brushes.Black, new Point(x + 10, y = y + 30));

            }

            if (SystemSettings.showbottomreceipt == "Yes")
            {
                // The barcode image is drawn at half the picture box's size minus 5 in each
                // direction, and the bill number is printed 30 below it.
                e.Graphics.DrawImage(BottombarcodepictureBox.Image, x + 10, y = y + 25, BottombarcodepictureBox.Width / 2 - 5, BottombarcodepictureBox.Height / 2 - 5);
                graphics.DrawString(BillNotextBox.Text, reportfont, Brushes.Black, new Point(x + 10, y = y + 30));
            }

            string testing1 = Remarkslabel.Text;
            // Remarks wrap at 40 characters per line whatever the `Spacing` setting.
            int rowtetscount2 = 40;
            if (Convert.ToInt16(SystemSettings.Spacing) < 180)
            {
                rowtetscount2 = 40;
            }

            String[] words1 = testing1.Split();
            String final1 = "";
            int mr = 0;
            int magacyx = 0;
            int magags = 0;
            foreach (String str in words1)
            {
                if (str.Length + mr > rowtetscount2)
                {

                    final1 = final1 + " " + str + "" + "\n";
                    mr = 0;
                    // Each remarks break adds 4 to `magags`. That value is added to the cursor
                    // after the remarks are drawn.
                    magacyx = magacyx + 16;
                    magags = magags + 4;

                }
                else
                {
                    if (mr > 0)
                    {
                        final1 = final1 + " ";
                        mr = mr + 1;
                    }
                    final1 = final1 + str;
                    mr = mr + str.Length;

                }
            }
            // Remarks are drawn with the Notes caption only when the label is not empty. The
            // wrapping above still runs in every case.
            if (Remarkslabel.Text != string.Empty && Remarkslabel.Text != "")
            {
                graphics.DrawString(ReciptLanguageClass.Notes + final1, Fontforitems, Brushes.Black, new Point(x, y = y + 20));
                y = y + magags;
            }

            string testing3 = ShoopinfoForReportscls.ReciptTex;
            // Receipt text wraps at 40 characters per line, or at 32 when `Spacing` is under 180,
            // which matches the narrower layout used for the logo.
            int rowtetscount1 = 40;
            if (Convert.ToInt16(SystemSettings.Spacing) < 180)
            {
                rowtetscount1 = 32;
            }

            String[] words3 = testing3.Split();
            String final3 = "";
            int magt = 0;
            int magacyxp = 0;
            int magh = 0;
            foreach (String str in words3)
            {
                if (str.Length + magt > rowtetscount1)
                {

                    final3 = final3 + " " + str + "" + "\n";
                    magt = 0;
                    magacyxp = magacyxp + 16;
                    // Each receipt-text break adds 5 to `magh`, and the cursor moves by that
                    // amount after drawing.
                    magh = magh + 5;

                }
                else
                {
                    if (magt > 0)
                    {
                        final3 = final3 + " ";
                        magt = magt + 1;
                    }
                    final3 = final3 + str;
                    magt = magt + str.Length;

                }
            }


            // The receipt text is drawn even when it is empty. The cursor still moves 20.
            graphics.DrawString(final3, Fontforitems, Brushes.Black, new Point(x, y = y + 20));
            y = y + magh;
            // The two footer lines use a fixed 8-point font and are left out when `Hidebutomtag`
            // is "Yes".
            if (SystemSettings.Hidebutomtag != "Yes")
            {
                graphics.DrawString("Copyright & POS Solution", new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new Point(22, y = y + 30));
                // The footer's second line shows the `SoftwareCompanyName` setting, 15 below the
                // first line.
                graphics.DrawString(SystemSettings.SoftwareCompanyName, new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new Point(34, y = y + 15));
            }
        }
        #endregion
    }
}
