/*
 * Builds the sale screen's touch buttons for categories, subcategories, sub-sub categories and
 * products. It also picks bill and token numbers, reads a number from a serial device and shows
 * the current bill in the grid and on the customer display. Category, sub-category and product
 * buttons are styled from rows in the database, and each click hands on to the next level of
 * buttons or records a sale line. The fields catname and subcatforproduct carry the chosen
 * category and subcategory between these methods, so later lookups depend on the last category or
 * subcategory button built or clicked. After a line is saved, GetandSetSaledItemdetilsBaseonBilNo
 * reloads the grid, the subtotal and the customer display for the bill in BillNotextBox.
 */
using melneDex;
using melneDex.Group;
using melneDex.Loyalty_Program;
using RestSharp;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Hides the payment, hold, refund, print and other action buttons in one step; nothing in
        /// this method shows them again.
        /// </summary>
        private void Previouspaymentbuttonhide()
        {
            Cardbutton2.Visible = false;
            Cashbutton.Visible = false;
            CardMulticompanybutton.Visible = false;
            CashMulticompanybutton.Visible = false;
            Customerbutton.Visible = false;
            Payoutbutton.Visible = false;
            Refundbutton2.Visible = false;
            HoldBillbutton.Visible = false;
            Unholdbutton.Visible = false;
            Printbutton2.Visible = false;
            Creditbutton.Visible = false;
            Otherbutton52.Visible = false;
            button27.Visible = false;
        }
        /// <summary>
        /// Reloads the grid with the items of the current bill for one store or company, then shows
        /// that company's subtotal without VAT and the row count.
        /// </summary>
        private void getdatabaseoncompanyNameandhidecell(string comname)
        {

            SubTotaltextBox.Clear();
            dataGridView1.Columns.Clear();
            // The bill number goes to @Bilno and the company name goes to @StoreID, in the same
            // order as the values after them.
            dataGridView1.DataSource = DbAccess.Withtwoparamtere("USP_Select_Solditems_baseon_billNo_and_StoreNo", "@Bilno", "@StoreID", BillNotextBox.Text, comname);
            // Clearing the columns also drops any button columns, so the Delete column has to be
            // added again after each rebind.
            CreateGridBtn("Delete", "X");
            string totalthis = DbAccess.ReturnStringwithTwoparameter("USP_Select_TotalAmountOfBillwithoutVat_baseon_Bilno_and_CompanyName", BillNotextBox.Text, comname, "@BillNo", "@CompnayName");
            if (totalthis == "" || totalthis == string.Empty)
            {
                totalthis = "0.00";
            }
            double total = Convert.ToDouble(totalthis);
            // Formatting to two decimals and parsing back as decimal keeps the trailing zeros, so
            // a total of 12.5 is shown as "12.50".
            string Totalstring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(total))).ToString();
            SubTotaltextBox.Text = Totalstring;
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
            // Clears the price box so the next typed price is not reused for another line.
            AddItemwithsalepricetextBox.Clear();
            HideCellAndAdjustWidth();
        }
        #region Supporter methods
        private void CometCID()
        {
            try
            {
                // Runs the helper program and uses its standard output, which may hold several
                // entries separated by ';'.
                string slist = RunProcess("FindCOMET.exe");
                string[] sort = slist.Split(';');
                // Only the text before the first ';' is used as the port name; for output
                // "COM3;COM5" the port is COM3.
                slist = sort[0];
                serialPort = new SerialPort();
                serialPort.PortName = slist;//COM port set//Set your board COM
                // The line settings are fixed: 1200 baud, 8 data bits, one stop bit and no parity.
                serialPort.BaudRate = 1200;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Parity = Parity.None;
                // The handler is attached before Open so that no incoming bytes are missed between
                // opening and subscribing.
                serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                // A read timeout of 100 ms makes ReadByte in serialPort_DataReceived throw
                // TimeoutException when no byte arrives in that time, and that exception is what
                // ends a message.
                serialPort.ReadTimeout = 100;
                // Any failure here, such as an empty port name or a port that cannot be opened, is
                // caught and ignored, so the sale screen keeps working with no serial input.
                serialPort.Open();
                Console.WriteLine("Press any key to exit");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects bytes from the port into the shared buffer at position pointer, and handles a
        /// whole message only when a read times out.
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //for displying data from serial port(from COMET) in incoming bytes form:
            try
            {
                // Both i and BytesToRead change while bytes are read, so the loop stops when the
                // count of bytes read equals the count still waiting.
                for (int i = 0; (i != serialPort.BytesToRead); i++)
                {
                    buffer[pointer] = serialPort.ReadByte();
                    pointer += 1;
                }
            }
            catch (TimeoutException)
            {
                // A timeout means the sender has gone quiet, so the bytes gathered so far are
                // parsed as one message.
                GernalClasses.COMET_Data data = new GernalClasses.COMET_Data(buffer);
                custmnerNumber = data.getCIDNumber();
                // The number from getCIDNumber is written both to the label and to
                // CallerIDNo.CallerNo so that other forms can read it.
                CallerIDCustomernumberlabel.Text = custmnerNumber;
                CallerIDNo.CallerNo = custmnerNumber;
                // The buffer and pointer are reset after each message so that the next message
                // starts at index 0 with 255 free slots.
                buffer = new int[255];
                pointer = 0;
            }

        }
        /// <summary>
        /// Starts the given program with no window and no arguments, blocks until it exits, then
        /// returns all of its standard output as one string.
        /// </summary>
        private string RunProcess(string command)
        {
            Process pr = new Process();
            pr.StartInfo.FileName = command;
            pr.StartInfo.Arguments = "";
            // UseShellExecute must be false for RedirectStandardOutput to work, so the output can
            // be read from StandardOutput.
            pr.StartInfo.UseShellExecute = false;
            pr.StartInfo.CreateNoWindow = true;
            pr.StartInfo.RedirectStandardOutput = true;
            pr.Start();
            pr.WaitForExit();
            return pr.StandardOutput.ReadToEnd(); //return output
        }
        /// <summary>
        /// Sets the next bill number from SystemSettings and, when tokens are enabled, the next
        /// token number as well.
        /// </summary>
        private void SelectBillNo()
        {
            // In sequential mode the next bill number is the last stored one plus one; a last bill
            // number of "152" gives 153.
            if (SystemSettings.showrandomrecipt == "No")
            {
                var BilNo = 1 + Convert.ToDouble(SelectBilno());
                BillNotextBox.Text = BilNo.ToString();
            }
            // The two checks are separate, so any value other than "No" or "Yes" leaves
            // BillNotextBox unchanged.
            if (SystemSettings.showrandomrecipt == "Yes")
            {
                bool val = true;
                string last_id = "";
                // Keeps generating random numbers until CheckIfReciptNumberExist returns false,
                // which happens when the procedure returns anything other than "0".
                while (val)
                {
                    last_id = GenrateReciptNumber();
                    val = CheckIfReciptNumberExist(last_id);
                }
                BillNotextBox.Text = last_id;
            }
            if (SystemSettings.usetoken == "Yes")
            {
                TokenNotextBox.Text = genratetokenNo();
            }
        }
        /// <summary>
        /// Works out the token number from an optional start offset and the number of bills already
        /// made on the date in dateTimePicker1.
        /// </summary>
        private string genratetokenNo()
        {
            var tokenNo = "";
            double tokenno = 0;
            // With no start value in settings the offset stays 0.
            if (SystemSettings.tokennostartfrom != null && SystemSettings.tokennostartfrom != String.Empty && SystemSettings.tokennostartfrom != "")
            {
                tokenno = Convert.ToDouble(SystemSettings.tokennostartfrom);
            }
            // If bills exist for the chosen date, the token is that day's bill count plus one plus
            // the offset; with offset 100 and 7 bills it is "108", and on a new day it is "101".
            if (Todaydateexist() == true)
            {
                // This assumes the count procedure returns a row whenever Todaydateexist is true,
                // because an empty string cannot be converted to a number.
                string nooforder = returnnooforder();
                tokenNo = (Convert.ToDouble(nooforder) + 1 + tokenno).ToString();
            }
            else
            {
                tokenNo = Convert.ToString(1 + tokenno);
            }
            return tokenNo;
        }
        /// <summary>
        /// Returns the "Counting" column of the first row for the picked date, or an empty string
        /// when the procedure returns no rows.
        /// </summary>
        private string returnnooforder()
        {
            var tokennum = "";
            // Only the date part of the picker value is passed, so the time of day does not affect
            // the count.
            DataTable dt = DbAccess.OneDateperameter("USP_countBilNo_baseo_Date", dateTimePicker1.Value.Date, "@date");
            if (dt.Rows.Count > 0)
            {
                DataRow dRow = dt.Rows[0];
                tokennum = dRow["Counting"].ToString();
            }
            return tokennum;
        }
        /// <summary>
        /// Returns true only when the latest stored bill has a non-zero number and its date equals
        /// the date in dateTimePicker1.
        /// </summary>
        private bool Todaydateexist()
        {
            bool isevaliabe = false;
            DataTable dt = DbAccess.withoutperameter("USP_Select_MaxDate_ForTokenNo");
            if (dt.Rows.Count > 0)
            {
                DataRow dRow = dt.Rows[0];
                string maxbilno = dRow["Bil"].ToString();
                // A "Bil" value of "0" is taken to mean there are no bills yet, so the date column
                // is not read.
                if (maxbilno != "0")
                {
                    DateTime maxdat = Convert.ToDateTime(dRow["date"].ToString());
                    // The comparison is with the picker's date, not the system clock, so changing
                    // the picker changes which day's bills decide the token.
                    if (maxdat == dateTimePicker1.Value.Date)
                    {
                        isevaliabe = true;
                    }
                }
            }
            return isevaliabe;
        }
        /// <summary>
        /// Returns true exactly when the procedure returns "0"; SelectBillNo keeps generating new
        /// numbers while this is true.
        /// </summary>
        private bool CheckIfReciptNumberExist(string billno)
        {
            bool ifexist = false;
            string returnvalue = DbAccess.ReturnStringoneparameter("USP_Check_BillNo_Exist", billno, "@BillNo");
            if (returnvalue == "0")
            {
                ifexist = true;
            }
            return ifexist;
        }
        /// <summary>
        /// Builds a receipt number by joining a number in 0–9998, the digit "0" and a number in
        /// 100–998 as text.
        /// </summary>
        private string GenrateReciptNumber()
        {
            string finalReciptnumber;
            Random random = new Random();
            long firstradom = random.Next(0, 9999);
            long secondradom = random.Next(100, 999);
            // The parts are joined as strings, not added; 4521 and 317 give "45210317", and 7 and
            // 100 give "70100", so the length can vary.
            finalReciptnumber = Convert.ToString((firstradom + "0" + secondradom));
            return finalReciptnumber;
        }
        /// <summary>
        /// After select last bilno we Incase last bilno by 1. then set on botton
        /// </summary>
        /// <returns></returns>
        private string SelectBilno()
        {
            // Opens its own connection and returns the single value from the last-bill procedure
            // as text; SelectBillNo adds one to it.
            string result;
            using (var con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                SqlCommand sqlComm = new SqlCommand("USP_SelectLastBillNo", con);
                sqlComm.CommandType = CommandType.StoredProcedure;
                result = sqlComm.ExecuteScalar().ToString();
            }
            return result;

        }
        #endregion
        #region This function used when set shop setting to "Products" Then it shows products in buttons
        private void makeproductbutons()
        {
            // Each row gives a button name in column 0 and a product name in column 1; rows with
            // an empty product name are skipped.
            DataTable dt = getProdetails();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string Name = Convert.ToString(dt.Rows[i][0]);
                string prName = Convert.ToString(dt.Rows[i][1]);
                if (prName != string.Empty)
                {
                    string ColorName = "red";
                    Color colourName = ColorTranslator.FromHtml(ColorName);
                    Button probt = new Button();
                    probt.Name = Name;
                    probt.Text = prName;
                    // Styling reads the product image by the button text, so Text must be set
                    // before this call.
                    stylsofProduct(probt);
                    // A click sends the button to Probt_Click, which passes it on to
                    // SaveCompleteSoldProDetails.
                    probt.Click += new EventHandler(Probt_Click);
                }
            }
        }
        /// <summary>
        /// Sets a product button's image, font and text position from the product's stored picture,
        /// and gives every product button the same 130 by 80 size.
        /// </summary>
        private void stylsofProduct(Button probt)
        {
            string product = probt.Text;
            // The image is looked up by the product name shown on the button, not by the button's
            // Name.
            DataTable result = GetImageofprobutton(product);
            if (result.Rows.Count > 0)
            {
                DataRow dRow = result.Rows[0];
                // A database null turns into an empty string with ToString, so this single check
                // covers both null and empty images.
                if (dRow["PImage"].ToString() != string.Empty)
                {
                    // The bytes are taken from column 0 of the row, which is expected to be the
                    // same PImage column checked above.
                    byte[] imgerr = (byte[])dRow[0];
                    if (imgerr != null)
                    {
                        MemoryStream ms = new MemoryStream(imgerr);
                        probt.Image = Image.FromStream(ms);
                        // With an image, the picture sits at the top and the name at the bottom so
                        // that both can be seen.
                        probt.ImageAlign = ContentAlignment.TopCenter;
                        probt.Font = new Font("Verdana", 12);
                        probt.TextAlign = ContentAlignment.BottomCenter;
                    }
                }
                else
            {
                probt.Font = new Font("Verdana", 12);
                // Without an image the name is centred in the button.
                probt.TextAlign = ContentAlignment.MiddleCenter;
            }
               
            }
            // The size is set outside the row check, so a product with no row still gets a 130 by
            // 80 button.
            probt.Height = 80;
            probt.Width = 130;
        }
        private DataTable GetImageofprobutton(string name)
        {
            return DbAccess.Oneperameter("USP_Select_product_Image", name, "@Name");
        }
        /// <summary>
        /// Show category when click on product button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Probt_Click(object sender, EventArgs e)
        {
            // The sender is the product button built earlier, so its Name and Text identify the
            // product to record.
            Button cat = sender as Button;
            SaveCompleteSoldProDetails(cat);
        }
        /// <summary>
        /// Get prodetails from products table 
        /// where catasproname=no to show in buttons in product form
        /// </summary>
        /// <returns></returns>
        private DataTable getProdetails()
        {
            // Returns the product rows that the procedure marks for dynamic buttons, with the
            // button name in column 0 and the product name in column 1.
            return DbAccess.withoutperameter("USP_Select_ProdetailsForDynamicbuttons");
        }
        #endregion
        #region This function used when set shop setting to "SubSub" Then it shows products in buttons
        /// <summary>
        /// Make subsub category buttons
        /// when set <shoppsetting> to subsub category
        /// </summary>
        private void makesubsubcategorybutton()
        {
            // Both the button Name and its Text come from column 0 of each row.
            DataTable gridcatnameandheight = getsubsubcategoryNames();
            for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
            {
                string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                string catname = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                if (catname != string.Empty)
                {
                    Button subsubcatbt = new Button();
                    subsubcatbt.Name = Name;
                    subsubcatbt.Text = catname;
                    // Styles are looked up with the type "Sub Sub Category", so each level can
                    // have its own colours and sizes in the style table.
                    stylsofFont(subsubcatbt, "Sub Sub Category");
                    subsubcatbt.Click += new EventHandler(Subsubcat_Click);
                }
            }
        }
        private DataTable getsubsubcategoryNames()
        {
            // Returns every sub-sub category row meant for dynamic buttons, without any filter.
            return DbAccess.withoutperameter("USP_Select_subsubcatForDynamicbuttons");
        }
        private void Subsubcat_Click(object sender, EventArgs e)
        {
            // Any exception from recording the item or from hiding the column is caught and
            // ignored, so a failed click leaves the screen as it was.
            try
            {
                Button cat = sender as Button;
                SaveCompleteSoldProDetails(cat);
                // Column 0 is hidden after the grid has been filled for the new line.
                dataGridView1.Columns[0].Visible = false;
            }
            catch
            { } 
        }
        #endregion
        #region This function used when set shop setting to "Sub Category" Then it shows products in buttons
        /// <summary>
        /// Builds buttons for all subcategories; both the Name and the Text of each button come
        /// from column 0, and any error while loading or styling is ignored.
        /// </summary>
        private void makesubcategorybutton()
        {
            try
            {
                DataTable gridcatnameandheight = getsubcategoryNames();
                if (gridcatnameandheight.Rows.Count > 0)
                {
                    for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                    {
                        string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                        string subcatname = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                        if (subcatname != string.Empty)
                        {
                            Button subcatbt = new Button();
                            subcatbt.Name = Name;
                            subcatbt.Text = subcatname;
                            stylsofFont(subcatbt, "Sub Category");
                            subcatbt.Click += new EventHandler(Subcat_Click);
                        }
                    }
                }
            }
            catch
            {
                

            }
        }
        private DataTable getsubcategoryNames()
        {
            // Returns every subcategory row meant for dynamic buttons, without any filter.
            return DbAccess.withoutperameter("USP_Select_subcatForDynamicbuttons");
        }
        private void Subcat_Click(object sender, EventArgs e)
        {
            // A subcategory click first builds that subcategory's sub-sub category buttons, then
            // its product buttons; both lookups also use the catname field.
            Button cat = sender as Button;
            makesubsubcatbaseonsubcat(cat);
            makeproductbuttonsbaseoncatandsubcat(cat);
        }
        private void makeproductbuttonsbaseoncatandsubcat(Button subcat)
        {
            // The product lookup uses the button text together with the current catname field, so
            // it depends on which category was chosen or built last.
            DataTable gridcatnameandheight = getProductDetailsBasonsubandCat(subcat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    string prname = Convert.ToString(gridcatnameandheight.Rows[i][1]);
                    if (prname != string.Empty)
                    {
                        // Product buttons at this level get a fixed red back colour, set after
                        // stylsofProduct so that it replaces any colour set there.
                        string ColorName = "red";
                        Color colourName = ColorTranslator.FromHtml(ColorName);
                        Button probtbaseoncat = new Button();
                        probtbaseoncat.Name = Name;
                        probtbaseoncat.Text = prname;
                        stylsofProduct(probtbaseoncat);
                        probtbaseoncat.BackColor = colourName;
                    }
                }
            }
        }
        private DataTable getProductDetailsBasonsubandCat(string subcat)
        {
            // The first value goes to the first named parameter, as in the other calls to this
            // helper, so catname is sent as @subCatname and subcat as @CatName.
            return DbAccess.Withtwoparamtere("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat", "@subCatname", "@CatName", catname, subcat);
        }

        #endregion
        #region Try to get subsub category button basn on subcat
        /// <summary>
        /// Subsub radio button is checked
        /// this determine which button to display
        /// </summary>
        /// <param name="subcat"></param>
        private void makesubsubcatbaseonsubcat(Button subcat)
        {
            // Each row gives the button name in column 0 and the displayed sub-sub category name
            // in column 4; rows with an empty name are skipped.
            DataTable gridcatnameandheight = getsubsubBasonsubandCat(subcat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    string subcatname = Convert.ToString(gridcatnameandheight.Rows[i][4]);
                    if (subcatname != string.Empty)
                    {
                        Button subsubby = new Button();
                        subsubby.Name = Name;
                        subsubby.Text = subcatname;
                        stylsofFont(subsubby, "Sub Sub Category");
                        // A click on one of these buttons runs Subsubcat_Click1 with this button's
                        // text as the sub-sub category.
                        subsubby.Click += new EventHandler(Subsubcat_Click1);
                    }
                }
            }
        }
        private void Subsubcat_Click1(object sender, EventArgs e)
        {
            Button cat = sender as Button;
            // Loads the products of the clicked sub-sub category; each row gives the button name
            // in column 0 and the product name in column 1.
            DataTable gridcatnameandheight = getProdetilBasonsubsubCat(cat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    string prname = Convert.ToString(gridcatnameandheight.Rows[i][1]);
                    if (prname != string.Empty)
                    {
                        string ColorName = "red";
                        Color colourName = ColorTranslator.FromHtml(ColorName);
                        Button subsubprobtbaseoncat = new Button();
                        subsubprobtbaseoncat.Name = Name;
                        subsubprobtbaseoncat.Text = prname;
                        stylsofProduct(subsubprobtbaseoncat);
            subsubprobtbaseoncat.BackColor = colourName;
                        subsubprobtbaseoncat.Click += new EventHandler(Subsubcat_Click1);
                    }
                }
            }
        }
        private DataTable getProdetilBasonsubsubCat(string subsub)
        {
            // Returns the products for one sub-sub category name, passed as @subsubCatname.
            return DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_subsubcat", subsub, "@subsubCatname");
        }
        private DataTable getsubsubBasonsubandCat(string subcategory)
        {
            // Looks up sub-sub categories for a subcategory together with the current catname
            // field.
            return DbAccess.Withtwoparamtere("USP_Search_ProductsDetailsForDynamicbuttons_baseon_subCat", "@subCatname", "CatName", catname, subcategory);
        }
        #endregion
        #region This function used when set shop setting to "Categories" Then it shows products in buttons
        private void Makecategorybuttons()
        {
            // Clears all buttons from the panel so that repeated calls do not add duplicates.
            CategoryflowLayoutPanel.Controls.Clear();
            DataTable gridcatnameandheight = getcategoryNames();
            for (int j = 0; j < gridcatnameandheight.Rows.Count; j++)
            {
                string Name = Convert.ToString(gridcatnameandheight.Rows[j][0]);
                string catname = Convert.ToString(gridcatnameandheight.Rows[j][0]);

                if (catname != string.Empty)
                {
                    // The VAT, NON VAT and Payout categories never get a button on this panel.
                    if (catname == "VAT" || catname == "NON VAT" || catname == "Payout")
                    {
                    }
                    else
                    {
                        Button cat = new Button();
                        cat.Name = Name;
                        cat.Text = catname;
                        stylsofFont(cat, "Category");
                        CategoryflowLayoutPanel.Controls.Add(cat);
                        // The field catname is overwritten for every button added, so after the
                        // loop it holds the name of the last category shown.
                        this.catname = catname;
                        cat.Click += new EventHandler(cat_Click);
                    }
                }
            }
        }

        /// <summary>
        /// stylsofFont for other that catTyoe=Category
        /// so it can help to make subsub,sub styls
        /// </summary>
        /// <param name="cat"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private DataTable stylsofFont(Button cat, string type)
        {
            // Styles a category, subcategory or sub-sub category button from its style row and
            // returns that table, so callers such as cat_Click can read more columns without a
            // second query.
            string catpro = "";
            string cattext = cat.Text;
            // These defaults (red, 150 by 150) are used when no style row exists for the name and
            // type.
            string catColorName = "Red";
            string height = "150";
            string wedth = "150";
            DataTable gridcatnameandheight = GetStlysofbutton(type, cattext);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                DataRow dRow = gridcatnameandheight.Rows[0];
                // An image is read only when the image column is not empty; its bytes are taken
                // from column 4 of the row.
                if(dRow["image"].ToString()!="")
                {
                byte[] imgerr = (byte[])dRow[4];
                MemoryStream ms = new MemoryStream(imgerr);
                cat.Image = Image.FromStream(ms);
                cat.ImageAlign = ContentAlignment.TopCenter;
                   
                }
                // The back colour name comes from column 3 and is turned into a colour by name
                // further down.
                catColorName = dRow[3].ToString();
                catpro = dRow["CatasPro"].ToString();
                height = dRow["Height"].ToString();
                wedth = dRow["Width"].ToString();
                string colTextour = dRow["Text Color"].ToString();
                // Text colours are matched by name, so the stored value has to be a known colour
                // name such as "White".
                Color textcolor = Color.FromName(colTextour);
                cat.ForeColor = textcolor;
            }
            cat.TextAlign = ContentAlignment.BottomCenter;
            Color colour = Color.FromName(catColorName);
            cat.BackColor = colour;
            // The font size comes from SystemSettings.textsize for every button level, so that
            // setting must hold a whole number within the Int16 range.
            cat.Font = new Font("Verdana", Convert.ToInt16 (SystemSettings.textsize), FontStyle.Bold);
            // Height and Width come from the style row as text and must convert to Int16, or
            // Convert.ToInt16 throws.
            cat.Height = Convert.ToInt16(height);
            cat.Width = Convert.ToInt16(wedth);

            if (catpro == "")
            {
                catpro = "No";
            }
            return gridcatnameandheight;
        }

        /// <summary>
        /// Opens its own connection, runs the style procedure for one name and button type and
        /// loads every returned row into a new table.
        /// </summary>
        private DataTable GetStlysofbutton(string cattype, string nam)
        {
            DataTable dtClone = new DataTable();
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_CatStyls", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Catname", nam);
                    cmd.Parameters.AddWithValue("@Cattype", cattype);
                    // DataTable.Load reads all rows from the reader, so the connection can close
                    // as soon as the using block ends.
                    SqlDataReader dr = cmd.ExecuteReader();
                    dtClone.Load(dr);
                }
            }
            return dtClone;
        }

        #region Cat Button click to show pro form baseon cataspro check, when pro form open it show products
        /// <summary>
        /// After make cat button,this will determine that catpro=yes or no,openproform.
        /// then call products buttons to and created
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cat_Click(object sender, EventArgs e)
        {
            // When staff selection is enabled, a category click does nothing except show a warning
            // until a staff member has been chosen.
            if (SystemSettings.AllowtoselctEmployeeonPOS == "Yes")
            {
                if (!isemployeeselected)
                {
                    RetailShop_POS.Group.MexgBox ks = new RetailShop_POS.Group.MexgBox();
                    ks.MessageTxt = "Please Select Staff.";
                    ks.MsgType = "Warn";
                    ks.ShowDialog();
                    return;
                }
            }

            Button cat = sender as Button;
            string catNamechk = cat.Name;
            // Restyling the button also returns its style row; the rest of this method reads from
            // row 0, so every category shown needs a style row.
            var dProview = stylsofFont(cat, "Category");
            DataRow dRow = dProview.Rows[0];
            string catasProchk = dRow["CatasPro"].ToString();
            string catTaxchk = dRow["CatTax"].ToString();
            string underageChk = dRow["Underage"].ToString();
            string WeblinkChk = dRow["weblink"].ToString();
            // CatTax is mapped to a flag passed to MakecateasproandShowinGrid: "VAT" and any other
            // value give "No", and only "NON VAT" gives "Yes".
            string TaxtypeChk = "No";
            if (catTaxchk == "VAT")
            {
                TaxtypeChk = "No";

            }
            if (catTaxchk == "NON VAT")
            {
                TaxtypeChk = "Yes";

            }
            if (catasProchk == "")
            {
                catasProchk = "No";
            }
            // "Yes" in CatasPro means the category itself is sold as an item at the typed price
            // instead of opening its subcategories.
            if (catasProchk == "Yes")
            {
                // A category with a web link only opens that link, and nothing is added to the
                // bill.
                if (WeblinkChk != string.Empty && WeblinkChk != null && WeblinkChk != string.Empty)
                {
                    Process.Start(WeblinkChk);
                    return;
                }
                else
                {
                    // The sale needs a price typed in AddItemwithsalepricetextBox first; otherwise
                    // the box turns red and an info message is shown.
                    if (AddItemwithsalepricetextBox.Text != string.Empty)
                    {
                        // For underage items the warning text from settings is shown, but the sale
                        // still goes ahead once the message is closed.
                        if (underageChk == "Yes")
                        {
                            RetailShop_POS.Group.MexgBox ks = new RetailShop_POS.Group.MexgBox();
                            ks.MessageTxt = SystemSettings.Alerttext;
                            ks.MsgType = "Warn";
                            ks.ShowDialog();
                        }
                        // The typed price is replaced by the value from GetpricewithPoints before
                        // the line is saved.
                        string valuewithPoints = GetpricewithPoints();
                        AddItemwithsalepricetextBox.Text = valuewithPoints;
                        MakecateasproandShowinGrid(catNamechk, TaxtypeChk);
                        // Reloads the grid and totals so that the new line and the new subtotal
                        // are shown.
                        GetandSetSaledItemdetilsBaseonBilNo();
                    }
                    else
                    {
                        RetailShop_POS.Group.MexgBox ks = new RetailShop_POS.Group.MexgBox();
                        ks.MessageTxt = "Please Enter Price";
                        ks.MsgType = "Info";
                        AddItemwithsalepricetextBox.BackColor = Color.Red;
                        ks.ShowDialog();
                    }
                }
            }
            else
            {
                // Any other category shows its subcategory buttons, and also its product buttons
                // when products are not set to open in a separate category form.
                makesubcatbaseoncat(cat);
                if (SystemSettings.probaseoncategory == "No")
                {
                    MakeproductbuttonbaseonCat(cat);
                }
            }
            // Focus goes back to the barcode box so the next scan is typed into it.
            BarcodeseachtextBox.Focus();
        }
        /// <summary>
        /// Adds one line to the bill for a category sold as an item, priced from
        /// AddItemwithsalepricetextBox, and creates the matching product record first when none
        /// exists yet.
        /// </summary>
        private void MakecateasproandShowinGrid(string catname, string cattype)
        {
            // An existing product row for this category name is reused; otherwise one is created
            // in the else branch.
            if (MisVatexist(catname))
            {
                string vat = getshopVat();
                if (vat == "")
                {
                    vat = "0";
                }
                string proid = GetMisVatproid(catname);//return when category exist in product table
                string BarcodeNo = "0";
                // Net rate and sale rate start equal, so the row discount is 0 unless the loyalty
                // path changes the sale rate.
                double Netrate = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                double Salerate = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                double Quantity = 1;
                // When paying by loyalty points the line becomes negative and carries no VAT: a
                // price of 10 becomes a sale rate of −10.
                if (melneDex.Loyalty_Program.CustomerPointsDetils.Gobyloyaltybtn == true)
                {
                    vat = "0";
                    Salerate = Convert.ToDouble("-" + Salerate);
                }
                double Rowdiscount = Salerate - Netrate;    //This is Discount Applied on Specific Item at ROw w
                double NetTotal = Salerate * Quantity;
                double VATrates = 0.00;

                // VAT is a percentage of the sale rate: with VAT 20 and price 10 it is 0.2 × 10 =
                // 2.
                VATrates = (Convert.ToDouble(vat) / 100) * Salerate; //This will calculate VAT            

                double lastTotal = 0;//This is Inlcude Vat With Total Rates
                // If prices already include VAT the line total stays at the net total (10 in the
                // example); otherwise VAT is added on top (10 + 2 = 12).
                if (ShoopinfoForReportscls.Vatstate == "Include")
                {
                    lastTotal = NetTotal;
                }
                else
                {
                    lastTotal = NetTotal + VATrates;//This is Inlcude Vat With Total Rates
                }
                #region Add Data to Table and Add table to grid
                Saveinventoryinsolditemdetails(BarcodeNo, proid, Netrate, Salerate, Quantity, NetTotal, Rowdiscount, VATrates, lastTotal);
                #endregion
            }
            else
            {
                string vat = getshopVat();
                // The new product id is one more than the last id returned by GetandSetproID, for
                // example 57 becomes 58.
                long lastid = 1 + Convert.ToInt64(GetandSetproID());
                saveprowithmisvatname(vat, catname, lastid, cattype);
                if (vat == "")
                {
                    vat = "0";
                }
                // The id is read back by category name after the insert, so the saved product row
                // is used for the sale line.
                string proid = GetMisVatproid(catname);//return when category exist in product table
                string BarcodeNo = "0";
                double Netrate = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                double Salerate = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                double Quantity = 1;
                double Rowdiscount = Salerate - Netrate;    //This is Discount Applied on Specific Item at ROw w
                double VATrates = 0.00;
                if (melneDex.Loyalty_Program.CustomerPointsDetils.Gobyloyaltybtn == true)
                {
                    vat = "0";
                    Salerate = Convert.ToDouble("-" + Salerate);
                }
                double NetTotal = Salerate * Quantity;
                VATrates = (Convert.ToDouble(vat) / 100) * Salerate; //This will calculate VAT            

                double lastTotal = 0;//This is Inlcude Vat With Total Rates

                // In this branch VAT is always added to the net total.
                lastTotal = NetTotal + VATrates;//This is Inlcude Vat With Total Rates
                #region Add Data to Table and Add table to grid
                Saveinventoryinsolditemdetails(BarcodeNo, proid, Netrate, Salerate, Quantity, NetTotal, Rowdiscount, VATrates, lastTotal);
                #endregion
                // A stock row is added for a newly created product with the sale rate of this
                // line.
                Savestockinfo(proid, Salerate);
            }
        }
        /// <summary>
        /// Inserts one stock row for a product with zero quantities, zero purchase price, blank
        /// text fields and today's date as both the expiry date and the last update date.
        /// </summary>
        private void Savestockinfo(string proid, double saleprice)
        {
            using (SqlConnection con = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_Stock_Info", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@InviceNo", "0");
                    cmd.Parameters.AddWithValue("@PID", proid);
                    cmd.Parameters.AddWithValue("@StockQty", "0");
                    cmd.Parameters.AddWithValue("@AvailQty", "0");
                    cmd.Parameters.AddWithValue("@Size", "");
                    cmd.Parameters.AddWithValue("@Amount", "");
                    cmd.Parameters.AddWithValue("@Color", "");
                    cmd.Parameters.AddWithValue("@Purchaseprice", "0");
                    cmd.Parameters.AddWithValue("@Saleprice", saleprice);
                    cmd.Parameters.AddWithValue("@ExpDate", DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("@BarcodeNo", "");
                    cmd.Parameters.AddWithValue("@Lastupdatedatetime", DateTime.Now.Date);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        private void MakeproductbuttonbaseonCat(Button cat)
        {
            // Loads the products of the clicked category and adds a red button to the panel for
            // each row whose column 0 is not empty.
            DataTable gridcatnameandheight = GetProductDetailsbaseoncategory(cat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    string prname = Convert.ToString(gridcatnameandheight.Rows[i][1]);
                    if (Name != string.Empty)
                    {
                        #region To Diffrenet in Product
                        string ColorName = "red";
                        Color colourName = ColorTranslator.FromHtml(ColorName);
                        #endregion
                        Button probtbaseoncat = new Button();
                        probtbaseoncat.Name = Name;
                        probtbaseoncat.Text = prname;
                        stylsofProduct(probtbaseoncat);
                        // A click records the product through Priductbaseoncat_Click.
                        probtbaseoncat.Click += new EventHandler(Priductbaseoncat_Click);
                        probtbaseoncat.BackColor = colourName;
                        CategoryflowLayoutPanel.Controls.Add(probtbaseoncat);
                    }
                }
            }
        }
        private void Priductbaseoncat_Click(object sender, EventArgs e)
        {
            // Records the clicked product on the current bill, then hides column 0 of the
            // refreshed grid.
            Button cat = sender as Button;
            SaveCompleteSoldProDetails(cat);
            dataGridView1.Columns[0].Visible = false;
        }
        private DataTable GetProductDetailsbaseoncategory(string catname)
        {
            // Returns the products for one category name, passed as @Catname.
            return DbAccess.Oneperameter("USP_Search_productDetails_baseon_Cat", catname, "@Catname");
        }
        private void MakesubsubcatbaseonCat(Button cat)
        {
            // Builds white sub-sub category buttons for the category, using column 0 as the text;
            // these buttons are not given a Name.
            DataTable gridcatnameandheight = GetSubsubcatbaseoncategory(cat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string subsubcatbaseonName = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    if (subsubcatbaseonName != string.Empty)
                    {
                        string ColorName = "white";
                        Color colourName = ColorTranslator.FromHtml(ColorName);
                        Button subsubcatbt = new Button();
                        subsubcatbt.Text = subsubcatbaseonName;
                        stylsofFont(subsubcatbt, "Sub Sub Category");
                        subsubcatbt.BackColor = colourName;
                        subsubcatbt.Click += new EventHandler(Subsubcatbaseoncat_Click);
                    }
                }
            }
        }
        private void Subsubcatbaseoncat_Click(object sender, EventArgs e)
        {
        }
        private void Probtbaseoncatsubsubcat_Click(object sender, EventArgs e)
        {
            // Records the clicked product on the current bill, then hides column 0 of the
            // refreshed grid.
            Button cat = sender as Button;
            SaveCompleteSoldProDetails(cat);
            dataGridView1.Columns[0].Visible = false;
        }
        private DataTable GetProductbaseonSubsubcat(string subsubcat)
        {
            // Loads products that match the catname field, the subcatforproduct field and the
            // given sub-sub category, so both fields must already be set by earlier clicks.
            DataTable dtClone = new DataTable();
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat_subsubcat", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CatName", catname);
                    cmd.Parameters.AddWithValue("@subCatname", subcatforproduct);
                    cmd.Parameters.AddWithValue("@sscatname", subsubcat);
                    SqlDataReader dr = cmd.ExecuteReader();
                    dtClone.Load(dr);
                }
            }
            return dtClone;
        }
        #endregion
        private void makesubcatbaseoncat(Button cat)
        {
            // Stores the clicked category in the shared field so that later subcategory and
            // product lookups use it.
            catname = cat.Text;
            DataTable gridcatnameandheight = GetSubAndSubsubcatbaseoncategory(cat.Text);
            if (gridcatnameandheight.Rows.Count > 0)
            {
                // An empty first name means the category has no subcategories.
                string subcatbaseonName1 = Convert.ToString(gridcatnameandheight.Rows[0][0]);
                if (subcatbaseonName1 == "" || gridcatnameandheight.Rows.Count == 0)
                {
                    // In that case, with category product forms enabled, a modal product form
                    // opens for the category and the current bill.
                    if (SystemSettings.probaseoncategory == "Yes")
                    {


                        melneDex.Group.ProductFormBaseonCategory prf = new melneDex.Group.ProductFormBaseonCategory(cs);
                        prf.Catname = catname;
                        prf.BilNo = BillNotextBox.Text;
                        prf.iscategory = true;
                        // The typed price is passed to the form only when one was entered, after
                        // the same points conversion used in cat_Click.
                        if (AddItemwithsalepricetextBox.Text != string.Empty)
                        {
                            string valuewithPoints = GetpricewithPoints();
                            prf.Itemwithsaleprice = valuewithPoints;
                        }
                        prf.ShowDialog();
                        // The form is modal, so the grid is reloaded only after it closes and
                        // shows any items added there.
                        GetandSetSaledItemdetilsBaseonBilNo();
                    }
                }
                for (int i = 0; i < gridcatnameandheight.Rows.Count; i++)
                {
                    string Name = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    string subcatbaseonName = Convert.ToString(gridcatnameandheight.Rows[i][0]);
                    if (subcatbaseonName != string.Empty)
                    {
                        Button subcatbaseon = new Button();
                        subcatbaseon.Name = Name;
                        subcatbaseon.Text = subcatbaseonName;
                        stylsofFont(subcatbaseon, "Sub Category");
                        // subcatforproduct is set for each button added, so after the loop it
                        // holds the last subcategory shown.
                        subcatforproduct = subcatbaseonName;
                        subcatbaseon.Click += new EventHandler(Subcatbaseoncat_Click);
                        CategoryflowLayoutPanel.Controls.Add(subcatbaseon);
                    }
                }
            }
            BarcodeseachtextBox.Focus();
        }
        #endregion
        /// <summary>
        /// Get all sold item details baseon bilno
        /// Make column delete (To delete a cell)
        /// Make column AOrC (For apply discount on cell)
        /// SubTotal=calculate the value of total column
        /// then attent it to subtotal textbox
        /// </summary>
        private void GetandSetSaledItemdetilsBaseonBilNo()
        {
            // Rebuilds the grid from the stored lines of the current bill, so the saved rows and
            // not the earlier grid contents decide what is shown.
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            CreateGridBtn("Delete", "X");
            // The per-line barcode button column is added only when single barcode printing is
            // enabled.
            if (SystemSettings.Possinglebarcodeprint == "Yes")
            {
                CreateGridBtn("BCode", "BCode");
            }
            // The subtotal includes VAT and is shown with two decimals, in the same way as in
            // getdatabaseoncompanyNameandhidecell.
            double total = Convert.ToDouble(Gettotalamountwithvatincluded(BillNotextBox.Text));
            string Totalstring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(total))).ToString();
            SubTotaltextBox.Text = Totalstring;
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
            AddItemwithsalepricetextBox.Clear();
            HideCellAndAdjustWidth();
            #region All Showing in display on CustomerDisplay Form
            // The customer display is emptied and filled again from the grid, so it always mirrors
            // the current bill.
            cs.Emptylistview();
            decimal gettotalquty = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Every row must have non-null Sr, Name, Qty and Amount values, because ToString
                // is called on each one.
                string sr = row.Cells["Sr"].Value.ToString();
                string Name = row.Cells["Name"].Value.ToString();
                string Qty = row.Cells["Qty"].Value.ToString();
                // Quantities are added as decimals, so lines of 2 and 1.5 give a total shown as
                // "Qty:3.5".
                gettotalquty = gettotalquty + Convert.ToDecimal(Qty);
                string Amount = row.Cells["Amount"].Value.ToString();
                cs.additems(sr, Name, Qty, Amount);
            }
            // The display gets the subtotal, the current text of the total box, a fixed "0" and
            // the discount amount.
            cs.Billdetils(SubTotaltextBox.Text, TotaltextBox.Text, "0", discamounttextBox.Text);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows whose seventh cell (index 6) holds "0" are shown in yellow.
                string againstid = Convert.ToString(dataGridView1.Rows[i].Cells[6].Value);
                if(againstid=="0")
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
            
                qtylabel.Text = "Qty:" + gettotalquty;
            // The discount and the final total are worked out again after the grid and subtotal
            // change.
            calculatediscount();
            calculateTotalamountafterdis();
            dataGridView1.ClearSelection();
            #endregion
            // addrelatedpro is reset to false after each reload.
            addrelatedpro = false;
        }
        /// <summary>
        /// Marks offer rows by giving their eighth cell (index 7) a bold red style when the column
        /// named with a single space holds "OFFER".
        /// </summary>
        private void ChangecellColor()
        {
            // One style object is shared by every marked cell, so changing it later would change
            // all of them at once.
            DataGridViewCellStyle dataGridViewCellStylebackground = new DataGridViewCellStyle();
            dataGridViewCellStylebackground.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            dataGridViewCellStylebackground.BackColor = Color.Red;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToString(dataGridView1.Rows[i].Cells[" "].Value) == "OFFER")
                {
                    dataGridView1.Rows[i].Cells[7].Style = dataGridViewCellStylebackground;
                }
            }
        }
    }
}
