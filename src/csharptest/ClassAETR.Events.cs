using System;
using System.Collections;

namespace csharptest
{
    public partial class ClassAETR
    {
        #region Public entry

        /// <summary>
        /// An empty engine. Feed it with AddEvent in time order, then call Finish.
        /// </summary>
        public ClassAETR()
        {
            events = new start_stop_points();
            StartStopList.Add(events);
        }

        /// <summary>
        /// From time (UTC; rounded to the minute) the driver's activity is code: driving, work,
        /// availability, or d_break for a break or rest (rest is taken as d_break). A type six record
        /// is a card withdrawal (rest until the next activity); a ferry record starts a ferry or train
        /// crossing, and the next one ends it.
        /// </summary>
        public void AddEvent(DateTime time, type_of_events type, type_of_event_code code)
        {
            if (code == type_of_event_code.rest)
                code = type_of_event_code.d_break;
            dddEventMain(false, false, false, 0, time, type, code, 0, false, 0, "", "", 0, type == type_of_events.ferry && !events.Ferry_statement, false, 0,
                true, false, false, type != type_of_events.six, 0, "", 0, 0, false, false, OperationTypes.Null, LoadTypes.Null, "", "");
        }

        /// <summary>
        /// End of the data at time: the running activity ends there and the end-of-data checks run.
        /// </summary>
        public void Finish(DateTime time)
        {
            AddEvent(time, type_of_events.three, type_of_event_code.close);
            if (events.continuously_driving > continuously_driving_max)
                events.fine_break = FINE.calc_fine_break(events.continuously_driving - continuously_driving_max, set_type_of_Fine_modification(events.date));
            calc_fine_weeklyrest_start_over_144();
            FitBusFine();
            calc_fine_weeklyrest();
            FitNotEnoughWeeklyrest();
        }

        /// <summary>
        /// Longest daily driving time of the working days fed, in seconds.
        /// </summary>
        public int GetDailyDrivingTime()
        {
            int max = 0;
            foreach (start_stop_points p in StartStopList)
                max = Math.Max(max, p.DailyDrivingTime);
            return max;
        }

        /// <summary>
        /// Longest continuous driving (driving not ended by a break of 45 min, or of 15 then 30 min),
        /// in seconds.
        /// </summary>
        public int GetMaxContinuouslyDriving()
        {
            int max = 0;
            foreach (start_stop_points p in StartStopList)
                max = Math.Max(max, p.continuously_driving);
            return max;
        }

        #endregion

        #region Core

