/*
 * Runs the online orders window against a local web API stub and checks the whole path of one
 * order. The constructor starts the stub when nothing answers on its port, and Dispose stops only
 * a stub this instance started. The single test posts a uniquely numbered order to the API. It
 * then finds and opens that order in the window's grid, checks the customer and item panels, and
 * accepts it. Finally it reads the order back from the API and checks its status, its remarks and
 * that a slip was printed.
 */
using APIIntegrsation;
using Newtonsoft.Json.Linq;
using RetailShop_POS.GernalClasses;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// The online orders window against the web API stand-in (stubs/OnlineOrdersServer), started
    /// here when it is not running.
    /// </summary>
    [Collection("POS")]
    public class OnlineOrdersTests : IDisposable
    {
        /// <summary>
        /// Stays null when the stub was already listening, so Dispose leaves a stub started
        /// elsewhere running.
        /// </summary>
        private readonly Process server;

        public OnlineOrdersTests()
        {
            // Loads SystemSettings, which holds the API address and key used below, before the
            // port check and before any request.
            Bike_Showroom_System.Login.LoadSettings();
            if (!Listening())
            {
                // The script path is relative to the test assembly's output folder, five levels up
                // to the repository root.
                string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/OnlineOrdersServer/server.py");
                server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\"") { UseShellExecute = false });
                // Polls up to 50 times at 100 ms, so about five seconds, for the stub to accept
                // connections. If it never does, the constructor still returns and the test fails
                // at its first request.
                for (int i = 0; i < 50 && !Listening(); i++)
                    System.Threading.Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            // Null-conditional, so nothing is killed when the stub was found already running.
            server?.Kill();
        }

        [Fact]
        public void OrderIsListedAcceptedAndItsSlipPrinted()
        {
            // Appending the current tick count makes each run's order id new, so the Single
            // lookups below match exactly one order even when earlier runs' orders are still on
            // the stub.
            string id = "I6" + DateTime.Now.Ticks;
            // The order has one item with one addon. The addon list is itself a JSON string nested
            // inside the item, which is why its quotes are escaped twice.
            new WebClient().UploadString(SystemSettings.OnlineorderAPI, "POST", @"{""order_id"":""" + id + @""",""trans_type"":""delivery"",
                ""payment_type"":""cod"",""sub_total"":""12.50"",""tax"":""2.40"",""total_w_tax"":""17.40"",""delivery_charge"":""2.50"",
                ""packaging"":""0.00"",""service_charges"":""0.00"",""cart_tip_value"":""0.00"",""delivery_date"":""2026-12-13"",
                ""delivery_time"":""19:30"",""delivery_instruction"":""ring twice"",""full_name"":""A Customer"",""full_address"":""1 Main St"",
                ""location_name"":""North"",""client_full_address"":""Flat 2"",""contact_phone"":""+440000000000"",
                ""order_details"":[{""item_id"":""7"",""item_name"":""Burger"",""qty"":""2"",""size"":""Large"",""order_notes"":""no onion"",
                ""normal_price"":""6.00"",""addon"":""[{\""addon_name\"":\""Cheese\"",\""addon_category\"":\""Extras\"",\""addon_qty\"":\""1\"",\""addon_price\"":\""0.50\""}]""}],
                ""json_details"":[{""item_id"":""7"",""qty"":""2"",""price"":""6.00"",""category"":{""category_name"":""Burgers""}}]}");
            // Incremented by every PrintPage event of the invoice document, so a value above zero
            // shows that accepting the order printed at least one page.
            int pages = 0;
            // The form receives the API address with the key appended; the read-back below uses
            // the bare address.
            using (var form = new OnlineOrders(SystemSettings.OnlineorderAPI + SystemSettings.onlinerorderAPIKEY))
            {
                form.Show();
                // The handler is attached before any click, so pages printed during Accept are
                // counted.
                Field<System.Drawing.Printing.PrintDocument>(form, "InvoiceprintDocument").PrintPage += (s, e) => pages++;
                var grid = Field<DataGridView>(form, "OrderDetailsdataGridView");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Order ID"].Value == id).Index;
                // OnCellClick is protected on DataGridView, so reflection raises the same event a
                // user's click on column 0 of the order's row would.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
                Assert.Equal("A Customer", Field<Label>(form, "CustomerNamelabel").Text);
                // The expected text joins client_full_address, full_address and location_name from
                // the posted order, with " , " before the location.
                Assert.Equal("Flat 2 1 Main St , North", Field<Label>(form, "CustomerAddresslabel").Text);
                // Two rows for an order posted with one item carrying one addon.
                Assert.Equal(2, Field<DataGridView>(form, "ProdataGridView").Rows.Count);
                // The remarks asserted after Accept expect this click to have set the 20 minute
                // time.
                Field<Button>(form, "button2").PerformClick();
                Field<Button>(form, "Acceptbutton").PerformClick();
                // Once accepted, the order's row must be gone from the listing grid.
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Order ID"].Value == id);
            }
            // Reads the stub's order list after the form is disposed and picks this run's order by
            // its id.
            JToken order = JArray.Parse(new WebClient().DownloadString(SystemSettings.OnlineorderAPI + "?action=getOrders")).Single(o => (string)o["order_id"] == id);
            Assert.Equal("Accept", (string)order["status"]);
            Assert.Equal(" 20 Min", (string)order["remarks"]);
            Assert.True(pages > 0);
        }

        /// <summary>
        /// Reads a non-public instance field of the form by name. A wrong name makes GetField
        /// return null, and the call then throws instead of returning a default.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The TcpClient constructor connects at once, so a refused connection raises
        /// SocketException and reports false. A successful connection is closed straight away.
        /// </summary>
        private static bool Listening()
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", 5080))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
