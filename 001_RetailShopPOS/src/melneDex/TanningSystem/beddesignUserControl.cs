/*
 * A single tanning-bed tile that keeps one session's state in its own labels and uses the button's
 * back color as the bed status: green is free, red is running, yellow means time is up. Clicking a
 * green tile collects a customer and the wanted minutes, records the session in three database
 * writes and starts a one-second countdown. Clicking a red tile frees the bed after confirmation,
 * and clicking a yellow one offers a receipt and then frees it. The hidden labels are the shared
 * store that the SQL helpers and the receipt painter read, so they must be filled before those
 * run. A host can restore a running session by setting isbusybed and remaningtime before Load
 * fires.
 */
using melneDex.GernalClasses;
using InvenToryComputer.Moodels;
using RestSharp;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
namespace melneDex.TanningSystem
{
    public partial class beddesignUserControl : UserControl
    {
        /// <summary>
        /// Whole minutes left, set only when a session starts or is restored and never lowered by
        /// the ticks, so it is zero only for a session that began on its last minute.
        /// </summary>
        private int remaining;
      /// <summary>
      /// Seconds left in a session being restored; read once in the Load handler, so it must be set
      /// before the control loads.
      /// </summary>
      public int remaningtime { get; set; }
        /// <summary>
        /// When true, the Load handler treats the tile as already running and resumes or flags the
        /// countdown.
        /// </summary>
        public bool isbusybed { get; set; }
        /// <summary>
        /// Backed by a label rather than a field, so the value is what the receipt prints and what
        /// saveactivebeddetails sends as the name.
        /// </summary>
        public string customername
        {
            get { return cusnamelabel.Text; }
            set { cusnamelabel.Text = value; }
        }
        /// <summary>
        /// Backed by a hidden label that every SQL helper reads as the customer key.
        /// </summary>
        public string CID
        {
            get { return CIDlabel.Text; }
            set { CIDlabel.Text = value; }
        }
        /// <summary>
        /// Holds DateTime.Now as text once a session starts; cleared to empty when the bed is
        /// freed.
        /// </summary>
        public string starttime
        {
            get { return startdatetimelabel.Text; }
            set { startdatetimelabel.Text = value; }
        }
        /// <summary>
        /// Text form of the customer's minute balance before this session; the helpers convert it
        /// with Convert.ToInt16, so it must stay a whole number within Int16 range or they throw.
        /// </summary>
        public string  availableminuts
        {
            get { return availablemintslabel.Text; }
            set { availablemintslabel.Text = value; }
        }

        /// <summary>
        /// Minutes booked for this session; also converted with Convert.ToInt16 for the end time
        /// and remaining-minute sums.
        /// </summary>
        public string Usedminuts
        {
            get { return usedminutslabel.Text; }
            set { usedminutslabel.Text = value; }
        }

        /// <summary>
        /// Seconds part of the countdown display.
        /// </summary>
        public string timer
        {
            get  { return timerlabel.Text; }
            set { timerlabel.Text = value; }
        }
        public string buutontext
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }
        /// <summary>
        /// The button's Name doubles as the bed number used as the key in Active_Tanning_Bed and in
        /// the receipt's station line.
        /// </summary>
        public string bedname
        {
            get { return button1.Name; }
            set { button1.Name = value; }
        }
        /// <summary>
        /// Setting this changes the tile's status, since the click and tick handlers branch on the
        /// exact colors Green, Red and Yellow.
        /// </summary>
        public Color btnbackcolor
        {
            get { return button1.BackColor; }
            set { button1.BackColor = value; }
        }
        /// <summary>
        /// Seconds left in the current minute; starts at 60 and counts down once per tick.
        /// </summary>
        private int counter = 60;
        /// <summary>
        /// Booked session length in seconds, set from the dialog's minutes on each green click.
        /// </summary>
        int timeinsecodn = 0;
        public beddesignUserControl()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
           
