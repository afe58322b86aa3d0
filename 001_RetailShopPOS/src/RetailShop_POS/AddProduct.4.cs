/*
 * Fills the product form's combos, builds its extra barcodes, ticks its offers, drives the
 * on-screen keyboard and palette, and prints barcode labels. The A4 sheet keeps its place in the
 * fields k and newpgae between PrintPage calls, so a long run spans pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.UserControls;

namespace RetailShop_POS
{
    public partial class AddProduct
    {
        private void fillvatcombo()
        {
            VatPercenttextBox.DataSource = GetCategory("VAT Percentage");
            VatPercenttextBox.DisplayMember = "Name";
            // Index -1 leaves nothing chosen, so a new product starts without a VAT rate.
            VatPercenttextBox.SelectedIndex = -1;
        }

        private void FillColorCombo()
        {
            ColorcomboBox.DataSource = GetCategory("Product Color");
            ColorcomboBox.DisplayMember = "Name";
            ColorcomboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Text is the supplier name and SelectedValue its ID; both are saved with the product.
        /// </summary>
        private void fillpurchasefromcombo()
        {
            SupplierNamecomboBox.DataSource = DbAccess.withoutperameter("USP_Select_PurchaseFrm_Com_ForCombo");
            SupplierNamecomboBox.DisplayMember = "Name";
            SupplierNamecomboBox.ValueMember = "ID";
            SupplierNamecomboBox.SelectedIndex = -1;
        }

        private void Addvaluestolistandshowingrid()
        {
            // Resetting to null first makes the grid re-read _brcd; binding the same list again
            // would not show the added row.
            ProingroupsdataGridView.DataSource = null;
            ProingroupsdataGridView.DataSource = _brcd;
        }

        /// <summary>
        /// Adds the barcode, size and colour in the boxes as one more multi-barcode row.
        /// </summary>
        private void multiplebarcodebutton_Click(object sender, EventArgs e)
        {
            if (BarcodetextBox.Text != string.Empty && barcodenotexist(BarcodetextBox.Text, "This Barcode already used"))
            {
                i++;
                // i is raised first, so ids follow the previous row; 123, M and Red give the
                // serial "123 (M - Red)". Size and colour are not cleared and carry to the next
                // barcode.
                _brcd.Add(new Barcode { id = i, Code = BarcodetextBox.Text, size = SizetextBox.Text, color = ColorcomboBox.Text,
                    Serial = BarcodetextBox.Text + " (" + SizetextBox.Text + " - " + ColorcomboBox.Text + ")" });
                Addvaluestolistandshowingrid();
                BarcodetextBox.Clear();
            }
        }

        /// <summary>
        /// A typed barcode that another product already uses is refused at once.
        /// </summary>
        private void BarcodetextBox_Leave(object sender, EventArgs e)
        {
            if (BarcodetextBox.Text != string.Empty && !barcodenotexist(BarcodetextBox.Text, "This Barcode Already Exist"))
            {
                BarcodetextBox.Clear();
            }
        }

        /// <summary>
        /// A combo product's items are picked from its groups at the sale, so it uses groups.
        /// </summary>
        private void AttachDiscountOfferproductscheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The offer flag follows this box both ways, so unticking it also clears the offer.
            isactiveOffercheckBox.Checked = AttachDiscountOfferproductscheckBox.Checked;
        }

        /// <summary>
        /// Lists the offers with a Select column; in edit mode the product's own offers are ticked.
        /// </summary>
        private void Offersgrid_Load(object sender, EventArgs e)
        {
            DataTable dt = GetofferfromDb();
            // SetOrdinal(0) puts the tick column first; in add mode the empty table leaves every
            // box unticked.
            dt.Columns.Add("Select", typeof(bool)).SetOrdinal(0);
            DataTable active = IsUpdate ? getactiveofferID() : new DataTable();
            foreach (DataRow r in dt.Rows)
            {
                // Matches on the text of the first column of the product's offers, so an active
                // row "7" ticks the offer whose OfferID is 7.
                r["Select"] = active.Rows.Cast<DataRow>().Any(a => a[0].ToString() == r["OfferID"].ToString());
            }
            dataGridView1.DataSource = dt;
        }

        private void ClearImagebutton11_Click(object sender, EventArgs e)
        {
            ProductpictureBox.Image = null;
        }

        /// <summary>
        /// The second image is picked in the image form and kept in PassportimagepictureBox.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            melneDex.Group.ImageDisplay frm = new melneDex.Group.ImageDisplay();
            frm.SecondformpictureBox.Image = PassportimagepictureBox.Image;
            frm.ShowDialog();
            // Whatever image the dialog holds when it closes is taken back, whether cleared or
            // changed.
            PassportimagepictureBox.Image = frm.SecondformpictureBox.Image;
        }

        private void Keybutton_Click(object sender, EventArgs e)
        {
            if (ActiveControle == null)
            {
                return;
            }
            string t = ActiveControle.Text;
            if (sender == Backbutton4)
            {
                // Back drops the last character, so "AB" becomes "A"; an empty box stays empty.
                ActiveControle.Text = t.Length > 0 ? t.Substring(0, t.Length - 1) : t;
            }
            else
            {
                ActiveControle.Text = t + (sender == Space ? " " : ((Button)sender).Text);
            }
            ActiveControle.Focus();
        }

        private void Palettebutton_Click(object sender, EventArgs e)
        {
            Color c = ((Button)sender).BackColor;
            // Color.Name gives the known name, or the ARGB hex for a colour without one.
            ColorNamelabel.Text = c.Name;
            backcolorlabel.BackColor = c;
        }

        /// <summary>
        /// One small label: name, size and colour, price, the barcode image and its number.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Sizes and spacing come from text settings; a non-numeric value makes Convert.ToInt16
            // throw.
            Font font = new Font("Verdana", Convert.ToInt16(SystemSettings.Barcodefontsize));
            Font small = new Font("Verdana", Convert.ToInt16(SystemSettings.Barcodefontsize) - 2);
            int step = Convert.ToInt16(SystemSettings.barcodeslipspacing);
            int y = 5;
            string price = SaletextBox.Text;
            // An empty sale box falls back to the Sale Price of the first stock row.
            if (price == string.Empty && StockdataGridView.Rows.Count > 0)
            {
                price = Convert.ToString(StockdataGridView.Rows[0].Cells["Sale Price"].Value);
            }
            g.DrawString(NametextBox.Text, font, Brushes.Black, 5, y);
            if ((SizetextBox.Text + ColorcomboBox.Text).Trim() != string.Empty)
            {
                // Each y += step moves down before drawing; with step 20 the size line is at 25,
                // price at 45 and image at 65, or price 25 and image 45 without it.
                g.DrawString(SizetextBox.Text + " " + ColorcomboBox.Text, small, Brushes.Black, 5, y += step);
            }
            g.DrawString("Price:" + price, small, Brushes.Black, 5, y += step);
            g.DrawImage(pictureBox1.Image, 5, y += step, pictureBox1.Width / 2 - 5, pictureBox1.Height / 2 - 5);
            g.DrawString(BarcodetextBox.Text, small, Brushes.Black, 10, y + pictureBox1.Height / 2);
        }

        /// <summary>
        /// A4 sheet: as many labels as copies were asked for, 3 across and 8 down per page.
        /// </summary>
        private void FullPagelblprintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Only the first call of a run builds the list: NoofPrint copies, at least one.
            if (k == 0 && !newpgae)
            {
                _barcodelist.Clear();
                for (int c = 0; c < Math.Max(1, BarcodePrint.NoofPrint); c++)
                {
                    _barcodelist.Add(new Barcode_Content { Name = NametextBox.Text, Price = SaletextBox.Text, Code = BarcodetextBox.Text, Image = pictureBox1.Image });
                }
            }
            Font font = new Font("Verdana", 8F);
            NumberofExpensperPage = 0;
            for (; k < _barcodelist.Count; k++)
            {
                // The check runs before drawing, so a 25th label ends the page with k on it; 30
                // copies give 24 then 6, and exactly 24 fit one page.
                if (NumberofExpensperPage == 24)
                {
                    newpgae = true;
                    e.HasMorePages = true;
                    return;
                }
                Barcode_Content b = _barcodelist[k];
                // Three across and eight down; the fifth label on a page (count 4) sits at x 290,
                // y 155.
                int x = 20 + NumberofExpensperPage % 3 * 270;
                int y = 20 + NumberofExpensperPage / 3 * 135;
                e.Graphics.DrawString(b.Name, font, Brushes.Black, x, y);
                e.Graphics.DrawString(ShoopinfoForReportscls.crancysign + b.Price, font, Brushes.Black, x, y + 15);
                e.Graphics.DrawImage(b.Image, x, y + 32, 200, 55);
                e.Graphics.DrawString(b.Code, font, Brushes.Black, x, y + 90);
                NumberofExpensperPage++;
                NumberOfItemPrintedSofar++;
            }
            // Resetting after the last label makes the next print rebuild its list from the boxes.
            k = 0;
            newpgae = false;
            NumberOfItemPrintedSofar = 1;
        }
    }
}
