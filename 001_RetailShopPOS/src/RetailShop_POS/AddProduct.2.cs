/*
 * Part of a Windows Forms product-entry screen for a point-of-sale system: it loads lookup lists
 * into combos and grids, builds barcodes, prints labels and writes product updates through stored
 * procedures. Combo fillers detach their SelectedIndexChanged handler while rebinding, so loading
 * data never runs selection logic. Group selection flows from dynamically built checkboxes into
 * the shared _listgroup list, which AddedGroupdataGridView displays and the update path later
 * saves. Saving checks the form, then either updates the existing product or inserts a new one
 * (after a barcode-uniqueness query) and advances the product ID text box. Several queries key on
 * the ProID field, so it must be set before they run.
 */
using FoxLearn.License;
using InvenToryComputer;
using InvenToryComputer.Moodels;
using Newtonsoft.Json;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using RetailShop_POS.Moodels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Zen.Barcode;

namespace RetailShop_POS
{
    public partial class AddProduct : Form
    {
		/// <summary>
		/// Replaces the visible captions with the strings held in
		/// melneDex.GernalClasses.AddProductcls, so it must run after the controls exist.
		/// SizescheckBox and label14 both take the Size string, and ColorscheckBox and label19 both
		/// take the Color string.
		/// </summary>
		private void ApplyLanguagesetting()
		{
			label2.Text = melneDex.GernalClasses.AddProductcls.ProductsID;
			label33.Text = melneDex.GernalClasses.AddProductcls.Menucode;
			ClearImagebutton11.Text = melneDex.GernalClasses.AddProductcls.clearimage;
			BrowsImagebutton.Text = melneDex.GernalClasses.AddProductcls.browseimage;
			label4.Text = melneDex.GernalClasses.AddProductcls.Name;
			label6.Text = melneDex.GernalClasses.AddProductcls.Decription;
			label5.Text = melneDex.GernalClasses.AddProductcls.Category;
			label8.Text = melneDex.GernalClasses.AddProductcls.SubCategory;
			label7.Text = melneDex.GernalClasses.AddProductcls.SubSUbCategory;
			label13.Text = melneDex.GernalClasses.AddProductcls.Brand;
			label27.Text = melneDex.GernalClasses.AddProductcls.group;
			label36.Text = melneDex.GernalClasses.AddProductcls.companyname;
			label26.Text = melneDex.GernalClasses.AddProductcls.status;
			label16.Text = melneDex.GernalClasses.AddProductcls.wight;
			label28.Text = melneDex.GernalClasses.AddProductcls.sortingorder;
			label10.Text = melneDex.GernalClasses.AddProductcls.Qtyalerttetbox;
			label15.Text = melneDex.GernalClasses.AddProductcls.Location;
			label11.Text = melneDex.GernalClasses.AddProductcls.ItemType;
			label34.Text = melneDex.GernalClasses.AddProductcls.Printer;
			label12.Text = melneDex.GernalClasses.AddProductcls.Vatpercenatge;
			label38.Text = melneDex.GernalClasses.AddProductcls.TAxcolor;
			label39.Text = melneDex.GernalClasses.AddProductcls.NoofBox;
			QtyalretcheckBox.Text = melneDex.GernalClasses.AddProductcls.QtyalertCheckbox;
			IsexperitioncheckBox.Text = melneDex.GernalClasses.AddProductcls.Expiryalert;
			SizescheckBox.Text = melneDex.GernalClasses.AddProductcls.Size;
			OfferscheckBox.Text = melneDex.GernalClasses.AddProductcls.offer;
			ColorscheckBox.Text = melneDex.GernalClasses.AddProductcls.Color;
			isactiveOffercheckBox.Text = melneDex.GernalClasses.AddProductcls.Usegorup;
			NoVatcheckBox.Text = melneDex.GernalClasses.AddProductcls.NoVat;
			AlertcheckBox.Text = melneDex.GernalClasses.AddProductcls.Alert;
			button8.Text = melneDex.GernalClasses.AddProductcls.PrintBarcode;
			button15.Text = melneDex.GernalClasses.AddProductcls.Systembarcode;
			label14.Text = melneDex.GernalClasses.AddProductcls.Size;
			label19.Text = melneDex.GernalClasses.AddProductcls.Color;
			label32.Text = melneDex.GernalClasses.AddProductcls.ExpDate;
			label29.Text = melneDex.GernalClasses.AddProductcls.Qty;
			label30.Text = melneDex.GernalClasses.AddProductcls.PPric;
			label31.Text = melneDex.GernalClasses.AddProductcls.Saleprice;
			WeightprocheckBox.Text = melneDex.GernalClasses.AddProductcls.Perkg;
			Salebutton.Text = melneDex.GernalClasses.AddProductcls.Salepricepercentage;
			MorePricebutton.Text = melneDex.GernalClasses.AddProductcls.Offer;
			button10.Text = melneDex.GernalClasses.AddProductcls.Add;
			Editbutton.Text = melneDex.GernalClasses.AddProductcls.Edit;
			Deletebutton.Text = melneDex.GernalClasses.AddProductcls.Delete;
			Savebutton.Text = melneDex.GernalClasses.AddProductcls.Save;
			button1.Text = melneDex.GernalClasses.AddProductcls.close;
		}
		/// <summary>
		/// Appends the four printer captions from SystemSettings and never clears the combo first,
		/// so a second call lists each printer twice.
		/// </summary>
		private void loadprintingnameincombo()
        {
			PrinternamecomboBox.Items.Add(SystemSettings.capprint1);
			PrinternamecomboBox.Items.Add(SystemSettings.capprint2);
			PrinternamecomboBox.Items.Add(SystemSettings.capprint3);
			PrinternamecomboBox.Items.Add(SystemSettings.capprint4);
		}
        /// <summary>
        /// Proposes the next product ID as one more than the value from SelectProductID, e.g. "41"
        /// becomes 42. Convert.ToInt64 throws if that value is not numeric. Savebutton_Click calls
        /// it after each new save so the box shows the next free number.
        /// </summary>
        private void GetandSetproID()
        {
            long getstockno = 1 + (Convert.ToInt64(SelectProductID()));
            ProductIDtextBox.Text =Convert.ToString(getstockno);
            
        }
        /// <summary>
        /// Looks up a product's non-inventory details by the ProID field rather than by a
        /// parameter, so ProID must be set first.
        /// </summary>
        private DataTable getfinanacialinfo()
        {
            DataTable dt =DbAccess.Oneperameter("Select_Non_invent_Item_Baseon_ProID", ProID, "@PID");
            return dt;
        }
        /// <summary>
        /// Fills the stock and available quantity boxes from the first row the stored procedure
        /// returns. The available box ends up as "0" whatever the row holds, because a later
        /// assignment overwrites the value read from the row. When no rows come back, both boxes
        /// keep their text.
        /// </summary>
        private void GetandSetavailQtyandStockQty(string productid)
        {
            DataTable dt = getStockAndavailQtybaseonPID(productid);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                StockQtytextBox.Text = dr["Stock Qty"].ToString();
                AvailQtytextBox.Text = dr["Avail Qty"].ToString();
                AvailQtytextBox.Text= "0";
            }
        }
        private DataTable getStockAndavailQtybaseonPID(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_StockandAvailQty", proid, "@PID");
           
        }
        /// <summary>
        /// Adds a combo-box column named "Color" to the stock grid, with the "Product Color"
        /// category names as its choices. Each call adds another such column.
        /// </summary>
        private void FillGridviewCombo()
        {
            DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
            cb.Name = "Color";
            cb.HeaderText = "Color";
            StockdataGridView.Columns.Add(cb);
            DataTable dt = new DataTable();
            dt = GetCategory("Product Color");
            ArrayList Ahh = new ArrayList();
            foreach (DataRow r in dt.Rows)
            {
                Ahh.Add(r["Name"].ToString());
            }
           
            cb.Items.AddRange(Ahh.ToArray());

        }
        private DataTable GetgroupnamesbaseonPID()
        {

            return DbAccess.Oneperameter("USP_Select_Groupname_BaseOn_PID", ProID, "@PID");
           
        }
        private DataTable Getprodetisl()
        {
            return DbAccess.Oneperameter("USP_Select_prodetilBaseOn_ProID", ProID, "@PID");
        }
        /// <summary>
        /// Builds one checkbox per group row, with column 1 as its caption and the row index as its
        /// Tag. All of them share ChangeCheck. groupnameDT keeps the table so the index in Tag can
        /// be matched back to its row. The panel is not cleared here; callers clear
        /// flowLayoutPanel1 first to avoid duplicate boxes.
        /// </summary>
        private void MakeCheckbox()
        {
            groupnameDT = Getgroupnames();
            for (int i = 0; i < groupnameDT.Rows.Count; i++)
            {
                string name = groupnameDT.Rows[i][1].ToString();
                CheckBox cb = new CheckBox();
                cb.Tag = i.ToString();
                cb.Text = name.Trim();
                cb.CheckedChanged += new EventHandler(ChangeCheck);
                flowLayoutPanel1.Controls.Add(cb);
            }
        }
        /// <summary>
        /// Keeps _listgroup in step with the group checkboxes. Checking one appends an entry with
        /// its caption and shows that group's products. Unchecking one removes the entry with the
        /// same name and clears the product grid.
        /// </summary>
        private void ChangeCheck(Object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked == true)
            {
				      // Loads the products already in the checked group, which is also the grid
				      // that button8_Click and the update path read barcodes from.
				      ProingroupsdataGridView.DataSource = GetproductthatAlreadyingroup(cb.Text);
                
                AddgroupfromCheckBox adgroup = new AddgroupfromCheckBox();
                adgroup.GNames = cb.Text;
                // The grid's DataSource is cleared before it is set again, so the grid rebinds and
                // shows the changed list.
                AddedGroupdataGridView.DataSource = null;
                _listgroup.Add(adgroup);
                AddedGroupdataGridView.DataSource = _listgroup;
            }
            if (cb.Checked == false)
            {
                try
                {
					ProingroupsdataGridView.DataSource = null;
					string gname = cb.Text;
                    // SingleOrDefault throws when two entries share the name, for example after
                    // the same group was checked twice. The empty catch then leaves the list
                    // unchanged. When no entry matches, null is passed to Remove and nothing is
                    // removed.
                    AddgroupfromCheckBox todeleet = _listgroup.SingleOrDefault(x => x.GNames == gname);
                    _listgroup.Remove(todeleet);
                    AddedGroupdataGridView.DataSource = null;
                    AddedGroupdataGridView.DataSource = _listgroup;
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Opens its own connection for each call. DataTable.Load reads the whole reader before the
        /// using blocks close the connection.
        /// </summary>
        private DataTable GetproductthatAlreadyingroup(string box)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_productName_BaseOnGroup", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@groupName", box);
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }
        /// <summary>
        /// Gives the full list of group restrictions that MakeCheckbox turns into checkboxes; it
        /// takes no parameters.
        /// </summary>
        private DataTable Getgroupnames()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_GroupRistrication", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }

