/*
 * The caller sets Remarks, shows the dialog, and reads Throughremarks once it has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Edits a remark (an order's note or a laundry line's remarks). It starts from Remarks and
	/// hands the text back in Throughremarks; Close leaves the remark as it came in.
	/// </summary>
	public class Customer_Remarks : Form
	{
		public string Remarks { get; set; }

		public string PID { get; set; }

		public string Throughremarks { get; set; }

		public TextBox RemarkstextBox;

		public Button Savebutton;

		public Button Closebutton;

		public Customer_Remarks()
		{
			InitializeComponent();
		}

		private void Customer_Remarks_Load(object sender, EventArgs e)
		{
			// Throughremarks is copied from Remarks before anything else, so closing without Save
			// hands back the incoming text rather than null.
			Throughremarks = Remarks;
			RemarkstextBox.Text = Remarks;
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			// Only Save replaces Throughremarks, and it takes the box as it stands, even when it
			// is empty.
			Throughremarks = RemarkstextBox.Text;
			Close();
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			RemarkstextBox = new TextBox();
			Savebutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			RemarkstextBox.Font = new Font("Verdana", 12f);
			RemarkstextBox.Location = new Point(12, 12);
			RemarkstextBox.Multiline = true;
			RemarkstextBox.Size = new Size(400, 140);
			Savebutton.BackColor = Color.Green;
			Savebutton.ForeColor = Color.White;
			Savebutton.Location = new Point(12, 160);
			Savebutton.Size = new Size(195, 45);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(217, 160);
			Closebutton.Size = new Size(195, 45);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			ClientSize = new Size(424, 217);
			Controls.Add(RemarkstextBox);
			Controls.Add(Savebutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Remarks";
			Load += new EventHandler(Customer_Remarks_Load);
			ResumeLayout(false);
		}
	}
}
