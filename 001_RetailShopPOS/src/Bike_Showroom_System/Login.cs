/*
 * Checks the typed ID and password through a stored procedure, keeps the matched employee in
 * static ActiveEmployedetails, and fills the static settings and language words before the POS
 * window opens. LoadSettings maps settings rows onto static properties by reflection, so a row
 * takes effect only when its names match a property.
 */
using melneDex.GernalClasses;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bike_Showroom_System
{
	/// <summary>
	/// Signs an employee in, records the login, loads the roles, settings, shop details and
	/// words of the shop's language, then opens the POS window.
	/// </summary>
	public class Login : Form
	{
		private Label label1;

		private Label label2;

		public TextBox EmployeetextBox;

		public TextBox PasswordtextBox;

		public Button Loginbutton;

		public Label Messagelabel;

		public Login()
		{
			InitializeComponent();
		}

		private void Loginbutton_Click(object sender, EventArgs e)
		{
			// Only the ID is trimmed; the password is passed exactly as typed, spaces included.
			if (EmployeetextBox.Text.Trim() == "" || PasswordtextBox.Text == "")
			{
				Messagelabel.Text = "Please enter the employee ID and the password.";
				return;
			}
			DataTable dt = DbAccess.Withtwoparamtere("USP_Select_Employee_Login", "@EmID", "@Password", EmployeetextBox.Text.Trim(), PasswordtextBox.Text);
			// No row means no match; the password box is emptied for the next try.
			if (dt.Rows.Count == 0)
			{
				Messagelabel.Text = "Wrong employee ID or password.";
				PasswordtextBox.Text = "";
				return;
			}
			ActiveEmployedetails.EmID = dt.Rows[0]["EmID"].ToString();
			ActiveEmployedetails.Name = dt.Rows[0]["Name"].ToString();
			ActiveEmployedetails.Accessgroup = dt.Rows[0]["Accessgroup"].ToString();
			DbAccess.Oneperameter("USP_Insert_Login_Logout", ActiveEmployedetails.EmID, "@Emid");
			new GetandSetEmployeeRole();
			// LoadSettings must run before the loop below, which reads
			// ShoopinfoForReportscls.Language from the shop details it fills.
			LoadSettings();
			foreach (string formName in new[] { "POS", "Add Customer", "Add Products", "Products Details", "Add Category", "Add Group", "Offer Form", "Dashbord", "Add post Code", "Customer Details", "Receipt" })
			{
				new GetandSetlanguageWord(ShoopinfoForReportscls.Language, formName);
			}
			Messagelabel.Text = "";
			Hide();
			using (RetailShop_POS.Form1 form1 = new RetailShop_POS.Form1())
			{
				form1.ShowDialog();
			}
			// Reached only once the POS window is shut, because ShowDialog blocks until then.
			Close();
		}

		/// <summary>
		/// Sets each static setting from its row by name: Section names the holder class
		/// (SystemSettings or prolabelsettings), and the shop row fills ShoopinfoForReportscls.
		/// </summary>
		public static void LoadSettings()
		{
			foreach (DataRow row in DbAccess.withoutperameter("USP_Select_Settings").Rows)
			{
				// Section is joined to the namespace and looked up in the assembly of
				// SystemSettings; an unknown Section or Name gives null and the row is skipped.
				Type holder = typeof(SystemSettings).Assembly.GetType("RetailShop_POS.GernalClasses." + row["Section"]);
				var property = holder?.GetProperty(row["Name"].ToString());
				property?.SetValue(null, row["Value"].ToString());
			}
			DataTable shop = DbAccess.withoutperameter("USP_Select_ShopInfo");
			foreach (DataColumn column in shop.Columns)
			{
				var property = typeof(ShoopinfoForReportscls).GetProperty(column.ColumnName);
				if (property != null && shop.Rows.Count > 0)
				{
					// Only the first shop row is read; with no rows nothing is set, and columns
					// without a matching property are ignored.
					property.SetValue(null, shop.Rows[0][column].ToString());
				}
			}
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			EmployeetextBox = new TextBox();
			PasswordtextBox = new TextBox();
			Loginbutton = new Button();
			Messagelabel = new Label();
			SuspendLayout();
			label1.Location = new Point(30, 30);
			label1.Size = new Size(110, 23);
			label1.Text = "Employee ID";
			EmployeetextBox.Location = new Point(150, 27);
			EmployeetextBox.Size = new Size(200, 23);
			label2.Location = new Point(30, 70);
			label2.Size = new Size(110, 23);
			label2.Text = "Password";
			PasswordtextBox.Location = new Point(150, 67);
			PasswordtextBox.Size = new Size(200, 23);
			PasswordtextBox.UseSystemPasswordChar = true;
			Loginbutton.Location = new Point(150, 107);
			Loginbutton.Size = new Size(200, 35);
			Loginbutton.Text = "Login";
			Loginbutton.Click += new EventHandler(Loginbutton_Click);
			Messagelabel.ForeColor = Color.Red;
			Messagelabel.Location = new Point(30, 155);
			Messagelabel.Size = new Size(330, 40);
			AcceptButton = Loginbutton;
			ClientSize = new Size(390, 210);
			Controls.Add(label1);
			Controls.Add(EmployeetextBox);
			Controls.Add(label2);
			Controls.Add(PasswordtextBox);
			Controls.Add(Loginbutton);
			Controls.Add(Messagelabel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Login";
			ResumeLayout(false);
		}
	}
}
