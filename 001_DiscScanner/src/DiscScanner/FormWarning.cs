using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// A warning window of one kind (scanner, interpreter, upload). It is not modal, so the work
    /// goes on while it is shown; a new warning of the same kind replaces the text shown.
    /// </summary>
    public class FormWarning : Form
    {
        private Label labelMessage;
        private Button buttonOk;

        public FormWarning(string caption, string ok)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 120);
            labelMessage = new Label();
            labelMessage.SetBounds(12, 12, 356, 62);
            buttonOk = new Button();
            buttonOk.SetBounds(293, 84, 75, 25);
            buttonOk.Text = ok;
            buttonOk.Click += delegate { Close(); };
            Controls.Add(labelMessage);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
        }

        public void ShowWarning(Form owner, string message)
        {
            labelMessage.Text = message;
            if (!Visible) Show(owner);
            BringToFront();
        }
    }
}
