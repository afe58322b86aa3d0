/*
 * Signs in through the Login form and checks what a sign-in leaves behind: the active employee, a
 * new Login_Logout session, loaded settings, roles and shop name, and an opened POS form. A wrong
 * or empty entry must leave all of these as they were. The highest session serial from
 * USP_Select_MaxSr_LoginLogout, read before and after, shows whether a session row was written.
 */
using RetailShop_POS.GernalClasses;
using Xunit;

namespace RetailShopPOS.Tests
{
    [Collection("POS")]
    public class LoginTests
    {
        [Fact]
        public void SignInRecordsTheLoginLoadsSettingsAndRolesAndOpensThePOS()
        {
            // These statics are cleared so the asserts can only pass if this sign-in set them.
            ActiveEmployedetails.EmID = null;
            SystemSettings.textsize = null;
            Employee_Roles.Sale = null;
            string lastSession = DbAccess.Scalerrun("USP_Select_MaxSr_LoginLogout");
            using (var login = new Bike_Showroom_System.Login())
            {
                // PerformClick only clicks a button that can be selected, so the form is shown
                // first.
                login.Show();
                login.EmployeetextBox.Text = "1";
                login.PasswordtextBox.Text = "1234";
                bool posOpened = false;
                // posOpened is already true when PerformClick returns, so the click must show
                // Form1 through a modal loop in which the answer's timer can tick and close it.
                Modal.Answer<RetailShop_POS.Form1>(pos => { posOpened = true; pos.Close(); });
                login.Loginbutton.PerformClick();
                Assert.True(posOpened);
                Assert.True(login.IsDisposed);
            }
            Assert.Equal("1", ActiveEmployedetails.EmID);
            Assert.Equal("Admin", ActiveEmployedetails.Name);
            Assert.True(int.Parse(DbAccess.Scalerrun("USP_Select_MaxSr_LoginLogout")) > int.Parse(lastSession));
            Assert.True(int.Parse(SystemSettings.textsize) > 0);
            Assert.Equal("Yes", Employee_Roles.Sale);
            Assert.False(string.IsNullOrEmpty(ShoopinfoForReportscls.ShopName));
        }

        [Theory]
        [InlineData("1", "wrong", "Wrong employee ID or password.")]
        [InlineData("", "", "Please enter the employee ID and the password.")]
        public void SignInRefusesAWrongOrEmptyPassword(string employee, string password, string message)
        {
            ActiveEmployedetails.EmID = null;
            string lastSession = DbAccess.Scalerrun("USP_Select_MaxSr_LoginLogout");
            using (var login = new Bike_Showroom_System.Login())
            {
                login.Show();
                login.EmployeetextBox.Text = employee;
                login.PasswordtextBox.Text = password;
                login.Loginbutton.PerformClick();
                Assert.Equal(message, login.Messagelabel.Text);
                Assert.False(login.IsDisposed);
            }
            Assert.Null(ActiveEmployedetails.EmID);
            Assert.Equal(lastSession, DbAccess.Scalerrun("USP_Select_MaxSr_LoginLogout"));
        }
    }
}
