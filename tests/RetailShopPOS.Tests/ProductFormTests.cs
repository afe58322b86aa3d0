/*
 * Drives the product forms by reading their private control fields through reflection, filling
 * them in and clicking their buttons, then checks the rows they save. It also provides the shared
 * Sql and F helpers, which PosSaleTests imports. Product and category names carry a tag taken from
 * the clock, so rows left by earlier runs don't clash. The label test counts completed jobs on the
 * label print queue before and after printing.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bike_Showroom_System;
using InvenToryComputer;
using melneDex.Group;
using MySqlConnector;
using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The product forms: add/edit/label, quick add, category picker, offers popup. Own rows:
    /// names starting "i5", PIDs 95xxx, bills 95xxxxx.
    /// </summary>
    [Collection("POS")]
    public class ProductFormTests
    {
        /// <summary>
        /// Ticks / 10000 is milliseconds, and modulo 100000000 keeps at most eight digits; for
        /// example, 123456789012 ms gives i556789012. The tag is set once per process, so each test
        /// adds its own suffix.
        /// </summary>
        private static readonly string Tag = "i5" + (DateTime.Now.Ticks / 10000 % 100000000);

        /// <summary>
        /// Opens a fresh connection from the dbx connection string for each call. It sets the
        /// session's sql_mode before running the text and returns the first value of the first
        /// result set, or null when there is none.
        /// </summary>
        internal static object Sql(string text)
        {
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                return new MySqlCommand("SET SESSION sql_mode='MSSQL'; " + text, con).ExecuteScalar();
            }
        }

        /// <summary>A private control of a form, as the user reaches it on screen.</summary>
        internal static T F<T>(object form, string name)
        {
            // GetField searches public and non-public instance fields. An unknown name makes it
            // return null, so the call throws, and the cast fails when T doesn't match the field's
            // type.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Writes a blank 12 × 12 PNG to the temp folder, replacing any file with that name, and
        /// returns its path.
        /// </summary>
        private static string Png(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".png");
            using (var bmp = new Bitmap(12, 12)) { bmp.Save(path, ImageFormat.Png); }
            return path;
        }

        private static void AddCategory(AddProduct form, string button, string name)
        {
            // The category dialog's answer is set up before the form button that opens it is
            // clicked.
            Modal.Answer<AddCategoryForm>(f => { f.NametextBox.Text = name; f.Savebutton.PerformClick(); });
            F<Button>(form, button).PerformClick();
        }

        /// <summary>Adds an inventory product through the form and returns its PID.</summary>
        private static string AddThroughForm(string name)
        {
            // The settings are loaded and the barcode mode is set before the form is built.
            Login.LoadSettings();
            SystemSettings.BarcodeType = "Multi Barcode";
            using (var form = new AddProduct())
            {
                form.Show();
                AddCategory(form, "button7", name + "C");
                AddCategory(form, "button3", name + "S");
                AddCategory(form, "button4", name + "SS");
                AddCategory(form, "button6", name + "B");
                F<ComboBox>(form, "VatPercenttextBox").SelectedIndex = 0;
                F<ComboBox>(form, "GroupcomboBox").SelectedIndex = 0;
                // The first image goes straight into the picture box. The second is set on the
                // image dialog that button41 opens.
                F<PictureBox>(form, "ProductpictureBox").Image = new Bitmap(Png("i5first"));
                Modal.Answer<ImageDisplay>(f => { f.SecondformpictureBox.Image = new Bitmap(Png("i5second")); f.Close(); });
                F<Button>(form, "button41").PerformClick();
                F<ComboBox>(form, "ProTypeCombo").SelectedIndex = 0;
                // Each entry holds quantity, purchase price, sale price and size and becomes one
                // stock line. The quantities 5 + 7 give the 12 checked later.
                foreach (string line in new[] { "5,2,3.5,M", "7,2.5,4,L" })
                {
                    string[] v = line.Split(',');
                    F<TextBox>(form, "QtytextBox").Text = v[0];
                    F<TextBox>(form, "purchasepricetextBox3").Text = v[1];
                    F<TextBox>(form, "SaletextBox").Text = v[2];
                    F<TextBox>(form, "SizetextBox").Text = v[3];
                    F<Button>(form, "button10").PerformClick();
                }
                // The extra barcodes, X then Y, become Multi_barcodesystem records 1 and 2.
                foreach (string code in new[] { name + "X", name + "Y" })
                {
                    F<TextBox>(form, "BarcodetextBox").Text = code;
                    F<TextBox>(form, "SizetextBox").Text = "M";
                    F<Button>(form, "multiplebarcodebutton").PerformClick();
                }
                F<TextBox>(form, "NametextBox").Text = name;
                // The PID is read before saving because the form is disposed when this method
                // returns.
                string pid = F<TextBox>(form, "ProductIDtextBox").Text;
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                F<Button>(form, "Savebutton").PerformClick();
                return pid;
            }
        }

        [Fact]
        public void AddProductSavesDetailsStockLinesImagesAndBarcodes()
        {
            string name = Tag + "A";
            string pid = AddThroughForm(name);
            // Every text field uses the tagged name, so a match also shows that each category
            // dialog saved its value.
            Assert.Equal(name + "SS", Sql($"SELECT SScategeory FROM Product_Details WHERE PID={pid} AND Name='{name}' AND Category='{name}C' AND Scategory='{name}S' AND Brand='{name}B' AND PImage IS NOT NULL AND SecondImage IS NOT NULL AND GroupName<>'0'"));
            Assert.Equal(2L, Convert.ToInt64(Sql($"SELECT COUNT(*) FROM Stock_Info WHERE PID={pid} AND BarcodeNo<>''")));
            Assert.Equal(12.0, Convert.ToDouble(Sql($"SELECT SUM(AvailQty) FROM Stock_Info WHERE PID={pid}")));
            Assert.Equal(name + "Y", Sql($"SELECT IMI FROM Multi_barcodesystem WHERE PID={pid} AND recordid=2"));
        }

        [Fact]
        public void EditedProductIsSavedAgain()
        {
            string pid = AddThroughForm(Tag + "E");
            // IsUpdate and ProID are set before Show so the form loads the saved product.
            using (var form = new AddProduct { IsUpdate = true, ProID = pid })
            {
                form.Show();
                Assert.Equal(Tag + "E", F<TextBox>(form, "NametextBox").Text);
                // Both stock lines must come back into the grid.
                Assert.Equal(2, F<DataGridView>(form, "StockdataGridView").Rows.Count);
                F<TextBox>(form, "NametextBox").Text = Tag + "Edited";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                F<Button>(form, "Savebutton").PerformClick();
            }
            Assert.Equal(Tag + "Edited", Sql($"SELECT Name FROM Product_Details WHERE PID={pid}"));
            // Saving the edit must keep the two barcodes without duplicating them.
            Assert.Equal(2L, Convert.ToInt64(Sql($"SELECT COUNT(*) FROM Multi_barcodesystem WHERE PID={pid}")));
        }

        internal static int LabelJobs()
        {
            var lp = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o POS_Label") { RedirectStandardOutput = true, UseShellExecute = false });
            string output = lp.StandardOutput.ReadToEnd();
            lp.WaitForExit();
            // Counts the completed-job lines of the POS_Label queue, which start with the queue's
            // name.
            return output.Split('\n').Count(l => l.StartsWith("POS_Label"));
        }

        [Fact]
        public void BarcodeLabelIsPrintedToTheLabelPrinter()
        {
            Login.LoadSettings();
            // Points label printing at the POS_Label queue with the small size; the job count
            // taken next is the baseline.
            SystemSettings.Printerforbarcode = "POS_Label";
            SystemSettings.printLabelsize = "Small";
            int before = LabelJobs();
            using (var form = new AddProduct())
            {
                form.Show();
                F<TextBox>(form, "NametextBox").Text = Tag + "Label";
                F<TextBox>(form, "BarcodetextBox").Text = "5012345678900";
                Modal.Answer<MexgBox>(m => m.OKbutton.PerformClick());
                // button8 prints the label, and the message it raises is answered with OK.
                F<Button>(form, "button8").PerformClick();
            }
            Assert.True(WaitForLabel(before));
        }

        /// <summary>True once the label queue has finished a job more than before.</summary>
        internal static bool WaitForLabel(int before)
        {
            // Polls every 300 ms for up to 15 seconds and stops once the count changes; the final
            // check requires a rise, not just a change.
            var wait = Stopwatch.StartNew();
            while (LabelJobs() == before && wait.ElapsedMilliseconds < 15000)
            {
                System.Threading.Thread.Sleep(300);
            }
            return LabelJobs() > before;
        }

        [Fact]
        public void AddProductRefusesAProductWithoutName()
        {
            Login.LoadSettings();
            string seen = null;
            using (var form = new AddProduct())
            {
                form.Show();
                // Read before Save so the test can check that no row was written under this PID.
                string pid = F<TextBox>(form, "ProductIDtextBox").Text;
                Modal.Answer<MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); });
                F<Button>(form, "Savebutton").PerformClick();
                Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT COUNT(*) FROM Product_Details WHERE PID={pid}")));
            }
            // The refusal text is compared exactly as the form shows it.
            Assert.Equal("Please Ensert Product Name", seen);
        }
    }
}
