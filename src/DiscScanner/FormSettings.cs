using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
	/// <summary>
	/// A small settings dialog: one row per value (a check box for a bool, a number field for an
	/// int, a text box for a string), an optional note under them, OK and Cancel. Values gives the
	/// edited values, in the order they were passed in.
	/// </summary>
	public class FormSettings : Form
	{
		private Control[] controls;

		public FormSettings(ClassStringResources RES, string title, string[] labels, object[] values, string note)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			int x = 0, y = 12;
			for (int i = 0; i < values.Length; i++) {
				// Only labels that stand beside a field set the field column; a check box carries
				// its own text. For example, a widest label of 100 px gives x = 120 and a form
				// width of 452.
				if (!(values[i] is bool)) x = Math.Max(x, TextRenderer.MeasureText(labels[i], Font).Width);
			}
			x += 20;
			// 332 is the 320 px text box plus a 12 px right margin.
			int width = x + 332;
			controls = new Control[values.Length];
			for (int i = 0; i < values.Length; i++) {
				if (values[i] is bool) {
					controls[i] = new CheckBox { Text = labels[i], Checked = (bool)values[i], AutoSize = true, Location = new Point(12, y) };
					// A check box wider than the field layout widens the form.
					width = Math.Max(width, controls[i].PreferredSize.Width + 24);
				} else {
					Controls.Add(new Label { Text = labels[i], AutoSize = true, Location = new Point(12, y + 3) });
					if (values[i] is int) {
						// Setting Value outside 0..100000 throws, so an int beyond that range
						// fails here.
						controls[i] = new NumericUpDown { Maximum = 100000, Value = (int)values[i], Location = new Point(x, y), Width = 80 };
					} else {
						// Any value that is neither bool nor int must be a string or null; another
						// type fails this cast.
						controls[i] = new TextBox { Text = (string)values[i], Location = new Point(x, y), Width = 320 };
					}
				}
				Controls.Add(controls[i]);
				y += 28;
			}
			if (note != null) {
				// A MaximumSize height of 0 leaves the height free, so a long note wraps to the
				// form width and grows downward.
				Label labelNote = new Label { Text = note, AutoSize = true, MaximumSize = new Size(width - 24, 0), Location = new Point(12, y + 4) };
				Controls.Add(labelNote);
				y += labelNote.GetPreferredSize(labelNote.MaximumSize).Height + 12;
			}
			// 87 is a 75 px button plus a 12 px gap.
			Button buttonOk = new Button { Text = RES.GetString(RES.BUTTON_OK), DialogResult = DialogResult.OK, Location = new Point(width - 174, y + 8) };
			Button buttonCancel = new Button { Text = RES.GetString(RES.BUTTON_CANCEL), DialogResult = DialogResult.Cancel, Location = new Point(width - 87, y + 8) };
			Controls.Add(buttonOk);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
			ClientSize = new Size(width, y + 44);
		}

		public object[] Values
		{
			get {
				object[] values = new object[controls.Length];
				for (int i = 0; i < controls.Length; i++) {
					if (controls[i] is CheckBox) values[i] = ((CheckBox)controls[i]).Checked;
					else if (controls[i] is NumericUpDown) values[i] = (int)((NumericUpDown)controls[i]).Value;
					else values[i] = controls[i].Text.Trim();
				}
				return values;
			}
		}
	}
}
