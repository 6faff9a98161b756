/*
 * Holds the shared switches and cut-off values for the driving and rest-time rules, a set of small
 * record classes, and private helpers that read the closed-day history. Most helpers start at
 * closed_day.actual_line - 1 and walk backward through closed_day.closed. They step from slot 0 to
 * slot 9999, and they treat a record whose type_of_res_of_day is Null as the end of the history.
 * From that walk they count weekly rests in a week window and find the last weekly rest and its
 * linked StartStopList entry. They also append results to the shared lists WeeklyrestsInLast28Days
 * and Theoretical_possible_weekly_rests. The remaining helpers round times to the minute and parse
 * integers with a fallback of zero.
 */
using System;
using System.Collections;

namespace csharptest
{
    public partial class ClassAETR
    {

        #region Members

        /// <summary>
        /// When false, the driver is not considered a bus driver.
        /// </summary>
        public static bool ISBUS = false;

        public static bool EnableISBUS = true;

        private static bool ScanSource = false;

        private static bool WasCountryCode = false;

        /// <summary>
        /// Passed to the MyAetrDate week and end-of-week calls in this file that take a time zone;
        /// it starts out null.
        /// </summary>
        public static TimeZoneInfo LocalTimeZone = null;

        /// <summary>
        /// Cut-off instants built with the three-argument DateTime constructor, so each one sits at
        /// midnight with DateTimeKind.Unspecified.
        /// </summary>
        public static System.DateTime ModificationDate = new System.DateTime(2017, 1, 27);
        public static System.DateTime ModificationDate20220202 = new System.DateTime(2022, 2, 2);
        public static System.DateTime ModificationDate20210214 = new System.DateTime(2021, 2, 14);
        public static System.DateTime ModificationDate20230326 = new System.DateTime(2023, 3, 26);
        public static System.DateTime ModificationDate20230901 = new System.DateTime(2023, 9, 1);
        public static System.DateTime ModificationDate20240522 = new System.DateTime(2024, 5, 22);
        public static System.DateTime MobilityIIntroduced = new System.DateTime(2020, 8, 20);
        public static bool Under15MinutesBreakPartOfWorktime = true;

        /// <summary>
        /// Seven hours expressed in seconds: 7 * 3600 = 25200. The zero minute and second terms
        /// leave the value unchanged.
        /// </summary>
        public static int minimum_rest = 7 * 60 * 60 + 0 * 60 + 0;

        #endregion

        #region functions help function

        /// <summary>
        /// begin and end default to DateTime.MinValue and MaxValue, so a record left unset covers
        /// every instant; country starts at 0.
        /// </summary>
        public class ResidenceStr
        {
            public System.DateTime begin = System.DateTime.MinValue;
            public System.DateTime end = System.DateTime.MaxValue;
            public int country = 0;
        }

        public class residenceStr //right_of_residences
        {
            public int country = -1;
            public System.DateTime From = System.DateTime.MinValue;
            public System.DateTime To = System.DateTime.MaxValue;

            public residenceStr(int country, DateTime From, DateTime To)
            {
                this.country = country;
                this.From = From;
                this.To = To;
            }
            /// <summary>
            /// Leaves From and To at their MinValue and MaxValue defaults, which gives an
            /// open-ended residence for the country.
            /// </summary>
            public residenceStr(int country)
            {
                this.country = country;
            }
        }

        /// <summary>
        /// type_of_res_of_day starts as Null, the same value the closed-day scans in this file stop
        /// on. The three week numbers default to 0 and both times to DateTime.MinValue.
        /// </summary>
        public class PastWeeklyRestsStr
        {
            public type_of_rest type_of_res_of_day = type_of_rest.Null;

            public int no_week_start;
            public int no_week_start2;
            public int no_week_stop;


            public DateTime end_of_workday = DateTime.MinValue;
            public DateTime end_rest = DateTime.MinValue;
        }

        public class WeeklyWorktimeStr
        {
            /// <summary>
            /// new DateTime(0) is the zero-tick instant, equal to DateTime.MinValue.
            /// </summary>
            public DateTime date = new DateTime(0);
            public int weeklyworktime;
        }

        public class PlaceStr
        {
            public DateTime time;
            public string countrycode;
            /// <summary>
            /// Stays -1 unless it is set after construction, because neither constructor assigns
            /// it.
            /// </summary>
            public int join_to_closed = -1;
            public string EntryTypeDailyWorkPeriod;
            public bool NeighbourhoodCountry;

