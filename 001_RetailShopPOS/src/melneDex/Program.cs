/*
 * Decides at startup whether to open the login form, using a license file in the startup folder
 * and a key manager built from an ID computed for this machine. A valid key is broken into its
 * values to read its type. A trial key opens login while days remain, and otherwise shows an
 * expiry message and then the registration form. A full key opens login directly, and any other
 * type opens login only when no other process has this one's name. An invalid key shows only the
 * registration form.
 */
using RetailShop_POS.GernalClasses;
using System;
using FoxLearn.License;
using System.Linq;
using System.Windows.Forms;

namespace melneDex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.SetCompatibleTextRenderingDefault(false);
            string ss = ComputerInfo.GetComputerId();
            KeyManager km = new KeyManager(ss);
            LicenseInfo licenseInfo = new LicenseInfo();
            // The license is read from Key.lic in the application's startup folder, and its
            // product key is then validated by the manager built from the machine ID.
            int nError = km.LoadSuretyFile(String.Format("{0}\\Key.lic", Application.StartupPath), ref licenseInfo);
            string productKey = licenseInfo.ProductKey;
            if (km.ValidKey(ref productKey))
            {
                KeyValuesClass k = new KeyValuesClass();
                if (km.DisassembleKey(productKey, ref k) == true)
                {
                    string name = productKey;
                    if (k.Type == LicenseType.TRIAL)
                    {
                        // Whole days from today to the expiration date, e.g. an expiration ten
                        // days ahead gives 10 and today's date gives 0, which falls to the expired
                        // branch because only positive counts reach login.
                        int noOfdaysLeft = (k.Expiration - DateTime.Now.Date).Days;
                        ActiveEmployedetails.LeftNoofdays = noOfdaysLeft;
                        if (noOfdaysLeft > 0)
                        {
                            if (noOfdaysLeft <= 10)
                            {
                                ActiveEmployedetails.LeftNoofdays = noOfdaysLeft;
                            }

                            Application.Run(new Bike_Showroom_System.Login());
                        }
                        else
                        {
                            MessageBox.Show(string.Format("Your software validation expired,Please contact support.example and Call or Whatsapp: +44 7700 900 000."), "Message", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            using (ProductkeygenrateFinal.Registarationfrm d = new ProductkeygenrateFinal.Registarationfrm())
                            {
                                d.ShowDialog();
                            }
                        }
                    }

                    else if (k.Type == LicenseType.FULL)
                    {
                        // Full licenses store zero remaining days in the shared static field.
                        ActiveEmployedetails.LeftNoofdays = 0;
                        Application.Run(new Bike_Showroom_System.Login());
                    }
                    else
                    {
                        string thisprocessname = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                        // The count includes this process, so more than one match means another
                        // copy is already running.
                        if (System.Diagnostics.Process.GetProcesses().Count(p => p.ProcessName == thisprocessname) > 1)
                        {
                            MessageBox.Show("Software Already opened", "Error!", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        else
                        Application.Run(new Bike_Showroom_System.Login());
                    }
                }
            }
            else
            {
                using (ProductkeygenrateFinal.Registarationfrm d = new ProductkeygenrateFinal.Registarationfrm())
                {
                    d.ShowDialog();
                }
            }
        }

    }
}
