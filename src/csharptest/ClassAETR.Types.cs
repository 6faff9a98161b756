using System;
using System.Collections;

namespace csharptest
{
    public partial class ClassAETR
    {
        #region Types

        /// <summary>
        /// Kind of rest a closed day ended with. Null (0) marks an unused slot of the closed-day
        /// ring; every ring walk stops there.
        /// </summary>
        public enum type_of_rest { Null, non, normal_daily_rest, reduced_daily_rest, divided_daily_rest, staff_daily_rest, forced_closed_day, normal_weekly_rest, reduced_weekly_rest, forced_normal_weekly_rest, forced_reduced_weekly_rest, pressured_normal_weekly_rest, pressured_reduced_weekly_rest, fine_normal_weekly_rest, postponed_reduced_weekly_rest, artificial_weekly_rest, bus_normal_reduced_weeklyrest, bus_normal_normal_weeklyrest, eof_week, eof_month, return_homme, compensation }

        /// <summary>
        /// Length class of a break (GetBreakType): min15/min30/min45 are break parts, rest93 a first
        /// part of a split daily rest (3 h), rest a shortened daily rest, rest9/rest11 reduced and
        /// regular daily rests, weeklyrest24/weeklyrest45 reduced and regular weekly rests.
        /// </summary>
        public enum type_of_break { non, min15, min30, min45, rest, rest9, rest93, rest11, weeklyrest24, weeklyrest45, restwithdynamictime }

        /// <summary>
        /// Result of break_main: the break leaves the day open (non), closes it on a rest, or closes
        /// it because the 24 (crew: 30) hours of the working day ran out (forced).
        /// </summary>
        public enum type_of_day_close { non, rest, forced }

        /// <summary>
        /// Origin of the data of a point; kept as int in EntryTypeDailyWorkPeriod.
        /// </summary>
        public enum type_of_source { type_of_recorded, type_of_generated, type_of_automatically_generated, type_of_manual_entries, type_of_serious_flaw }

        public enum type_of_used_law { AETR, Eu561, Brexit }

        public enum type_of_week { even, odd }

        public enum type_of_weekly_rest { non, weekly_rest_type, reduced_weekly_rest_type }

        public enum type_of_stay_statement { Null, return_to_home, at_home, in_abroad, home_abroad, alternately_home_abroad }

        public enum type_of_activity_block { driving, availability, ambiguous, cannot_be_divided_day, non_definitive }

        public enum type_of_overdriving_statement { Null, there_was_not_enough_break, one_hour_overdriving, two_hours_overdriving, could_not_compensate }

        public enum LoadTypes { Null, Goods, Passengers, RegularPassengerServices }

        public enum OperationTypes { Null, Load, Unload, Load_Unload }

        /// <summary>
        /// One value per kind of fine ClassFINE computes.
        /// </summary>
        public enum type_of_Fine { Fine_dailyrest_normal, Fine_dailyrest_reduced, Fine_weeklyrest_normal, Fine_weeklyrest_reduced, Fine_weeklyrest_start_over_144, Fine_bus_weeklyrest, Fine_bus_weeklyrest_start_over_288, Fine_break }

        /// <summary>
        /// Version of the fine rules in force at a date (set_type_of_Fine_modification), one per
        /// ModificationDate.
        /// </summary>
        public enum type_of_Fine_modification { Original, Modification20170127, Modification20210214, Modification20220202, Modification20230326, Modification20230901, Modification20240522 }

        /// <summary>
        /// One point of StartStopList: an activity from start_event to date, with the counters of
        /// the working day as they stand at its end. A rest point runs from start_main (rest start)
        /// to date (rest end). Times are in seconds.
        /// </summary>
        public class start_stop_points
        {
            public DateTime date, start_event, start_main, last_break_main, start_working, start_driving, end_event;
            public type_of_event_code event_code = type_of_event_code.first, last_event_code = type_of_event_code.Null;
            public int NoEventsLine, dt;
            public bool staff;
            public int oneday_rest, staff_oneday_rest, last_oneday_rest, staff_last_oneday_rest;
            public int longest_dt, longest_pos = -1;
            public bool divided_daily_rest_b, divided_daily_rest_b_by_ferry, break_over_4_5h;
            public int no_reduced_daily_rest = 3;
            // Daily driving so far, and what is left of the 9 h and of the extended 10 h.
            public int DailyDrivingTime, napivezeteseiido = 9 * 3600, meghosszabbitott_napivezetesiido = 10 * 3600;
            public int continuously_driving;
            // Break time gathered in the current break; on a rest point the length of the rest.
            public int availability_time;
            public int fine_weeklyrest_reduced, fine_weeklyrest_normal, fine_bus_weeklyrest, fine_weeklyrest_start_over_144, fine_bus_weeklyrest_start_over_288, fine_break3h, fine_break;
            // What is left of the 144 h (bus: 288 h) allowed before a weekly rest; negative = exceeded.
            public int last_d_heti_pihenoido, last_d_heti_pihenoido_busz;
            public int DtOfStrangeCountry;
            public bool BusPostponeenabled;
            public LoadTypes occasionalPassengerService;
            public string Country_code = "24", HostCountry_code = "24";
            public int EntryTypeDailyWorkPeriod;
            public bool Ferry_statement, Ferry_mistake;
            public DateTime Start_Ferry_statement, End_Ferry_statement = DateTime.MinValue, Close_Ferry_statement;
            public int no_ferry_interrupt, dt_ferry_interrupt;
            public int SumWeeklyWorkingTimeReal;

            public start_stop_points Copy()
            {
                return (start_stop_points)MemberwiseClone();
            }
        }

