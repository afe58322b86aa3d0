using System.Windows.Forms;

namespace InvenToryComputer.Moodels
{
    /// <summary>
    /// Short forms of the standard message box for warnings and confirmations of success.
    /// </summary>
    public static class MessageBoxClass
    {
        public static void ShowWarningMessage(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowSucessMessage(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