            // Yellow means the countdown finished; the receipt is offered first because freeupbed
            // clears the labels the receipt prints from.
            if(button1.BackColor == Color.Yellow)
            {
                MexgBox mx = new MexgBox();
                mx.MessageTxt = "PRINT RECEIPT";
                mx.MsgType = "confo";
                mx.isconfarmation = true;
                mx.ShowDialog();
                if(mx.dilogresult) {
                    printslip(button1.Name);
                    

                }
                // Runs whether or not a receipt was printed, returning the tile to green.
                freeupbed(button1.Name);
               
            }

           
           else if (button1.BackColor == Color.Green)
            {
                // Opened in tanning mode; its outputs decide whether a session can start.
                RetailShop_POS.Customer_Details cd = new RetailShop_POS.Customer_Details();
                cd.istanning = true;
                cd.ShowDialog();

                var customerId = cd.CustmID;
                string customername = cd.CustomName;
                double availiableminuts = cd.Availableminuts;
                int ustousedminutss = cd.wanttouseminuts;
                 // For example, 20 wanted minutes gives 1200 seconds.
                 timeinsecodn =ustousedminutss * 60 ;

                // Nothing changes and no timer starts when the customer ID is null or empty or the
                // wanted minutes are zero.
                if (readyfortanning(customerId, ustousedminutss))
                {
                    // The labels are filled before the database calls because all three helpers
                    // read their values from these labels.
                    cusnamelabel.Text = customername;
                    CIDlabel.Text = customerId;
                    availablemintslabel.Text = availiableminuts.ToString();
                    usedminutslabel.Text = ustousedminutss.ToString();
                    // The three writes each open their own connection and commit separately, so if
                    // a later one throws, the earlier ones stay in place.
                    saveactivebeddetails();
                    subtractminutsfromcustomeraccount();
                    saveinusedminutstable();
                    startdatetimelabel.Text = DateTime.Now.ToString();
                    button1.BackColor = Color.Red;
                    // One minute is taken off because the counter covers the current minute: 20
                    // minutes gives (1200 - 60) / 60 = 19 on the minute label with 60 on the
                    // seconds label.
                    int time = timeinsecodn - 60;
                    int times= time/60;
                    minutslabel.Text = times.ToString();
                    remaining = Convert.ToInt16(minutslabel.Text);
                    timer1.Interval = 1000;
                    timer1.Start();
                    timerlabel.Text = counter.ToString();

                }
            }
            else
            {
                // Any other color, in practice red for a running session, asks before freeing.
                MexgBox mx = new MexgBox();
                mx.MessageTxt = "Do you want to free up the Bed";
                mx.MsgType = "confo";
                mx.isconfarmation = true;
                mx.ShowDialog();
                if(mx.dilogresult) { 
                freeupbed(button1.Name);

                    // The timer is stopped only when the user confirms, so cancelling leaves the
                    // countdown running.
                    timer1.Stop();
                    minutslabel.Text = "0";
                    timerlabel.Text = "0";

                }
               
            }
        }
        /// <summary>
        /// Removes the bed's active row by its number and resets every label and the color, leaving
        /// the tile ready for a new green click.
        /// </summary>
        private void freeupbed(string bedno)
        {
            deletefromactivetanning(bedno);


            

            button1.BackColor = Color.Green;
            button1.ForeColor = Color.White;
            cusnamelabel.Text = "";
            CIDlabel.Text= "";
            availablemintslabel.Text = "";
            usedminutslabel.Text = "";
            startdatetimelabel.Text="";
            // Shows "00" here; the confirm path in the click handler then overwrites both with
            // "0".
            minutslabel.Text = "00";
            timerlabel.Text = "00";
        }
        private void printslip(string name)
        {
            // A setting of exactly "Yes" shows a preview; any other value prints straight to the
            // default printer.
            if (RetailShop_POS.GernalClasses.SystemSettings.bilprintprivew=="Yes"){
                printPreviewDialog1.Document = printDocument1;

                printPreviewDialog1.ShowDialog();
            }
            else{
                printDocument1.Print(); 
            }

        }


        /// <summary>
        /// A null bed number is sent as an empty string, which matches no row unless a bed was
        /// saved with that name.
        /// </summary>
        private void deletefromactivetanning(string bedno)
        {
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand com = new SqlCommand("DELETE FROM [dbo].[Active_Tanning_Bed] WHERE [bedno]=@bedno", conn))
                {
                    com.Parameters.AddWithValue("@bedno", bedno ?? "");
                    com.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Logs the session as a usage record; the end time is now plus the used minutes, so 20
        /// minutes started at 10:00 gives 10:20.
        /// </summary>
        private void saveinusedminutstable()
        {
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand("USP_Insert_Usedminut_Details", conn))
                {
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.AddWithValue("@CID", CIDlabel.Text);
                    com.Parameters.AddWithValue("@datetime", DateTime.Now.Date);
                    com.Parameters.AddWithValue("@starttime", DateTime.Now.ToShortTimeString());
                    DateTime now = DateTime.Now;
                    DateTime dateTime = now.AddMinutes(Convert.ToInt16(usedminutslabel.Text));
                    com.Parameters.AddWithValue("@Endintime", dateTime); 
                    com.Parameters.AddWithValue("@previousminuts", availablemintslabel.Text);
                    com.Parameters.AddWithValue("@usedminuts", usedminutslabel.Text);
                    // Remaining balance, for example 30 available minus 20 used gives 10.
                    int akk = Convert.ToInt16(availablemintslabel.Text) - Convert.ToInt16(usedminutslabel.Text);
                    com.Parameters.AddWithValue("@remaningminuts", akk);
                    com.Parameters.AddWithValue("@Emid", RetailShop_POS.GernalClasses.ActiveEmployedetails.EmID); 
                   com.Parameters.AddWithValue("@Bedno", button1.Name);
                    com.ExecuteNonQuery(); 
                }
            }
      
     

        }
        /// <summary>
        /// Overwrites the customer's stored balance with available minus used, e.g. 30 - 20 stores
        /// "10"; the value is sent as text.
        /// </summary>
        private void subtractminutsfromcustomeraccount()
        {
            int newminuts = Convert.ToInt16(availablemintslabel.Text) - Convert.ToInt16(usedminutslabel.Text);

            using(SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using(SqlCommand com = new SqlCommand("UPDATE [dbo].[Tinning_TotalMinuts]  SET  [Minuts]=@Minuts WHERE [CID] =@CID ", conn))
                {
                    com.Parameters.AddWithValue("@Minuts", newminuts.ToString());
                    com.Parameters.AddWithValue("@CID", CIDlabel.Text ?? "");
                    com.ExecuteNonQuery();
                }
            }
         
        }

        /// <summary>
        /// Stores the running session under the button's Name, the same key deletefromactivetanning
        /// later removes.
        /// </summary>
        private void saveactivebeddetails()
        {
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand("USP_ActiveDetails_Savetanning", conn))
                {
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.AddWithValue("@CID", CIDlabel.Text);
                    com.Parameters.AddWithValue("@Cname", cusnamelabel.Text);
                    com.Parameters.AddWithValue("@STartingtime", DateTime.Now.ToShortTimeString());
                    DateTime now = DateTime.Now;
                    DateTime dateTime = now.AddMinutes(Convert.ToInt16(usedminutslabel.Text));
                    com.Parameters.AddWithValue("@Endingtime", dateTime); 
                    com.Parameters.AddWithValue("@availableminuts", availablemintslabel.Text);
                    com.Parameters.AddWithValue("@usedminuts", usedminutslabel.Text);
                    int akk = Convert.ToInt16(availablemintslabel.Text) - Convert.ToInt16(usedminutslabel.Text);
                    com.Parameters.AddWithValue("@Remaningminuts", akk);
                    com.Parameters.AddWithValue("@bedno", button1.Name );
                    com.ExecuteNonQuery();

                }
            }
        }


        /// <summary>
        /// Only checks that a customer was chosen and minutes are non-zero; negative minutes pass.
        /// </summary>
        private bool readyfortanning(string cid , double wanttousedminuts)
        {
            if(cid !=null && cid !=String.Empty && wanttousedminuts !=0 )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs each second while the timer is on: the counter falls to zero, then one minute is
        /// taken from the minute label and the counter refills to 60.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            counter -= 1;
            if (counter == 0)
            {
                // The last minute has run out, so the tile turns yellow and the timer stops with
                // the counter left at 0.
                if (minutslabel.Text == "0")
                {
                    button1.BackColor = Color.Yellow;
                    button1.ForeColor = Color.Black;

                    timer1.Stop();
                }
                else
                {

                    // Converts the minute label to seconds and back after removing one minute,
                    // e.g. 19 gives (1140 - 60) / 60 = 18.
                    int mn = Convert.ToInt16(minutslabel.Text) * 60;
                    int timecalculation = 0;
                    if (mn > 0)
                    {
                        timecalculation = mn - 60;

                        timecalculation = timecalculation / 60;
                    }
                    if (timecalculation >= 0)
                    {
                        counter = 60;
                    }
                    
                    minutslabel.Text = timecalculation.ToString();
                }
            }
            timerlabel.Text = counter.ToString();
            // Catches a session that began with zero whole minutes once its only minute's counter
            // reaches 0.
            if (remaining == 0 && timerlabel.Text == "0")
            {

                button1.BackColor = Color.Yellow;
                button1.ForeColor = Color.Black;

                timer1.Stop();
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Sizes come from settings strings; a value that isn't a whole number makes
            // Convert.ToInt16 throw and the page fail to render.
            Font font = new Font("Arial", Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.ReportSize), FontStyle.Bold);
            Font NameFont = new Font("Arial", Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.ResturntSize), FontStyle.Bold);
            Font HindiFont = new Font("Arial", Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.ReportSize), FontStyle.Regular);
            Font addressFont = new Font("Arial", Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.ReportSize) - 2, FontStyle.Bold);
            Font taxaddressFont = new Font("Arial",Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.ReportSize) - 2, FontStyle.Regular);



            int line = Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.Spacing);
            int x = 10;
            int y = 0;
            y = 10;
            StringFormat _sf = new StringFormat();
            _sf.LineAlignment = StringAlignment.Near;
            _sf.Alignment = StringAlignment.Near;
            // The first row of the shop info supplies an optional logo stored as bytes.
            DataTable dp = RetailShop_POS.GernalClasses.DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
            if (dp.Rows.Count > 0)
            {
                DataRow dr = dp.Rows[0];
                if (dr["Image"].ToString() != "")
                {
                    byte[] Imagess = (byte[])dr["Image"];
                    MemoryStream msss = new MemoryStream(Imagess);
                    // The logo is scaled to 180 by 140 regardless of its source size.
                    Bitmap bmpsss = new Bitmap(Image.FromStream(msss), new Size(180, 140));
                    // Spacing below 180 is treated as a narrow paper width, so the logo is drawn
                    // nearer the left edge.
                    if (Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.Spacing) < 180)
                    {
                        e.Graphics.DrawImage(bmpsss, new PointF(x + 15, y));
                    }
                    else
                    {

                        e.Graphics.DrawImage(bmpsss, new PointF(x + 45, y));
                    }
                }
                else
                {
                    // Pulls y back so the shop name's +155 lands at 10, where the logo would have
                    // started; with a logo the name lands at 165, below the 140-high image.
                    y = y - 155;
                }
            }
            int ss = 15;
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName != "")
            {
                // Each printed line advances y before drawing, 155 after the logo and then 22 per
                // line, so skipped fields leave no gap.
                graphics.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ShopName, font, Brushes.Black, ss, y = y + 155, _sf);
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address != "")
            {
                graphics.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.address, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            if ((RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode != "") || (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City != null && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City != ""))
            {
                graphics.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.PostCode + "-" + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.City, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country != null)
            {
                graphics.DrawString(RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Country, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo != null)
            {
                graphics.DrawString(ReciptLanguageClass.Telphone + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ContectNo, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax != null)
            {
                graphics.DrawString(ReciptLanguageClass.Fax + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Fax, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            if (RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email != "" && RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email != null)
            {
                graphics.DrawString(ReciptLanguageClass.Email + RetailShop_POS.GernalClasses.ShoopinfoForReportscls.Email, font, Brushes.Black, ss, y = y + 22, _sf);
            }
            graphics.DrawString(""+DateTime.Now, font, Brushes.Black, ss, y = y + 22, _sf);
            graphics.DrawString("STATION "+bedname, font, Brushes.Black, ss, y = y + 22, _sf);
            graphics.DrawString("-------------------------------------------------------------------------------------", font, Brushes.Black, ss, y = y + 22, _sf);
           
            graphics.DrawString("Customer ID: " + CIDlabel.Text, font, Brushes.Black, 15, y = y + 22, _sf);
            graphics.DrawString("Customer Name: " + cusnamelabel.Text, font, Brushes.Black, 15, y = y + 22, _sf);

            graphics.DrawString("Available Minuts: " + availablemintslabel.Text, font, Brushes.Black, 15, y = y + 22, _sf);
            graphics.DrawString("Used Minuts: " + usedminutslabel.Text, font, Brushes.Black, 15, y = y + 22, _sf);

            // Printed remaining minutes are recomputed from the labels, e.g. 30 available and 20
            // used prints 10.
            int ocal = Convert.ToInt16(availablemintslabel.Text) - Convert.ToInt16(usedminutslabel.Text);
            graphics.DrawString("Remaning Minuts: " + ocal, font, Brushes.Black, 15, y = y + 22, _sf);

            string sendticket = RetailShop_POS.GernalClasses.ShoopinfoForReportscls.ReciptTex;


            // Wrap width in characters; 40 for wider paper, 32 when Spacing is under 180, matching
            // the logo offset test.
            int maxlengthchar = 40;
            if (Convert.ToInt16(RetailShop_POS.GernalClasses.SystemSettings.Spacing) < 180)
            {
                maxlengthchar = 32;
            }
            // Split with no arguments breaks on any whitespace, so runs of spaces yield empty
            // words that add nothing.
            string[] Datawords = sendticket.Split();
            string resultstring = "";
            int currentlength = 0;
            int nextheith = 0;
            int lineadd = 0;


            foreach (string s in Datawords)
            {
                // A word that would overflow is still appended to the current line and the line
                // break follows it, e.g. at width 32 with 30 used, a 7-letter word ends that line
                // at 38 characters.
                if (s.Length + currentlength > maxlengthchar)
                {

                    resultstring = resultstring + " " + s + '\n';
                    currentlength = 0;
                    nextheith = nextheith + 16;
                    lineadd = lineadd + 5;
                }
                else
                {
                    if (currentlength > 0)
                    {
                        resultstring = resultstring + ' ';
                        currentlength = currentlength + 1;
                    }
                    resultstring = resultstring + s;
                    currentlength = currentlength + s.Length;
                }
            }
            // The wrapped text is drawn as one string whose '\n' breaks DrawString honours,
            // starting 20 below the last line.
            graphics.DrawString(resultstring, taxaddressFont, Brushes.Black, new PointF(10, y = y + 20));
        }

        /// <summary>
        /// Restores a session the host marked as busy, using the remaining seconds it supplied.
        /// </summary>
        private void beddesignUserControl_Load(object sender, EventArgs e)
        {
            if(isbusybed)
            {
                if(remaningtime > 0)
                {
                    // Splits seconds into a minute label and counter, e.g. 754 seconds gives 12
                    // minutes and a counter of 34.
                    int minuts = (remaningtime / 60) % 60;
                    int sec = remaningtime % 60;
                    minutslabel.Text = minuts.ToString();
                    counter = sec;
                     remaining = Convert.ToInt32(minutslabel.Text);
                    timer1.Interval = 1000;
                    timer1.Start();
                    timerlabel.Text = counter.ToString();
                }
                else
                {
                    // With no time left the tile comes up yellow and no timer starts, so the next
                    // click offers the receipt.
                    button1.BackColor = Color.Yellow;
                    button1.ForeColor = Color.Black;
                }
            }
           
        }
    }
}
