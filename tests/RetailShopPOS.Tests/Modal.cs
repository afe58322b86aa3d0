using System;
using System.Linq;
using System.Windows.Forms;

namespace RetailShopPOS.Tests
{
    /// <summary>
    /// Answers a modal dialog that the code under test opens: once a new form of type T is open,
    /// the action runs on it (set fields, click a button, close it).
    /// </summary>
    public static class Modal
    {
        public static Timer Answer<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            var before = Application.OpenForms.OfType<T>().ToList();
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }
    }
}
