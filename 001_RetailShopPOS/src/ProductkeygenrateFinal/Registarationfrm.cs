/*
 * Shows this computer's ID, checks the typed key against that ID with the FoxLearn licence
 * KeyManager and writes the licence file when the key passes.
 */
using FoxLearn.License;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProductkeygenrateFinal
{
	/// <summary>
	/// Takes a product key, checks it through the licence library and saves an accepted key as
	/// Key.lic in the folder the program starts from, where Program reads it.
	/// </summary>
	public class Registarationfrm : Form
	{
		private Label label1;

		private Label IDlabel;

		public TextBox ProductKeytextBox;

		public Button Registerbutton;

		public Label Messagelabel;

		public Registarationfrm()
		{
			InitializeComponent();
			IDlabel.Text = "Computer ID: " + ComputerInfo.GetComputerId();
		}

		private void Registerbutton_Click(object sender, EventArgs e)
		{
			KeyManager km = new KeyManager(ComputerInfo.GetComputerId());
			string productKey = ProductKeytextBox.Text.Trim();
			KeyValuesClass kv = new KeyValuesClass();
			// Both steps must pass: ValidKey may rewrite the key through ref, and DisassembleKey
			// reads that result into kv.
			if (!km.ValidKey(ref productKey) || !km.DisassembleKey(productKey, ref kv))
			{
				Messagelabel.Text = "This product key is not valid.";
				return;
			}
			LicenseInfo licenseInfo = new LicenseInfo();
			licenseInfo.ProductKey = productKey;
			km.SaveSuretyFile(string.Format("{0}\\Key.lic", Application.StartupPath), licenseInfo);
			// The message asks for a restart, since this form does not load the saved licence
			// itself.
			Messagelabel.Text = "Registered. Please start the program again.";
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			IDlabel = new Label();
			ProductKeytextBox = new TextBox();
			Registerbutton = new Button();
			Messagelabel = new Label();
			SuspendLayout();
			IDlabel.Location = new Point(30, 20);
			IDlabel.Size = new Size(380, 23);
			label1.Location = new Point(30, 55);
			label1.Size = new Size(100, 23);
			label1.Text = "Product Key";
			ProductKeytextBox.Location = new Point(140, 52);
			ProductKeytextBox.Size = new Size(270, 23);
			Registerbutton.Location = new Point(140, 90);
			Registerbutton.Size = new Size(270, 35);
			Registerbutton.Text = "Register";
			Registerbutton.Click += new EventHandler(Registerbutton_Click);
			Messagelabel.ForeColor = Color.Red;
			Messagelabel.Location = new Point(30, 140);
			Messagelabel.Size = new Size(380, 40);
			ClientSize = new Size(440, 195);
			Controls.Add(IDlabel);
			Controls.Add(label1);
			Controls.Add(ProductKeytextBox);
			Controls.Add(Registerbutton);
			Controls.Add(Messagelabel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Registration";
			ResumeLayout(false);
		}
	}
}
