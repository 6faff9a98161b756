/*
 * Tests for the AETR engine's driving, break, rest and fine rules, and for the main window's
 * driving panel. Feed turns pairs of event code and minutes into timed events on one engine and
 * then finishes it, so tests can read continuous and daily driving or the rests that closed each
 * day. The fine test pairs getFineTo with two fine calculations, and the window test puts records
 * on the selected disc and waits until the worker fills the labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using csharptest;
using Xunit;
using Code = csharptest.ClassAETR.type_of_event_code;
using Rest = csharptest.ClassAETR.type_of_rest;

namespace DiscScanner.Tests
{
    public class AetrTests
    {
        // Feeds the engine the way the AETR worker does: from Monday 06:00, each code followed by
        // the minutes it lasts.
        private static ClassAETR Feed(params object[] steps)
        {
            ClassAETR aetr = new ClassAETR();
            DateTime time = new DateTime(2024, 3, 4, 6, 0, 0);
            for (int i = 0; i < steps.Length; i += 2)
            {
                // Each code is added at its start time only; its length reaches the engine solely
                // as the gap to the next event's time.
                aetr.AddEvent(time, ClassAETR.type_of_events.three, (Code)steps[i]);
                time = time.AddMinutes((int)steps[i + 1]);
            }
            // The last step's minutes count only through this end time, which Finish receives.
            aetr.Finish(time);
            return aetr;
        }

        // The rests the days were closed with, oldest first.
        private static string ClosedDays(ClassAETR aetr)
        {
            List<string> days = new List<string>();
            // Entries below index 2 are not read; only those from 2 up to actual_line are listed
            // as closed days.
            for (int i = 2; i < aetr.closed_day.actual_line; i++)
                days.Add(aetr.closed_day.closed[i].type_of_res_of_day.ToString());
            return string.Join(" ", days);
        }

        [Theory]
        [InlineData(45, 10, 120)]   // 45 min resets the continuous driving, 10 min does not
        [InlineData(15, 30, 120)]   // 15 then 30 resets it
        [InlineData(30, 15, 180)]   // 30 then 15 does not
        public void BreaksEndContinuousDrivingAndDailyDrivingAddsUp(int first, int second, int longest)
        {
            // For 30 then 15: drive 60, break 30, drive 60, break 15, drive 60, so no break resets
            // and the longest stretch is 180 minutes. Daily driving is 3 × 60 in every case; the
            // engine works in seconds, hence × 60.
            ClassAETR aetr = Feed(Code.driving, 60, Code.d_break, first, Code.driving, 60, Code.d_break, second, Code.driving, 60);

            Assert.Equal(longest * 60, aetr.GetMaxContinuouslyDriving());
            Assert.Equal(180 * 60, aetr.GetDailyDrivingTime());
        }

        [Theory]
        [InlineData(11, Rest.normal_daily_rest)]
        [InlineData(9, Rest.reduced_daily_rest)]
        public void DailyRestClosesTheDay(int hours, Rest type)
        {
            // Only the 240 minutes driven before the rest are the day's driving; the hour after
            // the rest is not added.
            ClassAETR aetr = Feed(Code.driving, 240, Code.work, 60, Code.d_break, hours * 60, Code.driving, 60);

            Assert.Equal(type.ToString(), ClosedDays(aetr));
            Assert.Equal(240 * 60, aetr.GetDailyDrivingTime());
        }

        [Fact]
        public void WeeklyRestAfterSixDaysIsClosed()
        {
            List<object> steps = new List<object>();
            for (int day = 0; day < 6; day++)
                steps.AddRange(new object[] { Code.driving, 270, Code.d_break, 45, Code.driving, 270, Code.work, 195, Code.d_break, day < 5 ? 660 : 59 * 60 });
            steps.AddRange(new object[] { Code.driving, 60 });

            ClassAETR aetr = Feed(steps.ToArray());

            Assert.Equal("normal_daily_rest normal_daily_rest normal_daily_rest normal_daily_rest normal_daily_rest normal_weekly_rest", ClosedDays(aetr));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void GetFineToIsTheInverseOfTheFines(int fine)
        {
            ClassFINE FINE = new ClassFINE();
            ClassAETR.type_of_Fine_modification mod = ClassAETR.type_of_Fine_modification.Original;
            // An excess: the fine is reached at getFineTo, one minute less stays below it.
            int excess = FINE.getFineTo(ClassAETR.type_of_Fine.Fine_bus_weeklyrest_start_over_288, fine, mod);
            Assert.Equal(fine, FINE.calc_fine_bus_weeklyrest_start_over_288(excess, 0, null, null, 0, mod));
            Assert.True(FINE.calc_fine_bus_weeklyrest_start_over_288(excess - ClassAETR.OneMinute, 0, null, null, 0, mod) < fine);
            // A rest: the fine is reached at getFineTo, a minute longer stays below it.
            int rest = FINE.getFineTo(ClassAETR.type_of_Fine.Fine_bus_weeklyrest, fine, mod);
            Assert.Equal(fine, FINE.calc_fine_bus_weeklyrest(rest, 0, null, null, 0, mod));
            Assert.True(FINE.calc_fine_bus_weeklyrest(rest + ClassAETR.OneMinute, 0, null, null, 0, mod) < fine);
        }
    
        /// <summary>
        /// The window's driving panel, as the worker fills it for the selected disc's records.
        /// </summary>
        [Fact]
        public void DrivingPanelShowsTheSelectedDiscsDriving()
        {
            using (FormMain form = TestApp.NewForm(out string appdata)) {
                // Reading Handle creates the form's window handle before any worker is started.
                IntPtr handle = form.Handle;
                DiscDATA disc = new DiscDATA { SavingPath = Path.Combine(appdata, "disc") + "/" };
                TestApp.SetField(form, "actDiscDATA", disc);
                Label daily = TestApp.Field<Label>(form, "labelDailyDrivingTime");
                Label continuous = TestApp.Field<Label>(form, "labelMaxContinuouslyDriving");
                Action worker = () => TestApp.Call(form, "StartAetrWorker");
                // Clears the daily label, runs the action, then pumps messages up to 500 times at
                // 10 ms (about 5 s) until the label is filled. It returns both labels and whether
                // an infringement text is set.
                Func<Action, string> check = start => {
                    daily.Text = "";
                    start();
                    for (int i = 0; i < 500 && daily.Text == ""; i++) { Application.DoEvents(); Thread.Sleep(10); }
                    return daily.Text + " " + continuous.Text + " " + (TestApp.Field<string>(form, "AetrInfringement") != "");
                };
                // Minutes of the disc's day: 360 to 645 is 06:00 to 10:45, 285 minutes = 4:45
                // without a break, which is flagged.
                disc.records.Add(new Shaping2.Record { start = 360, end = 645, type = Shaping2.EventTypes.Driving });
                Assert.Equal("4:45 4:45 True", check(worker));
                Assert.Equal(Color.Red, continuous.ForeColor);
                // a 45-minute rest at 09:00 ends the continuous driving
                disc.records.Clear();
                disc.records.Add(new Shaping2.Record { start = 360, end = 540, type = Shaping2.EventTypes.Driving });
                // 06:00–09:00 and 09:45–11:30 give 180 + 105 = 285 minutes daily, but the longest
                // stretch is 180.
                disc.records.Add(new Shaping2.Record { start = 585, end = 690, type = Shaping2.EventTypes.Driving });
                Assert.Equal("4:45 3:00 False", check(worker));
                // the disc's 24 hours begin at its start time: driving from 22:00 to 03:00 is one
                // stretch once the start time is set to 20:00
                disc.records.Clear();
                disc.records.Add(new Shaping2.Record { start = 1320, end = 1440, type = Shaping2.EventTypes.Driving });
                disc.records.Add(new Shaping2.Record { start = 0, end = 180, type = Shaping2.EventTypes.Driving });
                // 22:00–24:00 and 00:00–03:00 are 120 + 180 minutes, yet only 3:00 is expected
                // while the start time is unchanged.
                Assert.Equal("3:00 3:00 False", check(worker));
                DateTimePicker starttime = TestApp.Field<DateTimePicker>(form, "dateTimePickerStartTime");
                // BaseDate plus 1200 minutes sets the picker to 20:00. The check passes only if
                // changing the picker alone refills the panel, now with both stretches, 300
                // minutes = 5:00, flagged.
                Assert.Equal("5:00 5:00 True", check(() => starttime.Value = myshared.MyAetrDate.BaseDate.AddMinutes(1200)));
            }
        }
    }
}
