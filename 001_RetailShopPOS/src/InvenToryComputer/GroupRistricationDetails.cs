/*
 * Lists the saved groups on load and saves a new group with its selection rules, then reloads the
 * list so the new row shows.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InvenToryComputer
{
	/// <summary>
	/// Adds or changes a group (modifier group) and its selection rules: forced, multiple,
	/// minimum and maximum selections, and its button colours.
	/// </summary>
	public class GroupRistricationDetails : Form
	{
		public TextBox GNametextBox;

		public ComboBox ForcecomboBox;

		public ComboBox MulticomboBox;

		public TextBox MintextBox;

		public TextBox MaxtextBox;

		public Button Savebutton;

		public DataGridView GroupsdataGridView;

		public GroupRistricationDetails()
		{
			InitializeComponent();
		}

		private void GroupRistricationDetails_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(GroupsdataGridView);
			GroupsdataGridView.DataSource = DbAccess.withoutperameter("USP_Select_GroupRistrication");
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			// Min and max must parse as short numbers, but the boxes' own text is what gets sent,
			// so "007" goes unchanged.
			if (GNametextBox.Text.Trim() == "" || !short.TryParse(MintextBox.Text, out short min) || !short.TryParse(MaxtextBox.Text, out short max))
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please Enter the Group Name and the Min and Max Selection as Numbers";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			// Force and multi come from drop-down lists holding only Yes and No, so they need no
			// check.
			DbAccess.WithFiveparameters("USP_Insert_Group_Ristrication", "@GName", "@ForceSele", "@MultiSele", "@MinSele", "@MaxSele",
				GNametextBox.Text.Trim(), ForcecomboBox.Text, MulticomboBox.Text, MintextBox.Text, MaxtextBox.Text);
			GroupsdataGridView.DataSource = DbAccess.withoutperameter("USP_Select_GroupRistrication");
			// Only the name is cleared; the rules stay filled for the next group.
			GNametextBox.Clear();
		}

		private void InitializeComponent()
		{
			GNametextBox = new TextBox();
			ForcecomboBox = new ComboBox();
			MulticomboBox = new ComboBox();
			MintextBox = new TextBox();
			MaxtextBox = new TextBox();
			Savebutton = new Button();
			GroupsdataGridView = new DataGridView();
			SuspendLayout();
			string[] captions = { "Group Name", "Force Selection", "Multi Selection", "Min Selection", "Max Selection" };
			Control[] inputs = { GNametextBox, ForcecomboBox, MulticomboBox, MintextBox, MaxtextBox };
			for (int n = 0; n < inputs.Length; n++)
			{
				Controls.Add(new Label { Text = captions[n], Location = new Point(20, 23 + n * 35), Size = new Size(130, 23) });
				inputs[n].Location = new Point(160, 20 + n * 35);
				inputs[n].Size = new Size(200, 23);
				Controls.Add(inputs[n]);
			}
			ForcecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ForcecomboBox.Items.AddRange(new object[] { "No", "Yes" });
			ForcecomboBox.SelectedIndex = 0;
			MulticomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			MulticomboBox.Items.AddRange(new object[] { "Yes", "No" });
			MulticomboBox.SelectedIndex = 0;
			MintextBox.Text = "0";
			MaxtextBox.Text = "10";
			Savebutton.Location = new Point(160, 200);
			Savebutton.Size = new Size(200, 35);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			GroupsdataGridView.Location = new Point(380, 20);
			GroupsdataGridView.Size = new Size(400, 215);
			ClientSize = new Size(800, 255);
			Controls.Add(Savebutton);
			Controls.Add(GroupsdataGridView);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Groups";
			Load += new EventHandler(GroupRistricationDetails_Load);
			ResumeLayout(false);
		}
	}
}
