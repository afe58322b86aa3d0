/*
 * Lists customers matching the search box by calling USP_Search_Customer_List, re-running the
 * query on every keystroke and again after the add or edit dialog closes. Select, Edit and SMS all
 * go through ChosenCustomer, which warns and returns null when no row is current. Select checks
 * the minutes box by mode, copies the row's CID and Name, the box text and the minutes into the
 * public properties, then closes, so a caller reads them after ShowDialog returns. Set Issale or
 * istanning before the form loads, since Load picks the label text from istanning.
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
	/// The customer list with a search. Sale mode (Issale) hands back the chosen customer and the
	/// order time in minutes; tanning mode (istanning) hands back the customer, the minutes left on
	/// the account and the minutes to use now. Customers are added or edited with Add_Customer, and
	/// an SMS goes to the chosen one through use_templetes.
	/// </summary>
	public class Customer_Details : Form
	{
		public bool Issale { get; set; }

		public bool istanning { get; set; }

		public string CustmID { get; set; }

		public string CustomName { get; set; }

		public string TimeforOrder { get; set; }

		public double Availableminuts { get; set; }

		public int wanttouseminuts { get; set; }

		public TextBox SearchtextBox;

		public DataGridView CustomerdataGridView;

		private Label Minutslabel;

		public TextBox MinutstextBox;

		public Button Selectbutton;

		public Button Addbutton;

		public Button Editbutton;

		public Button SMSbutton;

		public Customer_Details()
		{
			InitializeComponent();
		}

		private void Customer_Details_Load(object sender, EventArgs e)
		{
			// Read once at load; changing istanning afterwards leaves the label as it was.
			Minutslabel.Text = istanning ? "Minutes to use" : "Time (min)";
			LoadCustomers();
		}

		private void LoadCustomers()
		{
			// Runs the query with the box text as @Search, even when the box is empty, and
			// replaces the grid's whole data source.
			CustomerdataGridView.DataSource = DbAccess.Oneperameter("USP_Search_Customer_List", SearchtextBox.Text, "@Search");
		}

		private void SearchtextBox_TextChanged(object sender, EventArgs e)
		{
			LoadCustomers();
		}

		/// <summary>
		/// The chosen row, or null after telling the user to choose one.
		/// </summary>
		private DataGridViewRow ChosenCustomer()
		{
			DataGridViewRow row = CustomerdataGridView.CurrentRow;
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select a customer", MsgType = "Warn" }.ShowDialog();
			}
			return row;
		}

		private void Selectbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = ChosenCustomer();
			if (row == null)
			{
				return;
			}
			double available = Convert.ToDouble(row.Cells["Minuts"].Value);
			// Only the tanning branch parses into this, so it stays 0 in sale mode. With 30
			// minutes available, "45" is refused and "12" gives 12.
			int minuts = 0;
			double time;
			// Tanning needs whole minutes within the account; a sale's order time may be left empty.
			if ((istanning && (!int.TryParse(MinutstextBox.Text, out minuts) || minuts <= 0 || minuts > available))
				|| (Issale && MinutstextBox.Text != "" && !double.TryParse(MinutstextBox.Text, out time)))
			{
				new MexgBox { MessageTxt = istanning ? "Please enter the minutes to use, up to " + available : "Please enter the time in minutes", MsgType = "Warn" }.ShowDialog();
				return;
			}
			CustmID = row.Cells["CID"].Value.ToString();
			CustomName = row.Cells["Name"].Value.ToString();
			// Kept as the typed text, so a sale with an empty box returns an empty string.
			TimeforOrder = MinutstextBox.Text;
			Availableminuts = available;
			wanttouseminuts = minuts;
			// The properties are set only on this path; closing the form any other way leaves them
			// at their earlier values.
			Close();
		}

		private void Addbutton_Click(object sender, EventArgs e)
		{
			new Add_Customer().ShowDialog();
			LoadCustomers();
		}

		private void Editbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = ChosenCustomer();
			if (row != null)
			{
				new Add_Customer { CID = row.Cells["CID"].Value.ToString() }.ShowDialog();
				LoadCustomers();
			}
		}

		private void SMSbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = ChosenCustomer();
			if (row != null)
			{
				sms_send.use_templetes sms = new sms_send.use_templetes();
				sms.customerNumber = row.Cells["Telephone"].Value.ToString();
				sms.customerName = row.Cells["Name"].Value.ToString();
				sms.ShowDialog();
			}
		}

		private void InitializeComponent()
		{
			SearchtextBox = new TextBox();
			CustomerdataGridView = new DataGridView();
			Minutslabel = new Label();
			MinutstextBox = new TextBox();
			Selectbutton = new Button();
			Addbutton = new Button();
			Editbutton = new Button();
			SMSbutton = new Button();
			((System.ComponentModel.ISupportInitialize)CustomerdataGridView).BeginInit();
			SuspendLayout();
			SearchtextBox.Location = new Point(12, 12);
			SearchtextBox.Size = new Size(300, 23);
			SearchtextBox.TextChanged += new EventHandler(SearchtextBox_TextChanged);
			CustomerdataGridView.Location = new Point(12, 45);
			CustomerdataGridView.Size = new Size(660, 330);
			CustomerdataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(CustomerdataGridView);
			Minutslabel.Location = new Point(330, 15);
			Minutslabel.Size = new Size(110, 23);
			MinutstextBox.Location = new Point(445, 12);
			MinutstextBox.Size = new Size(80, 23);
			Selectbutton.Location = new Point(12, 385);
			Selectbutton.Size = new Size(120, 40);
			Selectbutton.Text = "Select";
			Selectbutton.Click += new EventHandler(Selectbutton_Click);
			Addbutton.Location = new Point(142, 385);
			Addbutton.Size = new Size(120, 40);
			Addbutton.Text = "Add Customer";
			Addbutton.Click += new EventHandler(Addbutton_Click);
			Editbutton.Location = new Point(272, 385);
			Editbutton.Size = new Size(120, 40);
			Editbutton.Text = "Edit";
			Editbutton.Click += new EventHandler(Editbutton_Click);
			SMSbutton.Location = new Point(402, 385);
			SMSbutton.Size = new Size(120, 40);
			SMSbutton.Text = "SMS";
			SMSbutton.Click += new EventHandler(SMSbutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(SearchtextBox);
			Controls.Add(CustomerdataGridView);
			Controls.Add(Minutslabel);
			Controls.Add(MinutstextBox);
			Controls.Add(Selectbutton);
			Controls.Add(Addbutton);
			Controls.Add(Editbutton);
			Controls.Add(SMSbutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Customer Details";
			Load += new EventHandler(Customer_Details_Load);
			((System.ComponentModel.ISupportInitialize)CustomerdataGridView).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
