using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// Asks the time of day a disc was put in, its start time, in minutes from midnight.
    /// </summary>
    public class FormStartTime : Form
    {
        private DateTimePicker dateTimePickerTime;
        public int starttime;

        public FormStartTime(ClassStringResources RES, int starttime)
        {
            this.starttime = starttime;
            Text = RES.GetString(RES.STARTTIME_TITLE);
            ClientSize = new Size(280, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label();
            label.Text = RES.GetString(RES.STARTTIME_QUESTION);
            label.SetBounds(12, 10, 256, 32);
            dateTimePickerTime = new DateTimePicker();
            dateTimePickerTime.Format = DateTimePickerFormat.Custom;
            dateTimePickerTime.CustomFormat = "HH:mm";
            dateTimePickerTime.ShowUpDown = true;
            dateTimePickerTime.Value = myshared.MyAetrDate.BaseDate.AddMinutes(starttime);
            dateTimePickerTime.SetBounds(12, 48, 80, 20);
            Button buttonOk = new Button();
            buttonOk.Text = RES.GetString(RES.BUTTON_OK);
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.SetBounds(112, 82, 75, 23);
            // This runs on the same click, or on Enter through AcceptButton, that closes the
            // dialog with OK, so starttime is set before ShowDialog returns. After Cancel it keeps
            // the value passed in. Only hour and minute are read back; the picker's date is
            // dropped.
            buttonOk.Click += delegate { this.starttime = dateTimePickerTime.Value.Hour * 60 + dateTimePickerTime.Value.Minute; };
            Button buttonCancel = new Button();
            buttonCancel.Text = RES.GetString(RES.BUTTON_CANCEL);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(193, 82, 75, 23);
            Controls.AddRange(new Control[] { label, dateTimePickerTime, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }
    }
}
