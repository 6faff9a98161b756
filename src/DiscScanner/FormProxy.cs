using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// The proxy settings: whether the server is reached through a proxy, its address and the
    /// credentials it asks for.
    /// </summary>
    public class FormProxy : Form
    {
        /// <summary>
        /// Public so the caller can read the edited values once ShowDialog returns OK; the dialog
        /// itself stores nothing.
        /// </summary>
        public CheckBox checkBoxEnable = new CheckBox();
        public TextBox textBoxServer = new TextBox();
        public TextBox textBoxUsername = new TextBox();
        public TextBox textBoxPassword = new TextBox();
        public TextBox textBoxDomain = new TextBox();

        public FormProxy(ClassStringResources RES, bool enable, string server, string username, string password, string domain)
        {
            Text = RES.GetString(RES.PROXY_TITLE);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 190);
            checkBoxEnable.Text = RES.GetString(RES.PROXY_ENABLE);
            checkBoxEnable.Checked = enable;
            checkBoxEnable.SetBounds(12, 10, 350, 24);
            Controls.Add(checkBoxEnable);
            // The captions, boxes and values arrays are parallel by index, so all three must keep
            // the same order.
            string[] captions = { RES.PROXY_SERVER, RES.PROXY_USERNAME, RES.PROXY_PASSWORD, RES.PROXY_DOMAIN };
            TextBox[] boxes = { textBoxServer, textBoxUsername, textBoxPassword, textBoxDomain };
            string[] values = { server, username, password, domain };
            for (int i = 0; i < boxes.Length; i++) {
                Label label = new Label();
                label.Text = RES.GetString(captions[i]);
                // Each label sits 3 px below its box so its text lines up with the box text. Rows
                // are 28 px apart, so the fourth box ends at 148, above the buttons at 154.
                label.SetBounds(12, 43 + i * 28, 130, 20);
                boxes[i].SetBounds(146, 40 + i * 28, 222, 24);
                boxes[i].Text = values[i];
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }
            textBoxPassword.UseSystemPasswordChar = true;
            Button buttonOk = new Button();
            buttonOk.Text = RES.GetString(RES.BUTTON_OK);
            // Each button closes the dialog with its DialogResult, with no handler of its own.
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.SetBounds(206, 154, 78, 26);
            Button buttonCancel = new Button();
            buttonCancel.Text = RES.GetString(RES.BUTTON_CANCEL);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(290, 154, 78, 26);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }
    }
}
