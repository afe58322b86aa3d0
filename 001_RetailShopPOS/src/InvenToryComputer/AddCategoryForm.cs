/*
 * Saves one name into the list chosen by Combocondition and hands it back to the opener through a
 * static field.
 */
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InvenToryComputer
{
	/// <summary>
	/// Adds one entry to the category lists: Combocondition names the list ("Category",
	/// "Sub Category", "Sub Sub Category", "Brand" or "Product Color"). The new name is handed
	/// back in ActiveEmployedetails.CatName.
	/// </summary>
	public class AddCategoryForm : Form
	{
		public string Combocondition { get; set; }

		private Label Typelabel;

		public TextBox NametextBox;

		public Button Savebutton;

		public Button Closebutton;

		public AddCategoryForm()
		{
			InitializeComponent();
		}

		private void AddCategoryForm_Load(object sender, EventArgs e)
		{
			// Combocondition must be set before the form is shown, since the title and caption are
			// built from it here; "Brand" gives "Add Brand".
			Text = "Add " + Combocondition;
			Typelabel.Text = Combocondition + " Name";
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			if (NametextBox.Text.Trim() == "")
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please Enter the Name";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			DbAccess.Withtwoparamtere("USP_Insert_Category", "@CatType", "@Name", Combocondition, NametextBox.Text.Trim());
			// Set only after the insert; closing without saving leaves CatName as it was.
			ActiveEmployedetails.CatName = NametextBox.Text.Trim();
			Close();
		}

		private void InitializeComponent()
		{
			Typelabel = new Label();
			NametextBox = new TextBox();
			Savebutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			Typelabel.Location = new Point(20, 20);
			Typelabel.Size = new Size(300, 23);
			NametextBox.Location = new Point(20, 50);
			NametextBox.Size = new Size(300, 23);
			Savebutton.Location = new Point(20, 90);
			Savebutton.Size = new Size(145, 35);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			Closebutton.Location = new Point(175, 90);
			Closebutton.Size = new Size(145, 35);
			Closebutton.Text = "Close";
			Closebutton.Click += (s, e) => Close();
			AcceptButton = Savebutton;
			ClientSize = new Size(340, 145);
			Controls.Add(Typelabel);
			Controls.Add(NametextBox);
			Controls.Add(Savebutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Load += new EventHandler(AddCategoryForm_Load);
			ResumeLayout(false);
		}
	}
}
