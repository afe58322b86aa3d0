/*
 * Shows a borderless, topmost dialog. The caller sets the properties before ShowDialog and reads
 * dilogresult, plus the BarcodePrint static fields when printing labels, after it returns. Load
 * applies the properties once, so changes made after the box is shown have no effect.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS.Group
{
	/// <summary>
	/// The program's message box. MsgType picks the colour ("Warn", "Info", "Success", "Conf",
	/// "confo"); with isconfarmation it asks Yes or No and keeps the answer in dilogresult; with
	/// isprintbarcode it asks how many labels to print and hands that on through BarcodePrint.
	/// </summary>
	public class MexgBox : Form
	{
		public string MessageTxt { get; set; }

		public string MsgType { get; set; }

		public bool isconfarmation { get; set; }

		public bool dilogresult { get; set; }

		public bool isprintbarcode { get; set; }

		public Label Messagelabel;

		public Button OKbutton;

		public Button Nobutton;

		public NumericUpDown CopiesnumericUpDown;

		public MexgBox()
		{
			InitializeComponent();
		}

		private void MexgBox_Load(object sender, EventArgs e)
		{
			// Any MsgType not tested below, "Info" included, keeps this default colour.
			Color color = Color.SteelBlue;
			if (MsgType == "Warn")
			{
				color = Color.DarkOrange;
			}
			if (MsgType == "Success")
			{
				color = Color.SeaGreen;
			}
			if (MsgType == "Conf" || MsgType == "confo")
			{
				color = Color.DarkSlateBlue;
			}
			BackColor = color;
			Messagelabel.Text = MessageTxt;
			// This replaces MessageTxt, so a caller's text is not shown when printing labels.
			if (isprintbarcode)
			{
				Messagelabel.Text = "Number of labels to print";
				CopiesnumericUpDown.Visible = true;
				OKbutton.Text = "Print";
				Nobutton.Text = "Cancel";
				Nobutton.Visible = true;
			}
			// This is checked after the print branch, so with both flags set the buttons read Yes
			// and No while the copies box stays visible.
			if (isconfarmation)
			{
				OKbutton.Text = "Yes";
				Nobutton.Text = "No";
				Nobutton.Visible = true;
			}
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			// dilogresult is false until this runs, so a box closed any other way reads as No.
			dilogresult = true;
			if (isprintbarcode)
			{
				BarcodePrint.IsprintBarcode = true;
				// The count stays within the 1 to 500 range set on the control.
				BarcodePrint.NoofPrint = (int)CopiesnumericUpDown.Value;
			}
			Close();
		}

		private void Nobutton_Click(object sender, EventArgs e)
		{
			dilogresult = false;
			if (isprintbarcode)
			{
				// Cancel clears the print flag but leaves NoofPrint as it was.
				BarcodePrint.IsprintBarcode = false;
			}
			Close();
		}

		private void InitializeComponent()
		{
			Messagelabel = new Label();
			OKbutton = new Button();
			Nobutton = new Button();
			CopiesnumericUpDown = new NumericUpDown();
			SuspendLayout();
			Messagelabel.Font = new Font("Arial", 12F, FontStyle.Bold);
			Messagelabel.ForeColor = Color.White;
			Messagelabel.Location = new Point(15, 15);
			Messagelabel.Size = new Size(390, 80);
			Messagelabel.TextAlign = ContentAlignment.MiddleCenter;
			CopiesnumericUpDown.Location = new Point(160, 100);
			CopiesnumericUpDown.Minimum = 1;
			CopiesnumericUpDown.Maximum = 500;
			CopiesnumericUpDown.Size = new Size(100, 23);
			CopiesnumericUpDown.Visible = false;
			OKbutton.BackColor = Color.White;
			OKbutton.Location = new Point(100, 135);
			OKbutton.Size = new Size(100, 35);
			OKbutton.Text = "OK";
			OKbutton.Click += new EventHandler(OKbutton_Click);
			Nobutton.BackColor = Color.White;
			Nobutton.Location = new Point(220, 135);
			Nobutton.Size = new Size(100, 35);
			Nobutton.Visible = false;
			Nobutton.Click += new EventHandler(Nobutton_Click);
			ClientSize = new Size(420, 185);
			Controls.Add(Messagelabel);
			Controls.Add(CopiesnumericUpDown);
			Controls.Add(OKbutton);
			Controls.Add(Nobutton);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			Load += new EventHandler(MexgBox_Load);
			ResumeLayout(false);
		}
	}
}
