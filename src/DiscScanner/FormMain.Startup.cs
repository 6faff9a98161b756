using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The rest of the start-up, run once the window is up.
        /// </summary>
        private void OnStartApplication()
        {
            RawLog("Application started");
            LoadDiscs();
            InitScanner();
            toolStripMenuItemFastKeys.Checked = FASTINPUTMODE;
            timerStoring.Enabled = AUTOMATICSTORING && SCANNERMODE && SERVERSTORING;
            new Thread(LoadServerLists) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Writes one line to this run's log file. Any thread may call it; the line is stamped
        /// with the calling thread and the time of the call.
        /// </summary>
        private void RawLog(string msg)
        {
            RawLog(Thread.CurrentThread.ManagedThreadId, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss.fff"), msg);
        }

        private void RawLog(int thread, string msg_datetime, string msg_text)
        {
            if (InvokeRequired && IsHandleCreated) {
                BeginInvoke(new RawLogCallback(RawLog), thread, msg_datetime, msg_text);
                return;
            }
            try {
                File.AppendAllText(FileAPPLOG, msg_datetime + " [" + thread + "] " + msg_text + "\r\n");
            } catch {
            }
        }

        /// <summary>
        /// No disc is selected: the data panel and the disc picture are emptied and locked.
        /// </summary>
        private void DisablePANELS()
        {
            panelData.Enabled = false;
            pictureBoxDisk.Image = null;
            panelSpeed.Invalidate();
            listViewRecords.Items.Clear();
            labelSavingPath.Text = "";
            labelDailyDrivingTime.Text = "";
            labelMaxContinuouslyDriving.Text = "";
            // The data fields show an empty disc while none is selected.
            actDiscDATA = new DiscDATA();
            ShowDiscDATA();
            actDiscDATA = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) components.Dispose();
                if (formatCenterCenter != null) formatCenterCenter.Dispose();
                if (formatCenterLeft != null) formatCenterLeft.Dispose();
                if (formatCenterRight != null) formatCenterRight.Dispose();
                if (bitmapBackside != null) bitmapBackside.Dispose();
                bitmapBackside = null;
                if (bitmapRecords != null) bitmapRecords.Dispose();
                if (bitmapSides != null) bitmapSides.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
