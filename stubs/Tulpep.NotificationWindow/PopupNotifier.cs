// Stand-in for Tulpep.NotificationWindow (not served here): a small popup window showing a title and a text.
using System.Drawing;
using System.Windows.Forms;

namespace Tulpep.NotificationWindow
{
    public class PopupNotifier
    {
        public string TitleText { get; set; }
        public string ContentText { get; set; }
        public Font TitleFont { get; set; } = new Font("Arial", 12, FontStyle.Bold);
        public Font ContentFont { get; set; } = new Font("Arial", 10);
        public bool IsRightToLeft { get; set; }

        public void Popup()
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.Manual, Size = new Size(320, 120), TopMost = true, ShowInTaskbar = false, Text = TitleText };
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width, area.Bottom - form.Height);
            form.Controls.Add(new Label { Text = ContentText, Font = ContentFont, Dock = DockStyle.Fill, RightToLeft = IsRightToLeft ? RightToLeft.Yes : RightToLeft.No });
            form.Controls.Add(new Label { Text = TitleText, Font = TitleFont, Dock = DockStyle.Top, Height = 32 });
            // Closes after a fixed three seconds with no fade or slide, whereas the library takes
            // its Delay setting and animates the popup in and out.
            var timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.Show();
            timer.Start();
        }
    }
}
