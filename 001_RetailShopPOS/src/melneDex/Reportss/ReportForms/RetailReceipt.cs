/*
 * Prints a sales receipt for one bill number. The constructor reads the bill header, the bill's
 * VAT total, the customer details (only for a non-zero customer id) and the sold item rows into
 * instance fields. It then turns the item rows into a list and builds a PrintDocument whose
 * PrintPage handler draws the whole receipt from those fields, the shop-info and settings statics,
 * and a few queries it runs itself. The document can be previewed and printed several times in a
 * row: once to the current printer when requested, then once for each of up to four enabled direct
 * printers. Each preview render or Print call raises PrintPage again, which redraws the receipt
 * from the same fields. Drawing moves down the page with one running y position that each line
 * advances.
 */
using System;
using System.Drawing;
using System.Linq;
using RetailShop_POS.ReportingClass;

namespace melneDex.Reportss.ReportForms
{
    /// <summary>
    /// Creating an instance is the whole operation: loading, preview and every print happen inside
    /// the constructor, so there is nothing left to call afterwards.
    /// </summary>
    public class RetailReceipt
    {
        /// <summary>
        /// Created only when the preview setting is "Yes"; otherwise it stays null.
        /// </summary>
        private System.Windows.Forms.PrintPreviewDialog ppc;
        /// <summary>
        /// Header values are kept as the raw ToString text of the bill row; numeric parsing and
        /// two-decimal formatting happen later, at draw time.
        /// </summary>
        string BillNo, DateofBill, cashirname, BillAmount, Discount, recebable, paidAmount, payby, chnage;
        bool isprint;
        /// <summary>
        /// For a split payment, Partialpayment is read as a comma-separated pair: cash first, card
        /// second.
        /// </summary>
        string Partialpayment, creditamount, previouscredit, balanceamount;
        /// <summary>
        /// Set only when the VAT query returns a row; otherwise it stays null, and string
        /// concatenation draws it as nothing after the currency sign.
        /// </summary>
        string VatAmount;

        /// <summary>
        /// Filled only by GetandSetCutsomerDetilForBill; they stay null when the customer lookup is
        /// skipped.
        /// </summary>
        string CID, firstname, Lastname, phone, Area, city, street, House;

        /// <summary>
        /// Discount reason, drawn on its own line under the discount amount when it is not empty.
        /// </summary>
        string disreason;

        /// <summary>
        /// Free text drawn centred near the bottom of the receipt, above the receipt footer text.
        /// </summary>
        private string remarks;
        
        /// <summary>
        /// Supplies the sold items whenever the barcode type is anything other than "Multi
        /// Barcode".
        /// </summary>
        RetailShop_POS.ReportingClass.CustomBillCls custmbil = new RetailShop_POS.ReportingClass.CustomBillCls();

        /// <summary>
        /// Filled once by Filllist; the receipt draws the items in this list's order.
        /// </summary>
        System.Collections.Generic.List<RetailShop_POS.ReportingClass.SaledItemsCls> _List = new  System.Collections.Generic.List<RetailShop_POS.ReportingClass.SaledItemsCls>();
       
        /// <summary>
        /// Holds the item result set; Filllist reads only its first table.
        /// </summary>
        System.Data.DataSet ds = null;

