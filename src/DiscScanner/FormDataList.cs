/*
 * Offers a modal editor for a list of names and a one-line text prompt, both built in code without
 * a designer. The editor copies the given names into a sorted list box, changes only that copy
 * through AddName and RemoveSelected, and the caller reads the result from Names once ShowDialog
 * returns OK. AskText builds and disposes a throwaway form of its own and shares only NewButton
 * with the editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// Edits one of the program's lists of names: a name typed above the list joins it with Add
    /// (or Enter), the selected names leave it with Remove; OK gives the list back in Names.
    /// </summary>
    public class FormDataList : Form
    {
        private TextBox textBoxName;
        private ListBox listBoxNames;

        /// <summary>
        /// The caller's list is never changed; a cancelled dialog simply leaves it as it was.
        /// </summary>
        public FormDataList(ClassStringResources RES, string title, List<string> names)
        {
            Text = title;
            ClientSize = new Size(320, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            textBoxName = new TextBox();
            textBoxName.SetBounds(12, 12, 210, 20);
            // The form has no AcceptButton, so Enter adds the name instead of closing the dialog;
            // suppressing the key press stops it from reaching the text box.
            textBoxName.KeyDown += delegate(object sender, KeyEventArgs e) {
                if (e.KeyCode != Keys.Enter) return;
                AddName(textBoxName.Text);
                e.SuppressKeyPress = true;
            };
            listBoxNames = new ListBox();
            // Sorted keeps the items in alphabetical order, so Names comes back sorted and not in
            // the order it was given.
            listBoxNames.Sorted = true;
            listBoxNames.SelectionMode = SelectionMode.MultiExtended;
            listBoxNames.SetBounds(12, 40, 210, 250);
            listBoxNames.Items.AddRange(names.ToArray());
            // DialogResult.None keeps Add and Remove from closing the modal dialog.
            Button buttonAdd = NewButton(RES.GetString(RES.LIST_ADD), 232, 10, DialogResult.None);
            buttonAdd.Click += delegate { AddName(textBoxName.Text); };
            Button buttonRemove = NewButton(RES.GetString(RES.LIST_REMOVE), 232, 40, DialogResult.None);
            buttonRemove.Click += delegate { RemoveSelected(); };
            Button buttonOk = NewButton(RES.GetString(RES.BUTTON_OK), 152, 298, DialogResult.OK);
            Button buttonCancel = NewButton(RES.GetString(RES.BUTTON_CANCEL), 233, 298, DialogResult.Cancel);
            Controls.AddRange(new Control[] { textBoxName, listBoxNames, buttonAdd, buttonRemove, buttonOk, buttonCancel });
            CancelButton = buttonCancel;
        }

        private static Button NewButton(string text, int x, int y, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 75, 23);
            button.DialogResult = result;
            return button;
        }

        public List<string> Names
        {
            get {
                List<string> names = new List<string>();
                foreach (string name in listBoxNames.Items) names.Add(name);
                return names;
            }
        }

        public void AddName(string name)
        {
            // Blank and already listed names are ignored, but the box is still cleared. The
            // comparison is case-sensitive, so "Smith" and "smith" are both kept.
            name = name.Trim();
            if (name != "" && !listBoxNames.Items.Contains(name)) listBoxNames.Items.Add(name);
            textBoxName.Text = "";
            textBoxName.Focus();
        }

        public void RemoveSelected()
        {
            // Removes from the highest selected index down, so the indices still to be removed are
            // not shifted by the removals before them.
            for (int i = listBoxNames.SelectedIndices.Count - 1; i >= 0; i--) listBoxNames.Items.RemoveAt(listBoxNames.SelectedIndices[i]);
        }

        /// <summary>
        /// Asks one line of text; null when cancelled.
        /// </summary>
        public static string AskText(IWin32Window owner, ClassStringResources RES, string title)
        {
            using (Form form = new Form()) {
                form.Text = title;
                form.ClientSize = new Size(320, 76);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                TextBox textbox = new TextBox();
                textbox.SetBounds(12, 12, 296, 20);
                Button buttonOk = NewButton(RES.GetString(RES.BUTTON_OK), 152, 42, DialogResult.OK);
                Button buttonCancel = NewButton(RES.GetString(RES.BUTTON_CANCEL), 233, 42, DialogResult.Cancel);
                form.Controls.AddRange(new Control[] { textbox, buttonOk, buttonCancel });
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;
                // The text is returned untrimmed and may be empty; only Cancel, Escape or closing
                // the window gives null.
                return form.ShowDialog(owner) == DialogResult.OK ? textbox.Text : null;
            }
        }
    }
}
