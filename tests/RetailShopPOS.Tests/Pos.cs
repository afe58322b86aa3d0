using System;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Opens the POS window the way the program does: sign in through Login (which loads the
    /// settings, roles and words), then the window is shown for the test to drive its controls.
    /// </summary>
    public static class Pos
    {
        public static RetailShop_POS.Form1 SignIn(string employee = "1", string password = "1234")
        {
            using (var login = new Bike_Showroom_System.Login())
            {
                login.Show();
                login.EmployeetextBox.Text = employee;
                login.PasswordtextBox.Text = password;
                Modal.Answer<RetailShop_POS.Form1>(pos => pos.Close());
                login.Loginbutton.PerformClick();
            }
            var form = new RetailShop_POS.Form1();
            form.Show();
            return form;
        }

        /// <summary>A control (or component) of a form by its field name.</summary>
        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Types text into a box and presses Enter, as a scanner does.</summary>
        public static void Scan(Form form, string box, string text)
        {
            var textBox = Get<TextBox>(form, box);
            textBox.Text = text;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>Runs SQL on the program's database (MSSQL mode, as the program's connections) and returns the first value.</summary>
        public static object Sql(string text)
        {
            using (var con = new MySqlConnector.MySqlConnection(ConfigurationManager.ConnectionStrings["dbx"].ConnectionString))
            {
                con.Open();
                return new MySqlConnector.MySqlCommand("SET SESSION sql_mode='MSSQL'; " + text, con).ExecuteScalar();
            }
        }

        /// <summary>Runs an action that should warn through MexgBox, answers it and returns its text.</summary>
        public static string Warning(Action act)
        {
            string seen = null;
            Modal.Answer<RetailShop_POS.Group.MexgBox>(m => { seen = m.MessageTxt; m.OKbutton.PerformClick(); });
            act();
            return seen;
        }

        /// <summary>The text of a printed PDF, laid out as on the page.</summary>
        public static string PdfText(string file)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
    }
}