            public PlaceStr(DateTime time, string countrycode, string EntryTypeDailyWorkPeriod)
            {
                this.time = time;
                this.countrycode = countrycode;
                this.EntryTypeDailyWorkPeriod = EntryTypeDailyWorkPeriod;
            }
            /// <summary>
            /// Leaves EntryTypeDailyWorkPeriod null and NeighbourhoodCountry false.
            /// </summary>
            public PlaceStr(DateTime time, string countrycode)
            {
                this.time = time;
                this.countrycode = countrycode;
            }
        }

        public class FineStr
        {
            /// <summary>
            /// Both event times start at the zero-tick DateTime and the counters at 0 until a
            /// caller fills them.
            /// </summary>
            public DateTime startevent = new DateTime(0);
            public DateTime stopevent = new DateTime(0);
            public int DurationSeconds = 0;
            public int fine = 0;
            public int finelevel = 0;

            public type_of_overdriving_statement overdrivingstatement;
            public type_of_Fine Fine_type;
        }

        /// <summary>
        /// Decides whether the driver has taken no regular weekly rest in the window made of week
        /// no_week_start and the week before it. Through the two d_heti_pihenoido outputs it also
        /// reports how the time since the last weekly rest compares with d_weekly_rest_max. It
        /// reads closed_day, Last_event_before_artificial and d_weekly_rest_max and changes none of
        /// them.
        /// </summary>
        private bool Is_pressured_weekly_rest(
            int no_week_start,
            bool start_end_is_same_week,
           out int NoWeeklyrests,

            out int NoReducedWeeklyrests,
           out int d_heti_pihenoido_start,
           out int d_heti_pihenoido_stop)
        {
            // End of the starting week, used further down for the written_down_later gap.
            DateTime endofweek = myshared.MyAetrDate.EndOfWeekDate(no_week_start, LocalTimeZone);

            // find the last weekly rest
            int i = closed_day.actual_line - 1;
            if (i < 0) i = 9999;
            // Walks back over every record whose no_week_start2 is at least no_week_start - 1. For
            // no_week_start 12, records of weeks 11 and 12 are passed over, and the walk stops on
            // a week 10 record or on a Null slot.
            while (closed_day.closed[i].no_week_start2 >= (no_week_start - 1) && !closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null))
            {
                i--;
                if (i < 0) i = 9999;
            }
            // The walk stopped on the slot before the span (older, or the Null before the
            // history), so counting starts on the slot after it.
            i++;
            // Forward steps wrap to slot 0 at ClassAETR.deep_closed, while the backward steps in
            // this file wrap to 9999.
            if (i >= ClassAETR.deep_closed)
                i = 0;
            // Counts forward from the first record of the window until the first Null slot; the
            // inner if skips records older than the window. forced_reduced and both pressured
            // types add to neither count.
            NoWeeklyrests = 0;
            NoReducedWeeklyrests = 0;
            while (!closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null))
            {

                if (closed_day.closed[i].no_week_start2 >= (no_week_start - 1))
                {

                    switch (closed_day.closed[i].type_of_res_of_day)
                    {
                        case type_of_rest.normal_weekly_rest:
                            NoWeeklyrests++;
                            break;
                        case (type_of_rest.bus_normal_normal_weeklyrest):
                            NoWeeklyrests++;
                            break;

                        case type_of_rest.reduced_weekly_rest:
                            NoReducedWeeklyrests++;
                            break;
                        case type_of_rest.forced_normal_weekly_rest:
                            NoReducedWeeklyrests++;
                            break;
                        case type_of_rest.forced_reduced_weekly_rest:
                            break;
                        case type_of_rest.fine_normal_weekly_rest:
                            NoReducedWeeklyrests++;
                            break;
                        case type_of_rest.pressured_normal_weekly_rest:
                            break;
                        case type_of_rest.pressured_reduced_weekly_rest:
                            break;
                        case type_of_rest.artificial_weekly_rest:
                            // An artificial rest counts as a full weekly rest only when it sits in
                            // slot 0.
                            if (i == 0)
                                NoWeeklyrests++;
                            break;

                        case type_of_rest.postponed_reduced_weekly_rest:
                            NoReducedWeeklyrests++;

                            break;
                    }//switch
                }//if
                i++;

                if (i >= ClassAETR.deep_closed)
                    i = 0;
            }

