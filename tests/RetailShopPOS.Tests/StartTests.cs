/*
 * Starts the application through its non-public Main and answers the registration form it opens
 * with an invalid key. It then checks the form's message and that no Key.lic file is written next
 * to the program.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RetailShopPOS.Tests
{
    [Collection("POS")]
    public class StartTests
    {
        [Fact]
        public void StartRefusesTheLicenceAndOpensRegistration()
        {
            // Program is looked up by name in the assembly holding SystemSettings, and Main is
            // then reached through reflection.
            Type program = typeof(RetailShop_POS.GernalClasses.SystemSettings).Assembly.GetType("melneDex.Program");
            string seen = null;
            string answer = null;
            Modal.Answer<ProductkeygenrateFinal.Registarationfrm>(form =>
            {
                seen = form.GetType().FullName;
                form.ProductKeytextBox.Text = "ABCDE-FGHIJ-KLMNO";
                form.Registerbutton.PerformClick();
                answer = form.Messagelabel.Text;
                form.Close();
            });
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("ProductkeygenrateFinal.Registarationfrm", seen);
            Assert.Equal("This product key is not valid.", answer);
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "Key.lic")));
        }
    }
}
