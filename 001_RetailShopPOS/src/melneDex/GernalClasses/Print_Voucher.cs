/*
 * Prints a single customer voucher whose Code128 barcode is built once, from the voucher number,
 * when the object is constructed. The constructor keeps the number, attaches the page handler to a
 * new PrintDocument and opens a print preview dialog, so it returns only after that dialog closes.
 * Each time the page is rendered, the handler looks up the voucher row and the shop info, then
 * draws the logo, shop details, voucher fields, barcode and amount from top to bottom. A single
 * running y coordinate orders everything, and a missing voucher row leaves the page blank.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Zen.Barcode;
using RetailShop_POS.GernalClasses;

namespace melneDex.GernalClasses
{
    public  class Print_Voucher
    {
        /// <summary>
        /// Read by the page handler both as the lookup key and as the text printed under the
        /// barcode.
        /// </summary>
        String _voucherno;
        /// <summary>
        /// Used only to hold the barcode image and its size; the drawing step halves these
        /// dimensions.
        /// </summary>
        PictureBox pic = new PictureBox();
        public Print_Voucher(String voucher_no)
        {
            // The checksum variant of Code128 is drawn 80 units high.
            BarcodeDraw barcode = BarcodeDrawFactory.Code128WithChecksum;
            pic.Image = barcode.Draw(voucher_no, 80);
            // With integer division the barcode prints at 228/2-5 = 109 by 63/2-5 = 26.
            pic.Height = 63;
            pic.Width = 228;

            _voucherno = voucher_no;
            PrintDocument VoucherDocument = new PrintDocument();
            VoucherDocument.PrintPage += new PrintPageEventHandler(VoucherDocument_PrintPage);

            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = VoucherDocument;
            // ShowDialog blocks, and the PrintPage handler runs again for each preview render and
            // for each print started from the dialog.
            dlg.ShowDialog();


        }

        void VoucherDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The database is queried on every page render; zero rows means nothing is drawn.
            DataTable dt = DbAccess.Oneperameter("USP_Select_voucher_Detils_forPrint_baseonvoucherno", _voucherno, "@Voucherno");

            if(dt.Rows.Count>0)
            {

                DataRow dr = dt.Rows[0];
                String voucherName = dr["Voucher Name"].ToString();
                String Amount = dr["Amount"].ToString();
                String custname = dr["Customer Name"].ToString();
                String minbillamount = dr["Min Bill Amount"].ToString();
                DateTime expdate = Convert.ToDateTime(dr["Exp Date"]);

                Graphics g = e.Graphics;
                System.Drawing.Font normalFont = new Font("Arial", Convert.ToInt16(SystemSettings.labelprintsizeforbox), FontStyle.Regular);
                // The bold font is four points larger than the normal one, so a setting of 9 gives
                // 13.
                System.Drawing.Font BoldFont = new Font("Arial", Convert.ToInt16(SystemSettings.labelprintsizeforbox) + 4, FontStyle.Bold);
                // Left margin for the voucher lines; the shop header lines below use a fixed x of
                // 15 instead.
                float xfirst = Convert.ToInt16(SystemSettings.Xspaceinlabelprint);

                float LineLocation = 0;

                StringFormat style = new StringFormat();
                style.LineAlignment = StringAlignment.Near;
                style.Alignment = StringAlignment.Near;

                // Each DrawString call below uses "LineLocation += n", which moves y down before
                // that line is drawn.
                LineLocation = 0;
                DataTable dtshopinfo = DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
                if (dtshopinfo.Rows.Count > 0)
                {
                    DataRow dr2 = dtshopinfo.Rows[0];
                    if (dr2["Image"].ToString() != "")
                    {
                        Byte[] pic = (Byte[])dr2["Image"];
                        MemoryStream ms = new MemoryStream(pic);
                        // The logo is scaled to 180 by 140 whatever its source size.
                        Bitmap bmp = new Bitmap(Image.FromStream(ms), new Size(180, 140));
                        // A Spacing setting below 180 puts the logo 15 right of the margin,
                        // otherwise 45.
                        if (Convert.ToInt16(SystemSettings.Spacing) < 180)
                        {
                            e.Graphics.DrawImage(bmp, new PointF(xfirst + 15, LineLocation));
                        }
                        else
                        {
                            e.Graphics.DrawImage(bmp, new PointF(xfirst + 45, LineLocation));
                        }

                    }
                    else
                    {
                        // Without a logo this cancels the +155 before the shop name, so the name
                        // prints at y 0 instead of under the 140-high logo.
                        LineLocation -= 155;
                    }
                }

                float x = 15;
                if (ShoopinfoForReportscls.ShopName != null)
                {
                    if (ShoopinfoForReportscls.ShopName != "")
                    {
                        // With a logo, or with no shop info row at all, the name lands at y 155.
                        g.DrawString(ShoopinfoForReportscls.ShopName, normalFont, Brushes.Black, x, LineLocation += 155, style);
                    }
                }
                if (ShoopinfoForReportscls.address != null)
                {
                    if (ShoopinfoForReportscls.address != "")
                    {
                        g.DrawString(ShoopinfoForReportscls.address, normalFont, Brushes.Black, x, LineLocation += 22, style);
                    }
                }
                // Prints "PostCode-City" when either part is non-empty, so the dash can appear
                // beside a blank part.
                if ((ShoopinfoForReportscls.PostCode != null && ShoopinfoForReportscls.PostCode != "") || ShoopinfoForReportscls.City != null && ShoopinfoForReportscls.City != "")
                {
                    g.DrawString(ShoopinfoForReportscls.PostCode + "-" + ShoopinfoForReportscls.City, normalFont, Brushes.Black, x, LineLocation += 22, style);
                }
                if (ShoopinfoForReportscls.Country != "" && ShoopinfoForReportscls.Country != null)
                {
                    g.DrawString(ShoopinfoForReportscls.Country, normalFont, Brushes.Black, x, LineLocation += 22, style);
                }
                if (ShoopinfoForReportscls.ContectNo != "" && ShoopinfoForReportscls.ContectNo != null)
                {
                    g.DrawString(ReciptLanguageClass.Telphone + ShoopinfoForReportscls.ContectNo, normalFont, Brushes.Black, x, LineLocation += 22, style);
                }
                if (ShoopinfoForReportscls.Fax != "" && ShoopinfoForReportscls.Fax != null)
                {
                    g.DrawString(ReciptLanguageClass.Fax + ShoopinfoForReportscls.Fax, normalFont, Brushes.Black, x, LineLocation += 22, style);
                }
                if (ShoopinfoForReportscls.Email != "" && ShoopinfoForReportscls.Email != null)
                {
                    g.DrawString(ReciptLanguageClass.Email + ShoopinfoForReportscls.Email, normalFont, Brushes.Black, x, LineLocation += 22, style);
                }
                g.DrawString("===============================", normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                g.DrawString("Customer Voucher", normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                g.DrawString("===============================",normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                g.DrawString(voucherName, normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                // An empty customer name skips its line and pulls the following lines up by 20.
                if(custname!="")
                {
                    g.DrawString(custname, normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                }
                g.DrawString("Exp:"+expdate.ToString("dd-MM-yyyy"), normalFont, Brushes.Black, xfirst, LineLocation += 20, style);

                g.DrawString("Min bill Amount", normalFont, Brushes.Black, xfirst, LineLocation += 20, style);
                // The amount is printed one line below its label rather than beside it.
                LineLocation += 20;
                g.DrawString(ShoopinfoForReportscls.crancysign+" "+minbillamount, normalFont, Brushes.Black, xfirst, LineLocation, style);

                // The barcode goes 25 below the amount at a fixed x of 20, not at the margin.
                e.Graphics.DrawImage(pic.Image, 20, LineLocation += 25, pic.Width / 2 - 5, pic.Height / 2 - 5);
                // Moves down 30 to clear the 26-high barcode, then prints the number in a fixed
                // 8-point font.
                g.DrawString(_voucherno, new Font("Arial", 8), Brushes.Black, xfirst, LineLocation += 30, style);

                g.DrawString("Voucher Amount", BoldFont, Brushes.Black, xfirst, LineLocation += 20, style);
                LineLocation += 20;
                g.DrawString(ShoopinfoForReportscls.crancysign + " " + Amount, BoldFont, Brushes.Black, xfirst, LineLocation, style);

            }



        }

    }
}
