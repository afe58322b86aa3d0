/*
 * Handles the database side of the product entry form: saving a new product with its stock,
 * offers, groups and multi-barcode rows, and adding, editing and deleting stock lines in the stock
 * tab. Every database call opens its own SqlConnection from DbConfigClass.connectDb() and reads
 * its values straight from the form's controls, so the controls act as the shared state between
 * methods. The product ID in ProductIDtextBox ties the writes together. The selected stock line is
 * held in Getstokid and AvailQty, which a grid click sets and the edit and delete buttons read.
 * Editing works by loading a stock row into the fields and deleting it, so that the next
 * Add/Update click inserts it again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using InvenToryComputer;
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using melneDex.Moodels;
using System.Text.RegularExpressions;

namespace RetailShop_POS
{
    public partial class AddProduct : Form
    {
        #region savetoGroups
        /// <summary>
        /// For every CheckBox in flowLayoutPanel1 that is ticked, links the group named by the
        /// checkbox's caption to the current product through USP_Insert_Group_Inside_Products. Each
        /// checkbox gets its own connection, even unticked ones. Controls that are not checkboxes
        /// are passed over.
        /// </summary>
        private void SaveChekedcheckboxindb()
        {
            foreach (var Ctr in flowLayoutPanel1.Controls)
            {
                // The panel may also hold other control types, so only CheckBox instances are
                // considered.
                if (Ctr is CheckBox)
                {
                    var chk = Ctr as CheckBox;
                    var chkName = "";
                    using (var conn = new SqlConnection(DbConfigClass.connectDb()))
                    {
                        conn.Open();
                        using (var cmd = new SqlCommand("USP_Insert_Group_Inside_Products", conn))
                        {

                            if (chk.Checked)
                            {
                                var cName = chk.Text;
                                chkName = cName;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                                cmd.Parameters.AddWithValue("@Gname", chkName);
                                // The order number is always sent as an empty string from this
                                // path.
                                cmd.Parameters.AddWithValue("@orderNo", "");
                                cmd.ExecuteNonQuery();
                            }
                        }

                    }
                }
            }
        }
        #endregion save group end
        #region updateNonInventoryinStockTab
        /// <summary>
        /// Writes the barcode, purchase and sale prices and expiry date of a non-inventory product
        /// through USP_Update_Noninven_ItemPrices, stamping the current time as the last update.
        /// </summary>
        private void updateNonInventoryinStockTab()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_Update_Noninven_ItemPrices", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Rounds the price to two decimals by parsing, formatting with "0.00" and
                    // parsing again, so input "12.5" is sent as "12.50". Parsing uses the current
                    // culture, and an empty or non-numeric box throws FormatException.
                    string Prprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(purchasepricetextBox3.Text))).ToString();
                    string Soprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(SaletextBox.Text))).ToString();
                    cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                    cmd.Parameters.AddWithValue("@BarcodeNo", MenueCodetextBox.Text);
                    cmd.Parameters.AddWithValue("@Purchaseprice", Prprice);
                    cmd.Parameters.AddWithValue("@Saleprice", Soprice);
                    cmd.Parameters.AddWithValue("@Amount", "");
                    cmd.Parameters.AddWithValue("@ExpDate", ExpdateTimePicker.Value.Date);
                    cmd.Parameters.AddWithValue("@lastUpdate", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }

            }


        }
        #endregion
        #region delete Activegroups
        /// <summary>
        /// Removes every group link held for the product in ProductIDtextBox through
        /// USP_delete_ActiveGroups.
        /// </summary>
        private void DeleteActivegroups()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_delete_ActiveGroups", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                    cmd.ExecuteNonQuery();
                }

            }


        }
        #endregion
        #region delete ActiveOffer
        /// <summary>
        /// Removes the active offers held for the product in ProductIDtextBox through
        /// USP_Delete_ActiveofferbaseonproductID.
        /// </summary>
        private void Deleteactiveiffers()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_Delete_ActiveofferbaseonproductID", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                    cmd.ExecuteNonQuery();
                }

            }


        }
        /////////////////////////////////////////////////////save new product setting

        #endregion
        private void SaveNewproduct()
        {
            // Product details go first, so the product row exists before stock, offer, group and
            // barcode rows that refer to its ID are written.
            SaveProcustDetilsinDB();//----save product details

            // Index 1 is the non-inventory type. Its single stock line is created here, while
            // inventory stock lines are added one by one through the stock tab.
            if (ProTypeCombo.SelectedIndex == 1)
            {

                if (BarcodetextBox.Text == string.Empty)
                {
                    // Runs only when the barcode box is empty, so a barcode typed by the user is
                    // kept.
                    GenrateUniqBarcodeno();
                }
                SaveStockInfo();//====Save StockInfo
                // Read right after SaveStockInfo, so the value from USP_Slect_MaxStockSID refers
                // to the stock row just inserted, assuming no other insert happens in between. The
                // offers are then tied to that stock ID.
                var lastSr = GetLastStockSr();

                if (isactiveOffercheckBox.Checked)
                {
                    SaveOfferInDB(lastSr);

                }
            }

            // Groups are only written when the added-groups grid has been bound to data.
            if (AddedGroupdataGridView.DataSource != null)
            {
                GropsForProduct();
            }
            // In the "Multi Barcode" setting, each row of ProingroupsdataGridView is saved as a
            // barcode record. Columns 0 to 3 are read as record ID, IMI, size and colour. A null
            // cell in any of them throws a NullReferenceException from ToString.
            if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
            {
                
                if (ProingroupsdataGridView.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in ProingroupsdataGridView.Rows)
                    {
                        var Sno = row.Cells[0].Value.ToString();
                        var IMI = row.Cells[1].Value.ToString();
                        var Size = row.Cells[2].Value.ToString();
                        var Color = row.Cells[3].Value.ToString();
                        saveindatabase(Sno,IMI,Size,Color,ProductIDtextBox.Text);
                    }
                }
            }
            var objmsg = new Group.MexgBox();
            objmsg.MessageTxt = "Successfull to Save Product";
            objmsg.MsgType = "Success";
            objmsg.ShowDialog();
            // Resets the form after the success message, ready for the next product.
            clearAllfields();
        }

        /// <summary>
        /// Inserts one row into Multi_barcodesystem with a parameterised query. The argument order
        /// (record, IMI, size, colour, product) differs from the column order, so colour goes to
        /// Colorof and size to Size. A null argument is stored as an empty string.
        /// </summary>
        private void saveindatabase(string recordid,string iMI,string size,string color, string proid)
        {
            var query = "INSERT INTO [dbo].[Multi_barcodesystem]([PID],[recordid],[IMI],[Colorof],[Size]) VALUES (@PID, @recordid, @IMI, @Colorof, @Size) ";
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@PID", proid ?? string.Empty);
                    cmd.Parameters.AddWithValue("@recordid", recordid ?? string.Empty);
                    cmd.Parameters.AddWithValue("@IMI", iMI ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Colorof", color ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Size", size ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }

            }
        }

        /// <summary>
        /// Returns the scalar that USP_Slect_MaxStockSID produces, as a string, through
        /// DbAccess.Scalerrun.
        /// </summary>
        private string GetLastStockSr()
        {
            var lastvalue = DbAccess.Scalerrun("USP_Slect_MaxStockSID");
            return lastvalue;
        }
        #region clearallfield
        /// <summary>
        /// Clears or deselects the product, price, stock and image fields and empties _brcd. The
        /// VAT state goes back to Include.
        /// </summary>
        private void clearAllfields()
        {
            Productinfolabel.Text = "";
            NoofBoxprintingtextBox.Clear();
            MinutstextBox.Clear();
            PrinternamecomboBox.SelectedIndex = -1;
            NametextBox.Clear();
            DescriptiontextBox.Clear();
            CategorycomboBox.SelectedIndex = -1;
            SubCategorycomboBox.SelectedIndex = -1;
            SubSubCatcomboBox.SelectedIndex = -1;
            BrandcomboBox.SelectedIndex = -1;
            GroupcomboBox.SelectedIndex = -1;
            VatPercenttextBox.SelectedIndex = -1;
            includeradioButton.Checked = true;
            ExcluderadioButton.Checked = false;
            WeighttextBox.Clear();
            QtyAlerttextBox.Clear();
            IsexperitioncheckBox.Checked = false;
            isactiveOffercheckBox.Checked = false;
            purchasepricetextBox3.Clear();
            SaletextBox.Clear();
            StockQtytextBox.Clear();
            AvailQtytextBox.Clear();
            BarcodetextBox.Clear();
            BarcodecheckBox.Checked = false;
            ProingroupsdataGridView.DataSource = null;
            StockdataGridView.DataSource = null;
            ProductpictureBox.Image = null;
            _brcd.Clear();

        }
        #endregion
        /// <summary>
        /// Uses one connection for every row of AddedGroupdataGridView and creates a new command
        /// per row. Each row's "GNames" cell becomes the group linked to the current product, with
        /// an empty order number.
        /// </summary>
        private void GropsForProduct()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                foreach (DataGridViewRow row in AddedGroupdataGridView.Rows)
                {
                    using (var cmd = new SqlCommand("USP_Insert_Group_Inside_Products", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                        cmd.Parameters.AddWithValue("@Gname", row.Cells["GNames"].Value);
                        cmd.Parameters.AddWithValue("@orderNo", "");
                        cmd.ExecuteNonQuery();
                    }

                }

            }
        }
        #region savestockInfo
        /// <summary>
        /// Takes the stock ID that the offers belong to, which SaveNewproduct reads right after the
        /// stock insert.
        /// </summary>
        private void SaveOfferInDB(string Stockid)
        {
            // Each offer ticked in the offers grid is attached to the product and its stock line.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Convert.ToBoolean turns a null cell, meaning a checkbox never touched, into
                // false, so that row is skipped.
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    DbAccess.WithThreeparamtere("USP_Insert_Active_Offer", "@PID", "@SID", "@OfferID", ProductIDtextBox.Text, Stockid, Convert.ToString(row.Cells["OfferID"].Value));
                }
            }
        }
        /// <summary>
        /// Inserts one stock line for the current product through USP_Insert_Stock_Info. Quantity,
        /// size, colour, prices, expiry date, invoice number and barcode all come from the stock
        /// tab controls.
        /// </summary>
        private void SaveStockInfo()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_Insert_Stock_Info", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                     // Same two-decimal normalisation as the non-inventory update, e.g. "7"
                     // becomes "7.00". An empty price box throws here, so isvalidtosavestock or
                     // IsvalidforSave default the purchase price to "0" and require a sale price
                     // first.
                     var Prprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(purchasepricetextBox3.Text))).ToString();
                     var Soprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(SaletextBox.Text))).ToString();
                    cmd.Parameters.AddWithValue("@InviceNo",InvoiceNolabel.Text);
                    cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                    // An empty available-quantity box is set to "0". The value is not sent as a
                    // parameter here.
                    if (AvailQtytextBox.Text == string.Empty && AvailQtytextBox.Text == "")
                    {
                        AvailQtytextBox.Text = "0";
                    }
                    // Non-inventory items carry no counted stock, so both quantities are stored as
                    // 0. Otherwise the quantity box is parsed as a double and used as both the
                    // stock and the available quantity, e.g. "5" gives 5 and 5.
                    if (ProTypeCombo.SelectedIndex == 1)//noninventory
                    {
                        cmd.Parameters.AddWithValue("@StockQty", "0");
                        cmd.Parameters.AddWithValue("@AvailQty", "0");
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@StockQty", Convert.ToDouble(QtytextBox.Text));
                        cmd.Parameters.AddWithValue("@AvailQty", Convert.ToDouble(QtytextBox.Text));
                    }

                    cmd.Parameters.AddWithValue("@Size",SizetextBox.Text);
                    cmd.Parameters.AddWithValue("@Amount","");
                    cmd.Parameters.AddWithValue("@Color", ColorcomboBox.Text);
                    cmd.Parameters.AddWithValue("@Purchaseprice", Prprice);
                    cmd.Parameters.AddWithValue("@Saleprice", Soprice);
                    cmd.Parameters.AddWithValue("@ExpDate", ExpdateTimePicker.Value.Date);
                    // When the isusemenuecode flag is set, the menu code is stored as the barcode
                    // in place of the barcode box.
                    if (isusemenuecode)
                    {
                        cmd.Parameters.AddWithValue("@BarcodeNo",MenueCodetextBox.Text);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@BarcodeNo",BarcodetextBox.Text);
                    }
                    cmd.Parameters.AddWithValue("@Lastupdatedatetime", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }

            }

        }

        #endregion
        #region selectproductid

        private string SelectProductID()
        {var latestID = string.Empty;
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                var cmd = new SqlCommand("USP_Select_MaxProductID", conn);
                cmd.CommandType= CommandType.StoredProcedure;
                latestID = cmd.ExecuteScalar().ToString();

            }
            return latestID;
        }
        #endregion
        /// <summary>
        /// Opens a connection and a command for USP_Insert_Product_Details and hands the command to
        /// SaveProduct, which fills its parameters and passes the same values to
        /// SaveDetails.SaveproductDetails.
        /// </summary>
        private void SaveProcustDetilsinDB()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_Insert_Product_Details", conn))
                {
                    SaveProduct("USP_Insert_Product_Details", cmd);
                }

            }
        }

        #region save Products

        /// <summary>
        /// Turns each form control into the value form the product procedure takes. Text boxes go
        /// as their text, and ticked checkboxes become "1"/"0" or "Yes"/"No" flags depending on the
        /// field. The value set then goes to SaveDetails.SaveproductDetails together with the
        /// procedure name.
        /// </summary>
        private void SaveProduct(string procedure ,SqlCommand cmd)
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
            cmd.Parameters.AddWithValue("@Name", NametextBox.Text);
            cmd.Parameters.AddWithValue("@PDescription", DescriptiontextBox.Text);
            cmd.Parameters.AddWithValue("@Category", CategorycomboBox.Text);
            cmd.Parameters.AddWithValue("@Scategory", SubCategorycomboBox.Text);
            cmd.Parameters.AddWithValue("@SScategeory", SubSubCatcomboBox.Text);
            cmd.Parameters.AddWithValue("@Brand", BrandcomboBox.Text);
            // "0" stands for no group when nothing is selected in the group combo box.
            string groupname = "0";
            if (GroupcomboBox.SelectedIndex > -1)
            {
                groupname = GroupcomboBox.Text;
            }
            cmd.Parameters.AddWithValue("@GroupName",groupname);
            cmd.Parameters.AddWithValue("@Vatpercentage", VatPercenttextBox.Text);
            // Include is the default when neither VAT radio button is checked. Exclude wins if its
            // button is checked.
            string vatstate = "Include";
            if (includeradioButton.Checked)
            {
                vatstate = "Include";
            }
            if (ExcluderadioButton.Checked)
            {
                vatstate = "Exclude";
            }
            cmd.Parameters.AddWithValue("@VatState",vatstate);
            cmd.Parameters.AddWithValue("@Ptype", ProTypeCombo.Text);
            cmd.Parameters.AddWithValue("@Weight", WeighttextBox.Text);
            cmd.Parameters.AddWithValue("@QtyAlret", QtyAlerttextBox.Text);
            var isColord = "0";
            if (ColorscheckBox.Checked)
            {
                isColord = "1";
            }
            else
            {
                isColord = "0";
            }
            cmd.Parameters.AddWithValue("@IsColord", isColord);
            var issized = "0";
            if (SizescheckBox.Checked)
            {
                issized = "1";
            }
            cmd.Parameters.AddWithValue("@Issized", issized);
            var isactiveoff = "0";
            if (isactiveOffercheckBox.Checked)
            {
                isactiveoff = "1";
            }
            if (!isactiveOffercheckBox.Checked)
            {
                isactiveoff = "0";
            }
            cmd.Parameters.AddWithValue("@Isactiveoffer", isactiveoff);
            string isexprarable = "0";
            if (IsexperitioncheckBox.Checked)
            {
                isexprarable = "1";
            }
            if (!IsexperitioncheckBox.Checked)
            {
                isexprarable = "0";
            }
            cmd.Parameters.AddWithValue("@Isexpiryproduct", isexprarable);

            // With no picture, the image parameter is sent as DBNull. Otherwise the image is saved
            // to a memory stream in its own raw format and the bytes are sent.
            byte[] image = null;
            if (ProductpictureBox.Image == null)
            {
                var param = new SqlParameter("@PImage", SqlDbType.Image);
                param.Value = DBNull.Value;
                cmd.Parameters.Add(param);
                cmd.Parameters.AddWithValue("@PImage", SqlDbType.VarBinary).Value = DBNull.Value;
            }
            else
            {
                var ms = new MemoryStream();
                ProductpictureBox.Image.Save(ms, ProductpictureBox.Image.RawFormat);
                image = ms.GetBuffer();
                ms.Close();
                cmd.Parameters.AddWithValue("@PImage", image);
            }
            var isqtyalrt = "0";
            if (QtyalretcheckBox.Checked)
            {
                isqtyalrt = "1";
            }
            if (!QtyalretcheckBox.Checked)
            {
                isqtyalrt = "0";
            }
            cmd.Parameters.AddWithValue("@IsQtyalret", isqtyalrt);
            cmd.Parameters.AddWithValue("@Location", LocationtextBox.Text);
            cmd.Parameters.AddWithValue("@ProStatus", StatuscomboBox1.Text);
            var isunderAlrt = "0";
            if (AlertcheckBox.Checked)
            {
                isunderAlrt =  "1";
            }
            cmd.Parameters.AddWithValue("@UnderAlret", isunderAlrt);
            var isnovat = "No";
            if (NoVatcheckBox.Checked)
            {
                isnovat = "Yes";
            }
            cmd.Parameters.AddWithValue("@IsNoVat",isnovat);
            var isoffer = "No";
            if (OfferscheckBox.Checked)
            {
                isoffer = "Yes";
            }
            cmd.Parameters.AddWithValue("@OferinQty", isoffer);
            var iskgwise = "No";
            if (WeightprocheckBox.Checked)
            {
                iskgwise = "Yes";
            }
            cmd.Parameters.AddWithValue("@PerKGweight", iskgwise);
            cmd.Parameters.AddWithValue("@SortingOrder", SortingordertextBox.Text);
            cmd.Parameters.AddWithValue("@procolor",ColorNamelabel.Text);
            cmd.Parameters.AddWithValue("@PrinterName", PrinternamecomboBox.Text);
            // The print mode is fixed to "Both" on this path.
            var submode = "Both";
            cmd.Parameters.AddWithValue("@IsPrint",submode);
            cmd.Parameters.AddWithValue("@SupplierName", SupplierNamecomboBox.Text);
            cmd.Parameters.AddWithValue("@SupplierID", Convert.ToString(SupplierNamecomboBox.SelectedValue));
            cmd.Parameters.AddWithValue("@Minuts", MinutstextBox.Text);
            cmd.Parameters.AddWithValue("@txtcolor", txtcolorcomboBox.Text);
            cmd.Parameters.AddWithValue("@NoofBoxprinting",NoofBoxprintingtextBox.Text);
            cmd.Parameters.AddWithValue("@ProductInfo",Productinfolabel.Text);
            
            #region image2

            // The second image follows the same rule as the first: DBNull when the picture box is
            // empty, otherwise its bytes in raw format.
            byte[] image2 = null;
            if (PassportimagepictureBox.Image == null)
            {
                var param = new SqlParameter("@Secondimage", SqlDbType.Image);
                param.Value = DBNull.Value;
                cmd.Parameters.Add(param);
            }
            else
            {
                var ms = new MemoryStream();
                PassportimagepictureBox.Image.Save(ms, PassportimagepictureBox.Image.RawFormat);
                image2 = ms.GetBuffer();
                ms.Close();
                cmd.Parameters.AddWithValue("@Secondimage", image2);
            }

            #endregion

            #region
            string offercombo ="0";
            if (AttachDiscountOfferproductscheckBox.Checked)
            {
                offercombo = "1";
            }
            cmd.Parameters.AddWithValue("@Comboproduct", offercombo);
            #endregion
            #region

            // The minutes value passed to SaveDetails defaults to "0" when the box is empty, while
            // the @Minuts parameter above carries the raw text.
            string mint="0";
            if (MinutstextBox.Text != "")
            {
                mint = MinutstextBox.Text;
            }
            #endregion
            #region
            string iswscaleItem="0";
            if (IsscaleProductcheckBox.Checked)
            {
                iswscaleItem = "1";
            }
            #endregion

            #region

            string isusebarcode="0";
            if (useweighingscalebarcodecheckBox.Checked)
            {
                isusebarcode = "1";
            }
            cmd.Parameters.AddWithValue("@Isscaleproduct", iswscaleItem);
            cmd.Parameters.AddWithValue("@IsUseweighingscalebarcode", isusebarcode);
            // This default is applied after @Vatpercentage was added, so only the SaveDetails call
            // receives "0" for an empty VAT box. It receives it in two argument positions.
            if (VatPercenttextBox.Text == string.Empty)
            {
                VatPercenttextBox.Text = "0";
            }
            SaveDetails.SaveproductDetails(procedure,offercombo, txtcolorcomboBox.Text, mint, NoofBoxprintingtextBox.Text, SupplierNamecomboBox.Text,
                Convert.ToString(SupplierNamecomboBox.SelectedValue), iskgwise, isnovat, iswscaleItem, submode, Productinfolabel.Text,
                PrinternamecomboBox.Text, ColorNamelabel.Text, SortingordertextBox.Text, ProductIDtextBox.Text, StatuscomboBox1.Text,
                NametextBox.Text, DescriptiontextBox.Text, CategorycomboBox.Text,
                SubCategorycomboBox.Text, SubSubCatcomboBox.Text, BrandcomboBox.Text,
                groupname, VatPercenttextBox.Text,
                vatstate, LocationtextBox.Text, ProTypeCombo.Text,
                WeighttextBox.Text, QtyAlerttextBox.Text,
                isexprarable, isColord, issized, isactiveoff,
                isqtyalrt, isoffer, isunderAlrt, image, image2, VatPercenttextBox.Text,
                ingredienttextBox.Text,BatchnotextBox.Text,isusebarcode);
            #endregion
        }
        #endregion
        /// <summary>
        /// Asks USP_CheckBarcodeexistorNot about the code and reads the first cell of the first
        /// row. "0" or no row at all means the code is free and the result is true. Any other value
        /// shows messg as a warning and returns false.
        /// </summary>
        private bool barcodenotexist(string code, string messg)
        {
            bool oK = true;
            DataTable dt = new DataTable();
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("USP_CheckBarcodeexistorNot", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@barcodeno",code);
                    var reader = cmd.ExecuteReader();
                    dt.Load(reader);
                }
            }
            if (dt.Rows.Count > 0)
            {
                var number =Convert.ToString (dt.Rows[0][0]);
                if (number !="0")
                {
                    var msgobj = new Group.MexgBox();
                    msgobj.MessageTxt = messg;
                    msgobj.MsgType = "Warn";
                    msgobj.ShowDialog();
                    oK = false;
                }
            }
            return oK;
        }
        #region product validation
        /// <summary>
        /// Checks the product form before saving and fills defaults where allowed. A name and a
        /// product type are required, and a blank sorting order becomes "1". A non-inventory item
        /// needs a sale price and gets a purchase price of "0" when blank. An inventory item with
        /// no stock rows is allowed only if the user confirms.
        /// </summary>
        private bool IsvalidforSave()
        {
            if (NametextBox.Text == string.Empty)
            {
                var objmsg = new Group.MexgBox();
                objmsg.MessageTxt = "Please Ensert Product Name";
                objmsg.MsgType = "Warn";
                objmsg.ShowDialog();
                NametextBox.Focus();
                return false;
            }
            if (SortingordertextBox.Text=="" && SortingordertextBox.Text == string.Empty.Trim())
            {
                SortingordertextBox.Text = "1";
            }
            if (ProTypeCombo.SelectedIndex == -1)
            {

                var objmsg = new Group.MexgBox();
                objmsg.MessageTxt = "Please Select Product Type (Inventory/Non-Inventory)";
                objmsg.MsgType = "Warn";
                objmsg.ShowDialog();
                return false;
            }
            else if (ProTypeCombo.SelectedIndex == 1)
            {
                // Non-inventory items get their stock line from these price boxes in
                // SaveNewproduct, so the sale price must be present before SaveStockInfo parses
                // it.
                if (SaletextBox.Text == string.Empty)
                {
                    var objmsg = new Group.MexgBox();
                    objmsg.MessageTxt = "Please Enter Sale Price";
                    objmsg.MsgType = "Warn";
                    objmsg.ShowDialog();
                    SaletextBox.Focus();
                    return false;
                }
                else if (purchasepricetextBox3.Text == string.Empty)
                {
                    purchasepricetextBox3.Text = "0";
                }
            }
            else if (ProTypeCombo.SelectedIndex == 0)//in case of inventory product
            {
                // An empty stock grid means no stock lines were added yet. Confirming returns true
                // at once, while declining warns and blocks the save.
                if (StockdataGridView.Rows.Count == 0)
                {
                    var cfrm = new Group.MexgBox();
                    cfrm.MessageTxt = "You want to Continue this product Without Inventory";
                    cfrm.isconfarmation = true;
                    cfrm.MsgType = "Conf";
                    cfrm.ShowDialog();
                    if (cfrm.dilogresult)
                    {
                        return true;
                    }
                    var objmsg = new Group.MexgBox();
                    objmsg.MessageTxt = "Please Add the Stock of this Item";
                    objmsg.MsgType = "Warn";
                    objmsg.ShowDialog();
                    return false;
                }
            }


            return true;
        }
        #endregion
        /// <summary>
        /// Index 0 (inventory) enables the quantity, size and colour controls and shows the
        /// inventory panel, and index 1 (non-inventory) disables and hides them. The tab control is
        /// shown in both cases. Other indexes change nothing.
        /// </summary>
        private void ProTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProTypeCombo.SelectedIndex == 0)
            {
                EnabledAndDisfields(true);
                tabControl1.Visible = true;
            }
            if (ProTypeCombo.SelectedIndex == 1)
            {
                EnabledAndDisfields(false);
                tabControl1.Visible = true;
            }
        }
        #region enable or disabled fields
        /// <summary>
        /// Toggles the controls that only apply to counted stock as one set.
        /// </summary>
        private void EnabledAndDisfields(bool active)
        {
            QtyalretcheckBox.Enabled = active;
            ColorscheckBox.Enabled = active;
            SizescheckBox.Enabled = active;
            SizetextBox.Enabled = active;
            ColorcomboBox.Enabled = active;
            QtytextBox.Enabled = active;
            inventorypanel7.Visible = active;
        }
        #endregion
        #region open color catgory Form
        /// <summary>
        /// Opens the category form in its "Product Color" mode as a modal dialog.
        /// </summary>
        private void Addcolorbutton_Click(object sender, EventArgs e)
        {
            var frm = new AddCategoryForm();
            frm.Combocondition = "Product Color";
            frm.ShowDialog();
        }
        #endregion
        #region grid stock selection
        private void StockdataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        /// <summary>
        /// Remembers the clicked stock line: column 0 as the stock ID and column 2 as its available
        /// quantity. The edit and delete buttons rely on these values. A click on the header row
        /// gives RowIndex -1, which throws and is swallowed, leaving the previous selection in
        /// place.
        /// </summary>
        private void StockdataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Getstokid = Convert.ToString(StockdataGridView.Rows[e.RowIndex].Cells[0].Value);
                AvailQty = Convert.ToString(StockdataGridView.Rows[e.RowIndex].Cells[2].Value);
            }
            catch
            {
            }
        }
        #endregion
        private void StockdataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        private void StockdataGridView_Scroll(object sender, ScrollEventArgs e)
        {

        }
        /// <summary>
        /// Adds the stock line in the tab, or re-adds it after an edit, since editing deletes the
        /// original row. A blank barcode is generated. A typed barcode must not exist already.
        /// After the save, the tab is cleared, the grid and quantity totals reload, the ID column
        /// is hidden and the button returns to "Add".
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {
            if (isvalidtosavestock())
            {   if (BarcodetextBox.Text == string.Empty)
                {
                    if (BarcodetextBox.Text == string.Empty)
                    {
                        GenrateUniqBarcodeno();

                    }
                    #region save in stock info
                    SaveStockInfo();
                    clearstockdetails();
                    BarcodetextBox.Clear();
                    StockdataGridView.DataSource = Getstockdetils();
                    GetandSetavailQtyandStockQty(ProductIDtextBox.Text);
                    StockdataGridView.Columns[0].Visible = false;
                    button10.Text = "Add";
                    #endregion
                }
                else
                {
                    // If the typed barcode is already in use, a warning shows and nothing is
                    // saved. In an edit, the row removed by the edit button is then not
                    // re-inserted unless Add is clicked again with a free or blank barcode.
                    if (barcodenotexist(BarcodetextBox.Text, "This Barcode already used"))
                    {
                        SaveStockInfo();
                        clearstockdetails();
                        BarcodetextBox.Clear();
                        StockdataGridView.DataSource = Getstockdetils();
                        GetandSetavailQtyandStockQty(ProductIDtextBox.Text);
                        StockdataGridView.Columns[0].Visible = false;
                        button10.Text = "Add";
                    }
                    
                }
                // Runs after both paths, including a rejected barcode.
                AvailQtytextBox.Clear();
            }
        }

        #region Getsock details
        /// <summary>
        /// Loads all stock lines of the current product through USP_Select_Stock_Details for the
        /// stock grid.
        /// </summary>
        private DataTable Getstockdetils()
        {
            return DbAccess.Oneperameter("USP_Select_Stock_Details", ProductIDtextBox.Text, "@PID");
        }
        #endregion
        #region clear stock tab field

        /// <summary>
        /// Clears the stock tab inputs and resets the invoice number label to "0", the value
        /// SaveStockInfo then sends when no invoice is loaded.
        /// </summary>
        private void clearstockdetails()
        {
            QtytextBox.Clear();
            purchasepricetextBox3.Clear();
            SaletextBox.Clear();
            SizetextBox.Clear();
            AmounttextBox.Clear();
            ColorcomboBox.SelectedIndex = -1;
            InvoiceNolabel.Text = "0";
        }
        #endregion
        /// <summary>
        /// For inventory items, a blank quantity is an error when adding but becomes "0" when the
        /// button reads "Update". For both types, a blank purchase price becomes "0" and a blank
        /// sale price is an error. Failing boxes turn red and take focus.
        /// </summary>
        private bool isvalidtosavestock()
        {
            if (ProTypeCombo.SelectedIndex == 0)
            {
                if (button10.Text == "Update")
                {
                    if (QtytextBox.Text == string.Empty)
                    {
                        QtytextBox.Text = "0";
                    }
                }
                else
                {
                    if (QtytextBox.Text == string.Empty)
                    {
                        var objmssg = new Group.MexgBox();
                        objmssg.MessageTxt = "Please Enter Qty";
                        objmssg.MsgType = "Warn";
                        objmssg.ShowDialog();
                        QtytextBox.Focus();
                        QtytextBox.BackColor = Color.Red;
                        return false;
                    }


                }

            }
                if (purchasepricetextBox3.Text == string.Empty)
                {
                    purchasepricetextBox3.Text = "0";
                }
                if (SaletextBox.Text == string.Empty)
                {
                    var objmssg = new Group.MexgBox();
                    objmssg.MessageTxt = "Please Enter Sale price";
                    objmssg.MsgType = "Warn";
                    objmssg.ShowDialog();
                    SaletextBox.Focus();
                    SaletextBox.BackColor = Color.Red;
                    return false;
                }

            return true;
        }
        #region check validation of textbox in tab

        /// <summary>
        /// Clears the red error colour as soon as the user types into the box.
        /// </summary>
        private void QtytextBox_TextChanged(object sender, EventArgs e)
        {
            QtytextBox.BackColor = Color.White;
        }

        private void purchasepricetextBox3_TextChanged(object sender, EventArgs e)
        {
            purchasepricetextBox3.BackColor = Color.White;
        }

        private void SaletextBox_TextChanged(object sender, EventArgs e)
        {
            SaletextBox.BackColor = Color.White;
        }

        #endregion
        private void Colorbutton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches the picker to day-month-year display once its value changes.
        /// </summary>
        private void ExpdateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            ExpdateTimePicker.CustomFormat = "dd-MM-yyyy";
        }
        /// <summary>
        /// Loads the selected stock line into the stock tab for editing and then deletes that row.
        /// Clicking Add/Update saves it again as a new row. All values are read before the delete,
        /// because the row is gone afterwards. The quantity box gets the available quantity
        /// captured on the grid click, and the button text becomes "Update", which relaxes the
        /// quantity check.
        /// </summary>
        private void button9_Click_2(object sender, EventArgs e)
        {
            if (Getstokid != null)
            {
                var dt = GetStockdetailsBaseonStockID();
                // Assumes the stored stock ID still matches a row. If the lookup returns no rows,
                // Rows[0] throws.
                var dr = dt.Rows[0];
                BarcodetextBox.Text = dr["BarcodeNo"].ToString();
                SizetextBox.Text = dr["Size"].ToString();
                ColorcomboBox.Text = dr["Color"].ToString();
                InvoiceNolabel.Text = dr["InviceNo"].ToString();
                // Prices are shown with two decimals, so a stored 10 appears as "10.00".
                var Prprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(dr["Purchaseprice"]))).ToString();
                var Soprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(dr["Saleprice"]))).ToString();
                purchasepricetextBox3.Text = Prprice;
                SaletextBox.Text = Soprice;
                ExpdateTimePicker.Value = Convert.ToDateTime(dr["ExpDate"].ToString());
                DeletwitoutCondition();
                StockdataGridView.DataSource = Getstockdetils();
                // Cleared because the stock row it pointed to has just been deleted.
                Getstokid = null;
               
                AvailQtytextBox.Text = "0";
                QtytextBox.Text = AvailQty;
                button10.Text = "Update";
            }
            else
            {
                var objmsg = new Group.MexgBox();
                objmsg.MessageTxt ="There is No Record Selected.";
                objmsg.MsgType = "Warn";
                objmsg.ShowDialog();
            }
        }
        #region Get stockQty and avail qty
         /// <summary>
         /// Reads the AvailQty of the stock line in Getstokid with a parameterised query. A null ID
         /// is sent as an empty string.
         /// </summary>
         private DataTable GetandsetAvailQtyusingStockSr()
        {
            var dt = new DataTable();
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                var query = "SELECT  AvailQty FROM [Stock_Info] WHERE  [SID] = @SID ";
                var adapter = new SqlDataAdapter(query, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@SID", Getstokid ?? string.Empty);
                adapter.Fill(dt);

            }
            return dt;
        }
        #endregion
        /// <summary>
        /// Deletes the stock row whose SID is Getstokid without asking first. It is used by both
        /// the edit and the confirmed delete path.
        /// </summary>
        private void DeletwitoutCondition()
        {
            using (var conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                conn.Open();
                using (var cmd = new SqlCommand("DELETE FROM [dbo].[Stock_Info] WHERE [SID] = @SID ", conn))
                {
                    cmd.Parameters.AddWithValue("@SID", Getstokid ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }

            }
        }
        /// <summary>
        /// Deletes the selected stock line only after the user answers Yes, then reloads the grid
        /// and shows a success message.
        /// </summary>
        private void DeleteStockItem()
        {
            var msgB = MessageBox.Show("Do You want to Delet This Parmanentaly.", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (msgB == DialogResult.Yes)
            {
                DeletwitoutCondition();
                StockdataGridView.DataSource = Getstockdetils();
                MessageBoxClass.ShowSucessMessage("Successfully Deleted", "Deleted");

            }
        }
        /// <summary>
        /// Fetches the full stock row for the stored stock ID through
        /// USP_Select_Stock_BaseON_StockID.
        /// </summary>
        private DataTable GetStockdetailsBaseonStockID()
        {
            return DbAccess.Oneperameter("USP_Select_Stock_BaseON_StockID", Getstokid, "@SID");
        }
        #region Delete Button Click Event

        /// <summary>
        /// Needs a grid selection first. The stored ID is cleared and the quantity totals refresh
        /// whether or not the user confirmed the delete.
        /// </summary>
        private void Deletebutton_Click(object sender, EventArgs e)
        {
            if (Getstokid != null)
            {
                DeleteStockItem();
                Getstokid = null;
                GetandSetavailQtyandStockQty(ProductIDtextBox.Text);
                
            }
            else
            {
                var objmsg = new Group.MexgBox();
                objmsg.MessageTxt = "There is No Record Selected.";
                objmsg.MsgType = "Warn";
                objmsg.ShowDialog();
            }
        }

        #endregion


    }
}
