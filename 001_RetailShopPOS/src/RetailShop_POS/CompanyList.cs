namespace RetailShop_POS
{
    /// <summary>
    /// A supplier company of a multi-company bill (Form1 keeps an empty list of them).
    /// </summary>
    public class CompanyList
    {
    }
}
