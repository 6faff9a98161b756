/*
 * Builds a set of timestamped debug file paths, placed either in the temp folder or beside a given
 * input file, and offers text helpers and report entry points that send debug output to those
 * paths. The constructors fix the paths once, and later calls only choose which stored path to
 * write to. Text reaches disk through report_comment with a file name, which appends one quoted
 * CSV cell per line. The ferry methods and report_closed also copy output to the two ferry files
 * while the Write_Ferry flag is on. The static helpers turn second counts, DateTime values,
 * booleans and the ClassAETR enums into strings for these reports.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.IO;
using PDL;

namespace csharptest
{
    public class ClassDEBUG
    {
        /// <summary>
        /// Set by Write_Ferry_true and cleared by Write_Ferry_false; while it is set, report_closed
        /// also copies each record to the ferry closed file.
        /// </summary>
        private bool Write_Ferry = false;
        /// <summary>
        /// Together with stopDebug, the default window spans the whole DateTime range until the
        /// three-argument constructor or set_Write_Debug narrows it.
        /// </summary>
        private DateTime startDebug = DateTime.MinValue;
        private DateTime stopDebug = DateTime.MaxValue;
        /// <summary>
        /// The single-file-name constructors assign all the path fields from here through
        /// Ferry_Closed_debug_FileName except Wage_debug. The (FileName, date) constructor sets
        /// only Wage_debug and leaves these null.
        /// </summary>
        private string RepFileName;
        private string BreakFileName;
        private string SequenceFileName;
        private string ClosedFileName;
        private string WeeklyFileName;
        private string SumFileName;
        private string FutureFileName;
        private string DaysFileName;
        private string TheoriticalFileName;
        private string Covid_19_FileName;
        private string vehicles_base_on_events_FileName;
        private string Theoretical_weeklyrest_FileName;
        private string Guidance7_FileName;
        private string Wage_debug;
        private string Ferry_Rep_debug_FileName;
        private string Ferry_Closed_debug_FileName;
        /// <summary>
        /// Holds the last text passed to future_comment; starts empty.
        /// </summary>
        private string comment = "";
        private int[] SUM_FINE = new int[11];

        public ClassDEBUG(string FileName, DateTime date)
        {
            // Only Wage_debug is assigned here, and CreateDebugHeaders is not called, so the other
            // paths stay null and the window keeps its defaults. Example: FileName " drv " gives
            // the temp folder, a backslash, "drv", a 14-digit local yyyyMMddHHmmss timestamp and
            // "_minmum_wage.csv".
            Wage_debug = Path.GetTempPath() + "\\" + FileName.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + "_minmum_wage.csv";
        }
        public ClassDEBUG(string dddFileName)
        {
            // An empty name puts every file in the temp folder with the 14-digit timestamp as a
            // shared prefix, so two instances created in the same second get identical paths.
            if (dddFileName == "")
            {
                string dddPath = Path.GetTempPath() + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");

                RepFileName = dddPath + "_rep.csv";
                BreakFileName = dddPath + "_break.csv";
                SequenceFileName = dddPath + "_seguence.txt";
                ClosedFileName = dddPath + "_closed.csv";
                WeeklyFileName = dddPath + "_weekly.csv";
                FutureFileName = dddPath + "_future.csv";
                TheoriticalFileName = dddPath + "_theoritical.csv";
                vehicles_base_on_events_FileName = dddPath + "_vehicles_base_on_events.csv";
                // In this branch the sum, days, Covid and weekly-rest names begin with a backslash
                // after the timestamp, so they point inside a folder named by the timestamp rather
                // than beside the other files.
                SumFileName = dddPath + "\\sum.csv";
                DaysFileName = dddPath + "\\_days.csv";
                Covid_19_FileName = dddPath + "\\_Covid_19.csv";
                Theoretical_weeklyrest_FileName = dddPath + "\\_theoreticalweeklyrests.csv";
                // The Guidance7 name keeps a space after "_rep_".
                Guidance7_FileName = dddPath + "_rep_ Guidance7.csv";
                Ferry_Rep_debug_FileName = dddPath + "_ferry_rep.csv";
                Ferry_Closed_debug_FileName = dddPath + "_ferry_closed.csv";
            }
            else
            {
                // A null dddFileName passes the empty check, and GetDirectoryName(null) returns
                // null, so Trim throws here. A bare name such as "trip.ddd" yields "" and falls
                // back to the temp folder.
                string dddPath = Path.GetDirectoryName(dddFileName).Trim();
                if (dddPath.Trim() == "")
                {
                    dddPath = Path.GetTempPath();
                }
                else
                {
                    // Adds the separator that GetDirectoryName leaves off, so the file stem does
                    // not merge into the last folder name.
                    dddPath = dddPath + "\\";
                }

                // Example: "C:\data\trip.ddd" gives "C:\data\trip" plus the timestamp, so
                // RepFileName ends in the digits followed by "rep.csv". In this branch the rep,
                // break, sequence, closed, weekly and future suffixes have no leading underscore.
                string dddName = dddPath + Path.GetFileNameWithoutExtension(dddFileName) + DateTime.Now.ToString("yyyyMMddHHmmss");
                RepFileName = dddName + "rep.csv";
                BreakFileName = dddName + "break.csv";
                SequenceFileName = dddName + "seguence.txt";
                ClosedFileName = dddName + "closed.csv";
                WeeklyFileName = dddName + "weekly.csv";
                FutureFileName = dddName + "future.csv";
                TheoriticalFileName = dddName + "_theoritical.csv";
                vehicles_base_on_events_FileName = dddName + "_vehicles_base_on_events.csv";
                Theoretical_weeklyrest_FileName = dddName + "_theoreticalweeklyrests.csv";
                // The sum path takes neither the file stem nor the timestamp, so it is the same
                // for every run from one folder. With a bare file name the directory is "", and
                // the path becomes "\sum.csv" rather than falling back to temp.
                SumFileName = Path.GetDirectoryName(dddFileName) + "\\sum.csv";
                DaysFileName = dddName + "_days.csv";
                Covid_19_FileName = dddName + "_Covid_19.csv";
                Guidance7_FileName = dddName + "_rep_ Guidance7.csv";
                Ferry_Rep_debug_FileName = dddName + "_ferry_rep.csv";
                Ferry_Closed_debug_FileName = dddName + "_ferry_closed.csv";
            }

            CreateDebugHeaders();
        }
        public ClassDEBUG(string dddFileName, DateTime startDebug, DateTime stopDebug)
        {
            // The path rules are those of the one-argument constructor, including the temp
            // fallback and the sum.csv that has no timestamp.
            if (dddFileName == "")
            {
                string dddPath = Path.GetTempPath() + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
                RepFileName = dddPath + "_rep.csv";
                BreakFileName = dddPath + "_break.csv";
                SequenceFileName = dddPath + "_seguence.txt";
                ClosedFileName = dddPath + "_closed.csv";
                WeeklyFileName = dddPath + "_weekly.csv";
                FutureFileName = dddPath + "_future.csv";
                TheoriticalFileName = dddPath + "_theoritical.csv";
                vehicles_base_on_events_FileName = dddPath + "_vehicles_base_on_events.csv";
                SumFileName = dddPath + "\\sum.csv";
                DaysFileName = dddPath + "\\sum.csv";
                Covid_19_FileName = dddPath + "\\_Covid_19.csv";
                Theoretical_weeklyrest_FileName = dddPath + "\\_theoreticalweeklyrests.csv";
                Guidance7_FileName = dddPath + "_rep_ Guidance7.csv";
                Ferry_Rep_debug_FileName = dddPath + "_ferry_rep.csv";
                Ferry_Closed_debug_FileName = dddPath + "_ferry_closed.csv";
            }
            else
            {
                string dddPath = Path.GetDirectoryName(dddFileName).Trim();

                if (dddPath.Trim() == "")
                {
                    dddPath = Path.GetTempPath();
                }
                else
                {
                    dddPath = dddPath + "\\";
                }

                string dddName = dddPath + Path.GetFileNameWithoutExtension(dddFileName) + DateTime.Now.ToString("yyyyMMddHHmmss");
                RepFileName = dddName + "rep.csv";
                BreakFileName = dddName + "break.csv";
                SequenceFileName = dddName + "seguence.txt";
                ClosedFileName = dddName + "closed.csv";
                WeeklyFileName = dddName + "weekly.csv";
                FutureFileName = dddName + "future.csv";
                TheoriticalFileName = dddName + "_theoritical.csv";
                vehicles_base_on_events_FileName = dddName + "_vehicles_base_on_events.csv";
                Theoretical_weeklyrest_FileName = dddName + "_theoreticalweeklyrests.csv";
                SumFileName = Path.GetDirectoryName(dddFileName) + "\\sum.csv";
                DaysFileName = dddName + "_days.csv";
                Covid_19_FileName = dddName + "_Covid_19.csv";
                Guidance7_FileName = dddName + "_rep_ Guidance7.csv";
                Ferry_Rep_debug_FileName = dddName + "_ferry_rep.csv";
                Ferry_Closed_debug_FileName = dddName + "_ferry_closed.csv";
            }

            CreateDebugHeaders();
            // The window is stored after CreateDebugHeaders, so during that call startDebug and
            // stopDebug still hold MinValue and MaxValue.
            this.startDebug = startDebug;
            this.stopDebug = stopDebug;
        }

        

        /// <summary>
        /// Both ends are stored as given, with no check on their order.
        /// </summary>
        public void set_Write_Debug(DateTime startDebug, DateTime stopDebug)
        {
            this.startDebug = startDebug;
            this.stopDebug = stopDebug;
        }
        /// <summary>
        /// Sets the flag before writing, then marks both ferry files with "on " plus the comment
        /// and a blank "" row. The marker is written even if the flag was already on.
        /// </summary>
        public void Write_Ferry_true(string comment)
        {
            Write_Ferry = true;

            report_comment("on " + comment, Ferry_Rep_debug_FileName);
            report_comment("", Ferry_Rep_debug_FileName);

            report_comment("on " + comment, Ferry_Closed_debug_FileName);
            report_comment("", Ferry_Closed_debug_FileName);
        }
        /// <summary>
        /// Clears the flag and writes an "off " marker to both ferry files, without the blank row
        /// that the on marker and Ferry_comment add.
        /// </summary>
        public void Write_Ferry_false(string comment)
        {
            Write_Ferry = false;

            report_comment("off " + comment, Ferry_Rep_debug_FileName);
            report_comment("off " + comment, Ferry_Closed_debug_FileName);
        }

        /// <summary>
        /// Writes the comment and a blank row to both ferry files whatever the Write_Ferry flag
        /// holds.
        /// </summary>
        public void Ferry_comment(string comment)
        {
            report_comment(comment, Ferry_Rep_debug_FileName);
            report_comment("", Ferry_Rep_debug_FileName);

            report_comment(comment, Ferry_Closed_debug_FileName);
            report_comment("", Ferry_Closed_debug_FileName);
        }

        /// <summary>
        /// Date and time follow the current culture's short date and long time patterns, so the
        /// text differs between machines.
        /// </summary>
        public static string datetimetostr(DateTime d)
        {
            return d.ToShortDateString() + " " + d.ToLongTimeString();
        }
        /// <summary>
        /// The argument is treated as seconds. Example: 3725 gives hour 1, remainder 125, min 2 and
        /// sec 5, so the result is "1:02:05". Hours are not padded, so 360000 gives "100:00:00".
        /// </summary>
        public static string mintodate(int sec)
        {
            try
            {
                string sec_neg = "";
                if (sec < 0)
                {
                    // A negative duration is shown as its absolute value with a "***" prefix
                    // rather than a minus sign, so -3725 gives "***1:02:05".
                    sec_neg = "***";
                }
                // Math.Abs(int.MinValue) throws OverflowException; the catch turns that into an
                // empty string.
                sec = Math.Abs(sec);
                // Integer division takes whole hours, and the subtraction leaves the remainder for
                // minutes and then seconds.
                int hour = sec / (3600);
                sec = sec - hour * 3600;
                int min = sec / (60);
                sec = sec - min * 60;

                return sec_neg + string.Format("{0:0}", hour) + ":" + string.Format("{0:00}", min) + ":" + string.Format("{0:00}", sec);
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// Uses the same split as mintodate but drops the seconds, truncating rather than rounding:
        /// 3725 gives "1:02" and 119 gives "0:01". There is no try block, so the OverflowException
        /// that Math.Abs throws for int.MinValue reaches the caller.
        /// </summary>
        public static string mintodate_withoutsec(int sec)
        {
            string sec_neg = "";
            if (sec < 0)
            {
                sec_neg = "***";
            }
            sec = Math.Abs(sec);
            int hour = sec / (3600);
            sec = sec - hour * 3600;
            int min = sec / (60);
            sec = sec - min * 60;

            return sec_neg + string.Format("{0:0}", hour) + ":" + string.Format("{0:00}", min);
        }
        /// <summary>
        /// Each typetostr overload maps an enum member to its name for the reports. A value with no
        /// case, such as an integer cast to the enum, yields "".
        /// </summary>
        public static string typetostr(ClassAETR.type_of_break break_type)
        {
            switch (break_type)
            {
                case ClassAETR.type_of_break.min15:
                    return "min15";
                case ClassAETR.type_of_break.min30:
                    return "min30";
                case ClassAETR.type_of_break.min45:
                    return "min45";
                case ClassAETR.type_of_break.rest:
                    return "rest";

                case ClassAETR.type_of_break.non:
                    return "non";

                case ClassAETR.type_of_break.rest9:
                    return "rest9";

                case ClassAETR.type_of_break.rest93:
                    return "rest93";

                case ClassAETR.type_of_break.rest11:
                    return "rest11";

                case ClassAETR.type_of_break.weeklyrest24:
                    return "weeklyrest24";

                case ClassAETR.type_of_break.weeklyrest45:
                    return "weeklyrest45";
                case ClassAETR.type_of_break.restwithdynamictime:
                    return "restwithdynamictime";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_rest rest)
        {
            switch (rest)
            {
                case ClassAETR.type_of_rest.forced_closed_day:
                    return "forced_closed_day";
                case ClassAETR.type_of_rest.reduced_daily_rest:
                    return "reduced_daily_rest";
                case ClassAETR.type_of_rest.divided_daily_rest:
                    return "divided_daily_rest";
                case ClassAETR.type_of_rest.normal_daily_rest:
                    return "normal_daily_rest";
                case ClassAETR.type_of_rest.staff_daily_rest:
                    return "staff_daily_rest";
                case ClassAETR.type_of_rest.reduced_weekly_rest:
                    return "reduced_weekly_rest";
                case ClassAETR.type_of_rest.normal_weekly_rest:
                    return "normal_weekly_rest";
                case ClassAETR.type_of_rest.forced_reduced_weekly_rest:
                    return "forced_reduced_weekly_rest";
                case ClassAETR.type_of_rest.forced_normal_weekly_rest:
                    return "forced_normal_weekly_rest";
                case ClassAETR.type_of_rest.pressured_normal_weekly_rest:
                    return "pressured_normal_weekly_rest";
                case ClassAETR.type_of_rest.pressured_reduced_weekly_rest:
                    return "pressured_reduced_weekly_rest";
                case ClassAETR.type_of_rest.fine_normal_weekly_rest:
                    return "fine_normal_weekly_rest";
                case ClassAETR.type_of_rest.eof_week:
                    return "eof_week";
                case ClassAETR.type_of_rest.eof_month:
                    return "eof_month";
                case ClassAETR.type_of_rest.artificial_weekly_rest:
                    return "artificial_weekly_rest";
                case ClassAETR.type_of_rest.non:
                    return "non";
                case ClassAETR.type_of_rest.postponed_reduced_weekly_rest:
                    return "postponed_reduced_weekly_rest";
                // Null here is an enum member, not a null reference.
                case ClassAETR.type_of_rest.Null:
                    return "Null";
                case ClassAETR.type_of_rest.bus_normal_reduced_weeklyrest:
                    return "bus_normal_reduced_weeklyrest";
                case ClassAETR.type_of_rest.bus_normal_normal_weeklyrest:
                    return "bus_normal_normal_weeklyrest";
                case ClassAETR.type_of_rest.return_homme:
                    return "return_homme";
                case ClassAETR.type_of_rest.compensation:
                    return "compensation";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_stay_statement possible_stay_statement)
        {
            switch (possible_stay_statement)
            {
                case ClassAETR.type_of_stay_statement.return_to_home:
                    return "return_to_home";
                case ClassAETR.type_of_stay_statement.at_home:
                    return "at_home";
                case ClassAETR.type_of_stay_statement.in_abroad:
                    return "in_abroad";
                case ClassAETR.type_of_stay_statement.home_abroad:
                    return "home_abroad";
                case ClassAETR.type_of_stay_statement.alternately_home_abroad:
                    return "alternately_home_abroad";
                case ClassAETR.type_of_stay_statement.Null:
                    return "Null";
            }
            return "";
        }
        /// <summary>
        /// The _type suffix is dropped, so reduced_weekly_rest_type prints as
        /// "reduced_weekly_rest", the same text type_of_rest uses.
        /// </summary>
        public static string typetostr(ClassAETR.type_of_weekly_rest rest)
        {
            switch (rest)
            {
                case ClassAETR.type_of_weekly_rest.reduced_weekly_rest_type:
                    return "reduced_weekly_rest";
                case ClassAETR.type_of_weekly_rest.weekly_rest_type:
                    return "weekly_rest";
                case ClassAETR.type_of_weekly_rest.non:
                    return "non";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_event_code event_type)
        {
            switch (event_type)
            {
                case ClassAETR.type_of_event_code.non:
                    return "non";
                case ClassAETR.type_of_event_code.first:
                    return "first";
                case ClassAETR.type_of_event_code.d_break:
                    return "d_break";
                case ClassAETR.type_of_event_code.driving:
                    return "driving";
                case ClassAETR.type_of_event_code.work:
                    return "work";
                case ClassAETR.type_of_event_code.availability:
                    return "availability";
                case ClassAETR.type_of_event_code.rest:
                    return "rest";
                case ClassAETR.type_of_event_code.place_change_vehicle:
                    return "place_change_vehicle";
                case ClassAETR.type_of_event_code.eof_week:
                    return "eof_week";
                case ClassAETR.type_of_event_code.eof_month:
                    return "eof_month";
                case ClassAETR.type_of_event_code.eof_day:
                    return "eof_day";
                case ClassAETR.type_of_event_code.close:
                    return "close";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_activity_block activity_block_type)
        {
            switch (activity_block_type)
            {
                case ClassAETR.type_of_activity_block.driving:
                    return "driving";
                case ClassAETR.type_of_activity_block.availability:
                    return "availability";
                case ClassAETR.type_of_activity_block.ambiguous:
                    return "ambiguous";
                case ClassAETR.type_of_activity_block.cannot_be_divided_day:
                    return "cannot_be_divided_day";
                case ClassAETR.type_of_activity_block.non_definitive:
                    return "non_definitive";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_overdriving_statement overdriving_statement)
        {
            switch (overdriving_statement)
            {
                case ClassAETR.type_of_overdriving_statement.Null:
                    return "Null";
                case ClassAETR.type_of_overdriving_statement.there_was_not_enough_break:
                    return "there_was_not_enough_break";
                case ClassAETR.type_of_overdriving_statement.one_hour_overdriving:
                    return "one_hour_overdriving";
                case ClassAETR.type_of_overdriving_statement.two_hours_overdriving:
                    return "two_hours_overdriving";
                case ClassAETR.type_of_overdriving_statement.could_not_compensate:
                    return "could_not_compensate";
            }
            return "";
        }
        public static string typetostr(ClassAETR.type_of_used_law used_law)
        {
            switch (used_law)
            {
                case ClassAETR.type_of_used_law.AETR:
                    return "AETR";
                case ClassAETR.type_of_used_law.Eu561:
                    return "Eu561";
                case ClassAETR.type_of_used_law.Brexit:
                    return "Brexit";
            }
            return "";
        }
        public static string typetostr(ClassAETR.LoadTypes loadtype)
        {
            switch (loadtype)
            {
                case ClassAETR.LoadTypes.Null:
                    return "Null";
                case ClassAETR.LoadTypes.Goods:
                    return "Goods";
                case ClassAETR.LoadTypes.Passengers:
                    return "Passengers";
                case ClassAETR.LoadTypes.RegularPassengerServices:
                    return "RegularPassengerServices";
            }
            return "";
        }
        public static string typetostr(ClassAETR.OperationTypes operationtype)
        {
            switch (operationtype)
            {
                case ClassAETR.OperationTypes.Null:
                    return "Null";
                case ClassAETR.OperationTypes.Load:
                    return "Load";
                case ClassAETR.OperationTypes.Unload:
                    return "Unload";
                case ClassAETR.OperationTypes.Load_Unload:
                    return "Load_Unload";
            }
            return "";
        }

        /// <summary>
        /// Gives lowercase "true" and "false", unlike bool.ToString, which yields "True" and
        /// "False".
        /// </summary>
        public static string booltostr(bool b)
        {
            if (b)
            {
                return "true";
            }
            return "false";
        }


        private void CreateDebugHeaders()
        {
        }

        public void report_theoretical_weeklyrests(ArrayList array, string comment)
        {
        }
        public void report_planStr(ArrayList array, string comment)
        {
        }
        public void report_planStr(ClassAETR.planStr rec)
        {
        }
        public void report_theoretical_weeklyrests(ClassAETR.weekly_restSTR rec)
        {
        }
        public void report_vehicles_base_on_event(ArrayList array)
        {
        }

        public void report_alldays(ArrayList Weeks)
        {
        }
        public void report_week_days(ArrayList Days)
        {
        }
        public void report_day(ClassREPORT.ReportDayStr day)
        {
        }
        public void report_fault(ClassREPORT.ReportFaultStr fault)
        {
        }

        /// <summary>
        /// Stores the comment in the comment field through future_comment, then reports the point
        /// through the future overload below.
        /// </summary>
        public void report_puffer(ClassAETR.future_start_stop_points es, string comment, int number)
        {
            this.future_comment(comment);
            report_puffer(es);
        }

        public void report_puffer(ClassAETR.future_start_stop_points es)
        {
        }

        /// <summary>
        /// Differs from future_comment only by the capital C. C# names are case-sensitive, so
        /// calling this one leaves the comment field unchanged.
        /// </summary>
        public void future_Comment(string comment)
        {
        }
        public void future_comment(string comment)
        {
            this.comment = comment;
        }

        public void report_theoritical(ClassAETR.start_stop_points es)
        {
        }
        public void report_theoritical(string comment)
        {
        }

        public void report_theoritical_compensation(string comment, ArrayList compensations)
        {

        }
        public void report_theoritical_compensation(string comment, ClassAETR.CompensationInternationalStr compensations)
        {

        }

        public void report_theoritical(string comment, ClassAETR.weekly_restSTR weeklyrest)
        {

        }

        public void report_comment(string comment)
        {
        }

        /// <summary>
        /// Opens the file in append mode, creating it if absent, and disposes the writer after one
        /// line, so each call reaches disk before returning. A null comment throws on Trim, and a
        /// null FileName throws from the StreamWriter constructor.
        /// </summary>
        public void report_comment(string comment, string FileName)
        {
            using (System.IO.StreamWriter SW = new System.IO.StreamWriter(FileName, true))
            {
                // The text is trimmed and wrapped in quotes with a trailing semicolon, so "  a b "
                // becomes "a b";. Whitespace-only input takes the else branch, so every call still
                // writes a row.
                if (comment.Trim() != "")
                {
                    SW.Write("\"" + comment.Trim() + "\";");
                }
                else
                {
                    SW.Write("\"\";");
                }

                SW.WriteLine();
            }
        }

        /// <summary>
        /// Logs the text through the single-argument report_comment, then reports the point through
        /// the overload that takes -1.
        /// </summary>
        public void report_puffer(string comment, ClassAETR.start_stop_points es)
        {
            report_comment(comment);
            report_puffer(es);
        }

        /// <summary>
        /// Forwards with actualline set to -1.
        /// </summary>
        public void report_puffer(ClassAETR.start_stop_points es)
        {
            report_puffer(es, -1);
        }

        /// <summary>
        /// Forwards the same way as the one-argument form, with actualline set to -1.
        /// </summary>
        public void report_puffer(ClassAETR.start_stop_points es, string text)
        {
            report_puffer(es, -1);
        }

        public void report_puffer(ClassAETR.start_stop_points es, int actualline)
        {
        }
        public void report_puffer_Guidance7(ArrayList array)
        {
        }
        public void report_puffer_Guidance7(ClassAETR.start_stop_points es, int actualline)
        {
        }
        public void report_puffer_theoretical(ClassAETR.start_stop_points es, int actualline)
        {

        }
        public void report_Possible_weekly_rests(ArrayList Possible_weekly_rests)
        {
        }
        public void DumpReport(ArrayList StartStopList)
        {
        }
        public void write_break(ClassAETR.last_break_record[] break_decition, ArrayList StartStopList)
        {
        }
        /// <summary>
        /// Forwards with an empty Name.
        /// </summary>
        public void full_report_closed(ClassAETR.closed_day_rec closed_day)
        {
            full_report_closed(closed_day, "");
        }

        public void full_report_closed(ClassAETR.closed_day_rec closed_day, string Name)
        {
        }

        public void report_closed(string Name)
        {
        }
        /// <summary>
        /// Always writes to the closed file first, then writes a second copy to the ferry closed
        /// file only while Write_Ferry is set. The ferry file therefore holds only the records
        /// written between the on and off markers.
        /// </summary>
        public void report_closed(ClassAETR.closed_day_b_rec rec, int index)
        {
            report_closed(rec, index, ClosedFileName);
            if (Write_Ferry)
            {
                report_closed(rec, index, Ferry_Closed_debug_FileName);
            }
        }
        public void report_closed(ClassAETR.closed_day_b_rec rec, int index, string FileName)
        {
        }


        private void show_sequence(string msg, int step)
        {
        }

        private void show_sequence(string msg, string golyo, int step)
        {
        }

        private void show_sequence(DateTime moment,
          string msg,
          string sequence,
          int fine,
          string strRest,
          int intRest,
          int step)
        {

        }
        private void show_sequence(DateTime moment,
          string msg,
          string sequence,
          int fine,
          string strRest,
          int intRest,
          int step, bool flgnewline)
        {
        }
        /// <summary>
        /// Copies the leading run of 'X', 'Y' and '.' characters and stops at the first other
        /// character, so {'X','.','Y','Z','X'} builds "X.Y". A null array throws on Length.
        /// </summary>
        public void show_sequence(char[] golyok)
        {
            string s = "";

            for (int i = 0; i < golyok.Length; i++)
            {
                if (golyok[i] == 'X')
                {
                    s = s + "X";
                }
                else if (golyok[i] == 'Y')
                {
                    s = s + "Y";
                }
                else if (golyok[i] == '.')
                {
                    s = s + ".";
                }
                else
                {
                    break;
                }
            }

        }
        public void report_puffer_Covid_19(ClassAETR.start_stop_points es)
        {
        }
        public void report_comment_Covid_19(string comment)
        {

        }

    }
}
