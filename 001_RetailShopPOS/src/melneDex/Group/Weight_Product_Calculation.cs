/*
 * Modal dialog that reads one positive number. OK stores the number and marks the form done. Any
 * other way of closing (Cancel or the window's close box) raises the shared cancel flag in
 * FormClosing.
 */
using melneDex.GernalClasses;
using InvenToryComputer.Validation;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Asks the weight (kg) or quantity of a product sold per kg and returns it in
	/// qtyofweightedpro. Closing it without OK sets GernalClassevariables.iscancelfromweightbox,
	/// so the caller saves no line.
	/// </summary>
	public class Weight_Product_Calculation : Form
	{
		public string ProductName { get; set; }

		public double qtyofweightedpro { get; set; }

		/// <summary>
		/// Set only by a valid OK, so FormClosing can tell OK apart from Cancel and the close box.
		/// </summary>
		private bool isdone;

		public Label ProductNamelabel;

		public TextBox WeighttextBox;

		public Button OKbutton;

		public Button Cancelbutton;

		public Weight_Product_Calculation()
		{
			InitializeComponent();
		}

		private void Weight_Product_Calculation_Load(object sender, EventArgs e)
		{
			ProductNamelabel.Text = ProductName;
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			double weight;
			// Refuses text that does not parse, and zero or negative values; "0.5" passes as 0.5.
			if (!double.TryParse(WeighttextBox.Text, out weight) || weight <= 0)
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please enter the weight or quantity.";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			qtyofweightedpro = weight;
			isdone = true;
			Close();
		}

		private void Cancelbutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Weight_Product_Calculation_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!isdone)
			{
				// This form only sets the flag to true and never resets it to false.
				GernalClassevariables.iscancelfromweightbox = true;
			}
		}

		private void InitializeComponent()
		{
			ProductNamelabel = new Label();
			WeighttextBox = new TextBox();
			OKbutton = new Button();
			Cancelbutton = new Button();
			SuspendLayout();
			ProductNamelabel.Font = new Font("Verdana", 12f, FontStyle.Bold);
			ProductNamelabel.Location = new Point(12, 12);
			ProductNamelabel.Size = new Size(330, 25);
			WeighttextBox.Font = new Font("Verdana", 16f);
			WeighttextBox.Location = new Point(12, 45);
			WeighttextBox.Size = new Size(330, 33);
			WeighttextBox.KeyPress += new KeyPressEventHandler(Ristriction.NumberwithDecimal);
			OKbutton.BackColor = Color.Green;
			OKbutton.ForeColor = Color.White;
			OKbutton.Location = new Point(12, 90);
			OKbutton.Size = new Size(160, 45);
			OKbutton.Text = "OK";
			OKbutton.Click += new EventHandler(OKbutton_Click);
			Cancelbutton.BackColor = Color.Red;
			Cancelbutton.ForeColor = Color.White;
			Cancelbutton.Location = new Point(182, 90);
			Cancelbutton.Size = new Size(160, 45);
			Cancelbutton.Text = "Cancel";
			Cancelbutton.Click += new EventHandler(Cancelbutton_Click);
			AcceptButton = OKbutton;
			ClientSize = new Size(354, 147);
			Controls.Add(ProductNamelabel);
			Controls.Add(WeighttextBox);
			Controls.Add(OKbutton);
			Controls.Add(Cancelbutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Weight (kg) / Qty";
			Load += new EventHandler(Weight_Product_Calculation_Load);
			FormClosing += new FormClosingEventHandler(Weight_Product_Calculation_FormClosing);
			ResumeLayout(false);
		}
	}
}
