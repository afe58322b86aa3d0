using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace APIIntegrsation
{
    public partial class OnlineOrders : Form
    {
        /// <summary>
        /// Fetches the new orders from the web API into pro and lists them: "all" lists them
        /// afresh, "not all" (the poll) adds only orders not listed yet.
        /// </summary>
        private void loadData(string type)
        {
            pro = ClsOnlineOrders.GetNewOrders(_Api).Result;
            if (type == "all")
            {
                orderdt.Rows.Clear();
            }
            if (pro != null)
            {
                foreach (var ord in pro)
                {
                    string id = Convert.ToString(ord["order_id"]);
                    if (orderdt.Select("[Order ID]='" + id.Replace("'", "''") + "'").Length > 0)
                    {
                        continue;
                    }
                    DataRow rw = orderdt.NewRow();
                    foreach (DataColumn col in orderdt.Columns)
                    {
                        rw[col] = Convert.ToString(ord[col.ColumnName]);
                    }
                    rw["Order ID"] = id;
                    rw["Status"] = Convert.ToString(ord["trans_type"]);
                    orderdt.Rows.Add(rw);
                }
            }
            OrderDetailsdataGridView.DataSource = orderdt;
            // Mono makes one column of "Status" and "status"; the hiding needs all 64.
            if (OrderDetailsdataGridView.Columns.Count == orderdt.Columns.Count)
            {
                HideordeDetailsColumns();
            }
        }

        private static Label AddLabel(Control parent, string text, int x, int y, int width)
        {
            Label label = new Label { Text = text, Location = new Point(x, y), Size = new Size(width, 22), Font = new Font("Arial", 10F) };
            parent.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            InvoiceprintDocument = new System.Drawing.Printing.PrintDocument();
            printPreviewDialog1 = new PrintPreviewDialog();
            OrderDetailsdataGridView = new DataGridView();
            ProdataGridView = new DataGridView();
            DescriptiontextBox = new TextBox();
            panel1 = new Panel();
            panel4 = new Panel();
            groupBox1 = new GroupBox { Text = "Orders", Location = new Point(5, 5), Size = new Size(300, 650) };
            groupBox2 = new GroupBox { Text = "Customer", Location = new Point(310, 5), Size = new Size(420, 170) };
            groupBox3 = new GroupBox { Text = "Items", Location = new Point(310, 180), Size = new Size(420, 300) };
            groupBox4 = new GroupBox { Text = "Bill", Location = new Point(310, 485), Size = new Size(420, 170) };
            groupBox5 = new GroupBox { Text = "Preparation time", Location = new Point(735, 5), Size = new Size(300, 250) };
            groupBox6 = new GroupBox { Text = "Prints", Location = new Point(735, 260), Size = new Size(300, 90) };
            groupBox7 = new GroupBox { Text = "Delivery", Location = new Point(735, 355), Size = new Size(300, 140) };
            SuspendLayout();
            OrderDetailsdataGridView.Dock = DockStyle.Fill;
            OrderDetailsdataGridView.CellClick += new DataGridViewCellEventHandler(OrderDetailsdataGridView_CellClick);
            groupBox1.Controls.Add(OrderDetailsdataGridView);
            OrderTypelabel = AddLabel(groupBox2, "", 10, 20, 400);
            OrderTypelabel.Click += new EventHandler(OrderTypelabel_Click);
            CustomerNamelabel = AddLabel(groupBox2, "", 10, 45, 400);
            CustomerAddresslabel = AddLabel(groupBox2, "", 10, 70, 400);
            MobileNumberlabel = AddLabel(groupBox2, "", 10, 95, 400);
            apaymenttypelabel = AddLabel(groupBox2, "", 10, 120, 400);
            ProdataGridView.Dock = DockStyle.Fill;
            groupBox3.Controls.Add(ProdataGridView);
            label6 = AddLabel(groupBox4, "Sub total", 10, 20, 150);
            Subtotallabel = AddLabel(groupBox4, "0.00", 170, 20, 100);
            label9 = AddLabel(groupBox4, "Service fee", 10, 45, 150);
            ServiceFeelabel = AddLabel(groupBox4, "0.00", 170, 45, 100);
            label11 = AddLabel(groupBox4, "Packaging fee", 10, 70, 150);
            PackagingFeelabel = AddLabel(groupBox4, "0.00", 170, 70, 100);
            label13 = AddLabel(groupBox4, "VAT", 10, 95, 150);
            VATlabel = AddLabel(groupBox4, "0.00", 170, 95, 100);
            label15 = AddLabel(groupBox4, "Total", 10, 120, 150);
            TotalBillAMountlabel = AddLabel(groupBox4, "0.00", 170, 120, 100);
            Datelabel = AddLabel(groupBox7, "", 10, 20, 140);
            Timelabel = AddLabel(groupBox7, "", 150, 20, 140);
            deliveryNoteslabel = AddLabel(groupBox7, "", 10, 45, 280);
            label2 = AddLabel(groupBox7, "Delivery charges", 10, 70, 140);
            DeliveryCahargeslabel = AddLabel(groupBox7, "0.00", 150, 70, 100);
            label3 = AddLabel(groupBox7, "Tip", 10, 95, 140);
            Tiplabel = AddLabel(groupBox7, "0.00", 150, 95, 100);
            button1 = new Button { Text = " 10 Min" };
            button1.Click += new EventHandler(button1_Click_1);
            button2 = new Button { Text = " 20 Min" };
            button2.Click += new EventHandler(button2_Click_1);
            button4 = new Button { Text = " 30 Min" };
            button4.Click += new EventHandler(button4_Click);
            button3 = new Button { Text = " 40 Min" };
            button3.Click += new EventHandler(button3_Click_1);
            button6 = new Button { Text = " 50 Min" };
            button6.Click += new EventHandler(button6_Click);
            button5 = new Button { Text = " 60 Min" };
            button5.Click += new EventHandler(button5_Click);
            button7 = new Button { Text = " 75 Min" };
            button7.Click += new EventHandler(button7_Click);
            button8 = new Button { Text = " 85 Min" };
            button8.Click += new EventHandler(button8_Click);
            Button[] times = { button1, button2, button4, button3, button6, button5, button7, button8 };
            for (int i = 0; i < times.Length; i++)
            {
                times[i].Location = new Point(10 + (i % 4) * 70, 20 + (i / 4) * 50);
                times[i].Size = new Size(65, 45);
                groupBox5.Controls.Add(times[i]);
            }
            DescriptiontextBox.Location = new Point(10, 125);
            DescriptiontextBox.Multiline = true;
            DescriptiontextBox.Size = new Size(280, 115);
            groupBox5.Controls.Add(DescriptiontextBox);
            groupBox5.Enter += new EventHandler(groupBox5_Enter);
            oneprintradioButton = new RadioButton { Text = "1", Location = new Point(10, 20), Size = new Size(60, 24) };
            radioButton2 = new RadioButton { Text = "2", Location = new Point(75, 20), Size = new Size(60, 24) };
            radioButton3 = new RadioButton { Text = "3", Location = new Point(140, 20), Size = new Size(60, 24) };
            NoprintradioButton = new RadioButton { Text = "No print", Location = new Point(205, 20), Size = new Size(90, 24) };
            panel4.Dock = DockStyle.Fill;
            panel4.Controls.AddRange(new Control[] { oneprintradioButton, radioButton2, radioButton3, NoprintradioButton });
            groupBox6.Controls.Add(panel4);
            Acceptbutton = new Button { Text = "Accept", BackColor = Color.SeaGreen, ForeColor = Color.White, Location = new Point(0, 0), Size = new Size(145, 60) };
            Acceptbutton.Click += new EventHandler(Acceptbutton_Click);
            Rejectbutton = new Button { Text = "Reject", BackColor = Color.Red, ForeColor = Color.White, Location = new Point(155, 0), Size = new Size(145, 60) };
            Rejectbutton.Click += new EventHandler(Rejectbutton_Click);
            panel1.Location = new Point(735, 505);
            panel1.Size = new Size(300, 60);
            panel1.Controls.Add(Acceptbutton);
            panel1.Controls.Add(Rejectbutton);
            InvoiceprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(InvoiceprintDocument_PrintPage);
            printPreviewDialog1.Document = InvoiceprintDocument;
            printPreviewDialog1.Load += new EventHandler(printPreviewDialog1_Load);
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
            ClientSize = new Size(1040, 660);
            Controls.AddRange(new Control[] { groupBox1, groupBox2, groupBox3, groupBox4, groupBox5, groupBox6, groupBox7, panel1 });
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Online Orders";
            Load += new EventHandler(Form1_Load);
            ResumeLayout(false);
        }
    }
}
