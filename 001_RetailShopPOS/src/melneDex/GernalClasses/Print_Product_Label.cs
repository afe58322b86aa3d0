/*
 * Prints one product label for each sold item line of a bill. The constructor loads the bill's
 * item rows through getprodDT and copies each row into instance fields. It then works out an
 * expiry date from the bill date and a shared day count, and calls Print on a new PrintDocument.
 * The PrintPage handler reads those fields, so they must be set before each Print call. The
 * handler draws the shop logo, product text, dates, batch, weight and shop contact lines from top
 * to bottom, using shared label settings and shop details.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using RetailShop_POS.GernalClasses;

namespace melneDex.GernalClasses
{
    public class Print_Product_Label
    {
        private string Bilno;

        /// <summary>
        /// These fields carry one item row from the constructor loop to prolabelprint_PrintPage.
        /// Each iteration overwrites them just before its Print call, so each label shows its own
        /// row.
        /// </summary>
        string name;
        string Batch;
        string ingrediant;
        string qty;
        DateTime expdate;
        /// <summary>
        /// All printing happens inside the constructor: creating the object prints one label per
        /// item row, and prints nothing when the bill has no matching rows.
        /// </summary>
        public Print_Product_Label(string _BillNo)
        {
            Bilno = _BillNo;
            DataTable dtprod = getprodDT();
            if (dtprod.Rows.Count > 0)
            {
                foreach (DataRow oitem in dtprod.Rows)
                {
                        name = oitem["Name"].ToString();
                        Batch = oitem["batchNo"].ToString();
                        ingrediant = oitem["Ingredient"].ToString();
                        qty = oitem["Qty"].ToString();
                        // Convert.ToDateTime throws if the Date column is DBNull, which ends the
                        // loop before the remaining labels.
                        DateTime date = Convert.ToDateTime(oitem["Date"]);
                        // An empty day count is replaced with "0" in the shared
                        // ShoopinfoForReportscls field itself, so later callers also see 0. Text
                        // that is not a number, or is outside the Int16 range, makes
                        // Convert.ToInt16 throw.
                        if (ShoopinfoForReportscls.expafterdays == "")
                        {
                            ShoopinfoForReportscls.expafterdays = "0";
                        }
                        // Example: with expafterdays "5", the expiry is five days after the bill
                        // date, and the bill's time of day is kept.
                        expdate = date.AddDays(Convert.ToInt16(ShoopinfoForReportscls.expafterdays));
                        // Each row gets its own PrintDocument and print job on the printer named
                        // in SystemSettings.printernameforslip. The handler never sets
                        // HasMorePages, so each job is one page.
                        PrintDocument pro = new PrintDocument();
                        pro.PrintPage += new PrintPageEventHandler(prolabelprint_PrintPage);
                        pro.PrinterSettings.PrinterName = RetailShop_POS.GernalClasses.SystemSettings.printernameforslip;
                        pro.Print();
                }
            }
        }

        /// <summary>
        /// xpos is the running y coordinate and xaxes1 the fixed left edge. Each text block adds 2
        /// to xpos and is measured wrapped to labelwidth. It is then drawn in a rectangle one unit
        /// taller than that measure, and xpos advances by the rectangle's height.
        /// </summary>
        private void prolabelprint_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Settings that are empty or "No" get defaults (font sizes 10, width 220, left edge
            // 30). These are written straight into the shared prolabelsettings fields, so they
            // persist for later labels. Non-numeric values make the Convert calls below throw.
            if (prolabelsettings.pronamesize == "" || prolabelsettings.pronamesize == "No")
            {
                prolabelsettings.pronamesize = "10";
            }
            if (prolabelsettings.proRatesize == "" || prolabelsettings.proRatesize == "No")
            {
                prolabelsettings.proRatesize = "10";
            }
            if (prolabelsettings.gernalsize == "" || prolabelsettings.gernalsize == "No")
            {
                prolabelsettings.gernalsize = "10";
            }
            if (prolabelsettings.labelwidth == "" || prolabelsettings.labelwidth == "No")
            {
                prolabelsettings.labelwidth = "220";
            }
            if (prolabelsettings.labelxaxes == "" || prolabelsettings.labelxaxes == "No")
            {
                prolabelsettings.labelxaxes = "30";
            }
            Font prolabelfontdescription_bold = new Font("Arial", Convert.ToInt32(prolabelsettings.pronamesize), FontStyle.Bold,
                GraphicsUnit.Point);
            Font prolabelfont = new Font("Arial", Convert.ToInt32(prolabelsettings.proRatesize), FontStyle.Regular, GraphicsUnit.Point);
            Font gerneralfont = new Font("Arial", Convert.ToInt16(prolabelsettings.gernalsize), FontStyle.Regular);
            int xpos = 10;
            int xaxes1 = Convert.ToInt32(prolabelsettings.labelxaxes);

            int labelwidth = Convert.ToInt32(prolabelsettings.labelwidth);

            // Only the first row of the shop info result is used. A DBNull Image becomes an empty
            // string and skips the logo.
            DataTable data = DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
            if (data.Rows.Count > 0)
            {
                DataRow dt = data.Rows[0];

                if (dt["Image"].ToString() != "")
                {
                    byte[] imageData = (byte[])dt["Image"];
                    MemoryStream ms = new MemoryStream(imageData);
                    // The logo is scaled to 180 by 140, then 170 is added to xpos, leaving a
                    // 30-unit gap. Example: starting at 10, the image spans 10 to 150, and the
                    // next block starts at 180 + 2 = 182.
                    Bitmap bitmap = new Bitmap(Image.FromStream(ms), new Size(180, 140));
                    e.Graphics.DrawImage(bitmap, new PointF(xaxes1, xpos));
                    xpos += 170;
                }
            }



            if (name != "" && name != string.Empty)
            {

                var particularspos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
                 (int)e.Graphics.MeasureString(name, prolabelfontdescription_bold, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString(name, prolabelfontdescription_bold, Brushes.Black, particularspos);
                xpos += (int)particularspos.Height;
            }
            if (ingrediant != "" && ingrediant != string.Empty)
            {

                var particularspos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
                 (int)e.Graphics.MeasureString(ingrediant, gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString(ingrediant, gerneralfont, Brushes.Black, particularspos);
                xpos += (int)particularspos.Height;
            }
            // The packaging line shows the current date at print time. The expiry line below is
            // based on the bill date.
            var timepos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
                (int)e.Graphics.MeasureString("Expiry Date: " + expdate.ToString("dd-MM-yyyy"), gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
            g.DrawString("Packaging Date: " + DateTime.Now.ToString("dd-MM-yyyy"), gerneralfont, Brushes.Black, timepos);
            xpos += (int)timepos.Height;

            var billposexpairydate = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
              (int)e.Graphics.MeasureString("Expiry Date: " + expdate.ToString("dd-MM-yyyy"), gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
            g.DrawString("Expiry Date: " + expdate.ToString("dd-MM-yyyy"), gerneralfont, Brushes.Black, billposexpairydate);
            xpos += (int)billposexpairydate.Height;

            if (Batch != "" && Batch != string.Empty)
            {

                var particularspos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
               (int)e.Graphics.MeasureString("Batch Code: " + Batch, gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString("Batch Code: " + Batch, gerneralfont, Brushes.Black, particularspos);
                xpos += (int)particularspos.Height;
            }


            var Shopnamepos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
          (int)e.Graphics.MeasureString("NET WEIGHT: " + qty, prolabelfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
            // qty is printed as stored, with a fixed KG suffix. No unit conversion happens here.
            g.DrawString("NET WEIGHT: " + qty + " KG", prolabelfont, Brushes.Black, Shopnamepos);
            xpos += (int)Shopnamepos.Height;

            // Shop name, contact number and address come from the static ShoopinfoForReportscls
            // holder, and each line is skipped when empty.
            if (ShoopinfoForReportscls.ShopName != "" && ShoopinfoForReportscls.ShopName != string.Empty)
            {

                var Shopnamepos1 = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
               (int)e.Graphics.MeasureString(ShoopinfoForReportscls.ShopName, gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString(ShoopinfoForReportscls.ShopName, gerneralfont, Brushes.Black, Shopnamepos1);
                xpos += (int)Shopnamepos1.Height;
            }

            if (ShoopinfoForReportscls.ContectNo != "" && ShoopinfoForReportscls.ContectNo != string.Empty)
            {

                var Telephonepos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
              (int)e.Graphics.MeasureString(ShoopinfoForReportscls.ContectNo, gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString(ShoopinfoForReportscls.ContectNo, gerneralfont, Brushes.Black, Telephonepos);
                xpos += (int)Telephonepos.Height;
            }

            if (ShoopinfoForReportscls.address != "" && ShoopinfoForReportscls.address != string.Empty)
            {

                var Addresspos = new RectangleF(xaxes1, xpos = xpos + 2, labelwidth,
              (int)e.Graphics.MeasureString(ShoopinfoForReportscls.address, gerneralfont, labelwidth, StringFormat.GenericTypographic).Height + 1);
                g.DrawString(ShoopinfoForReportscls.address, gerneralfont, Brushes.Black, Addresspos);
                xpos += (int)Addresspos.Height;
            }

        }

        /// <summary>
        /// Returns one row per sold item on the bill. Each row is joined to the product details for
        /// name, ingredient and batch, and to the bill header for its date. Inner joins drop items
        /// that lack either match. A null Bilno is sent as DBNull, so no row matches, and the
        /// constructor then prints nothing.
        /// </summary>
        private DataTable getprodDT()
        {
            string selectCmd = @"
  SELECT    c.Billdate as 'Date', p.Name   as 'Name' ,p.Ingredient ,p.batchNo ,s.Qty as 'Qty' ,coalesce(NoofBoxprinting,1) as 'NoofBoxPrint'       
  FROM [dbo].[Sold_Items_Details] s
  inner join [dbo].[Product_Details] p   on s.PID=p.PID 
inner join Customer_Bill_Details c on s.BilNo=c.BilNo
where s.BilNo=@BilNo  ";


            DataTable dt = new DataTable();
            using (
                    var conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))

            {
                conn.Open();
                using (var cmd = new SqlCommand(selectCmd, conn))
                {
                    cmd.Parameters.AddWithValue("@BilNo", (object)Bilno ?? DBNull.Value);

                    // DataTable.Load reads the whole result before the using block closes the
                    // connection.
                    SqlDataReader sdr = cmd.ExecuteReader();
                    dt.Load(sdr);
                }
            }
            return dt;
        }
    }
}
