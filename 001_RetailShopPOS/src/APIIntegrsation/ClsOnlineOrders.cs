/*
 * Fetches online orders from a REST endpoint and sends order status changes back, both as blocking
 * RestSharp calls. GetNewOrders returns parsed JSON, or null on a non-OK status or a parse error.
 * ProceedOrder builds its URL from the stored settings and returns the raw response text.
 */
using Newtonsoft.Json;
using RestSharp;
using RetailShop_POS.GernalClasses;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace APIIntegrsation
{
    public static class ClsOnlineOrders
    {
        public static async Task<object> GetNewOrders(string api)
        {
          


            ServicePointManager.Expect100Continue = true;
            // ServicePointManager settings are process-wide, so this forces TLS 1.2 for every
            // later connection too.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            RestClient client = new RestClient(api);
      
            RestRequest request = new RestRequest(Method.GET);
           
            IRestResponse response = client.Execute(request);


            // Any status but 200, including a failed connection, returns null.
            if (response.StatusCode.ToString() != "OK")
            {
                return null;
            }
            string responsebody = response.Content;
            try
            {
                
                // With no target type, the result is a JToken tree such as JObject or JArray.
                object data = JsonConvert.DeserializeObject(responsebody);


                return data;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }
        public static object ProceedOrder(string OrderId,string status,string remarks)
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Only the text before the first '&' of the stored key goes into the URL.
            string[] Data = SystemSettings.onlinerorderAPIKEY.Split('&');
            var APIKEY = Data[0];
            var url = SystemSettings.OnlineorderAPI + APIKEY + "&action=changeOrderStatus&order_id=" + OrderId + "&status=" + status + "&remarks=" + remarks + "";

            var client = new RestClient(url);
            // A value of -1 removes the timeout, so the call can wait indefinitely.
            client.Timeout = -1;
           
            var request = new RestRequest(Method.PUT);

            IRestResponse response = client.Execute(request);
            Console.WriteLine(response.Content);
            return response.Content;
        }
    }
}