        /// <summary>
        /// Takes one record. AddToLists keeps it for the ferry replays; FerryReplay means a ferry
        /// evaluation replays it, so its points are rebuilt without judging breaks; ReAdded marks a
        /// record put in again by dddEventReAdd.
        /// </summary>
        private void dddEventMain(bool dddstrangle, bool fromdb, bool artificial_widthdrawal_cardinsertion, int source, DateTime dddEventTime,
            type_of_events dddTypeOfEvent, type_of_event_code dddTypeOfEventCode, int dddSlot, bool dddStaff, int dddOdometer, string dddCountryCode,
            string dddNoPlate, int dddEntryTypeDailyWorkPeriod, bool dddFerry, bool dddAutoscope, int dddWorkTime, bool AddToLists, bool FerryReplay,
            bool Artificial, bool dddCardInserted, int dddFineCode, string dddHostCountry, int dddEventsDataBeginCode, int dddEventsDataEndCode,
            bool ReAdded, bool Save_Last_event, OperationTypes dddOperationType, LoadTypes dddLoadType, string dddCountryLeft, string dddCountryEntered)
        {
            processed_events++;
            DateTime time = DateTimeRoundingToMinute(dddEventTime);
            if (AddToLists)
            {
                ddd_record x = new ddd_record
                {
                    dddstrangle = dddstrangle, fromdb = fromdb, artificial_widthdrawal_cardinsertion = artificial_widthdrawal_cardinsertion, source = source,
                    dddEventTime = time, dddTypeOfEvent = dddTypeOfEvent, dddTypeOfEventCode = dddTypeOfEventCode, dddSlot = dddSlot, dddStaff = dddStaff,
                    dddOdometer = dddOdometer, dddCountryCode = dddCountryCode, dddNoPlate = dddNoPlate, dddEntryTypeDailyWorkPeriod = dddEntryTypeDailyWorkPeriod,
                    dddFerry = dddFerry, dddAutoscope = dddAutoscope, dddWorkTime = dddWorkTime, Artificial = Artificial, dddCardInserted = dddCardInserted,
                    dddFineCode = dddFineCode, dddHostCountry = dddHostCountry, dddEventsDataBeginCode = dddEventsDataBeginCode,
                    dddEventsDataEndCode = dddEventsDataEndCode, Save_Last_event = Save_Last_event, dddOperationType = dddOperationType,
                    dddLoadType = dddLoadType, dddCountryLeft = dddCountryLeft, dddCountryEntered = dddCountryEntered
                };
                dddEventList.Add(x);
                dddEventForFerryList.Add(x);
            }
            if (StartStopList.Count == 1 && events.event_code == type_of_event_code.first && events.date == new DateTime())
                start_of_data(time);
            if (time < events.date)
                return;

            type_of_event_code code = dddTypeOfEventCode;
            if (dddTypeOfEvent == type_of_events.ferry)
            {
                if (dddFerry && !events.Ferry_statement)
                {
                    events.Ferry_statement = true;
                    events.Ferry_mistake = false;
                    events.Start_Ferry_statement = time;
                    events.End_Ferry_statement = DateTime.MinValue;
                    events.no_ferry_interrupt = events.dt_ferry_interrupt = events.longest_dt = 0;
                    events.longest_pos = -1;
                }
                else if (!dddFerry && events.Ferry_statement)
                    events.End_Ferry_statement = time;
                return;
            }
            if (dddTypeOfEvent == type_of_events.six)
            {
                if (dddCardInserted)
                    return;
                code = type_of_event_code.d_break;
            }
            if (code == events.event_code)
            {
                events.date = time;
                return;
            }

            // The running activity ends here.
            events.date = events.end_event = time;
            events.dt = (int)time.Subtract(events.start_event).TotalSeconds;
            if (events.event_code == type_of_event_code.driving)
            {
                events.DailyDrivingTime += events.dt;
                events.continuously_driving += events.dt;
                events.napivezeteseiido -= events.dt;
                events.meghosszabbitott_napivezetesiido -= events.dt;
            }
            if (events.Country_code != events.HostCountry_code)
                events.DtOfStrangeCountry += events.dt;

            type_of_day_close close = type_of_day_close.non;
            if (events.event_code == type_of_event_code.d_break)
            {
                dec_break(ref events, events.Ferry_statement);
                bool ProhibitCloseDay = false;
                if (events.Ferry_statement && !FerryReplay)
                {
                    // Art. 9: a rest taken on a ferry or train goes on across the interruptions
                    // until the crossing ends or they go over the limit.
                    bool ended = events.End_Ferry_statement != DateTime.MinValue && events.End_Ferry_statement <= time;
                    bool over_limit = events.no_ferry_interrupt > 3 || events.dt_ferry_interrupt > 3600;
                    ProhibitCloseDay = !ended && !over_limit;
                    int processed = processed_events;
                    close_ferry_statement(ref ProhibitCloseDay, Artificial, code, ended);
                    if (processed != processed_events)
                        return; // a replay has taken this record in
                    if (over_limit)
                        reclose_daily_rest(true);
                }
                if (!ProhibitCloseDay && !FerryReplay)
                {
                    int dt = (int)time.Subtract(events.last_break_main).TotalSeconds - events.dt_ferry_interrupt;
                    close = break_main(dt, type_of_event_code.d_break, code, false);
                    add_new_break_decition(GetBreakType(events.availability_time), events.availability_time);
                    events.availability_time = 0;
                    events.start_main = events.last_break_main;
                    events.dt = dt;
                    if (events.Ferry_statement)
                    {
                        ChangeFerryStatementToFalse();
                        events.Close_Ferry_statement = time;
                    }
                    if (close != type_of_day_close.non)
                        rest_events(dt, close == type_of_day_close.forced, true);
                }
            }

            CreateNewEventStruct();
            events.last_event_code = events.event_code;
            events.event_code = code;
            events.start_event = events.start_main = time;
            if (close != type_of_day_close.non)
            {
                daily_reset();
                events.last_break_main = time;
            }
            if (code == type_of_event_code.d_break && !FerryReplay)
            {
                if (events.Ferry_statement && events.longest_pos >= 0)
                {
                    // The rest on board goes on after an interruption.
                    events.no_ferry_interrupt++;
                    events.dt_ferry_interrupt = re_count_dt_ferry_interrupt(events.last_break_main);
                }
                else
                {
                    events.last_break_main = time;
                    events.dt_ferry_interrupt = 0;
                }
            }
            events.staff = dddStaff;
            events.EntryTypeDailyWorkPeriod = dddEntryTypeDailyWorkPeriod;
            events.occasionalPassengerService = dddLoadType;
            if (StringToInt(dddCountryEntered) > 0)
                dddCountryCode = dddCountryEntered;
            if (StringToInt(dddCountryCode) > 0)
                events.Country_code = dddCountryCode;
            if (StringToInt(dddHostCountry) > 0)
                events.HostCountry_code = dddHostCountry;
            events.BusPostponeenabled = (ISBUS && EnableISBUS) || events.occasionalPassengerService == LoadTypes.Passengers;
        }

