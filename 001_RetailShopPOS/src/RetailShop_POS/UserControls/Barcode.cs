using System.Drawing;

namespace RetailShop_POS.UserControls
{
    /// <summary>
    /// One multi-barcode row of a product. The grid shows the properties in this order, and the
    /// save code reads cells 0 to 3 as id, code, size and colour.
    /// </summary>
    public class Barcode
    {
        public int id { get; set; }
        public string Code { get; set; }
        public string size { get; set; }
        public string color { get; set; }
        public string Serial { get; set; }
    }

    /// <summary>
    /// One label of the A4 label sheet.
    /// </summary>
    public class Barcode_Content
    {
        public string Name { get; set; }
        public string Price { get; set; }
        public string Code { get; set; }
        public Image Image { get; set; }
    }
}
