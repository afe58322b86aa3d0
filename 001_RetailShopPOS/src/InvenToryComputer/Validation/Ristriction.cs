using System.Windows.Forms;

namespace InvenToryComputer.Validation
{
    /// <summary>
    /// KeyPress filters for text boxes that take numbers.
    /// </summary>
    public static class Ristriction
    {
        /// <summary>
        /// Lets through digits, control keys and one decimal point.
        /// </summary>
        public static void NumberwithDecimal(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = ((TextBox)sender).Text.Contains(".");
                return;
            }
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Lets through digits and control keys only.
        /// </summary>
        public static void OnlyNumericValues(KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
