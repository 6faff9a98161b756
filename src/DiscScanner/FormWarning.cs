using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// A window that lists the warnings of one kind (scanner, interpreter, upload) as they come,
    /// newest last. It stays open beside the main window until the user closes it.
    /// </summary>
    public class FormWarning : Form
    {
        private ListBox listBoxWarnings;

        public FormWarning(string title)
        {
            Text = title;
            ClientSize = new Size(520, 220);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            listBoxWarnings = new ListBox();
            listBoxWarnings.Dock = DockStyle.Fill;
            listBoxWarnings.HorizontalScrollbar = true;
            Controls.Add(listBoxWarnings);
        }

        public void AddWarning(string text)
        {
            listBoxWarnings.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            listBoxWarnings.TopIndex = listBoxWarnings.Items.Count - 1;
            if (!Visible) Show();
            BringToFront();
        }
    }
}
