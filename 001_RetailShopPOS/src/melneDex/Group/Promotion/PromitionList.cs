/*
 * Load styles the grid and fills it from the promotion list procedure. Save and Delete each change
 * the table and then rerun Load, so the grid shows the new state. The insert opens its own
 * SqlConnection from DbConfigClass.connectDb() so it can pass typed decimal and date parameters,
 * while Delete goes through DbAccess with a string ID.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group.Promotion
{
	/// <summary>
	/// Lists the promotions (Qty units of the listed product IDs sell for Price between two dates),
	/// adds one or deletes the chosen one.
	/// </summary>
	public class PromitionList : Form
	{
		private Label label1;

		private Label label2;

		private Label label3;

		public TextBox NametextBox;

		public TextBox ProductstextBox;

		public TextBox QtytextBox;

		public TextBox PricetextBox;

		public DateTimePicker StartdateTimePicker;

		public DateTimePicker EnddateTimePicker;

		public Button Savebutton;

		public Button Deletebutton;

		public DataGridView PromotiondataGridView;

		public PromitionList()
		{
			InitializeComponent();
		}

		private void PromitionList_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(PromotiondataGridView);
			PromotiondataGridView.DataSource = DbAccess.withoutperameter("USP_Select_Promotion_List");
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			decimal qty, price;
			// The name and product list must be non-blank, and both quantity and price must parse
			// as decimals; otherwise nothing is written.
			if (NametextBox.Text.Trim() == "" || ProductstextBox.Text.Trim() == "" || !decimal.TryParse(QtytextBox.Text, out qty) || !decimal.TryParse(PricetextBox.Text, out price))
			{
				var exit = new MexgBox();
				exit.MessageTxt = "Please enter the name, the product IDs, the quantity and the price.";
				exit.MsgType = "Warn";
				exit.ShowDialog();
				return;
			}
			using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
			{
				conn.Open();
				using (SqlCommand cmd = new SqlCommand("USP_Insert_Promotion", conn))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddWithValue("@PromotionName", NametextBox.Text.Trim());
					// Spaces are stripped, so an entry of "1, 2, 3" is stored as "1,2,3"; any
					// other separator passes through unchanged.
					cmd.Parameters.AddWithValue("@PromotedProList", ProductstextBox.Text.Replace(" ", ""));
					cmd.Parameters.AddWithValue("@Qty", qty);
					cmd.Parameters.AddWithValue("@Price", price);
					// .Date drops the time of day the pickers carry, so only the calendar days are
					// stored.
					cmd.Parameters.AddWithValue("@StartDate", StartdateTimePicker.Value.Date);
					cmd.Parameters.AddWithValue("@EndDate", EnddateTimePicker.Value.Date);
					cmd.ExecuteNonQuery();
				}
			}
			// Quantity, price and dates are kept, so similar promotions can be entered one after
			// another.
			NametextBox.Text = "";
			ProductstextBox.Text = "";
			// Calling the Load handler again restyles and rebinds the grid.
			PromitionList_Load(sender, e);
		}

		private void Deletebutton_Click(object sender, EventArgs e)
		{
			// With no row selected, nothing happens and no message is shown.
			if (PromotiondataGridView.CurrentRow == null)
			{
				return;
			}
			// The row is identified by its ID column, so the list procedure must return a column
			// with that name.
			DbAccess.Oneperameter("USP_Delete_Promotion", PromotiondataGridView.CurrentRow.Cells["ID"].Value.ToString(), "@ID");
			PromitionList_Load(sender, e);
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			NametextBox = new TextBox();
			ProductstextBox = new TextBox();
			QtytextBox = new TextBox();
			PricetextBox = new TextBox();
			StartdateTimePicker = new DateTimePicker();
			EnddateTimePicker = new DateTimePicker();
			Savebutton = new Button();
			Deletebutton = new Button();
			PromotiondataGridView = new DataGridView();
			((System.ComponentModel.ISupportInitialize)PromotiondataGridView).BeginInit();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Size = new Size(200, 20);
			label1.Text = "Name / Product IDs (1,2,3)";
			NametextBox.Location = new Point(12, 38);
			NametextBox.Size = new Size(200, 23);
			ProductstextBox.Location = new Point(222, 38);
			ProductstextBox.Size = new Size(160, 23);
			label2.Location = new Point(392, 15);
			label2.Size = new Size(170, 20);
			label2.Text = "Qty / Price";
			QtytextBox.Location = new Point(392, 38);
			QtytextBox.Size = new Size(70, 23);
			QtytextBox.Text = "1";
			PricetextBox.Location = new Point(472, 38);
			PricetextBox.Size = new Size(90, 23);
			label3.Location = new Point(572, 15);
			label3.Size = new Size(220, 20);
			label3.Text = "Start / End";
			StartdateTimePicker.Format = DateTimePickerFormat.Short;
			StartdateTimePicker.Location = new Point(572, 38);
			StartdateTimePicker.Size = new Size(105, 23);
			EnddateTimePicker.Format = DateTimePickerFormat.Short;
			EnddateTimePicker.Location = new Point(687, 38);
			EnddateTimePicker.Size = new Size(105, 23);
			Savebutton.Location = new Point(802, 33);
			Savebutton.Size = new Size(80, 32);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			Deletebutton.BackColor = Color.Red;
			Deletebutton.ForeColor = Color.White;
			Deletebutton.Location = new Point(892, 33);
			Deletebutton.Size = new Size(80, 32);
			Deletebutton.Text = "Delete";
			Deletebutton.Click += new EventHandler(Deletebutton_Click);
			PromotiondataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			PromotiondataGridView.Location = new Point(12, 75);
			PromotiondataGridView.Size = new Size(960, 380);
			ClientSize = new Size(984, 467);
			Controls.AddRange(new Control[] { label1, NametextBox, ProductstextBox, label2, QtytextBox, PricetextBox, label3, StartdateTimePicker, EnddateTimePicker, Savebutton, Deletebutton, PromotiondataGridView });
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Promotions";
			Load += new EventHandler(PromitionList_Load);
			((System.ComponentModel.ISupportInitialize)PromotiondataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
