using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using csharptest;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The limits the driving panel is coloured by, in seconds: daily driving of 9 hours,
        /// which may be extended to 10, and continuous driving of 4 hours 30 minutes.
        /// </summary>
        private const int DAILY_DRIVING_LIMIT = 9 * 3600;
        private const int DAILY_DRIVING_EXTENDED_LIMIT = 10 * 3600;
        private const int CONTINUOUS_DRIVING_LIMIT = 4 * 3600 + 30 * 60;

        /// <summary>
        /// What the red fine icon stands for; empty while the disc keeps the rules.
        /// </summary>
        private string AetrInfringement = "";

        /// <summary>
        /// Starts the driving-time check of actDiscDATA's records on its own thread; a check still
        /// running for an earlier state is left to end unheard.
        /// </summary>
        private void StartAetrWorker()
        {
            if (actDiscDATA == null) return;
            DateTime end;
            ArrayList list = AetrEvents(actDiscDATA, out end);
            AetrWorkerThread = new Thread(DoAetrWorker);
            AetrWorkerThread.IsBackground = true;
            SetCultureForThread(AetrWorkerThread, CULTURENAME);
            AetrWorkerThread.Start(new DoAetrWorkerThreadParams(list, end));
        }

        /// <summary>
        /// The disc's records as activity changes in time order. The disc's 24 hours begin at its
        /// start time on its start date: the clock's minutes before the start time belong to the
        /// next day. A part of the 24 hours without a record counts as rest. end is where the
        /// disc's 24 hours end.
        /// </summary>
        private ArrayList AetrEvents(DiscDATA discdata, out DateTime end)
        {
            DateTime start = discdata.startdate.Date.AddMinutes(discdata.starttime);
            Shaping2.EventTypes[] minutes = new Shaping2.EventTypes[DAYMINUTES];
            for (int i = 0; i < DAYMINUTES; i++) minutes[i] = Shaping2.EventTypes.Rest;
            foreach (Shaping2.Record r in discdata.records) {
                for (int m = r.start; m < r.end; m++) minutes[(m - discdata.starttime + DAYMINUTES) % DAYMINUTES] = r.type;
            }
            ArrayList list = new ArrayList();
            for (int i = 0; i < DAYMINUTES; i++) {
                if (i == 0 || minutes[i] != minutes[i - 1]) list.Add(new SimpleAetrEvent(start.AddMinutes(i), ClassAETR.type_of_events.three, AetrCode(minutes[i])));
            }
            end = start.AddMinutes(DAYMINUTES);
            return list;
        }

        private static ClassAETR.type_of_event_code AetrCode(Shaping2.EventTypes type)
        {
            switch (type) {
                case Shaping2.EventTypes.Driving: return ClassAETR.type_of_event_code.driving;
                case Shaping2.EventTypes.Work: return ClassAETR.type_of_event_code.work;
                case Shaping2.EventTypes.Availability: return ClassAETR.type_of_event_code.availability;
                default: return ClassAETR.type_of_event_code.d_break;
            }
        }

        private void DoAetrWorker(object o)
        {
            DoAetrWorkerThreadParams param = (DoAetrWorkerThreadParams)o;
            ClassAETR aetr = new ClassAETR();
            foreach (SimpleAetrEvent ev in param.list) aetr.AddEvent(ev.dddIdopont, ev.dddTypeOfEvent, ev.dddTypeOfEventCode);
            aetr.Finish(param.date);
            int daily = aetr.GetDailyDrivingTime();
            int continuous = aetr.GetMaxContinuouslyDriving();
            Color colorDaily = daily > DAILY_DRIVING_EXTENDED_LIMIT ? Color.Red : daily > DAILY_DRIVING_LIMIT ? Color.DarkOrange : SystemColors.ControlText;
            Color colorContinuous = continuous > CONTINUOUS_DRIVING_LIMIT ? Color.Red : SystemColors.ControlText;
            if (AetrWorkerThread != Thread.CurrentThread) return;
            try {
                BeginInvoke(new DoAetrWorkerThreadEnd(AetrWorkerEnd), ClassDEBUG.mintodate_withoutsec(daily), ClassDEBUG.mintodate_withoutsec(continuous), colorDaily, colorContinuous);
            } catch (InvalidOperationException) {
            }
        }

        /// <summary>
        /// DoAetrWorkerThreadEnd target: the driving panel and the fine icons show the result.
        /// </summary>
        private void AetrWorkerEnd(string strDailyDrivingTime, string strMaxContinuouslyDriving, Color colorDailyDrivingTime, Color colorMaxContinuouslyDriving)
        {
            if (actDiscDATA == null) return;
            labelDailyDrivingTime.Text = strDailyDrivingTime;
            labelDailyDrivingTime.ForeColor = colorDailyDrivingTime;
            labelMaxContinuouslyDriving.Text = strMaxContinuouslyDriving;
            labelMaxContinuouslyDriving.ForeColor = colorMaxContinuouslyDriving;
            AetrInfringement = "";
            if (colorMaxContinuouslyDriving == Color.Red) AetrInfringement += RES.GetString(RES.FINE_CONTINUOUS_DRIVING) + "\r\n";
            if (colorDailyDrivingTime == Color.Red) AetrInfringement += RES.GetString(RES.FINE_DAILY_DRIVING) + "\r\n";
            if (!SCANNERMODE) {
                pictureBoxFine0.Visible = AetrInfringement == "";
                pictureBoxFine1.Visible = AetrInfringement != "";
            }
        }

        private void pictureBoxFine_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AetrInfringement != "" ? AetrInfringement : RES.GetString(RES.FINE_NONE), APPHEADER, MessageBoxButtons.OK, AetrInfringement != "" ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

    }
}