        /// <summary>
        /// One closed day (or weekly rest) in the closed_day ring.
        /// </summary>
        public class closed_day_b_rec
        {
            public type_of_rest type_of_res_of_day = type_of_rest.Null, previous_type_of_res_of_day = type_of_rest.Null;
            public int join_events = -1;
            public DateTime start_work, stop_work, end_of_workday, end_rest;
            public int rest_last, actual_dt;
            public int no_week_start, no_week_start2, no_week_stop;
            public int base_of_compensation, compensation_time, compensated_time, compensated_week, spare_compensation_time, postponed_compensated_time;
            public int compensation_time_in_first_week, compensation_time_in_first_week_normaldaily_compansation_weeklyrest;
            public bool must_compensation, compensated, closed_event;
            public DateTime join = new DateTime(0L), postponed_join = new DateTime(0L);
            public bool deleted_event;
            public bool UnimportantNormalWeeklyrest, PossibleToReduceTo11, PossibleToReduceTo9, staff, divided;
            public bool postponed_bus_weekleyrest;
            public int sum_postponed_bus_weekleyrest;
            public int no_reducedweeklyrest_in_abroad;
            public bool fault_of_noweeklyrests_of_international_transport_driver;
            public int internationalcompensation_time_reduce_D_weekly_rest_max;
            public type_of_used_law Used_law = type_of_used_law.Eu561;
            public DateTime EndofWatching4WeeksBlock;
            public int driverhostcountry, vehicleHostCountry, startrestcountry;
        }

        /// <summary>
        /// Ring of the closed days; actual_line is the next free slot.
        /// </summary>
        public class closed_day_rec
        {
            public closed_day_b_rec[] closed = new closed_day_b_rec[deep_closed];
            public int actual_line;

            public closed_day_rec()
            {
                for (int i = 0; i < deep_closed; i++)
                    closed[i] = new closed_day_b_rec();
            }
        }

        /// <summary>
        /// One incoming record as dddEventMain got it, kept for the ferry replays.
        /// </summary>
        public class ddd_record
        {
            public bool dddstrangle, fromdb, artificial_widthdrawal_cardinsertion;
            public int source;
            public DateTime dddEventTime;
            public type_of_events dddTypeOfEvent;
            public type_of_event_code dddTypeOfEventCode;
            public int dddSlot;
            public bool dddStaff;
            public int dddOdometer;
            public string dddCountryCode, dddNoPlate;
            public int dddEntryTypeDailyWorkPeriod;
            public bool dddFerry, dddAutoscope;
            public int dddWorkTime;
            public bool Artificial, dddCardInserted;
            public int dddFineCode;
            public string dddHostCountry;
            public int dddEventsDataBeginCode, dddEventsDataEndCode;
            public bool Save_Last_event;
            public OperationTypes dddOperationType;
            public LoadTypes dddLoadType;
            public string dddCountryLeft, dddCountryEntered;
        }

        /// <summary>
        /// Rest parts of a ferry crossing that may be joined into one rest.
        /// </summary>
        public class FerryGroupsStr
        {
            public bool Is_it_weeklyrest;
            public DateTime start_next_day;
            public ArrayList FerryGroup = new ArrayList();
        }

        /// <summary>
        /// A rest part of a crossing: index of its point in StartStopList.
        /// </summary>
        public class FerryOptimasationStr
        {
            public int EventPointer;
        }

        public class WeeklyrestsInLast28DaysStr
        {
            public DateTime start, stop;
            public int noweek;
            public type_of_rest type_of_res_of_day;
            public int driverhostcountry, vehicleHostCountry, startrestcountry;
            public type_of_used_law Used_law;
            public DateTime EndofWatching4WeeksBlock;
        }

        public class weekly_restSTR
        {
            public DateTime start_weekly_rest, stop_weekly_rest;
            public type_of_rest weekly_rest_type;
        }

        /// <summary>
        /// A break taken since continuous driving was last reset.
        /// </summary>
        public class last_break_record
        {
            public type_of_break break_type;
            public int dt;
        }

        public class planStr
        {
        }

        public class CompensationInternationalStr
        {
        }

        public class future_start_stop_points
        {
        }

        #endregion

        #region Fields

        public const int deep_closed = 10000;
        public const int OneMinute = 60;

        private int daily_rest_t = 11 * 3600;
        private int weekly_rest_t = 45 * 3600;
        private int d_weekly_rest_max = 144 * 3600;
        private int d_weekly_rest_busz_max = 288 * 3600;
        private int ketheti_vezetesiido_max = 90 * 3600;
        private const int continuously_driving_max = 4 * 3600 + 30 * 60;

        private start_stop_points events;
        private ArrayList StartStopList = new ArrayList();
        internal closed_day_rec closed_day = new closed_day_rec();
        private ArrayList dddEventList = new ArrayList();
        private ArrayList dddEventForFerryList = new ArrayList();
        private last_break_record[] break_decition = new last_break_record[0];
        private start_stop_points Last_event_before_artificial;
        private ArrayList Theoretical_possible_weekly_rests;
        private ArrayList WeeklyrestsInLast28Days;

        private ClassFINE FINE = new ClassFINE();
        private ClassUsedLaw UsedLaw = new ClassUsedLaw();
        private bool UseNewVersion;
        private type_of_Fine_modification fine_modification;
        private bool LetBestsolutionInTheFerry = true;
        private bool prohibitedcountdaydrivingtime = false;
        // Counts dddEventMain calls, so that a caller can tell that a ferry replay has already
        // taken its event in.
        private int processed_events;

        #endregion
    }
}
