using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Asks the time (minutes) an order is wanted in. After a call (isfromcustomer false) it also
	/// asks how the order goes out: option is "TAKEAWAY", "COLLECTION" or "DELIVERY". From the
	/// order-type buttons (isfromcustomer true) the option is already known and only OK is shown.
	/// </summary>
	public class DelierytakeAwayoption_CallerID : Form
	{
		public bool isfromcustomer { get; set; }

		public string Time { get; set; }

		public string option { get; set; }

		private Label label1;

		public TextBox TimetextBox;

		public Button Takeawaybutton;

		public Button Collectionbutton;

		public Button Deliverybutton;

		public Button OKbutton;

		public DelierytakeAwayoption_CallerID()
		{
			InitializeComponent();
		}

		private void DelierytakeAwayoption_CallerID_Load(object sender, EventArgs e)
		{
			OKbutton.Visible = isfromcustomer;
			Takeawaybutton.Visible = Collectionbutton.Visible = Deliverybutton.Visible = !isfromcustomer;
		}

		/// <summary>
		/// OK and the three option buttons all end here; an option button's Tag is its option.
		/// The time may be left empty, since the receipt prints it only when there is one.
		/// </summary>
		private void Optionbutton_Click(object sender, EventArgs e)
		{
			double minutes;
			if (TimetextBox.Text != "" && !double.TryParse(TimetextBox.Text, out minutes))
			{
				new MexgBox { MessageTxt = "Please enter the time in minutes", MsgType = "Warn" }.ShowDialog();
				return;
			}
			Time = TimetextBox.Text;
			option = (string)((Button)sender).Tag;
			Close();
		}

		private Button AddButton(string text, string tag, int x)
		{
			Button button = new Button { Text = text, Tag = tag, Location = new Point(x, 60), Size = new Size(120, 45) };
			button.Click += new EventHandler(Optionbutton_Click);
			Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			TimetextBox = new TextBox();
			SuspendLayout();
			label1.Location = new Point(20, 23);
			label1.Size = new Size(100, 23);
			label1.Text = "Time (min)";
			TimetextBox.Location = new Point(125, 20);
			TimetextBox.Size = new Size(80, 23);
			Takeawaybutton = AddButton("TAKEAWAY", "TAKEAWAY", 20);
			Collectionbutton = AddButton("COLLECTION", "COLLECTION", 150);
			Deliverybutton = AddButton("DELIVERY", "DELIVERY", 280);
			OKbutton = AddButton("OK", null, 20);
			ClientSize = new Size(420, 120);
			Controls.Add(label1);
			Controls.Add(TimetextBox);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Order Time";
			Load += new EventHandler(DelierytakeAwayoption_CallerID_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
