namespace APIIntegrsation
{
    public partial class OnlineOrders : System.Windows.Forms.Form
    {
    }
}
