/*
 * Shows stored SMS templates as buttons and sends either a chosen template or typed text to one
 * customer by SMS. On load, every row of sms_text becomes a button named with its id. Clicking a
 * template button reads that row's text again by id. Either send path sets smsText, starts
 * backgroundWorker1 and disposes the form. The worker rewrites the number and text and passes them
 * to ClsSendSms.SendTwilioSMS.
 */
namespace sms_send
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using melneDex.SMS;
	using InvenToryComputer.Moodels;
	using RetailShop_POS.GernalClasses;
	public class use_templetes : Form
	{
		private BackgroundWorker backgroundWorker1;
		/// <summary>
		/// Horizontal offset of the next template button, reset to 0 at the start of each row.
		/// </summary>
		private int i = 0;
		/// <summary>
		/// Vertical offset of the current row of template buttons.
		/// </summary>
		private int x = 0;
		public string smsText = "";
		/// <summary>
		/// Must hold at least one character before a send starts, because the worker drops its
		/// first character.
		/// </summary>
		public string customerNumber = "";

		public use_templetes()
		{
			InitializeComponent();
		}

		public string customerName { get; set; }

		private Panel panel2;
		public RichTextBox txtdescription;
		private Label label1;
		private Button button1;
		private IContainer components = null;
		private Panel panel1;

		public void loadButtons()
		{
			using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				var trans = conn.BeginTransaction("SampleTransaction");
				cmd.Connection = conn;
				cmd.Transaction = trans;
				cmd.CommandText = "select * from sms_text";
				var adapter = new SqlDataAdapter(cmd.CommandText, conn);
				adapter.SelectCommand.Transaction = trans;
				var dt = new DataTable();
				adapter.Fill(dt);
				var count = 0;
				foreach (DataRow drr in dt.Rows)
				{
					count = count + 1;
					createButton(drr["text"].ToString(), drr["sms_text_id"].ToString());
					// Every fifth button closes a row: x grows by 52 and i returns to 0, so the
					// sixth button sits at (3, 66).
					if (count == 5)
					{
						x = x + 52;
						count = 0;
						i = 0;
					}
				}
			}
		}

		private void createButton(string text, string id)
		{
			var button = new Button();
			button.Name = id;
			button.Text = text;

			button.Font = new Font("Verdana", 18, FontStyle.Bold);
			button.Location = new Point(3 + i, 14 + x);
			button.BackColor = Color.Green;
			button.ForeColor = Color.White;
			button.AutoSize = true;
			button.Click += new EventHandler(btn_Click);
			panel1.Controls.Add(button);
			// Steps 132 pixels per button, so a row's five buttons start at 3, 135, 267, 399 and
			// 531.
			i = i + 132;
		}

		private void btn_Click(object sender, EventArgs e)
		{
			using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				var trans = conn.BeginTransaction("SampleTransaction");
				cmd.Connection = conn;
				cmd.Transaction = trans;
				cmd.CommandText = "select text from sms_text where sms_text_id=@id";
				// The button's Name holds the sms_text_id given to createButton, which selects
				// that template.
				cmd.Parameters.AddWithValue("@id", ((Button)sender).Name);
				var adapter = new SqlDataAdapter(cmd);
				adapter.SelectCommand.Transaction = trans;
				var dt = new DataTable();
				adapter.Fill(dt);
				foreach (DataRow drr in dt.Rows)
				{
					smsText = Convert.ToString(drr["text"].ToString());
					backgroundWorker1.RunWorkerAsync();
					Dispose();
				}
			}
		}

		private void use_templetes_Load(object sender, EventArgs e)
		{
			loadButtons();
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			CheckForIllegalCrossThreadCalls = false;
			// Replaces the leading character with SystemSettings.prefix, so "0712" becomes prefix
			// + "712".
			customerNumber = customerNumber.Substring(1);
			customerNumber = SystemSettings.prefix + customerNumber;
			// The message is sent as the name, " , ", then the text, such as "Ann , Sale today".
			smsText = customerName + " , " + smsText;
			var sms = ClsSendSms.SendTwilioSMS(customerNumber, smsText);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Empty input is rejected and the form stays open for another try.
				if (txtdescription.Text == "")
				{
					MessageBox.Show("Please Enter Text");
					txtdescription.Focus();
					return;
				}

				smsText = txtdescription.Text;
				backgroundWorker1.RunWorkerAsync();
				Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				return;
			}
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			backgroundWorker1 = new BackgroundWorker();
			panel2 = new Panel();
			txtdescription = new RichTextBox();
			label1 = new Label();
			button1 = new Button();
			panel1 = new Panel();
			panel2.SuspendLayout();
			SuspendLayout();
			// 
			// backgroundWorker1
			// 
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
			// 
			// panel2
			// 
			panel2.Controls.Add(button1);
			panel2.Controls.Add(txtdescription);
			panel2.Controls.Add(label1);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(963, 93);
			panel2.TabIndex = 1;
			// 
			// txtdescription
			// 
			txtdescription.Location = new Point(11, 27);
			txtdescription.Margin = new Padding(2);
			txtdescription.Name = "txtdescription";
			txtdescription.Size = new Size(746, 57);
			txtdescription.TabIndex = 3;
			txtdescription.Text = "";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, 0);
			label1.Location = new Point(8, 6);
			label1.Margin = new Padding(2, 0, 2, 0);
			label1.Name = "label1";
			label1.Size = new Size(152, 17);
			label1.TabIndex = 2;
			label1.Text = "Enter Message Text";
			// 
			// button1
			// 
			button1.BackColor = Color.DarkCyan;
			button1.FlatStyle = FlatStyle.Flat;
			button1.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			button1.ForeColor = Color.White;
			button1.Location = new Point(761, 25);
			button1.Margin = new Padding(2);
			button1.Name = "button1";
			button1.Size = new Size(191, 57);
			button1.TabIndex = 4;
			button1.Text = "SEND";
			button1.UseVisualStyleBackColor = false;
			button1.Click += new EventHandler(button1_Click);
			// 
			// panel1
			// 
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 93);
			panel1.Name = "panel1";
			panel1.Size = new Size(963, 279);
			panel1.TabIndex = 2;
			// 
			// use_templetes
			// 
			AutoScaleDimensions = new SizeF(6, 13);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.ControlLightLight;
			ClientSize = new Size(963, 372);
			Controls.Add(panel1);
			Controls.Add(panel2);
			Name = "use_templetes";
			Text = "use_templetes";
			Load += new EventHandler(use_templetes_Load);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}

		#endregion
	}
}
