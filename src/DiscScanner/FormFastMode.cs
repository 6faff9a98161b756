/*
 * Shows a key and action table whose size is computed from the widest action text, and hides it
 * instead of closing it so that it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
	/// <summary>
	/// A small window beside the main window that lists the fast keys and what each does. Closing
	/// it only hides it.
	/// </summary>
	public class FormFastMode : Form
	{
		public FormFastMode(ClassStringResources RES, string[] keys, string[] actions)
		{
			Text = RES.GetString(RES.FASTKEYS_TITLE);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ListView listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
			// The column starts as wide as its header, so short actions do not cut the header off;
			// keys and actions are paired by index.
			int width = TextRenderer.MeasureText(RES.GetString(RES.FASTKEYS_ACTION), listView.Font).Width;
			for (int i = 0; i < keys.Length; i++) {
				listView.Items.Add(new ListViewItem(new string[] { keys[i], actions[i] }));
				width = Math.Max(width, TextRenderer.MeasureText(actions[i], listView.Font).Width);
			}
			listView.Columns.Add(RES.GetString(RES.FASTKEYS_KEY), 70);
			listView.Columns.Add(RES.GetString(RES.FASTKEYS_ACTION), width + 16);
			Controls.Add(listView);
			ClientSize = new Size(width + 96, 28 + 17 * keys.Length);
		}

		/// <summary>
		/// Showing the window does not take focus from the main window.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a close by the user is turned into hiding; closes for other reasons, such as
			// the application ending, go through.
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}