        /// <summary>
        /// The first record fixes the start of the data. Slot 0 of the ring is a weekly rest assumed
        /// to end there, slot 1 the day it opens.
        /// </summary>
        private void start_of_data(DateTime time)
        {
            events.date = events.start_event = events.start_main = events.last_break_main = events.start_working = events.start_driving = time;
            DateTime rest_start = time.AddSeconds(-weekly_rest_t);
            int week = myshared.MyAetrDate.WeekToBase(time, LocalTimeZone);
            closed_day.closed[0] = new closed_day_b_rec
            {
                type_of_res_of_day = type_of_rest.artificial_weekly_rest, join_events = 0, start_work = rest_start, stop_work = rest_start,
                end_of_workday = rest_start, end_rest = time, rest_last = weekly_rest_t, actual_dt = weekly_rest_t, base_of_compensation = weekly_rest_t,
                no_week_start = myshared.MyAetrDate.WeekToBase(rest_start, LocalTimeZone), no_week_stop = week, closed_event = true
            };
            closed_day.closed[0].no_week_start2 = closed_day.closed[0].no_week_start;
            closed_day.closed[1] = new closed_day_b_rec
            {
                type_of_res_of_day = type_of_rest.non, join_events = 0, start_work = time, stop_work = time, end_of_workday = time, end_rest = time,
                no_week_start = week, no_week_start2 = week, no_week_stop = week
            };
            closed_day.actual_line = 2;
        }

        /// <summary>
        /// Appends a copy of the current point (its date and counters carried over, no fines) and
        /// makes it the current one.
        /// </summary>
        private void CreateNewEventStruct()
        {
            events = events.Copy();
            events.NoEventsLine = StartStopList.Count;
            events.dt = 0;
            StartStopList.Add(events);
            ClearFines();
        }

        private void ClearFines()
        {
            events.fine_weeklyrest_reduced = events.fine_weeklyrest_normal = events.fine_bus_weeklyrest = events.fine_weeklyrest_start_over_144 = 0;
            events.fine_bus_weeklyrest_start_over_288 = events.fine_break3h = events.fine_break = 0;
        }

        /// <summary>
        /// A new working day starts at the current point.
        /// </summary>
        private void daily_reset()
        {
            events.last_oneday_rest = events.oneday_rest;
            events.staff_last_oneday_rest = events.staff_oneday_rest;
            events.oneday_rest = events.staff_oneday_rest = 0;
            events.DailyDrivingTime = 0;
            events.napivezeteseiido = 9 * 3600;
            events.meghosszabbitott_napivezetesiido = 10 * 3600;
            events.start_working = events.start_driving = events.date;
            events.divided_daily_rest_b = events.divided_daily_rest_b_by_ferry = events.break_over_4_5h = false;
            events.longest_dt = 0;
            events.longest_pos = -1;
            events.availability_time = 0;
        }

