using System;
using System.Collections;
using System.Collections.Generic;

namespace csharptest
{
    public partial class ClassAETR
    {
        #region Ferry crossing (Art. 9)

        /// <summary>
        /// Puts a record in again after the list was cut back to the longest rest of a crossing. The
        /// records from its time on are dropped first, as each of them comes back this way.
        /// </summary>
        private void dddEventReAdd(bool dddstrangle, bool fromdb, bool artificial_widthdrawal_cardinsertion, int source, DateTime dddEventTime,
            type_of_events dddTypeOfEvent, type_of_event_code dddTypeOfEventCode, int dddSlot, bool dddStaff, int dddOdometer, string dddCountryCode,
            string dddNoPlate, int dddEntryTypeDailyWorkPeriod, bool dddFerry, bool dddAutoscope, int dddWorkTime, bool AddToLists, bool FerryReplay,
            bool Artificial, bool dddCardInserted, int dddFineCode, string dddHostCountry, int dddEventsDataBeginCode, int dddEventsDataEndCode,
            bool Save_Last_event, OperationTypes dddOperationType, LoadTypes dddLoadType, string dddCountryLeft, string dddCountryEntered)
        {
            foreach (ArrayList list in new ArrayList[] { dddEventList, dddEventForFerryList })
                while (list.Count > 0 && ((ddd_record)list[list.Count - 1]).dddEventTime >= dddEventTime)
                    list.RemoveAt(list.Count - 1);
            dddEventMain(dddstrangle, fromdb, artificial_widthdrawal_cardinsertion, source, dddEventTime, dddTypeOfEvent, dddTypeOfEventCode, dddSlot,
                dddStaff, dddOdometer, dddCountryCode, dddNoPlate, dddEntryTypeDailyWorkPeriod, dddFerry, dddAutoscope, dddWorkTime, AddToLists, FerryReplay,
                Artificial, dddCardInserted, dddFineCode, dddHostCountry, dddEventsDataBeginCode, dddEventsDataEndCode, true, Save_Last_event,
                dddOperationType, dddLoadType, dddCountryLeft, dddCountryEntered);
        }

        /// <summary>
        /// The rest parts (break points) of the current crossing, or null when it has none.
        /// former_event_num is the last point before the crossing; numdel, when positive, the first
        /// day close inside it, from where the points have to be rebuilt.
        /// </summary>
        private ArrayList CollecteFerryEvents(out int former_event_num, out ArrayList adjusted_groups, out int numdel, bool endKnown)
        {
            adjusted_groups = new ArrayList();
            numdel = 0;
            int first = StartStopList.Count - 1;
            while (first > 1 && ((start_stop_points)StartStopList[first - 1]).Ferry_statement)
                first--;
            former_event_num = first - 1;
            ArrayList ret = new ArrayList();
            for (int i = first; i < StartStopList.Count; i++)
            {
                start_stop_points p = (start_stop_points)StartStopList[i];
                if (p.event_code == type_of_event_code.rest && numdel == 0)
                    numdel = i;
                if (p.event_code == type_of_event_code.d_break && p.dt > 0)
                    ret.Add(new FerryOptimasationStr { EventPointer = i });
            }
            return ret.Count == 0 ? null : ret;
        }

        private int ferry_group_rest(FerryGroupsStr g)
        {
            int rest = 0;
            foreach (FerryOptimasationStr o in g.FerryGroup)
                rest += ((start_stop_points)StartStopList[o.EventPointer]).dt;
            return rest;
        }

        /// <summary>
        /// Joins the rest parts into groups, each broken at most twice and for at most one hour in
        /// all, longest group first. rcd_mode: one part alone is a regular daily rest (crew: 9 h);
        /// rcd_mode_reducedok: one part alone is a reduced daily rest still allowed.
        /// </summary>
        private ArrayList CreateFerryGroups(ArrayList ret, int former_event_num, out bool rcd_mode, out bool rcd_mode_reducedok)
        {
            rcd_mode = rcd_mode_reducedok = false;
            ArrayList groups = new ArrayList();
            if (ret == null)
                return null;
            FerryGroupsStr g = null;
            start_stop_points previous = null;
            int interrupts = 0, interrupt_dt = 0;
            foreach (FerryOptimasationStr o in ret)
            {
                start_stop_points p = (start_stop_points)StartStopList[o.EventPointer];
                if (p.dt >= (p.staff ? 9 * 3600 : daily_rest_t))
                    rcd_mode = true;
                else if (p.dt >= 9 * 3600 && p.no_reduced_daily_rest > 0)
                    rcd_mode_reducedok = true;
                if (previous != null)
                {
                    interrupts++;
                    interrupt_dt += (int)p.start_event.Subtract(previous.date).TotalSeconds;
                }
                if (g == null || interrupts > 2 || interrupt_dt > 3600)
                {
                    g = new FerryGroupsStr();
                    groups.Add(g);
                    interrupts = interrupt_dt = 0;
                }
                g.FerryGroup.Add(o);
                g.start_next_day = p.date;
                previous = p;
            }
            foreach (FerryGroupsStr x in groups)
                x.Is_it_weeklyrest = ferry_group_rest(x) >= 24 * 3600;
            groups.Sort(Comparer<FerryGroupsStr>.Create((a, b) => ferry_group_rest(b).CompareTo(ferry_group_rest(a))));
            return groups;
        }

