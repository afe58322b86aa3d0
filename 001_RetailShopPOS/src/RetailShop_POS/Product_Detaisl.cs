/*
 * Searches products as the cashier types and returns one barcode to the caller, who checks isclose
 * after the dialog closes. Modify and Add New open the product editor modally and refresh the list
 * when it returns.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS
{
	/// <summary>
	/// The product list: search by name, category or barcode. Select hands the chosen stock
	/// line's barcode to the sale (isclose false); Modify opens the product in AddProduct.
	/// </summary>
	public class Product_Detaisl : Form
	{
		/// <summary>
		/// This starts true, so any exit other than Select reads as a cancel.
		/// </summary>
		public bool isclose { get; set; } = true;

		public string Barcode { get; set; }

		private Label Searchlabel;

		public TextBox SearchtextBox;

		public DataGridView ProductsdataGridView;

		public Button Selectbutton;

		public Button Modifybutton;

		public Button Addnewbutton;

		public Button Closebutton;

		public Product_Detaisl()
		{
			InitializeComponent();
		}

		private void Product_Detaisl_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(ProductsdataGridView);
			Fillgrid();
		}

		private void Fillgrid()
		{
			// This runs on every keystroke, so each change to the text is a new query. An empty
			// box passes an empty search.
			ProductsdataGridView.DataSource = DbAccess.Oneperameter("USP_Search_Product_Details", SearchtextBox.Text, "@Search");
		}

		/// <summary>
		/// Warns and returns true when no row is current, so callers go ahead only on false.
		/// </summary>
		private bool Nothingselected()
		{
			if (ProductsdataGridView.CurrentRow != null)
			{
				return false;
			}
			MexgBox msg = new MexgBox();
			msg.MessageTxt = "There is No Record Selected.";
			msg.MsgType = "Warn";
			msg.ShowDialog();
			return true;
		}

		private void Selectbutton_Click(object sender, EventArgs e)
		{
			if (!Nothingselected())
			{
				// Convert.ToString turns a DBNull cell into an empty string rather than failing.
				Barcode = Convert.ToString(ProductsdataGridView.CurrentRow.Cells["Barcode"].Value);
				isclose = false;
				Close();
			}
		}

		private void Modifybutton_Click(object sender, EventArgs e)
		{
			if (!Nothingselected())
			{
				AddProduct frm = new AddProduct();
				frm.IsUpdate = true;
				frm.ProID = Convert.ToString(ProductsdataGridView.CurrentRow.Cells["PID"].Value);
				frm.ShowDialog();
				// The list is refilled after the editor closes, so changed names or prices show at
				// once.
				Fillgrid();
			}
		}

		private void Addnewbutton_Click(object sender, EventArgs e)
		{
			new AddProduct().ShowDialog();
			Fillgrid();
		}

		private void InitializeComponent()
		{
			Searchlabel = new Label();
			SearchtextBox = new TextBox();
			ProductsdataGridView = new DataGridView();
			Selectbutton = new Button();
			Modifybutton = new Button();
			Addnewbutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			Searchlabel.Location = new Point(15, 18);
			Searchlabel.Size = new Size(120, 23);
			Searchlabel.Text = "Search Products";
			SearchtextBox.Location = new Point(140, 15);
			SearchtextBox.Size = new Size(300, 23);
			SearchtextBox.TextChanged += (s, e) => Fillgrid();
			ProductsdataGridView.Location = new Point(15, 50);
			ProductsdataGridView.Size = new Size(870, 420);
			ProductsdataGridView.CellDoubleClick += (s, e) => Selectbutton.PerformClick();
			Button[] buttons = { Selectbutton, Modifybutton, Addnewbutton, Closebutton };
			string[] captions = { "Select", "Modify", "Add New Product", "Close" };
			for (int n = 0; n < buttons.Length; n++)
			{
				buttons[n].Location = new Point(15 + n * 220, 485);
				buttons[n].Size = new Size(210, 40);
				buttons[n].Text = captions[n];
				Controls.Add(buttons[n]);
			}
			Selectbutton.Click += new EventHandler(Selectbutton_Click);
			Modifybutton.Click += new EventHandler(Modifybutton_Click);
			Addnewbutton.Click += new EventHandler(Addnewbutton_Click);
			Closebutton.Click += (s, e) => Close();
			ClientSize = new Size(900, 540);
			Controls.Add(Searchlabel);
			Controls.Add(SearchtextBox);
			Controls.Add(ProductsdataGridView);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Products Details";
			Load += new EventHandler(Product_Detaisl_Load);
			ResumeLayout(false);
		}
	}
}