        /// <summary>
        /// A break part of e.dt seconds has ended: it is added to the break time, and on a crossing
        /// the longest part is remembered.
        /// </summary>
        private void dec_break(ref start_stop_points e, bool ferry)
        {
            e.availability_time += e.dt;
            if (ferry && e.dt > e.longest_dt)
            {
                e.longest_dt = e.dt;
                e.longest_pos = e.NoEventsLine;
            }
        }

        private type_of_break GetBreakType(int seconds)
        {
            if (seconds < 15 * 60) return type_of_break.non;
            if (seconds < 30 * 60) return type_of_break.min15;
            if (seconds < 45 * 60) return type_of_break.min30;
            if (seconds < 3 * 3600) return type_of_break.min45;
            if (seconds < minimum_rest) return type_of_break.rest93;
            if (seconds < 9 * 3600) return type_of_break.rest;
            if (seconds < daily_rest_t) return type_of_break.rest9;
            if (seconds < 24 * 3600) return type_of_break.rest11;
            if (seconds < weekly_rest_t) return type_of_break.weeklyrest24;
            return type_of_break.weeklyrest45;
        }

        /// <summary>
        /// Art. 7: a break of 45 min, or a 30-min one after a 15-min part, ends the continuous
        /// driving. break_decition holds the parts of 15 min or more taken since.
        /// </summary>
        private bool ends_continuous_driving(int seconds)
        {
            return seconds >= 45 * 60 || (seconds >= 30 * 60 && break_decition.Length > 0);
        }

        private void add_new_break_decition(type_of_break type, int seconds)
        {
            if (type == type_of_break.non)
                return;
            if (ends_continuous_driving(seconds))
            {
                break_decition = new last_break_record[0];
                return;
            }
            Array.Resize(ref break_decition, break_decition.Length + 1);
            break_decition[break_decition.Length - 1] = new last_break_record { break_type = type, dt = seconds };
        }

        /// <summary>
        /// Rebuilds break_decition from the breaks of the day up to the point pointer.
        /// </summary>
        private void rebuild_break_decition(int pointer)
        {
            break_decition = new last_break_record[0];
            int i = pointer;
            while (i > 0 && ((start_stop_points)StartStopList[i]).event_code != type_of_event_code.rest)
                i--;
            for (; i <= pointer; i++)
                if (((start_stop_points)StartStopList[i]).event_code == type_of_event_code.d_break)
                    add_new_break_decition(GetBreakType(((start_stop_points)StartStopList[i]).dt), ((start_stop_points)StartStopList[i]).dt);
        }

        /// <summary>
        /// Judges a break of dt seconds that ends when next begins: the continuous driving rule, the
        /// first part of a split daily rest, and whether the working day closes on it (a rest of
        /// minimum_rest or more), or has to close because its 24 h (crew: 30 h, Art. 8(2), 8(5))
        /// ran out. A rest put together from the parts of a crossing (ferry) is not forced.
        /// </summary>
        private type_of_day_close break_main(int dt, type_of_event_code current, type_of_event_code next, bool ferry)
        {
            if (current != type_of_event_code.d_break)
                return type_of_day_close.non;
            if (ends_continuous_driving(dt))
            {
                if (events.continuously_driving > continuously_driving_max)
                    events.fine_break = FINE.calc_fine_break(events.continuously_driving - continuously_driving_max, set_type_of_Fine_modification(events.date));
                events.continuously_driving = 0;
            }
            if (dt >= 4 * 3600 + 30 * 60 && dt < minimum_rest)
                events.break_over_4_5h = true;
            if (dt >= 3 * 3600 && dt < minimum_rest)
                events.divided_daily_rest_b = true;
            if (dt >= minimum_rest)
                return type_of_day_close.rest;
            if (!ferry && next != type_of_event_code.close && dt > 0 && events.date.Subtract(events.start_working).TotalSeconds > (events.staff ? 30 : 24) * 3600)
                return type_of_day_close.forced;
            return type_of_day_close.non;
        }

