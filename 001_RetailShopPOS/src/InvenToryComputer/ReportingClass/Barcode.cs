/*
 * Pairs a barcode number string with a numeric Rs value.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace InvenToryComputer.ReportingClass
{
    class Barcode
    {
        public string BarcodeNo { get; set; }
        public double Rs { get; set; }
      
     
    }
}
