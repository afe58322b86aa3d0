/*
 * Lets the user load a jpg, png or gif into SecondformpictureBox, which stretches it to fill the
 * window, or empty it again. The box is public, so code outside the form can read or set the
 * image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group
{
	public class ImageDisplay : Form
	{
		private IContainer components = null;

		private Panel panel1;

		private Panel panel2;

		private Button BrowsImagebutton;

		private Button ClearImagebutton11;

		public PictureBox SecondformpictureBox;

		public ImageDisplay()
		{
			InitializeComponent();
		}

		private void ImageDisplay_Load(object sender, EventArgs e)
		{
		}

		private void BrowsImagebutton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Select Photo";
			openFileDialog.Filter = "Choose Image(*.jpg;*.png;*.gif)|*.jpg;*.png;*.gif";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// A cancelled dialog leaves the current image unchanged.
				this.SecondformpictureBox.Image = new Bitmap(openFileDialog.FileName);
			}
		}

		private void ClearImagebutton11_Click(object sender, EventArgs e)
		{
			this.SecondformpictureBox.Image = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.BrowsImagebutton = new Button();
			this.ClearImagebutton11 = new Button();
			this.SecondformpictureBox = new PictureBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.SecondformpictureBox).BeginInit();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.ClearImagebutton11);
			this.panel1.Controls.Add(this.BrowsImagebutton);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(513, 64);
			this.panel1.TabIndex = 0;
			this.panel2.Controls.Add(this.SecondformpictureBox);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 64);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(513, 338);
			this.panel2.TabIndex = 1;
			this.BrowsImagebutton.BackColor = Color.Yellow;
			this.BrowsImagebutton.FlatStyle = FlatStyle.Flat;
			this.BrowsImagebutton.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.BrowsImagebutton.ForeColor = Color.Black;
			this.BrowsImagebutton.Location = new Point(12, 7);
			this.BrowsImagebutton.Name = "BrowsImagebutton";
			this.BrowsImagebutton.Size = new Size(153, 51);
			this.BrowsImagebutton.TabIndex = 49;
			this.BrowsImagebutton.Text = "Upload Photo";
			this.BrowsImagebutton.UseVisualStyleBackColor = false;
			this.BrowsImagebutton.Click += this.BrowsImagebutton_Click;
			this.ClearImagebutton11.BackColor = Color.Red;
			this.ClearImagebutton11.FlatStyle = FlatStyle.Popup;
			this.ClearImagebutton11.Font = new Font("Verdana", 11.25f);
			this.ClearImagebutton11.ForeColor = Color.White;
			this.ClearImagebutton11.ImageAlign = ContentAlignment.MiddleLeft;
			this.ClearImagebutton11.Location = new Point(171, 7);
			this.ClearImagebutton11.Name = "ClearImagebutton11";
			this.ClearImagebutton11.Size = new Size(119, 51);
			this.ClearImagebutton11.TabIndex = 63;
			this.ClearImagebutton11.Text = "Clear Image";
			this.ClearImagebutton11.UseVisualStyleBackColor = false;
			this.ClearImagebutton11.Click += this.ClearImagebutton11_Click;
			this.SecondformpictureBox.BorderStyle = BorderStyle.FixedSingle;
			this.SecondformpictureBox.Dock = DockStyle.Fill;
			this.SecondformpictureBox.Location = new Point(0, 0);
			this.SecondformpictureBox.Name = "SecondformpictureBox";
			this.SecondformpictureBox.Size = new Size(513, 338);
			this.SecondformpictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.SecondformpictureBox.TabIndex = 48;
			this.SecondformpictureBox.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(513, 402);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "ImageDisplay";
			this.Text = "Image";
			base.Load += this.ImageDisplay_Load;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)this.SecondformpictureBox).EndInit();
			base.ResumeLayout(false);
		}
	}
}