        /// <summary>
        /// The best group's rest (groups[0]): from last_break1 (= arrival, its first part) to date
        /// (the end of its last part, point last_count). mindt is its rest, ferrybreak the longest
        /// single part; prohibit when it is too short to close a day.
        /// </summary>
        private int decide_last_break_main(ArrayList groups, out DateTime arrival, out DateTime date, out DateTime last_break1, out int last_count,
            out int mindt, out int last_reduced_daily_rest, out int ferrybreak, out bool prohibit, out bool arrival_not)
        {
            arrival = date = last_break1 = new DateTime();
            last_count = StartStopList.Count - 1;
            mindt = ferrybreak = 0;
            last_reduced_daily_rest = events.no_reduced_daily_rest;
            arrival_not = events.End_Ferry_statement == DateTime.MinValue;
            prohibit = true;
            if (groups == null || groups.Count == 0)
                return 0;
            FerryGroupsStr g = (FerryGroupsStr)groups[0];
            start_stop_points first = (start_stop_points)StartStopList[((FerryOptimasationStr)g.FerryGroup[0]).EventPointer];
            start_stop_points last = (start_stop_points)StartStopList[((FerryOptimasationStr)g.FerryGroup[g.FerryGroup.Count - 1]).EventPointer];
            arrival = last_break1 = first.start_event;
            date = last.date;
            last_count = last.NoEventsLine;
            mindt = ferry_group_rest(g);
            foreach (FerryGroupsStr x in groups)
                foreach (FerryOptimasationStr o in x.FerryGroup)
                    ferrybreak = Math.Max(ferrybreak, ((start_stop_points)StartStopList[o.EventPointer]).dt);
            prohibit = mindt < minimum_rest;
            return mindt;
        }

        /// <summary>
        /// As above, for the day close on the best group: its rest, first point (last_count_stored,
        /// start mainstart), last point (last_count), the interruptions in it and its longest part
        /// (mindt). The replay counts the driving after the split into the new day, so none is
        /// moved (moved_driving_time).
        /// </summary>
        private int decide_last_break_main(ArrayList groups, out DateTime arrival, out DateTime date, out DateTime last_break1, out int last_count,
            out DateTime mainstart, out int last_count_stored, out int last_dt_ferry_interrupt, out int moved_driving_time, out int mindt,
            out bool prohibit, out bool arrival_not)
        {
            int rest = decide_last_break_main(groups, out arrival, out date, out last_break1, out last_count, out _, out _, out _, out prohibit, out arrival_not);
            mainstart = arrival;
            last_count_stored = last_count;
            last_dt_ferry_interrupt = moved_driving_time = mindt = 0;
            if (groups == null || groups.Count == 0)
                return 0;
            FerryGroupsStr g = (FerryGroupsStr)groups[0];
            last_count_stored = ((FerryOptimasationStr)g.FerryGroup[0]).EventPointer;
            last_dt_ferry_interrupt = (int)date.Subtract(arrival).TotalSeconds - rest;
            foreach (FerryOptimasationStr o in g.FerryGroup)
                mindt = Math.Max(mindt, ((start_stop_points)StartStopList[o.EventPointer]).dt);
            return rest;
        }

        /// <summary>
        /// The crossing's rest is judged without joining its parts: only the part now ending counts.
        /// Returns whether that part alone closes the day. clear also drops the interruption count.
        /// </summary>
        private bool reclose_daily_rest(bool clear)
        {
            events.last_break_main = events.start_event;
            events.dt_ferry_interrupt = 0;
            if (clear)
                events.no_ferry_interrupt = 0;
            events.availability_time = events.dt;
            return events.dt >= minimum_rest;
        }

        /// <summary>
        /// The crossing is over: its points are no longer on a ferry.
        /// </summary>
        private void ChangeFerryStatementToFalse()
        {
            for (int i = StartStopList.Count - 1; i >= 0 && ((start_stop_points)StartStopList[i]).Ferry_statement; i--)
                ((start_stop_points)StartStopList[i]).Ferry_statement = false;
            events.Ferry_statement = false;
        }

        /// <summary>
        /// Seconds of activity (the interruptions of a rest) since from.
        /// </summary>
        private int re_count_dt_ferry_interrupt(DateTime from)
        {
            int dt = 0;
            for (int i = StartStopList.Count - 1; i > 0 && ((start_stop_points)StartStopList[i]).start_event >= from; i--)
            {
                start_stop_points p = (start_stop_points)StartStopList[i];
                if (p.event_code == type_of_event_code.driving || p.event_code == type_of_event_code.work || p.event_code == type_of_event_code.availability)
                    dt += p.dt;
            }
            return dt;
        }

        #endregion
    }
}
