/*
 * Handles a click on a row of the online-orders grid. It copies that order's customer, payment,
 * charge and delivery fields into the detail labels, then rebuilds the item list for the selected
 * order. The order is looked up in pro by its order ID, and each ordered item and add-on becomes a
 * row in ProductDT for display and an entry in _listofitems for printing. The grid must carry
 * every column name read here, and pro needs an entry whose order_id matches, or the item grid
 * stays empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Tulpep.NotificationWindow;
using System.Net.Http;
using System.Data.SqlClient;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Transactions;
using System.Net.NetworkInformation;
using System.Media;
using System.Security.Policy;
using WebSocketSharp;
using WebSocketSharp.Server;



namespace APIIntegrsation
{
    public partial class OnlineOrders : Form
    {
        private void OrderDetailsdataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row index of -1, so returning here leaves the previous order's
            // details and item list on screen.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The print list and the display table are rebuilt from scratch on each row click, so
            // items from the previously selected order don't carry over. The second column marks
            // each row with "0" for an item or "1" for an add-on.
            _listofitems.Clear();
            ProductDT = new DataTable();
            ProductDT.Columns.Add("Name");
            ProductDT.Columns.Add("isAdon");

            orderID = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["Order ID"].Value);
            OrderTypelabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["Status"].Value);
            CustomerNamelabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["full_name"].Value);

            string CustomerAddress = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["full_address"].Value);
            string Area = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["location_name"].Value);
            string Appartment = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["client_full_address"].Value);

            // For example, apartment "Flat 4", address "12 Main St" and area "Downtown" give "Flat
            // 4 12 Main St , Downtown".
            CustomerAddresslabel.Text = Appartment + " " + CustomerAddress + " , " + Area;

            apaymenttypelabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["payment_type"].Value);
            MobileNumberlabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["contact_phone"].Value);
            Subtotallabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["sub_total"].Value);
            ServiceFeelabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["service_charges"].Value);
            PackagingFeelabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["packaging"].Value);
            VATlabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["tax"].Value);
            TotalBillAMountlabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["total_w_tax"].Value);

            string Pdate = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["delivery_date"].Value);
            string pTime = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["delivery_time"].Value);
            Datelabel.Text = Pdate;
            Timelabel.Text = pTime;
            deliveryNoteslabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["delivery_instruction"].Value);
            DeliveryCahargeslabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["delivery_charge"].Value);
            Tiplabel.Text = Convert.ToString(OrderDetailsdataGridView.Rows[e.RowIndex].Cells["cart_tip_value"].Value);

            // Every entry in pro whose order_id equals the clicked ID is expanded, so if the same
            // ID appears twice its items are listed twice.
            foreach (var ord in pro)
            {
                if (ord.order_id == orderID)
                {
                    foreach (var od in ord.order_details)
                    {
                        // Category stays empty when no json_details entry shares the item_id, and
                        // when several entries do, the last match wins.
                        string Category = "";
                        foreach (var itm in ord.json_details)
                        {
                            if (od.item_id == itm.item_id)
                            {
                                Category = itm.category.category_name;
                            }
                        }

                        // The display text is quantity, name, size in parentheses, then any notes,
                        // for example "2 X Burger (Large) no onions".
                        ProductDT.Rows.Add(od.qty + " X " + od.item_name + " (" + od.size + ") " + od.order_notes,"0");
                        ListofItemsforPrint itm2 = new ListofItemsforPrint();
                        itm2.Category = Category;
                        itm2.Name = od.item_name;
                        itm2.Qty = od.qty;
                        itm2.Size = od.size;
                        itm2.Price = od.normal_price;
                        itm2.isadon = false;
                        ListofItemsforPrint lst = itm2;

                        _listofitems.Add(lst);
                        // addon holds a JSON array string. Each element becomes a display row
                        // marked "1" and a print entry with isadon true and an empty size, added
                        // right after its parent item so the add-ons stay grouped under it.
                        if (od.addon != null)
                        {
                            string jsonString = od.addon;
                            if (jsonString != null && jsonString != "")
                            {
                                dynamic twitterFeed = JsonConvert.DeserializeObject(jsonString);
                                foreach (var twitterStatus in twitterFeed)
                                {
                                    ProductDT.Rows.Add(twitterStatus.addon_qty + " X " + twitterStatus.addon_name + " " + "", "1");
                                    string Price = twitterStatus.addon_price;

                                    itm2 = new ListofItemsforPrint();
                                    itm2.Category = twitterStatus.addon_category;
                                    itm2.Name = twitterStatus.addon_name;
                                    itm2.Qty = twitterStatus.addon_qty;
                                    itm2.Size = "";
                                    itm2.Price = twitterStatus.addon_price;
                                    itm2.isadon = true;
                                    ListofItemsforPrint lst2 = itm2;
                                    _listofitems.Add(lst2);
                                }
                            }


                        }
                    }
                }
            }
            // The table is bound only once it is complete. Column 1, the add-on flag, is then
            // hidden so only the item text shows.
            ProdataGridView.DataSource = ProductDT;
            ProdataGridView.Columns[1].Visible = false;

        }
        
    }
}