        /// <summary>
        /// The steps run in a fixed order: header, VAT, customer, items, list, then printing. The
        /// print handler reads the fields these steps fill, so printing has to come last.
        /// </summary>
        public RetailReceipt(string _BillNo, bool _isprint)
        {
            this.BillNo = _BillNo;
            this.isprint = _isprint;

            // Only the first returned row is used; with no rows, every header field stays null.
            System.Data.DataTable dt=RetailShop_POS.GernalClasses.DbAccess.Oneperameter("USP_Search_Customer_BilDetls_Billno_forretilprint", _BillNo, "@Bilno");
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow r = dt.Rows[0];
                DateofBill = r["Date"].ToString();
                cashirname =r["Employee"].ToString();
                CID = r["CID"].ToString();
                BillAmount =r["Amount"].ToString();
                Discount = r["Discount"].ToString();
                // These column names, spaces included, have to match the stored procedure's output
                // exactly, or the indexer throws.
                recebable = r["Receiveable Amount"].ToString();
                paidAmount = r["Paid Amount"].ToString();
                payby = r["paymentType"].ToString();
                chnage = r["Change"].ToString();
                Partialpayment = r["PartialPayment"].ToString();

                // Credit, previous credit and closing balance are each drawn only when they are
                // neither empty, "0" nor "0.00".
                creditamount = r["Credit"].ToString();
               
                previouscredit = r["Previouscredit"].ToString();
                balanceamount = r["Closingbalnce"].ToString();
            
                disreason = r["dislbl"].ToString();
                remarks = r["Remarks"].ToString();
            }
            // The single-row result carries the bill's overall VAT, which is printed on the "VAT"
            // line.
            System.Data.DataTable dtt=RetailShop_POS.GernalClasses.DatatablesingleRow.Oneperameter("USP_Select_CustmbillVatandAmount_ForPrint", _BillNo);
            if (dtt.Rows.Count > 0)
            {
                System.Data.DataRow row = dtt.Rows[0];
                // Formatting with "0.00" and parsing back gives a two-decimal value, e.g. 7.456
                // becomes "7.46" and then 7.46. Both steps use the current culture, so the decimal
                // separator matches.
                this.VatAmount = System.Convert.ToDecimal( string.Format("{0:0.00}", System.Convert.ToDecimal(row["Vatamount"]))).ToString();
            }
           

            // The lookup is skipped for an empty, null or "0" id, because there is then no
            // customer row to read.
            if (CID != string.Empty && CID != null && CID != "0")
            {
                GetandSetCutsomerDetilForBill();
                
            }

            // The "Multi Barcode" source also provides the size/colour text that the print handler
            // draws under each item name in that mode.
            if (RetailShop_POS.GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
            {
                this.ds = this.getsaledhistory(this.BillNo);
            
            }else
            {
                this.ds = this.custmbil.CustmsaledItem(this.BillNo);
            
            }
           

            // Has to run after ds is assigned, since it reads ds.Tables[0].
            Filllist();

            // Every preview render and every Print call raises PrintPage, so each output is
            // redrawn from the current fields.
            System.Drawing.Printing.PrintDocument pds = new System.Drawing.Printing.PrintDocument();
            pds.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
            // ShowDialog is modal, so the printing below waits until the preview is closed.
            if (RetailShop_POS.GernalClasses.SystemSettings.bilprintprivew == "Yes")
            {
                ppc = new System.Windows.Forms.PrintPreviewDialog();
                ppc.Document = pds;
                ppc.ShowDialog();
            }
            // PrinterName has not been set yet at this point, so this print goes to the document's
            // default printer.
            if (isprint)
            {
                pds.Print();
            }
            // Each enabled direct printer gets its own copy. PrinterName is overwritten before
            // each Print, so with all four enabled and isprint true the receipt is printed five
            // times.
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint == "Yes")
            {
                pds.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.DirrectPrinterName;
                pds.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint2 == "Yes")
            {
                pds.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.DirrectPrinterName2;
                pds.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint3 == "Yes")
            {
                pds.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.DirrectPrinterName3;
                pds.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint4 == "Yes")
            {
                pds.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.DirrectPrinterName4;
                pds.Print();
            }
        }
    