            // Second search, independent of the counts. It starts from the newest record and skips
            // trailing eof_week markers, then trailing artificial rests. It then skips every
            // record that is not one of the seven weekly-rest types listed below, stopping early
            // on Null.
            i = closed_day.actual_line - 1;
            if (i < 0) i = 9999;

            while (closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.eof_week) && !closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.Null))
            {
                i--;
                if (i < 0) i = 9999;
            }

            while (closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.artificial_weekly_rest) && !closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.Null))
            {

                i--;
                if (i < 0) i = 9999;
            }

            while (!(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.artificial_weekly_rest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.bus_normal_normal_weeklyrest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.normal_weekly_rest))
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.reduced_weekly_rest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.forced_normal_weekly_rest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.fine_normal_weekly_rest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.postponed_reduced_weekly_rest)) 
                && !(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.Null))) 
            {

                i--;
                if (i < 0) i = 9999;
            }

            // Both outputs are d_weekly_rest_max minus the seconds elapsed since that rest's
            // end_rest, measured to the start_main and to the date of
            // Last_event_before_artificial. With 10000 s elapsed, stop is d_weekly_rest_max -
            // 10000, so it drops under 120 only once the elapsed time passes d_weekly_rest_max -
            // 120 s.
            d_heti_pihenoido_start = d_weekly_rest_max - (int)Last_event_before_artificial.start_main.Subtract(closed_day.closed[i].end_rest).TotalSeconds;
            d_heti_pihenoido_stop = d_weekly_rest_max - (int)Last_event_before_artificial.date.Subtract(closed_day.closed[i].end_rest).TotalSeconds;

            // Seconds from that end_rest to the end of the starting week; the value is negative
            // when the rest ended after the week closed.
            int written_down_later = (int)endofweek.Subtract(
              closed_day.closed[i].end_rest).TotalSeconds;

            // Any regular weekly rest in the window gives false. With none, the result is true in
            // three cases: start_end_is_same_week is false; the last rest ended less than 120 s
            // before the week end (stop is then replaced by that gap, e.g. 60); or stop itself is
            // under 120 s. Otherwise it is false.
            if (NoWeeklyrests > 0)
            {

                return false;
            }
            else if (NoWeeklyrests == 0 && !start_end_is_same_week)
            {
                return true;
            }
            else if (NoWeeklyrests == 0 && written_down_later < 2 * 60)
            {
                d_heti_pihenoido_stop = written_down_later;

                return true;
            }
            else if (NoWeeklyrests == 0 && d_heti_pihenoido_stop < 2 * 60)
            {

                return true;
            }

            return false;
        }

        /// <summary>
        /// csharptest.ClassAETR.Theoretical_possible_weekly_rests feltöltése
        /// </summary>
        private bool Bus_Possible_weeklyrest_sequencee(int actualdt, System.DateTime date, DateTime start_main, type_of_event_code actual_event_code)
        {
            // The rest category the current event could qualify for. It stays Null unless the
            // event is a d_break or rest that reaches one of the thresholds below.
            type_of_rest Driver_may_take_a = type_of_rest.Null;

            int iStart = myshared.MyAetrDate.WeekToBase(start_main, LocalTimeZone);
            int iStop = myshared.MyAetrDate.WeekToBase(date, LocalTimeZone);

            int dt = (int)date.Subtract(start_main).TotalSeconds;

            // Thresholds are tried top-down and the first one met wins: ketheti_vezetesiido_max,
            // then 69 h (248400 s), then weekly_rest_t, then 24 h (86400 s). A 70-hour break, for
            // example, gets bus_normal_reduced_weeklyrest when it is below
            // ketheti_vezetesiido_max.
            if ((actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest)) && dt >= (ketheti_vezetesiido_max))
                Driver_may_take_a = type_of_rest.bus_normal_normal_weeklyrest;

            //két időszakos heti pihenőidőt is vállalva vezeti legfeljebb 69 órát
            else if ((actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest)) && dt >= (69 * 60 * 60 + 0 * 60 + 0))
            {
                Driver_may_take_a = type_of_rest.bus_normal_reduced_weeklyrest;
            }

            else if ((actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest)) && dt >= weekly_rest_t)
            {
                Driver_may_take_a = type_of_rest.normal_weekly_rest;


            }
            else if ((actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest)) && dt >= (24 * 60 * 60 + 0 * 60 + 0))
            {
                Driver_may_take_a = type_of_rest.reduced_weekly_rest;

            }

            DateTime dtmin = new DateTime(0);
            int NextPossibleDt = 0;
            int LastWeeklyRestDt = 0;
            int d_heti_pihenoido = 0;
            int d_heti_pihenoido_busz = 0;
            int DtOfStrangeCountry = 0;
            int lastresetnoweek = 0;
            // dtmin receives the end_rest of the last weekly rest found before start_main.
            type_of_rest LastWeeklyRestType = FindLast_weekly_rest(start_main, out LastWeeklyRestDt, out dtmin, out lastresetnoweek, out d_heti_pihenoido, out d_heti_pihenoido_busz, out DtOfStrangeCountry);

            // Gap from that rest's end to the event's date. When the event is itself a break or
            // rest, the gap runs to start_main instead, so the break's own length is left out.
            NextPossibleDt = (int)date.Subtract(dtmin).TotalSeconds;
            if (actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest))
                NextPossibleDt = (int)start_main.Subtract(dtmin).TotalSeconds;
            // A reduced last rest is replaced by the last artificial, forced normal or normal
            // weekly rest, which moves dtmin back to that older record.
            if (LastWeeklyRestType.Equals(type_of_rest.reduced_weekly_rest))
                LastWeeklyRestType = FindLast_normalweeklyrest(start_main, out LastWeeklyRestDt, out dtmin, out lastresetnoweek, out d_heti_pihenoido, out d_heti_pihenoido_busz, out DtOfStrangeCountry);

            {
                // The list is created lazily and only appended to, so every call adds two more
                // entries to the shared list.
                if (Theoretical_possible_weekly_rests == null)
                    Theoretical_possible_weekly_rests = new ArrayList();
                weekly_restSTR x = new weekly_restSTR();
                // The first entry marks the reference rest: only its stop is set, to dtmin, and
                // its start keeps the weekly_restSTR default.
                x.stop_weekly_rest = dtmin;
                x.weekly_rest_type = type_of_rest.normal_weekly_rest;

                Theoretical_possible_weekly_rests.Add(x);

                x = new weekly_restSTR();
                // The second entry opens d_weekly_rest_busz_max seconds after dtmin and lasts
                // 248400 s. A start at 00:00 therefore gives a stop 2 days and 21 hours later, at
                // 21:00.
                x.start_weekly_rest = dtmin.AddSeconds(d_weekly_rest_busz_max);
                x.stop_weekly_rest = (x.start_weekly_rest).AddSeconds(69 * 60 * 60);

                x.weekly_rest_type = type_of_rest.bus_normal_reduced_weeklyrest;

                Theoretical_possible_weekly_rests.Add(x);
                // Every call ends here with true.
                return true;

            }



        }


        private type_of_week Week_type(int No_week)
        {
            // Odd week numbers give type_of_week.even and even ones give odd: week 7 returns even
            // and week 8 returns odd. A negative odd number also yields even, because its
            // remainder is -1.
            if (No_week % 2 != 0)
                return type_of_week.even;
            else
                return type_of_week.odd;
        }



        private void CollectWeeklyRestsInLast28days(int actualdt,
           DateTime date,
           DateTime start_main,
          type_of_event_code actual_event_code)
        {


            // Starts two slots back from actual_line, one further than the other scans here, and
            // wraps to 9999 below zero.
            int i = closed_day.actual_line - 2;
            if (i < 0) i = 9999;

            int dt = (int)date.Subtract(start_main).TotalSeconds;
            // Twenty-nine days before date, cut to midnight, so an event at 15:00 reaches back to
            // 00:00 twenty-nine days earlier. A record whose start_work is older ends the scan.
            DateTime dtmin = date.AddDays(-29).Date; //physically the first possible day for 28 days count
            // A current break or rest of at least weekly_rest_t is added first, as a normal weekly
            // rest spanning start_main to date. Its countries come from the events codes through
            // Int16.Parse, which throws on text that is not a number. Its law fields are copied
            // from the record at slot i.
            if ((actual_event_code.Equals(type_of_event_code.d_break) || actual_event_code.Equals(type_of_event_code.rest)) && dt >= weekly_rest_t)
            {
                // Entries are appended to whatever WeeklyrestsInLast28Days already holds; nothing
                // is cleared here.
                if (WeeklyrestsInLast28Days == null) WeeklyrestsInLast28Days = new ArrayList();
                WeeklyrestsInLast28DaysStr t2 = new WeeklyrestsInLast28DaysStr();
                t2.start = start_main;
                t2.stop = date;

                t2.noweek = myshared.MyAetrDate.WeekToBase(start_main, LocalTimeZone);
                t2.type_of_res_of_day = type_of_rest.normal_weekly_rest;
                t2.driverhostcountry = Getdriverhostcountry(Int16.Parse(events.Country_code));
                t2.vehicleHostCountry = Int16.Parse(events.HostCountry_code);
                t2.startrestcountry = Int16.Parse(events.Country_code);
                t2.Used_law = closed_day.closed[i].Used_law;
                t2.EndofWatching4WeeksBlock = closed_day.closed[i].EndofWatching4WeeksBlock;
                WeeklyrestsInLast28Days.Add(t2);
            }
            // Walks backward, newest first, until a Null slot or a record starting before dtmin.
            // Each of the eleven weekly-rest types below adds an entry spanning the record's
            // stop_work to its end_rest, and other types are skipped.
            while (!(closed_day.closed[i].type_of_res_of_day.Equals(ClassAETR.type_of_rest.Null)) && closed_day.closed[i].start_work >= dtmin)
            {


                switch (closed_day.closed[i].type_of_res_of_day)
                {
                    case type_of_rest.reduced_weekly_rest:
                    case type_of_rest.normal_weekly_rest:
                    case type_of_rest.forced_reduced_weekly_rest:
                    case type_of_rest.pressured_normal_weekly_rest:
                    case type_of_rest.pressured_reduced_weekly_rest:
                    case type_of_rest.forced_normal_weekly_rest:
                    case type_of_rest.fine_normal_weekly_rest:
                    case type_of_rest.artificial_weekly_rest:
                    case type_of_rest.postponed_reduced_weekly_rest:
                    case type_of_rest.bus_normal_reduced_weeklyrest:
                    case type_of_rest.bus_normal_normal_weeklyrest:
                        if (WeeklyrestsInLast28Days == null) WeeklyrestsInLast28Days = new ArrayList();
                        WeeklyrestsInLast28DaysStr t2 = new WeeklyrestsInLast28DaysStr();
                        t2.start = closed_day.closed[i].stop_work;
                        t2.stop = closed_day.closed[i].end_rest;
                        t2.noweek = closed_day.closed[i].no_week_start2;
                        t2.type_of_res_of_day = closed_day.closed[i].type_of_res_of_day;
                        t2.driverhostcountry = closed_day.closed[i].driverhostcountry;
                        t2.vehicleHostCountry = closed_day.closed[i].vehicleHostCountry;
                        t2.startrestcountry = closed_day.closed[i].startrestcountry;
                        t2.Used_law = closed_day.closed[i].Used_law;
                        t2.EndofWatching4WeeksBlock = closed_day.closed[i].EndofWatching4WeeksBlock;
                        WeeklyrestsInLast28Days.Add(t2);


                        break;
                }//switch


                i--;
                if (i < 0) i = 9999;
            }
        }

        /// <summary>
        /// Keeps the newest artificial weekly rest. Each artificial rest in the unbroken run of
        /// artificial and eof_week records just before it becomes a normal_weekly_rest.
        /// </summary>
        private void changeUnimportantArtificialWeeklyrestToWeeklyrest()
        {
            // Unlike the other scans, this one does not wrap: reaching slot 0 ends it, so slot 0
            // is never examined or changed.
            int i = closed_day.actual_line - 1;
            if (i <= 0)
                return;
            while (!(closed_day.closed[i].type_of_res_of_day == ClassAETR.type_of_rest.artificial_weekly_rest))
            {
                i--;
                if (i <= 0) return;
            }

            // Steps past the newest artificial rest so that it keeps its type.
            i = i - 1;
            if (i <= 0)
                return;
            // Example, newest to oldest: artificial, eof_week, artificial, normal. The first
            // artificial is kept, the third becomes normal_weekly_rest, and the walk stops at the
            // normal record.
            while (closed_day.closed[i].type_of_res_of_day == ClassAETR.type_of_rest.artificial_weekly_rest || closed_day.closed[i].type_of_res_of_day == ClassAETR.type_of_rest.eof_week)
            {
                if (closed_day.closed[i].type_of_res_of_day == ClassAETR.type_of_rest.artificial_weekly_rest)
                    closed_day.closed[i].type_of_res_of_day = ClassAETR.type_of_rest.normal_weekly_rest;
                i--;
                if (i <= 0)
                    return;
            }

        }

        //higher level definition LAST FROM THE LATEST NO OF A pair OF WEEK
        private type_of_rest FindLast_weekly_rest(out int lastresetnoweek, DateTime start_main,
          out DateTime start_of_last_weekly_rest,
          out DateTime end_of_last_weekly_rest,
          out type_of_rest weeklyresttype,
          out int Join_to_week,
          out int no_week_stop,
          out int no_reduced_weekly_rest_fortnight_odd,
          out int no_weekly_rest_fortnight_odd,
          out int no_reduced_weekly_rest_fortnight_even,
          out int no_weekly_rest_fortnight_even)
        {

            // Every out value is reset first, so each one has a defined value whatever the walk
            // finds.
            lastresetnoweek = 0;
            no_reduced_weekly_rest_fortnight_odd = no_weekly_rest_fortnight_odd = no_reduced_weekly_rest_fortnight_even = no_weekly_rest_fortnight_even = 0;

            int i = closed_day.actual_line - 1;
            if (i < 0) i = 9999;


            end_of_last_weekly_rest = new DateTime(0);
            start_of_last_weekly_rest = new DateTime(0);
            no_week_stop = Join_to_week = 0;
            weeklyresttype = type_of_rest.Null;



            // find Last weekly rest
            while (closed_day.closed[i].stop_work >= start_main && !closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null))
            {
                i--;
                if (i < 0) i = 9999;
            }
            // The previous loop skipped records whose stop_work is at or after start_main. This
            // loop moves back to the newest record of one of six types: artificial, forced normal,
            // forced reduced, normal, postponed reduced or reduced weekly rest. Bus types and
            // fine_normal_weekly_rest do not stop it. A Null slot also stops it, and the outputs
            // are then read from that Null record.
            while (!closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null) && !(closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.artificial_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.forced_normal_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.forced_reduced_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.normal_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.postponed_reduced_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.reduced_weekly_rest)))
            {
                i--;
                if (i < 0) i = 9999;
            }
            // end_of_workday is reported as the start of the rest and no_week_start2 as the week
            // it joins; lastresetnoweek gets the same week number.
            end_of_last_weekly_rest = closed_day.closed[i].end_rest;
            start_of_last_weekly_rest = closed_day.closed[i].end_of_workday;
            Join_to_week = closed_day.closed[i].no_week_start2;
            no_week_stop = closed_day.closed[i].no_week_stop;
            lastresetnoweek = Join_to_week;
            weeklyresttype = closed_day.closed[i].type_of_res_of_day;


            // Counts from the found record backward, that record included, over the fortnight made
            // of Join_to_week and the week before it. A rest in Join_to_week adds to both parity
            // counters. A rest from the other week adds only to the counter matching
            // Join_to_week's parity, so with Join_to_week 10 a week 9 normal rest raises only
            // no_weekly_rest_fortnight_even.
            do
            {
                switch (closed_day.closed[i].type_of_res_of_day)
                {
                    // these are good for this check
                    case type_of_rest.normal_weekly_rest:
                    case type_of_rest.artificial_weekly_rest:
                    case type_of_rest.bus_normal_normal_weeklyrest:
                        if (closed_day.closed[i].no_week_start2 == Join_to_week)
                        {
                            no_weekly_rest_fortnight_even++;
                            no_weekly_rest_fortnight_odd++;
                        }
                        else if (Join_to_week % 2 == 0)
                        {
                            no_weekly_rest_fortnight_even++;
                        }
                        else
                        {
                            no_weekly_rest_fortnight_odd++;
                        }
                        break;

                    case type_of_rest.reduced_weekly_rest:
                    case type_of_rest.forced_normal_weekly_rest:
                    case type_of_rest.fine_normal_weekly_rest:
                        // Reduced, forced normal and fine normal rests use the same split on the
                        // reduced counters. Other types, including forced reduced and postponed
                        // reduced, are not counted.
                        if (closed_day.closed[i].no_week_start2 == Join_to_week)
                        {
                            no_reduced_weekly_rest_fortnight_even++;
                            no_reduced_weekly_rest_fortnight_odd++;
                        }
                        else if (Join_to_week % 2 == 0)
                        {
                            no_reduced_weekly_rest_fortnight_even++;
                        }
                        else
                        {
                            no_reduced_weekly_rest_fortnight_odd++;
                        }
                        break;
                }

                // The loop ends on a Null slot or on a week number below Join_to_week - 1.
                i--;
                if (i < 0) i = 9999;


            } while (!(closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null)) && closed_day.closed[i].no_week_start2 >= (Join_to_week - 1));
            return weeklyresttype;
        }

        //higher level definition LAST, NO REGARDING TO WHETHER THE LATEST NO OF THE FORTNIGHT WAS
        private type_of_rest FindLast_weekly_rest(DateTime start_main,
         out int dt,
         out DateTime end_of_last_weekly_rest,
         out int Join_to_week,
         out int last_d_heti_pihenoido,
         out int last_d_heti_pihenoido_busz, out int DtOfStrangeCountry

         )
        {

            int i = closed_day.actual_line - 1;
            if (i < 0) i = 9999;
            DtOfStrangeCountry = 0;

            // Skips trailing eof_week markers. DtOfStrangeCountry is then read from the newest
            // remaining record, not from the weekly rest found later.
            while (closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.eof_week))
            {
                i--;
                if (i < 0) i = 9999;
            }

            // Any failure reading StartStopList, such as an index out of range or a failed cast,
            // is swallowed and leaves the value at 0.
            try
            {
                DtOfStrangeCountry
             = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).DtOfStrangeCountry;
            }
            catch { }

            last_d_heti_pihenoido_busz = 0;

            last_d_heti_pihenoido = 0;

            end_of_last_weekly_rest = new DateTime(0);
            Join_to_week = 0;
            dt = 0;

            // find Last weekly rest
            while (closed_day.closed[i].stop_work >= start_main && !closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null))
            {
                i--;
                if (i < 0) i = 9999;
            }
            // Stops on the same six types as the fortnight overload; bus types and
            // fine_normal_weekly_rest are passed over.
            while (!closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null) && !(closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.artificial_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.forced_normal_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.forced_reduced_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.normal_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.postponed_reduced_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.reduced_weekly_rest)))
            {
                i--;
                if (i < 0) i = 9999;
            }
            end_of_last_weekly_rest = closed_day.closed[i].end_rest;

            // Each value has its own try, so one failed read leaves only that value at 0 and the
            // others are still read.
            try
            {
                last_d_heti_pihenoido_busz
             = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).last_d_heti_pihenoido_busz;
            }
            catch { }
            try
            {
                last_d_heti_pihenoido
                   = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).last_d_heti_pihenoido;
            }
            catch { }
            try
            {
                // dt is the length in seconds from start_main to date of the StartStopList entry
                // linked through join_events.
                dt = (int)(((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).date.Subtract(
                    ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).start_main).TotalSeconds);
            }
            catch { }
            // Returns the type of the record found, which is Null when the history held no
            // matching rest.
            Join_to_week = closed_day.closed[i].no_week_start2;

            return closed_day.closed[i].type_of_res_of_day;
        }

        //lowest level definition   LAST NORMAL WEEKLY REST
        private type_of_rest FindLast_normalweeklyrest(DateTime start_main,
        out int dt,
        out DateTime end_of_last_weekly_rest,
        out int Join_to_week,
        out int last_d_heti_pihenoido,
        out int last_d_heti_pihenoido_busz, out int DtOfStrangeCountry 
        )
        {

            int i = closed_day.actual_line - 1;
            if (i < 0) i = 9999;
            DtOfStrangeCountry = 0;

            while (closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.eof_week))
            {
                i--;
                if (i < 0) i = 9999;
            }

            try
            {
                DtOfStrangeCountry
             = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).DtOfStrangeCountry;
            }
            catch { }
            last_d_heti_pihenoido_busz = 0;

            last_d_heti_pihenoido = 0;

            end_of_last_weekly_rest = new DateTime(0);
            Join_to_week = 0;
            dt = 0;

            // find Last weekly rest
            while (closed_day.closed[i].stop_work >= start_main && !closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null))
            {
                i--;
                if (i < 0) i = 9999;
            }
            // Only artificial, forced normal and normal weekly rests stop this walk, so reduced,
            // postponed, forced reduced and bus rests are skipped. Otherwise it matches the
            // seven-output FindLast_weekly_rest, including the silent fallbacks to 0.
            while (!closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.Null) && !(closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.artificial_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.forced_normal_weekly_rest) || closed_day.closed[i].type_of_res_of_day.Equals(type_of_rest.normal_weekly_rest)))
            {
                i--;
                if (i < 0) i = 9999;
            }
            end_of_last_weekly_rest = closed_day.closed[i].end_rest;
            try
            {
                last_d_heti_pihenoido_busz
             = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).last_d_heti_pihenoido_busz;
            }
            catch { }
            try
            {
                last_d_heti_pihenoido
                   = ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).last_d_heti_pihenoido;
            }
            catch { }
            try
            {
                dt = (int)(((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).date.Subtract(
                    ((start_stop_points)(StartStopList[closed_day.closed[i].join_events])).start_main).TotalSeconds);
            }
            catch { }
            Join_to_week = closed_day.closed[i].no_week_start2;

            return closed_day.closed[i].type_of_res_of_day;
        }


        /// <summary>
        /// Pairs a week number with the real weekly working time copied from one start_stop_points
        /// entry.
        /// </summary>
        public class SumWeeklyWorkingTimeRealStr
        {
            public int No_week;
            public int SumWeeklyWorkingTimeReal;
            public SumWeeklyWorkingTimeRealStr(start_stop_points es)
            {
                //ez a  forditott időszámítási különbség - 1 óra, ha erre nem volt vált, akkor hibás lesz már a számsítás!
                No_week = myshared.MyAetrDate.WeekToBaseUTC(es.end_event.AddHours(-1));
                SumWeeklyWorkingTimeReal = es.SumWeeklyWorkingTimeReal;

            }
        }

        /// <summary>
        /// Rounds to the nearest whole minute by converting to Unix seconds and back; the result
        /// always has DateTimeKind.Utc.
        /// </summary>
        private DateTime DateTimeRoundingToMinute(DateTime date)
        {
            // SpecifyKind relabels the value without shifting its clock time, so a local or
            // unspecified input keeps its wall-clock digits.
            date = System.DateTime.SpecifyKind(date, DateTimeKind.Utc);
            double unixTimestamp = ConvertToTimestamp(date);
            // Adding 30 before truncating rounds to the nearest minute, with exactly 30 seconds
            // rounding up. For example, 89 s becomes 60 and 90 s becomes 120. Sub-second fractions
            // are kept in the sum.
            double roundInto = Math.Truncate((unixTimestamp + 30) / 60) * 60;
            return UnixTimeStampToDateTime(roundInto);
        }

        double ConvertToTimestamp(DateTime value)
        {
            // DateTime subtraction ignores Kind, so the seconds are counted from the epoch's
            // wall-clock value whatever kind value has; fractional seconds are kept.
            return (value - new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc)).TotalSeconds;
        }

        private DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp);
            dtDateTime = System.DateTime.SpecifyKind(dtDateTime, DateTimeKind.Utc);

            return dtDateTime;
        }

        /// <summary>
        /// Returns 0 when TryParse fails, as for null, empty, non-numeric or out-of-range text, so
        /// a failed parse cannot be told apart from the input 0.
        /// </summary>
        private int StringToInt(string input)
        {
            int x;
            if (Int32.TryParse(input, out x))
                return x;
            else
                return 0;
        }

        private partial class working_day_to_25_hoursStr
        {
            /// <summary>
            /// Auto-properties keep their type defaults until set: the DateTimes start at
            /// DateTime.MinValue, the ints at 0, closedday at null and impossible at false.
            /// </summary>
            public DateTime EndOfLastWeeklyrest { get; set; }
            public DateTime EndOfLastWeeklyrest_Bus { get; set; }
            public DateTime NextWeeklyrest { get; set; }
            public int NextWeeklyrest_pointer { get; set; }
            public int number_of_reduced_daily_rest_of_week { get; set; }
            public int closed_pointer { get; set; }
            public int fine_dailyrest_normal { get; set; }
            public int fine_dailyrest_reduced { get; set; }
            public int fine_dailyrest_divided { get; set; }
            public int max_numberof_long_day { get; set; }
            public closed_day_b_rec closedday { get; set; }
            public int CycleDuration { get; set; }
            public int NoEventsLine { get; set; }
            public DateTime date { get; set; }
            public int actual_dt { get; set; }
            public Boolean impossible { get; set; }
        }
        #endregion
    }
}
