using System;
using System.Collections.Generic;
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
                aetr.AddEvent(time, ClassAETR.type_of_events.three, (Code)steps[i]);
                time = time.AddMinutes((int)steps[i + 1]);
            }
            aetr.Finish(time);
            return aetr;
        }

        // The rests the days were closed with, oldest first.
        private static string ClosedDays(ClassAETR aetr)
        {
            List<string> days = new List<string>();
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
            ClassAETR aetr = Feed(Code.driving, 60, Code.d_break, first, Code.driving, 60, Code.d_break, second, Code.driving, 60);

            Assert.Equal(longest * 60, aetr.GetMaxContinuouslyDriving());
            Assert.Equal(180 * 60, aetr.GetDailyDrivingTime());
        }

        [Theory]
        [InlineData(11, Rest.normal_daily_rest)]
        [InlineData(9, Rest.reduced_daily_rest)]
        public void DailyRestClosesTheDay(int hours, Rest type)
        {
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
    }
}