        private void ExpdateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the category dialog closes, the combo is refilled and then set to the name the
        /// dialog left in ActiveEmployedetails.CatName. That name is then cleared, so a later
        /// dialog that adds nothing cannot select a stale name.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            InvenToryComputer.AddCategoryForm frm = new InvenToryComputer.AddCategoryForm();
            frm.Combocondition = "Category";
            frm.ShowDialog();
            FillCategoryCombo();
            CategorycomboBox.Text = ActiveEmployedetails.CatName;
            ActiveEmployedetails.CatName = "";
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the active offers for the product in the ProID field.
        /// </summary>
        private DataTable getactiveofferID()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_activeOffers", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProID", ProID);
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }

        private void EntrydateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints barcode labels. In "Multi Barcode" mode, when the group products grid has rows,
        /// it prints one label per row and returns. Otherwise it draws and prints the single
        /// barcode in BarcodetextBox, using the label size setting to decide how.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
			// When the hide option is checked, the box is given "1", which sends the click into
			// the single-barcode branch below. There the image is drawn and the text is blanked
			// again.
			if (BarcodehidecheckBox.Checked)
			{
				BarcodetextBox.Text = "1";
			}
			if (SystemSettings.BarcodeType == "Multi Barcode")
            {
                if (ProingroupsdataGridView.Rows.Count > 0)
                {
                    // With no sale price typed in, each stock row overwrites the box in turn, so
                    // the last row's "Sale Price" wins. A null cell value there throws.
                    if (SaletextBox.Text == string.Empty)
                    {
                        foreach (DataGridViewRow dr in StockdataGridView.Rows)
                        {
                            SaletextBox.Text = dr.Cells["Sale Price"].Value.ToString();
                        }
                    }
                    // Each row's code, color and size are copied into the form's fields before
                    // printing. The label is printed only when the barcode printer setting is not
                    // "No". The fields are cleared once all rows are done.
                    foreach (DataGridViewRow da in ProingroupsdataGridView.Rows)
                    {
                        BarcodetextBox.Text = da.Cells["Code"].Value.ToString();
                        ColorcomboBox.Text = da.Cells["Color"].Value.ToString();
                        SizetextBox.Text = da.Cells["Size"].Value.ToString();
                        // Code 128 with a checksum, drawn at a bar height of 80, the same settings
                        // the single-barcode branch uses.
                        Zen.Barcode.Code128BarcodeDraw barcode = Zen.Barcode.BarcodeDrawFactory.Code128WithChecksum;
                        pictureBox1.Image = barcode.Draw(BarcodetextBox.Text, 80);
                        if (SystemSettings.Printerforbarcode!=("No"))
                        {
                            printDocument1.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
                            printDocument1.Print();
                        }
                       
                    }
                    BarcodetextBox.Clear();
                    ColorcomboBox.Text = "";
                    ColorcomboBox.SelectedIndex = -1;
                    SizetextBox.Clear();

                    return;
                }
            }
            if (BarcodetextBox.Text != string.Empty)
            {
                Zen.Barcode.Code128BarcodeDraw barcode = Zen.Barcode.BarcodeDrawFactory.Code128WithChecksum;
                pictureBox1.Image = barcode.Draw(BarcodetextBox.Text, 80);
				if(BarcodehidecheckBox.Checked)
				{
					BarcodetextBox.Text = "";

				}
				// The dialog is shown modally before any printing. The Small-label branch then
				// relies on BarcodePrint.IsprintBarcode and BarcodePrint.NoofPrint.
				MexgBox frm = new MexgBox();
				frm.isprintbarcode = true;
				frm.ShowDialog();
				
				// A4 labels open a preview of the full-page document on the barcode printer
				// instead of printing straight away.
				if (SystemSettings.printLabelsize=="A4")
                {
                    FullPagelblprintDocument.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
                    printPreviewDialog1.Document = FullPagelblprintDocument;
                    printPreviewDialog1.ShowDialog();
                }
				if (SystemSettings.printLabelsize == "Small")
				{
					// When smalsizetgrelabs is false, the label prints NoofPrint times, and only
					// if the flag is set and the printer is not "No", so NoofPrint 3 gives three
					// prints. Otherwise it prints exactly once, without the "No" check.
					if (smalsizetgrelabs==false)
					{
						if (BarcodePrint.IsprintBarcode)
						{
							for (int kr = 1; kr <= BarcodePrint.NoofPrint; kr++)
							{
								if (SystemSettings.Printerforbarcode != ("No"))
								{
									printDocument1.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
									printDocument1.Print();
								}
							}

						}
					}
					else
					{
						printDocument1.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
						printDocument1.Print();
					}
					// The flag is reset so the next Small print needs the dialog to set it again.
					BarcodePrint.IsprintBarcode = false;

				}
			}
            else
            {
                MessageBoxClass.ShowWarningMessage("Please Enter Barcode No.", "Warning");
            }

           
        }
       

        /// <summary>
        /// Checking the box fills in a barcode not yet in the database; unchecking it empties the
        /// barcode box.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (BarcodecheckBox.Checked)
            {
                GenrateUniqBarcodeno();
            }
            else
            {
                BarcodetextBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Draws random numbers until the database reports the number unused, so each try costs a
        /// stored-procedure call. The accepted value is kept in the BarcodeNo field as well as
        /// shown.
        /// </summary>
        private void GenrateUniqBarcodeno()
        {
            bool barcodstatus = true;
            while (barcodstatus)
            {
                BarcodeNo = GenrateBarcodeNumber();
                barcodstatus = CheckIfBarcodeNumberExist(BarcodeNo);
            }
            BarcodetextBox.Text = BarcodeNo;
        }
        /// <summary>
        /// Returns true for any result string other than "0", so only a count of exactly "0" means
        /// the barcode is free.
        /// </summary>
        private bool CheckIfBarcodeNumberExist(string barcodeNo)
        {
            bool status = false;
            string noofbarcode = DbAccess.ReturnStringoneparameter("USP_CheckBarcodeexistorNot", barcodeNo, "@barcodeno");
            if (noofbarcode != "0")
            {
                status = true;

            }
            return status;
        }
        /// <summary>
        /// Builds a barcode from two random parts joined as text, with no zero padding. Random.Next
        /// excludes its upper bound, so the first part is 0 to 9998. The seacrhbarcodeafterdigit
        /// setting from 6 to 13 picks the range of the second part; any other value leaves it 0.
        /// For example, with setting 8, a first part of 1234 and a second of 56 give "123456",
        /// while 7 and 3 give "73".
        /// </summary>
        private string GenrateBarcodeNumber()
        {
            string barcodeno;
            Random random = new Random();
            long first4digit = random.Next(0, 9999);
            long seconddigits = 0;

            if(Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit)==6)
            {
                seconddigits = random.Next(0, 9);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 7)
            {
                seconddigits = random.Next(0, 99);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 8)
            {
                seconddigits = random.Next(0, 999);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 9)
            {
                seconddigits = random.Next(0, 9999);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 10)
            {
                seconddigits = random.Next(0, 99999);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 11)
            {
                seconddigits = random.Next(0, 999999);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 12)
            {
                seconddigits = random.Next(0, 9999999);
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 13)
            {
                seconddigits = random.Next(0, 99999999);
            }



            // string.Concat turns both numbers into digits, so the length varies with the drawn
            // values.
            barcodeno = Convert.ToString(string.Concat(first4digit, seconddigits));

            return barcodeno;
        }
        /// <summary>
        /// Loads the chosen image file into a new Bitmap for the product picture box. Cancelling
        /// leaves the current image in place.
        /// </summary>
        private void BrowsImagebutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Select Photo";
            open.Filter = "Choose Image(*.jpg;*.png;*.gif)|*.jpg;*.png;*.gif";

            if (open.ShowDialog() == DialogResult.OK)
            {
                ProductpictureBox.Image = new Bitmap(open.FileName);
            }
        }

        private void BarcodetextBox_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void Barcodepanel_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void button9_Click(object sender, EventArgs e)
        {
            
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// After the group dialog closes, the group combo is refilled and the checkboxes are
        /// rebuilt. The panel is cleared first so MakeCheckbox does not add a second set.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            GroupRistricationDetails frm = new GroupRistricationDetails();
            frm.ShowDialog();
            fillGroupCombo();
            flowLayoutPanel1.Controls.Clear();
            MakeCheckbox();
        }

        private void label38_Click(object sender, EventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {
            AddNewOffer newfrm = new AddNewOffer();
            newfrm.ShowDialog();
        }
        /// <summary>
        /// Returns every offer product row with no filter. The result is not bound anywhere in this
        /// part of the form.
        /// </summary>
        private DataTable GetofferfromDb()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_oggerProduct", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }
        
        private void button10_Click(object sender, EventArgs e)
        {
        }

        private void button9_Click_1(object sender, EventArgs e)
        {

        }

        private void button14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each filler below detaches its SelectedIndexChanged handler while rebinding and resets
        /// the index to -1. The combo then starts blank, and loading data runs no selection logic
        /// before the handler is attached again.
        /// </summary>
        private void FillBrandCombo()
        {
            BrandcomboBox.SelectedIndexChanged -= new EventHandler(BrandcomboBox_SelectedIndexChanged);
            BrandcomboBox.DataSource = GetCategory("Brand");
            BrandcomboBox.DisplayMember = "Name";
            BrandcomboBox.SelectedIndex = -1;
            BrandcomboBox.SelectedIndexChanged += new EventHandler(this.BrandcomboBox_SelectedIndexChanged);

        }
        private void fillSubSubcatcombo()
        {
            SubSubCatcomboBox.SelectedIndexChanged -= new EventHandler(SubSubCatcomboBox_SelectedIndexChanged);
            SubSubCatcomboBox.DataSource = GetCategory("Sub Sub Category");
            SubSubCatcomboBox.DisplayMember = "Name";
            SubSubCatcomboBox.SelectedIndex = -1;
            SubSubCatcomboBox.SelectedIndexChanged += new EventHandler(this.SubSubCatcomboBox_SelectedIndexChanged);

        }
        private void FillSubcategoryCombo()
        {
            SubCategorycomboBox.SelectedIndexChanged -= new EventHandler(SubCategorycomboBox_SelectedIndexChanged);
            SubCategorycomboBox.DataSource = GetCategory("Sub Category");
            SubCategorycomboBox.DisplayMember = "Name";
            SubCategorycomboBox.SelectedIndex = -1;
            SubCategorycomboBox.SelectedIndexChanged += new EventHandler(this.SubCategorycomboBox_SelectedIndexChanged);
        }
        private void FillCategoryCombo()
        {
            CategorycomboBox.SelectedIndexChanged -= new EventHandler(CategorycomboBox_SelectedIndexChanged);
            CategorycomboBox.DataSource = GetCategory("Category");
            CategorycomboBox.DisplayMember = "Name";
            CategorycomboBox.SelectedIndex = -1;
            CategorycomboBox.SelectedIndexChanged += new EventHandler(this.CategorycomboBox_SelectedIndexChanged);
        }
        private DataTable GetCategory(string cat)
        {
            return DbAccess.Oneperameter("USP_Select_Category", cat, "@CatType");
        }
        private void CategorycomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SubCategorycomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SubSubCatcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void BrandcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Savegroupbutton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Detaches its handler like the category fillers, so binding the group table does not
        /// trigger the detail lookup.
        /// </summary>
        private void fillGroupCombo()
        {
            GroupcomboBox.SelectedIndexChanged -= new EventHandler(GroupcomboBox_SelectedIndexChanged);
            GroupcomboBox.DataSource = SelectGroupName();
            GroupcomboBox.DisplayMember = "GName";
            GroupcomboBox.SelectedIndex = -1;
            GroupcomboBox.SelectedIndexChanged += new EventHandler(GroupcomboBox_SelectedIndexChanged);

        }
        private DataTable SelectGroupName()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_select_Group_Ristrication", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        private void FormNamelabel_Click(object sender, EventArgs e)
        {

        }
        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void label1_Click(object sender, EventArgs e)
        {
           
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
          
        }

        private void label28_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows the chosen group's rules, e.g. "Force Sel:True Multi Sel:False Min:1 Max:3". When
        /// no row matches, Rows[0] throws and the empty catch leaves the label as it was.
        /// </summary>
        private void GroupcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable gname = Getgroupdetil();

                DataRow dr = gname.Rows[0];

                GroupDetilslabel.Text = "Force Sel:" + dr["Force Sel"].ToString() + " Multi Sel:" + dr["Multi Sel"].ToString() + " Min:" + dr["Min Sel"].ToString() + " Max:" + dr["Max Sel"].ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Searches by the combo's displayed text, so it matches by group name rather than by a
        /// key.
        /// </summary>
        private DataTable Getgroupdetil( )
        {
            DataTable dt = DbAccess.Oneperameter("USP_search_Group_Ristrication_BaseOn_groupName", GroupcomboBox.Text, "@Groupname");
           
            return dt;
        }

        private void NametextBox_TextChanged(object sender, EventArgs e)
        {
        }
        private void label7_Click(object sender, EventArgs e)
        {

        }
		private void label6_Click(object sender, EventArgs e)
		{
		}
		private void label8_Click(object sender, EventArgs e)
		{
		}

        private void DescriptiontextBox_TextChanged(object sender, EventArgs e)
        {
        }
        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void DefineGrouppanel_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void Editbutton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The Save button saves only when IsvalidforSave passes. When button10 reads "Update", a
        /// stock row edit is pending, so it warns and saves nothing. With IsUpdate set the product
        /// is updated. Otherwise a new product is saved, checking an entered barcode for uniqueness
        /// first and skipping that check for an empty box. After a new save, the next product ID is
        /// shown.
        /// </summary>
        private void Savebutton_Click(object sender, EventArgs e)
        {
			if (IsvalidforSave())
			{
				if (button10.Text == "Update")
				{
					MexgBox mx = new MexgBox();
					mx.MsgType = "Warn";
					mx.MessageTxt = "Please Update the Selected Stock item";
					mx.ShowDialog();
				}
				else
				{
					if (IsUpdate)
					{
						UpdateproductDetaisl();
					}

					else
					{
						if (BarcodetextBox.Text != string.Empty)
						{
							if (barcodenotexistornot())
							{
								SaveNewproduct();
								GetandSetproID();
							}
						}
						else
						{
							SaveNewproduct();
							GetandSetproID();
						}
					}
				}
			}
        }
        /// <summary>
        /// Returns true when the barcode is free. A non-"0" first cell shows a warning and returns
        /// false. An empty result also returns true.
        /// </summary>
        private bool barcodenotexistornot()
        {
           
               bool  status = true;
               DataTable dt = new DataTable();
                using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("USP_CheckBarcodeexistorNot", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@barcodeno",BarcodetextBox.Text);
                        SqlDataReader dr = cmd.ExecuteReader();
                        dt.Load(dr);
                    }
                }
                if (dt.Rows.Count > 0)
                {
                    string noofbarcode = Convert.ToString(dt.Rows[0][0]);
                    if (noofbarcode != "0")
                    {
                        MexgBox frm = new MexgBox();
                        frm.MessageTxt = "This Barcode Already Exist";
                        frm.MsgType = "Warn";
                        frm.ShowDialog();
                        status = false;
                    }

                }
                return status;
           
        }
        /// <summary>
        /// Updates the product, then rewrites the related data: non-inventory stock and offers,
        /// group links, and multi-barcode rows. Each is rewritten by deleting the old rows before
        /// inserting the new ones. The success message appears as soon as SaveProduct returns,
        /// before those later steps run.
        /// </summary>
        private void UpdateproductDetaisl()
        {
           
                using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("USP_Update_productdetails", conn))
                    {
                       SaveProduct("USP_Update_productdetails", cmd);
                        MexgBox frm = new MexgBox();
                        frm.MessageTxt = "Successfull to Update Product";
                        frm.MsgType = "Success";
                        frm.ShowDialog();
                    }
                }
                // Index 1 of the product type combo is the only case that updates non-inventory
                // stock. Active offers are then replaced and tied to the stock serial number
                // looked up by the product ID text.
                if (ProTypeCombo.SelectedIndex == 1)
                {
				updateNonInventoryinStockTab();
				if(isactiveOffercheckBox.Checked)
                {
                    Deleteactiveiffers();
                    string lastid = DbAccess.ReturnStringoneparameter("USP_SelectStock_Sr_BaseonPID", ProductIDtextBox.Text, "@PID");
                    SaveOfferInDB(lastid);
                }
                }
                // Groups are replaced only when the group grid has been bound, i.e. after a group
                // checkbox has changed or the grid was otherwise given data.
                if (AddedGroupdataGridView.DataSource != null)
                {
                    
                    DeleteActivegroups();
                    SaveChekedcheckboxindb();
                   
                }
                // In multi-barcode mode every stored barcode row is deleted, then one is saved per
                // grid row. The grid must keep barcode, size, color and expiry date in columns 0
                // to 3, and a null cell value throws.
                if (SystemSettings.BarcodeType == "Multi Barcode")
                {
                deleteallmultibarcodeitemsfromdadtabase();
                    if (ProingroupsdataGridView.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow dr in ProingroupsdataGridView.Rows)
                        {
                            string barcode1 = dr.Cells[0].Value.ToString();
                            string size = dr.Cells[1].Value.ToString();
                            string color = dr.Cells[2].Value.ToString();
                            string Expdate = dr.Cells[3].Value.ToString();
                            saveindatabase(barcode1, size, color, Expdate, ProductIDtextBox.Text);
                        }

                    }
                }
            



        }

        /// <summary>
        /// Deletes by the ProID field converted to text, using a parameter rather than building the
        /// value into the SQL string.
        /// </summary>
        private void deleteallmultibarcodeitemsfromdadtabase()
        {
            string a = "Delete  from Multi_barcodesystem where PID=@PID ";
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand com = new SqlCommand(a, con))
                {
                    com.Parameters.AddWithValue("@PID", Convert.ToString(ProID));
                    com.ExecuteNonQuery();

                }
            }

        }
        
        
    }
}
