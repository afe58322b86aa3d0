/*
 * Declares an empty internal class with no fields or methods, so it holds no state and performs no
 * work.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Tulpep.NotificationWindow;
using PopupNotifier = Tulpep.NotificationWindow.PopupNotifier;

namespace RetailShop_POS
{
    class More_options_form_Load
    {
    }
}
