using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// Asks a period of the disc's clock: a start and a finish time. A finish of 00:00 is the end
    /// of the day (24:00). OK refuses a finish that is not later than the start, telling so.
    /// </summary>
    public class FormStartFinishTime : Form
    {
        /// <summary>
        /// The period, minutes of the disc's clock 0..1440, end exclusive; set when OK is taken.
        /// </summary>
        public int start;
        public int end;

        private ClassStringResources RES;
        private Label labelStart;
        private Label labelFinish;
        private Label labelMessage;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerFinish;
        private Button buttonOk;
        private Button buttonCancel;

        public FormStartFinishTime(string title, int start, int end)
        {
            RES = new ClassStringResources(GetType().Namespace);
            this.start = start;
            this.end = end;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);
            labelStart = NewLabel(RES.GetString(RES.START_TIME), 15);
            labelFinish = NewLabel(RES.GetString(RES.FINISH_TIME), 45);
            dateTimePickerStart = NewPicker(start, 12);
            dateTimePickerFinish = NewPicker(end, 42);
            labelMessage = new Label();
            labelMessage.ForeColor = Color.Red;
            labelMessage.Location = new Point(12, 72);
            labelMessage.Size = new Size(276, 18);
            // OK has no DialogResult, so the dialog stays open when the check in buttonOk_Click
            // refuses the period. AcceptButton sends Enter through the same check.
            buttonOk = new Button();
            buttonOk.Text = RES.GetString(RES.BUTTON_OK);
            buttonOk.Location = new Point(132, 96);
            buttonOk.Click += buttonOk_Click;
            buttonCancel = new Button();
            buttonCancel.Text = RES.GetString(RES.BUTTON_CANCEL);
            buttonCancel.Location = new Point(213, 96);
            buttonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelStart, dateTimePickerStart, labelFinish, dateTimePickerFinish, labelMessage, buttonOk, buttonCancel });
        }

        private Label NewLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, y);
            label.Size = new Size(150, 18);
            return label;
        }

        private DateTimePicker NewPicker(int minute, int y)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "HH:mm";
            picker.ShowUpDown = true;
            picker.Location = new Point(180, y);
            picker.Width = 108;
            // The modulo turns an end of the day back into 00:00, which the picker can show. On
            // OK, a finish of 00:00 becomes the end of the day again.
            picker.Value = DateTime.Today.AddMinutes(minute % Shaping2.MINUTES);
            return picker;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Seconds and the picker's date are ignored; only hour and minute count.
            int s = dateTimePickerStart.Value.Hour * 60 + dateTimePickerStart.Value.Minute;
            int f = dateTimePickerFinish.Value.Hour * 60 + dateTimePickerFinish.Value.Minute;
            // This lets a period run to the end of the day: 23:30 to 00:00 gives 1410..1440, and
            // 00:00 to 00:00 gives the whole day, 0..1440.
            if (f == 0) f = Shaping2.MINUTES;
            if (f <= s) {
                labelMessage.Text = RES.GetString(RES.WARNING_FINISH_BEFORE_START);
                return;
            }
            // start and end change only on an accepted OK. After Cancel or a closed window they
            // keep the values passed in.
            start = s;
            end = f;
            DialogResult = DialogResult.OK;
        }
    }
}