        private System.Data.DataSet getsaledhistory(string billNo)
        {
            // The using blocks dispose the command and connection once the dataset has been
            // returned.
            using (System.Data.SqlClient.SqlConnection Con = new System.Data.SqlClient.SqlConnection (InvenToryComputer.Moodels.DbConfigClass.connectDb()))
	        {
                Con.Open();
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("USP_SlectSaledItems_Formultiprice_ForPrint",Con))
	            {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@bilno", BillNo);
                    // Fill leaves an already opened connection open, so closing is left to the
                    // enclosing using.
                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    System.Data.DataSet ds = new System.Data.DataSet();
                    da.Fill(ds);
                    return ds;
	            }
	        }
        }
       
        private void Filllist()
        {
           

           
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {

                // Gname is later compared with "0" to pick the rows counted in the totals line.
                // Comboproduct adds a "**" prefix to the name, and Proremarks is appended to the
                // name in parentheses.
                _List.Add(new SaledItemsCls()
                {
                    Name = dr["Name"].ToString(),
                    NamDetails = dr["PDescription"].ToString(),
                    sizcolor = dr["sizecolor"].ToString(),
                    Vatstat = dr["VatStat"].ToString(),
                    vateparecent = System.Convert.ToDouble(dr["vatpercentage"].ToString()),
                    Vatamount = System.Convert.ToDouble(dr["Vatamount"].ToString()),
                    Rate = System.Convert.ToDouble(dr["Rate"].ToString()),
                    Qty = System.Convert.ToDouble(dr["Qty"].ToString()),
                    amount = System.Convert.ToDouble(dr["Amount"].ToString()),
                    amountwithvat = System.Convert.ToDouble(dr["totalamountwithvat"]) ,
                    Gname = System.Convert.ToString(dr["Gname"]),
                    isweightpro = System.Convert.ToString(dr["PerKGweight"]),
                    Proremarks = System.Convert.ToString(dr["Proremarks"]),
                    ProBrandName = System.Convert.ToString(dr["BrandNameforgrp"]),
                    iscomboproducts = System.Convert.ToBoolean(dr["Comboproduct"])

                });

            }
        }
        /// <summary>
        /// Reads row 0 of the customer lookup without checking the row count, so an id with no
        /// customer row throws here.
        /// </summary>
        private void GetandSetCutsomerDetilForBill()
        {
            // Same guard as the constructor's, checked again because the lookup needs a real
            // customer id.
            if (CID != "" && CID != "0")
            {
                System.Data.DataTable dt = RetailShop_POS.GernalClasses.DbAccess.Oneperameter("USP_Search_CustomerDetiasl_BaseOnID", CID, "@CID");
                System.Data.DataRow dr = dt.Rows[0];
                firstname = dr["First Name"].ToString();
                Lastname = dr["Last Name"].ToString();
                phone = dr["Telephone"].ToString();
                Area = dr["Area"].ToString();
                city = dr["City"].ToString();
                street = dr["Address"].ToString();
                House = dr["House No"].ToString();
            }

        }

        /// <summary>
        /// Draws one page from top to bottom. linepos is the running y position, and "linepos += n"
        /// inside a call both moves the cursor and supplies the new y. The handler never sets
        /// HasMorePages, so the receipt is always a single page.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Font p1 = new System.Drawing.Font("", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            int offset = 10;
            int linepos = 10;
            // The Spacing setting is the text width: it is the width of every wrapped rectangle
            // and sets the right column's x at len - 15. float.Parse throws if the setting is not
            // numeric, and the multiplication by 1.0f leaves the value unchanged.
            float len = float.Parse(RetailShop_POS.GernalClasses.SystemSettings.Spacing);
            len = len * 1.0f;
            float ImageWidth = float.Parse(RetailShop_POS.GernalClasses.SystemSettings.Spacing);
            ImageWidth = ImageWidth  * 1.0f;
            ImageWidth += 15;
           
            // Shop info is queried again on every PrintPage, so a preview plus several prints run
            // this query several times.
            System.Data.DataTable shopInfo = RetailShop_POS.GernalClasses.DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
            if (shopInfo.Rows.Count > 0)
            {
                System.Data.DataRow dr = shopInfo.Rows[0];
                // A database null image gives "" from ToString, so a shop with no logo skips this
                // block.
                if (dr["Image"].ToString() != "")
                {
                    byte[] images = (byte[])(dr["Image"]);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(images);

                    // The logo is scaled to 180x140 and drawn at x = 55. Starting from linepos 10,
                    // it is drawn at y 25, and the extra 140 moves the cursor to 165, just below
                    // the image.
                    System.Drawing.Bitmap bmpImg = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms), new System.Drawing.Size(180, 140));
                    e.Graphics.DrawImage(bmpImg, new System.Drawing.PointF(offset + 45, linepos += 15));


                    linepos += 140;
                }

            }


            // Used for all centred lines: text is centred within the rectangle's width len.
            StringFormat centerFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            centerFormat.Alignment = StringAlignment.Center;

            // Each shop line goes in a rectangle len wide whose height is the measured wrapped
            // height, truncated, plus 5, so long text wraps. For example, a measured 12.3 gives
            // 17, and the cursor then moves down by that height.
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName != "")
            {
                 RectangleF recF = new RectangleF(1,linepos += 15, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
                
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName, p1, System.Drawing.Brushes.Black,recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }

            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address != "")
            {
                RectangleF recF = new RectangleF(1,linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
               
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address2 != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address2 != "")
            {
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address2, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
                
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address2, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                    linepos += (int)recF.Height;
               
            }

            // Printed when either the post code or the city is set. Without a post code only the
            // city is drawn, but the rectangle's height is still measured from the combined
            // "post-city" text.
            if ((RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != "") || (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City != ""))
            {
                string strcomb = RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode + "-" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City;
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(strcomb, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
                if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != string.Empty)
                {
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode + "-" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                }
                else
                {

                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                }
                linepos += (int)recF.Height;
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country != null)
            {
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
               
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo != null)
            {
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
               
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax != string.Empty)
            {
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax, p1, System.Drawing.Brushes.Black, recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email != null)
            {
                RectangleF recF = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
                
                    g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email, p1, System.Drawing.Brushes.Black,recF, centerFormat);
                    linepos += (int)recF.Height;
                
            }
            // Bill number and date are centred, each advancing the cursor by its rectangle height
            // plus a 5-point gap.
            string b1strprint = "Bill No: " + BillNo;
            RectangleF recF2 = new RectangleF(1,linepos += 5, len, (int)e.Graphics.MeasureString(b1strprint, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

            g.DrawString("Bill No: " + BillNo, p1, System.Drawing.Brushes.Black, recF2, centerFormat);
            linepos += (int)recF2.Height;
            RectangleF recF1 = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(DateofBill, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

            g.DrawString(DateofBill, p1, System.Drawing.Brushes.Black,recF1, centerFormat);
            linepos += (int)recF1.Height;
            string csh = "Cashir: " + cashirname;
            RectangleF recF3 = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(csh, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
           
            // No StringFormat is passed here, so the cashier line is left-aligned rather than
            // centred.
            g.DrawString("Cashir: " + cashirname, p1, System.Drawing.Brushes.Black, recF3);
            linepos += (int)recF3.Height;

            // The customer block is drawn whenever CID is non-empty. Each row that follows is
            // shown only if its field is not empty.
            if (CID != "" && CID != string.Empty && CID != null)
            {
                g.DrawString("============= Customer Details =============", p1, System.Drawing.Brushes.Black,offset,linepos+=10);
                if (firstname != string.Empty)
                {
                    string n = "Name" + firstname;
                    // The label is left-aligned and the value is centred in the same rectangle.
                    // The height is measured from label and value joined together.
                    RectangleF recf = new RectangleF(1, linepos += 15, len, (int)e.Graphics.MeasureString(n, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                    g.DrawString("Name", p1, System.Drawing.Brushes.Black, recf);
                    g.DrawString(firstname.ToString(), p1, System.Drawing.Brushes.Black, recf,centerFormat);
                    linepos += (int)recf.Height;
                }
                if (phone != string.Empty)
                {
                    string t = "Telephon" + phone;
                    RectangleF recf = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(t, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                    g.DrawString("Telephon" , p1, System.Drawing.Brushes.Black,recf);
                    g.DrawString(phone , p1, System.Drawing.Brushes.Black,recf, centerFormat);
                    linepos += (int)recf.Height;
                }
                // The address row appears when either the house number or the street is set; both
                // go into one left-aligned line.
                if (street != string.Empty || House != string.Empty)
                {
                    string a = "Address" + House + " " + street;
                    RectangleF recf = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(a, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                    g.DrawString("Address: " + House + " " + street, p1, System.Drawing.Brushes.Black,recf);
                    linepos += (int)recf.Height;
                }

                if (Area != string.Empty)
                {
                    string b = "Area: " + Area;
                    RectangleF recf = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(b, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                    g.DrawString("Area: " + Area, p1, System.Drawing.Brushes.Black, recf);
                    linepos += (int)recf.Height;
                }
                if (city != string.Empty)
                {
                    string c = "City: " + city;
                    RectangleF recf = new RectangleF(1, linepos += 5, len, (int)e.Graphics.MeasureString(c, p1, (int)len, StringFormat.GenericTypographic).Height + 5);

                    g.DrawString("City: " + city, p1, System.Drawing.Brushes.Black, recf);
                    linepos += (int)recf.Height;
                }
            }
            // Column headers sit at fixed x positions: name at 10, price at 105, quantity at 158
            // and total at len - 15. The item rows below use the same positions.
            g.DrawString("------------------------------------------------------------------------", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
            g.DrawString("Name", p1, System.Drawing.Brushes.Black, offset, linepos += 10);
            g.DrawString("Price", p1, System.Drawing.Brushes.Black, offset + 95, linepos );
            g.DrawString("Qty", p1, System.Drawing.Brushes.Black, offset + (148 ), linepos);
            g.DrawString("Total(" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + ")", p1, System.Drawing.Brushes.Black, len-15, linepos);
            g.DrawString("------------------------------------------------------------------------", p1, System.Drawing.Brushes.Black, offset, linepos += 10);
           
            // Sums each item's VAT after rounding to two decimals; the subtotal uses this total
            // when VAT is included in prices.
            double totvat = 0;
            for (int i = 0; i < _List.Count; i++)
            {

                // Builds the display name: an item "Tea" with remarks "large" that is a combo
                // prints as "**Tea(large)".
                string nameSt = _List[i].Name;

                if (_List[i].Proremarks != null && _List[i].Proremarks != string.Empty && _List[i].Proremarks != "")
                {
                    nameSt = _List[i].Name + "(" + _List[i].Proremarks + ")";
                }
                if (_List[i].iscomboproducts)
                {
                    nameSt = "**" + nameSt;
                }
                g.DrawString(nameSt, p1, System.Drawing.Brushes.Black, offset, linepos += 15);

                // In multi-barcode mode the size/colour text gets its own line under the name,
                // which pushes the rest of the item down by 15.
                if (RetailShop_POS.GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
                {
                    g.DrawString(_List[i].sizcolor, p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                }
                // The VAT note, rate, quantity and amount share a row 14 points under the name
                // line.
                linepos += 14;
              
                   
                // Only items with a non-zero VAT percentage get a "Vat (p%)@amount" note, drawn at
                // the left in the name column.
                if ( _List[i].vateparecent != 0)
                {
                    string vatv = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(_List[i].Vatamount))).ToString();
                    g.DrawString("Vat  (" + _List[i].vateparecent + "%)@" + vatv, p1, System.Drawing.Brushes.Black, offset, linepos);
                    totvat += System.Convert.ToDouble(vatv);
                }
             
                string rstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(_List[i].Rate))).ToString();
                g.DrawString("@" + rstr, p1, System.Drawing.Brushes.Black, offset + 95, linepos);

                // Quantity is drawn with the default double formatting, so 2 prints as "2" and 1.5
                // as "1.5".
                g.DrawString(_List[i].Qty.ToString(), p1, System.Drawing.Brushes.Black, offset + 148, linepos);

                string amontstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(_List[i].amount))).ToString();
                g.DrawString(amontstr, p1, System.Drawing.Brushes.Black, len - 15, linepos);
                
                // A dashed line separates each item from the next.
                g.DrawString("------------------------------------------------------------------------", p1, System.Drawing.Brushes.Black, offset, linepos += 10);

            }

            // Only rows whose Gname is "0" count toward items and quantity. For example, three
            // rows with one whose Gname is not "0" give Total Items 2 and sum just those two
            // quantities.
            int TotalItems = _List.Count(l => l.Gname == "0");

            double TotalQty = _List.Where(m => m.Gname == "0").Sum(m => m.Qty);

            g.DrawString("Total Items:  " + TotalItems + "  ,Total Qty:" + TotalQty, p1, System.Drawing.Brushes.Black, new System.Drawing.Point(10, linepos += 15));
           
            // The discount line is skipped for an empty value or the exact text "0.00"; a value
            // stored as "0" is still printed.
            if (Discount != null && Discount != string.Empty && Discount != "0.00")
            {
                g.DrawString("Discount", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string drstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(Discount))).ToString();
                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + drstr, p1, System.Drawing.Brushes.Black, len-15, linepos);
               
                if (disreason != string.Empty)
                {
                    g.DrawString(disreason, p1, System.Drawing.Brushes.Black,offset,linepos+=15);
                }
            }
            // Subtotal is the bill amount minus the discount. When the shop's VAT state is
            // "Include", the summed item VAT is also taken off: 110 - 10 VAT - 0 discount = 100.
            g.DrawString("Sub Total " + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign, p1, System.Drawing.Brushes.Black, offset, linepos += 15);
            double subtotal = System.Convert.ToDouble(BillAmount) - System.Convert.ToDouble(Discount);
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Vatstate == "Include")
            {
                subtotal = System.Convert.ToDouble(BillAmount) - totvat - System.Convert.ToDouble(Discount);
            }
            string subs = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(subtotal))).ToString();
            g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + subs, p1, System.Drawing.Brushes.Black, len-15, linepos);
            g.DrawString("VAT", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
            // Shows the bill-level VAT figure read in the constructor, not the per-item total
            // summed above.
            g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + VatAmount, p1, System.Drawing.Brushes.Black, len - 15, linepos);
            g.DrawString("Total Amount", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
            string recestr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(recebable))).ToString();
            g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + recestr, p1, System.Drawing.Brushes.Black, len-15, linepos);
            // When there is change, it is added to the paid amount for the payment line: paid 80
            // with change 20 prints 100.
            double paidst = System.Convert.ToDouble(paidAmount);
            if (chnage != null && chnage != string.Empty && chnage != "0.00" && chnage != "0")
            {
                paidst = System.Convert.ToDouble(paidAmount) + System.Convert.ToDouble(chnage);
            }
            string paidstaus = "Paid";
            // Bills whose payment type is "Hold" are labelled Unpaid; every other type is labelled
            // Paid.
            if (payby == "Hold")
            {
                paidstaus = "Unpaid";
            }

            // A split payment prints cash and card from the first two comma-separated parts of
            // Partialpayment. Fewer than two parts makes the index throw.
            if (payby == "SPLIT PAYMENT")
            {
                g.DrawString(payby, p1, System.Drawing.Brushes.Black, offset, linepos += 15);

                string[] str = Partialpayment.Split(',');

                string v = str[0].ToString();
                string cash = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(v))).ToString();
                g.DrawString("Cash: " + cash, p1, System.Drawing.Brushes.Black, offset, linepos += 15);

                string v2 = str[1].ToString();
                string crad = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(v2))).ToString();
                g.DrawString("Card: " + crad, p1, System.Drawing.Brushes.Black, offset, linepos += 15);
            }
            else
            {
                g.DrawString(paidstaus + "(" + payby + ")", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string paidstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(paidst))).ToString();
                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + paidstr, p1, System.Drawing.Brushes.Black, len-15, linepos);
            }
            
            // Same non-zero test as the one used for paidst, so the change line appears exactly
            // when change was added to the paid figure.
            if (chnage != null && chnage != string.Empty && chnage != "0.00" && chnage != "0")
            {
                g.DrawString("Change", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string chnstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(chnage))).ToString();

                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + chnstr, p1, System.Drawing.Brushes.Black, len-15, linepos);
            }
            if (creditamount != null && creditamount != string.Empty && creditamount != "0.00" && creditamount != "0")
            {
                g.DrawString("Credit", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string rstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(creditamount))).ToString();

                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + rstr, p1, System.Drawing.Brushes.Black, len-15, linepos);
            }
            if (previouscredit != null && previouscredit != string.Empty && previouscredit != "0.00" && previouscredit != "0")
            {
                g.DrawString("Previous Credit", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string prstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(previouscredit))).ToString();

                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + prstr , p1, System.Drawing.Brushes.Black, len-15, linepos);
            }
            if (balanceamount != null && balanceamount != string.Empty && balanceamount != "0.00" && balanceamount != "0")
            {
                g.DrawString("Balance", p1, System.Drawing.Brushes.Black, offset, linepos += 15);
                string bastr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(balanceamount))).ToString();

                g.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + bastr, p1, System.Drawing.Brushes.Black, len-15, linepos);
            }
            g.DrawString("------------------------------------------------------------------------", p1, System.Drawing.Brushes.Black, offset, linepos += 10);
            
            // Reads the VAT percentages from column 1 of up to two category rows. A rate that is
            // missing stays 0.
            System.Data.DataTable  dtz = RetailShop_POS.GernalClasses.DbAccess.Oneperameter("USP_Select_Category", "VAT Percentage", "@CatType");
            double qr1 =0 ;
            double qr2 = 0;
            if (dtz.Rows.Count > 0)
            {
                qr1 =System.Convert.ToDouble( dtz.Rows[0][1]);
            }
            if (dtz.Rows.Count > 1)
            {
                qr2 = System.Convert.ToDouble(dtz.Rows[1][1]);
            }

            double tot = 0;
            double tot1 = 0;
            for (int i = 0; i < _List.Count; i++)
            {
                // Items are matched to a rate by exact double equality, and their VAT amounts are
                // summed per rate for the breakdown lines.
                if (_List[i].vateparecent ==qr1)
                {
                    tot += _List[i].Vatamount;
                }
                if (_List[i].vateparecent == qr2)
                {
                    tot1 += _List[i].Vatamount;
                }

            }
            if (tot != 0)
            {
                string vstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(tot))).ToString();

                g.DrawString("VAT (" + qr1 + "%)=" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + vstr, p1, System.Drawing.Brushes.Black, new System.Drawing.Point(10, linepos += 15));
            }
            if (tot1 != 0)
            {
                string vstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(tot1))).ToString();
                g.DrawString("VAT (" + qr2 + "%)=" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " " + vstr, p1, System.Drawing.Brushes.Black, new System.Drawing.Point(10, linepos += 15));
            }
            // The grand VAT line is shown only when the two rate totals, rounded to two decimals,
            // are not zero.
            string totvatstr = System.Convert.ToDecimal(string.Format("{0:0.00}", System.Convert.ToDecimal(tot + tot1))).ToString();
            if (totvatstr != "0" && totvatstr != "0.00")
            {
                g.DrawString("TOTAL VAT " + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.crancysign + " :" + totvatstr , p1, System.Drawing.Brushes.Black, new System.Drawing.Point(10, linepos += 15));
            }
        
        
        
            // The PictureBox only holds the Code128 barcode image of the bill number and its
            // 228x63 size; it is never shown on screen.
            System.Windows.Forms.PictureBox bar = new System.Windows.Forms.PictureBox();

            bar.Width = 228;
            bar.Height = 63;
            Zen.Barcode.Code128BarcodeDraw QRcode = Zen.Barcode.BarcodeDrawFactory.Code128WithChecksum;
            bar.Image = QRcode.Draw(BillNo, 80);

            // With the bottom receipt setting on, the barcode is drawn at half size: 228/2 - 5 =
            // 109 wide and 63/2 - 5 = 26 high by integer division. The bill number is printed
            // beneath it.
            if (RetailShop_POS.GernalClasses.SystemSettings.showbottomreceipt == "Yes")
            {
                e.Graphics.DrawImage(bar.Image, 20, linepos += 25, bar.Width / 2 - 5, bar.Height / 2 - 5);
                g.DrawString(BillNo, p1, System.Drawing.Brushes.Black, new System.Drawing.Point(20, linepos += 30));
            }
            // Remarks are drawn centred, with 5 extra points added to the measured height, and the
            // cursor moves down by the height plus 5.
            if (remarks != string.Empty)
            {
                RectangleF recF = new RectangleF(1, linepos += 10, len, (int)e.Graphics.MeasureString(remarks, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
                recF.Height += 5;
                e.Graphics.DrawString(remarks, p1, System.Drawing.Brushes.Black, recF, centerFormat);

                linepos += (int)recF.Height+5;
            
            }
            // The receipt footer text from shop info is centred and padded the same way; "+=+" is
            // just += applied to a positive value.
            RectangleF recF4 = new RectangleF(1,linepos += 10, len, (int)e.Graphics.MeasureString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ReciptTex, p1, (int)len, StringFormat.GenericTypographic).Height + 5);
            recF4.Height += 5;
            e.Graphics.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ReciptTex, p1, System.Drawing.Brushes.Black, recF4, centerFormat);

            linepos +=+ (int)recF4.Height+5;
            // The two-line footer tag is drawn unless the setting is exactly "Yes".
            if (RetailShop_POS.GernalClasses.SystemSettings.Hidebutomtag != "Yes")
            {
                RectangleF recf3 = new RectangleF(15, linepos += 15, len , 25);
                g.DrawString("Copyright & POS Solution", p1, System.Drawing.Brushes.Black, recf3, centerFormat);
                RectangleF recf2 = new RectangleF(15, linepos += 15 , len , 25);
                g.DrawString(RetailShop_POS.GernalClasses.SystemSettings.SoftwareCompanyName, p1, System.Drawing.Brushes.Black, recf2, centerFormat);
            }
        }

       


    }
}