        /// <summary>
        /// Whether a part of 3 h or more was taken in the working day before start_main.
        /// </summary>
        private bool recalc_divied_dailyrest(DateTime start_main)
        {
            for (int i = StartStopList.Count - 1; i > 0; i--)
            {
                start_stop_points p = (start_stop_points)StartStopList[i];
                if (p.event_code == type_of_event_code.rest || p.date <= events.start_working)
                    break;
                if (p.event_code == type_of_event_code.d_break && p.date <= start_main && p.dt >= 3 * 3600)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Art. 4(g): the rest of events.dt seconds is the second part of a split daily rest when a
        /// first part of 3 h was taken and the rest is not a regular one on its own.
        /// </summary>
        private bool CheckDividedDailyRest()
        {
            return events.divided_daily_rest_b && events.dt < daily_rest_t;
        }

        /// <summary>
        /// Closes the working day on the rest of dt seconds that runs from events.start_main to
        /// events.date: writes it into closed_day, and runs the weekly-rest checks and fines after
        /// a weekly rest. restpoint adds a rest marker point after it.
        /// </summary>
        private void rest_events(int dt, bool forced, bool restpoint)
        {
            int week = myshared.MyAetrDate.WeekToBase(events.start_main, LocalTimeZone);
            int week_stop = myshared.MyAetrDate.WeekToBase(events.date, LocalTimeZone);
            bool weekly = dt >= 24 * 3600 && !forced;
            bool bus = (ISBUS && EnableISBUS) || events.occasionalPassengerService == LoadTypes.Passengers;
            closed_day_b_rec c = new closed_day_b_rec();
            events.divided_daily_rest_b = recalc_divied_dailyrest(events.start_main);
            bool divided = !weekly && CheckDividedDailyRest();
            if (events.staff)
                events.staff_oneday_rest = dt;
            else
                events.oneday_rest = dt;
            events.availability_time = dt;

            if (weekly)
            {
                // What was left of the 144 h (bus: 288 h) when the rest began.
                Last_event_before_artificial = events;
                Is_pressured_weekly_rest(week, week == week_stop, out _, out _, out int d_start, out _);
                events.last_d_heti_pihenoido = d_start;
                if (bus)
                {
                    FindLast_normalweeklyrest(events.start_main, out _, out DateTime end_normal, out _, out _, out _, out _);
                    events.last_d_heti_pihenoido_busz = d_weekly_rest_busz_max - (int)events.start_main.Subtract(end_normal).TotalSeconds;
                }
                // A regular weekly rest is not needed as such when the fortnight already has two
                // weekly rests, one of them regular (Art. 8(6)). Week_type calls an even week odd.
                FindLast_weekly_rest(out _, events.start_main, out _, out _, out _, out int last_week, out _,
                    out int reduced_odd, out int regular_odd, out int reduced_even, out int regular_even);
                bool even = Week_type(week) == type_of_week.odd;
                int regular = even ? regular_even : regular_odd, reduced = even ? reduced_even : reduced_odd;
                c.type_of_res_of_day = dt >= weekly_rest_t ? type_of_rest.normal_weekly_rest : type_of_rest.reduced_weekly_rest;
                c.base_of_compensation = weekly_rest_t;
                c.must_compensation = dt < weekly_rest_t;
                c.UnimportantNormalWeeklyrest = dt >= weekly_rest_t && last_week >= week - 1 && regular >= 1 && regular + reduced >= 2;
                c.PossibleToReduceTo11 = !events.staff;
                c.PossibleToReduceTo9 = events.staff;
                c.spare_compensation_time = dt - (events.staff ? 9 * 3600 : daily_rest_t);
                events.no_reduced_daily_rest = 3;
            }
            else
            {
                // Art. 8(4): at most three reduced daily rests (9 h) between two weekly rests; a
                // crew member needs 9 h, so does the second part of a split rest.
                bool reduced = !events.staff && !divided && dt < daily_rest_t && events.no_reduced_daily_rest > 0;
                if (reduced)
                    events.no_reduced_daily_rest--;
                c.type_of_res_of_day = forced ? type_of_rest.forced_closed_day : events.staff ? type_of_rest.staff_daily_rest :
                    divided ? type_of_rest.divided_daily_rest : reduced ? type_of_rest.reduced_daily_rest : type_of_rest.normal_daily_rest;
                c.base_of_compensation = daily_rest_t;
            }

            int first_week = Math.Min(dt, (int)myshared.MyAetrDate.EndOfWeekDate(week, LocalTimeZone).Subtract(events.start_main).TotalSeconds);
            c.join_events = events.NoEventsLine;
            c.start_work = events.start_working;
            c.stop_work = c.end_of_workday = events.start_main;
            c.end_rest = events.date;
            c.rest_last = dt;
            c.actual_dt = (int)events.date.Subtract(events.start_main).TotalSeconds;
            c.no_week_start = c.no_week_start2 = week;
            c.no_week_stop = week_stop;
            c.compensation_time = dt - c.base_of_compensation;
            c.compensation_time_in_first_week = first_week - c.base_of_compensation;
            c.compensation_time_in_first_week_normaldaily_compansation_weeklyrest = first_week - daily_rest_t;
            c.closed_event = true;
            c.staff = events.staff;
            c.divided = divided;
            c.Used_law = UsedLaw.Get_used_law(events.Country_code, events.HostCountry_code, events.date);
            c.startrestcountry = StringToInt(events.Country_code);
            c.vehicleHostCountry = StringToInt(events.HostCountry_code);
            c.driverhostcountry = Getdriverhostcountry((short)c.startrestcountry);
            closed_day.closed[closed_day.actual_line] = c;
            closed_day.actual_line = (closed_day.actual_line + 1) % deep_closed;
            // The slot after the newest stays empty, so the ring walks stop there.
            closed_day.closed[closed_day.actual_line] = new closed_day_b_rec();

            if (weekly)
            {
                changeUnimportantArtificialWeeklyrestToWeeklyrest();
                if (c.Used_law == type_of_used_law.Eu561 && events.date >= MobilityIIntroduced)
                {
                    // Art. 8(6): reduced weekly rests taken in a row away from the country of
                    // establishment.
                    WeeklyrestsInLast28Days = null;
                    CollectWeeklyRestsInLast28days(dt, events.date, events.start_main, type_of_event_code.d_break);
                    int abroad = c.type_of_res_of_day == type_of_rest.reduced_weekly_rest && c.startrestcountry != c.driverhostcountry ? 1 : 0;
                    if (abroad > 0 && WeeklyrestsInLast28Days != null)
                        foreach (WeeklyrestsInLast28DaysStr w in WeeklyrestsInLast28Days)
                        {
                            if (w.type_of_res_of_day != type_of_rest.reduced_weekly_rest || w.startrestcountry == w.driverhostcountry)
                                break;
                            abroad++;
                        }
                    c.no_reducedweeklyrest_in_abroad = abroad;
                }
                if (bus)
                    Bus_Possible_weeklyrest_sequencee(dt, events.date, events.start_main, type_of_event_code.d_break);
                calc_fine_weeklyrest_start_over_144();
                calc_fine_weeklyrest();
            }
            if (restpoint)
            {
                CreateNewEventStruct();
                events.last_event_code = events.event_code;
                events.event_code = type_of_event_code.rest;
                events.start_event = events.start_main = events.date;
            }
        }

        private type_of_Fine_modification set_type_of_Fine_modification(DateTime date)
        {
            if (date < ModificationDate) return type_of_Fine_modification.Original;
            if (date < ModificationDate20210214) return type_of_Fine_modification.Modification20170127;
            if (date < ModificationDate20220202) return type_of_Fine_modification.Modification20210214;
            if (date < ModificationDate20230326) return type_of_Fine_modification.Modification20220202;
            if (date < ModificationDate20230901) return type_of_Fine_modification.Modification20230326;
            if (date < ModificationDate20240522) return type_of_Fine_modification.Modification20230901;
            return type_of_Fine_modification.Modification20240522;
        }

        /// <summary>
        /// Country of establishment of the driver: the host country of the vehicle, or the country
        /// given when that is not known.
        /// </summary>
        private int Getdriverhostcountry(short nationCode)
        {
            int host = StringToInt(events.HostCountry_code);
            return host > 0 ? host : nationCode;
        }

        #endregion
    }
}
