/*
 * Reconciles weekly-rest fines and compensation bookkeeping across two shared structures: the ring
 * of rest records in closed_day.closed and the event list StartStopList, linked by each record's
 * join_events index. The newest record sits at actual_line - 1. Backward walks wrap from 0 to
 * 9999, forward walks wrap to 0 at deep_closed, and several scans end only on a record of type
 * Null. calc_fine_weeklyrest runs a fixed sequence: compensate, CompensateWithChangeResttype,
 * compensate again, a week-window cutoff, CheckTheReducedWeeklyrestRight, and finally the fine
 * calculations written onto events. calc_fine_weeklyrest_start_over_144, FitBusFine and
 * FitNotEnoughWeeklyrest overwrite fine fields on events, and FitBusFine can also reclassify rest
 * records and undo compensation links.
 */
using System;

namespace csharptest
{
    public partial class ClassAETR
    {
        /// <summary>
        /// For each event carrying a weekly-rest fine, tries reading the rest record joined to that
        /// event as a daily rest inside a postponed bus weekly rest. That period runs from the
        /// previous weekly rest to the next one. The new reading is kept only when its two bus
        /// fines total less than the event's current weekly-rest fines. Separately, it clears
        /// fine_break on the next driving event after an event fined under fine_break3h.
        /// </summary>
        private void FitBusFine()
        {                   
            for (int i = 0; i < StartStopList.Count; ++i)
            {
                // Postponement is judged from the previous event, which must both allow bus
                // postponement and carry passenger occasional service, so the first event (i == 0)
                // never qualifies.
                bool bPostponeenabled = false;

                if (i > 0)
                {
                    bPostponeenabled = ((start_stop_points)StartStopList[i - 1]).BusPostponeenabled && ((start_stop_points)StartStopList[i - 1]).occasionalPassengerService == LoadTypes.Passengers;
                }

                start_stop_points p_or = (start_stop_points)StartStopList[i];

                // The sum of the four weekly-rest fines serves as the amount passed to getFineTo
                // and as the cost of the current reading in the comparison further down.
                if (p_or.fine_weeklyrest_reduced + p_or.fine_weeklyrest_normal + p_or.fine_bus_weeklyrest + p_or.fine_weeklyrest_start_over_144 > 0)
                {
                    if (bPostponeenabled)
                    {
                        // Allowance added to d_weekly_rest_busz_max when the span is tested below:
                        // the getFineTo result for the over-288 fine type at the current fine
                        // total, less OneMinute.
                        int limit_1152_fine = FINE.getFineTo(type_of_Fine.Fine_bus_weeklyrest_start_over_288, p_or.fine_weeklyrest_reduced + p_or.fine_weeklyrest_normal + p_or.fine_bus_weeklyrest + p_or.fine_weeklyrest_start_over_144, set_type_of_Fine_modification(p_or.date)) - OneMinute;

                        // The closing event's availability_time must exceed this value before any
                        // alternative fine is computed.
                        int limit_24 = FINE.getFineTo(type_of_Fine.Fine_bus_weeklyrest, p_or.fine_weeklyrest_reduced + p_or.fine_weeklyrest_normal + p_or.fine_bus_weeklyrest + p_or.fine_weeklyrest_start_over_144, set_type_of_Fine_modification(p_or.date));

                        // The backward scans in this method wrap from index 0 to 9999 and also
                        // test for 9999 as "not found", so they stop when they pass the start of
                        // the ring instead of going around it.
                        int closed_day_pointer = closed_day.actual_line - 1;
                        if (closed_day_pointer < 0)
                        {
                            closed_day_pointer = 9999;
                        }

                        // Walks back from the newest record to the rest record whose join_events
                        // is this event; that index is kept in szint for the reclassification
                        // below.
                        while (i != closed_day.closed[closed_day_pointer].join_events && closed_day_pointer != 9999)
                        {
                            closed_day_pointer--;

                            if (closed_day_pointer < 0)
                            {
                                closed_day_pointer = 9999;
                            }
                        }

                        if (closed_day_pointer != 9999)
                        {
                            int szint = closed_day_pointer;

                            // Searches backward from the record before szint for the nearest
                            // normal or artificial weekly rest; its end_rest becomes the start of
                            // the span.
                            closed_day_pointer--;
                            if (closed_day_pointer < 0)
                            {
                                closed_day_pointer = 9999;
                            }

                            while (closed_day.closed[closed_day_pointer].type_of_res_of_day != type_of_rest.normal_weekly_rest && closed_day_pointer != 9999 && closed_day.closed[closed_day_pointer].type_of_res_of_day != type_of_rest.artificial_weekly_rest)
                            {
                                closed_day_pointer--;

                                if (closed_day_pointer < 0)
                                {
                                    closed_day_pointer = 9999;
                                }
                            }

                            DateTime Start_of_split_weeklyrest = closed_day.closed[closed_day_pointer].end_rest;

                            closed_day_pointer = szint;

                            // Searches forward from szint + 1 for the next normal or artificial
                            // weekly rest, wrapping to 0 at deep_closed; the 9999 test in this
                            // loop does not stop a forward walk.
                            closed_day_pointer++;
                            if (closed_day_pointer >= deep_closed)
                            {
                                closed_day_pointer = 0;
                            }

                            while (closed_day.closed[closed_day_pointer].type_of_res_of_day != type_of_rest.normal_weekly_rest && closed_day_pointer != 9999 && closed_day.closed[closed_day_pointer].type_of_res_of_day != type_of_rest.artificial_weekly_rest)
                            {
                                closed_day_pointer++;

                                if (closed_day_pointer >= deep_closed)
                                {
                                    closed_day_pointer = 0;
                                }
                            }

                            // Proceeds only when the later weekly rest found has an index below
                            // actual_line - 1.
                            if (closed_day_pointer < (closed_day.actual_line - 1))
                            {
                                DateTime End_of_split_weeklyrest = closed_day.closed[closed_day_pointer].end_of_workday;

                                // Seconds from the previous weekly rest's end to the end of the
                                // workday before the next one. For example, with
                                // d_weekly_rest_busz_max 1000 and limit_1152_fine 200, a span of
                                // 1150 passes and 1250 does not.
                                int span = (int)End_of_split_weeklyrest.Subtract(Start_of_split_weeklyrest).TotalSeconds;

                                if (span <= d_weekly_rest_busz_max + limit_1152_fine)
                                {
                                    start_stop_points p_closing = (start_stop_points)StartStopList[closed_day.closed[closed_day_pointer].join_events];

                                    int available_time = ((start_stop_points)StartStopList[closed_day.closed[closed_day_pointer].join_events]).availability_time;

                                    // With limit_24 at 500, an availability_time of 500 is skipped
                                    // and 501 goes on to the fine comparison.
                                    if (available_time > limit_24)
                                    {
                                        // The span's excess over d_weekly_rest_busz_max feeds the
                                        // over-288 fine, and the closing event's availability_time
                                        // feeds the bus fine. Both use the fine modification for
                                        // the date where the span starts.
                                        int fine_over_288 = FINE.calc_fine_bus_weeklyrest_start_over_288(span - d_weekly_rest_busz_max, closed_day.closed[closed_day_pointer].join_events, StartStopList, closed_day, closed_day_pointer,set_type_of_Fine_modification(Start_of_split_weeklyrest));

                                        int fine_bus = FINE.calc_fine_bus_weeklyrest(available_time, closed_day.closed[closed_day_pointer].join_events, StartStopList, closed_day, closed_day_pointer, set_type_of_Fine_modification(Start_of_split_weeklyrest));

                                        // Switches only when strictly cheaper: current fines of
                                        // 300 against 100 + 150 = 250 switch, while 250 against
                                        // 250 keep the current fines.
                                        if (p_or.fine_weeklyrest_reduced + p_or.fine_weeklyrest_normal + p_or.fine_bus_weeklyrest + p_or.fine_weeklyrest_start_over_144 > fine_over_288 + fine_bus)
                                        {
                                            p_or.fine_weeklyrest_reduced = p_or.fine_weeklyrest_normal = p_or.fine_bus_weeklyrest = p_or.fine_weeklyrest_start_over_144 = 0;

                                            // If szint had taken compensation from another record,
                                            // that link is undone before szint stops being a
                                            // weekly rest.
                                            if (closed_day.closed[szint].compensated_week != 0)
                                            {
                                                closed_day.closed[szint].compensated_week = 0;

                                                int returned_time = closed_day.closed[szint].compensated_time;

                                                closed_day.closed[szint].compensated_time = 0;

                                                DateTime old_join = closed_day.closed[szint].join;

                                                closed_day.closed[szint].join = new DateTime(0L);

                                                int donor = closed_day_pointer;

                                                // Forward scan from the later weekly rest for the
                                                // record whose end_rest equals szint's old join. It
                                                // wraps at deep_closed to 0, and index 0 is treated
                                                // as not found, so nothing is returned if the scan
                                                // reaches it.
                                                while (closed_day.closed[donor].end_rest != old_join && donor != 0)
                                                {
                                                    donor++;
                                                    if (donor >= deep_closed)
                                                    {
                                                        donor = 0;
                                                    }
                                                }
                                                if (donor != 0)
                                                {
                                                    // Returns the time to the donor. With returned_time
                                                    // 3600, a donor holding compensated_time 3600 and
                                                    // compensation_time 0 ends with 0 and 3600, and its
                                                    // join is cleared because nothing remains
                                                    // compensated.
                                                    closed_day.closed[donor].compensated_time -= returned_time;
                                                    closed_day.closed[donor].compensation_time += returned_time;

                                                    if (closed_day.closed[donor].compensated_time == 0)
                                                    {
                                                        closed_day.closed[donor].join = new DateTime(0L);
                                                    }
                                                }
                                            }

                                            // szint becomes a normal daily rest with daily_rest_t
                                            // as base. Its compensation_time is recomputed as
                                            // actual_dt - daily_rest_t - compensated_time, e.g. 50
                                            // - 40 - 0 = 10.
                                            closed_day.closed[szint].postponed_bus_weekleyrest = false;
                                            closed_day.closed[szint].previous_type_of_res_of_day = closed_day.closed[szint].type_of_res_of_day;
                                            closed_day.closed[szint].type_of_res_of_day = type_of_rest.normal_daily_rest;
                                            closed_day.closed[szint].base_of_compensation = daily_rest_t;
                                            closed_day.closed[szint].sum_postponed_bus_weekleyrest = 0;
                                            closed_day.closed[szint].compensation_time = closed_day.closed[szint].actual_dt - closed_day.closed[szint].base_of_compensation - closed_day.closed[szint].compensated_time;
                                            // The alternative fines move to the span's closing
                                            // event. The later weekly rest is marked as a
                                            // postponed bus weekly rest carrying availability_time
                                            // as its sum, which calc_fine_weeklyrest reads to
                                            // compute fine_bus_weeklyrest, and its no_week_start2
                                            // is realigned to no_week_start.
                                            p_closing.fine_bus_weeklyrest_start_over_288 = fine_over_288;
                                            p_closing.fine_bus_weeklyrest = fine_bus;
                                            closed_day.closed[closed_day_pointer].postponed_bus_weekleyrest = true;

                                            closed_day.closed[closed_day_pointer].sum_postponed_bus_weekleyrest = p_closing.availability_time;
                                            closed_day.closed[closed_day_pointer].no_week_start2 = closed_day.closed[closed_day_pointer].no_week_start;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // When an event is fined under fine_break3h and is not driving, the first later
                // event with positive continuously_driving loses its fine_break. That gap then
                // carries only the three-hour fine.
                if (p_or.fine_break3h > 0 && p_or.continuously_driving < 0)
                {
                    // The search starts at the event's NoEventsLine index, not at i.
                    int next_driving = p_or.NoEventsLine;

                    while (next_driving < StartStopList.Count)
                    {
                        if (((start_stop_points)StartStopList[next_driving]).continuously_driving > 0)
                        {
                            break;
                        }
                        next_driving++;
                    }

                    // If no later driving event exists, nothing is cleared.
                    if (next_driving < StartStopList.Count)
                    {
                        ((start_stop_points)StartStopList[next_driving]).fine_break = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps at most one of fine_bus_weeklyrest and fine_weeklyrest_start_over_144 per event,
        /// choosing the smaller non-zero fine and keeping the bus fine on a tie. Bus 200 with
        /// over-144 300 clears the over-144 fine; bus 0 with over-144 300 changes nothing; bus 300
        /// with over-144 200 clears the bus fine.
        /// </summary>
        private void FitNotEnoughWeeklyrest()
        {
            for (int i = 0; i < StartStopList.Count; ++i)
            {
                if (((start_stop_points)StartStopList[i]).fine_bus_weeklyrest > 0 || ((start_stop_points)StartStopList[i]).fine_weeklyrest_start_over_144 > 0)
                {
                    if (((start_stop_points)StartStopList[i]).fine_bus_weeklyrest <= ((start_stop_points)StartStopList[i]).fine_weeklyrest_start_over_144)
                    {
                        if (((start_stop_points)StartStopList[i]).fine_bus_weeklyrest > 0)
                        {
                            ((start_stop_points)StartStopList[i]).fine_weeklyrest_start_over_144 = 0;
                        }
                    }
                    else if (((start_stop_points)StartStopList[i]).fine_weeklyrest_start_over_144 > 0)
                    {
                        ((start_stop_points)StartStopList[i]).fine_bus_weeklyrest = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Walks every rest record from the newest back to the first Null record. For each
        /// weekly-rest kind joined to a valid event, it stores an over-start fine on that event:
        /// the over-288 bus fine when bus rules and postponement apply, otherwise the over-144
        /// fine. Either fine is computed only when the matching last-rest value is negative.
        /// </summary>
        private void calc_fine_weeklyrest_start_over_144()
        {
            int line = closed_day.actual_line - 1;
            if (line < 0)
            {
                line = 9999;
            }

            // The loop ends only on a Null record; at index 0 it wraps to 9999 and keeps going,
            // unlike the scans in FitBusFine.
            while (closed_day.closed[line].type_of_res_of_day != type_of_rest.Null)
            {
                if (closed_day.closed[line].type_of_res_of_day == type_of_rest.normal_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.artificial_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.fine_normal_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.forced_normal_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.forced_reduced_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.postponed_reduced_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.reduced_weekly_rest)
                {
                    int join_events = closed_day.closed[line].join_events;

                    if (join_events >= 0 && join_events < StartStopList.Count)
                    {
                        // Once this bus branch is taken, a non-negative last_d_heti_pihenoido_busz
                        // yields no fine at all; the over-144 branch is reached only when bus
                        // rules or BusPostponeenabled do not hold.
                        if (((ISBUS && EnableISBUS) || ((start_stop_points)StartStopList[join_events]).occasionalPassengerService == LoadTypes.Passengers) && ((start_stop_points)StartStopList[join_events]).BusPostponeenabled)
                        {
                            // Only a negative value is fined, and it is negated so the fine
                            // function gets a positive amount: -600 is passed as 600.
                            if (((start_stop_points)StartStopList[join_events]).last_d_heti_pihenoido_busz < 0)
                            {
                                // UseNewVersion and fine_modification are instance fields set from
                                // this event's date before each call, so after the walk they hold
                                // the values of the last event fined.
                                UseNewVersion = ((start_stop_points)StartStopList[join_events]).date >= ModificationDate;
                                fine_modification = set_type_of_Fine_modification(((start_stop_points)StartStopList[join_events]).date);
                                ((start_stop_points)StartStopList[join_events]).fine_bus_weeklyrest_start_over_288 = FINE.calc_fine_bus_weeklyrest_start_over_288(-((start_stop_points)StartStopList[join_events]).last_d_heti_pihenoido_busz, join_events, StartStopList, closed_day, line, fine_modification);
                            }
                        }
                        else if (((start_stop_points)StartStopList[join_events]).last_d_heti_pihenoido < 0)
                        {
                            UseNewVersion = ((start_stop_points)StartStopList[join_events]).date >= ModificationDate;
                            fine_modification = set_type_of_Fine_modification(((start_stop_points)StartStopList[join_events]).date);
                            ((start_stop_points)StartStopList[join_events]).fine_weeklyrest_start_over_144 = FINE.calc_fine_weeklyrest_start_over_144(-((start_stop_points)StartStopList[join_events]).last_d_heti_pihenoido,join_events, StartStopList, closed_day, line,fine_modification, closed_day.closed[line].internationalcompensation_time_reduce_D_weekly_rest_max);
                        }
                    }
                }

                line--;

                if (line < 0)
                {
                    line = 9999;
                }
            }
        }

        /// <summary>
        /// Settles compensation across the rest ring and then writes weekly-rest fines onto the
        /// joined events. The order matters. The first compensate pairs deficits with later
        /// records, and CompensateWithChangeResttype covers some remaining deficits by changing a
        /// donor's rest type. The second compensate retries with the changed records. Records still
        /// open past the window become fine_normal_weekly_rest, and the fortnight check may force
        /// further records to forced_normal_weekly_rest before the switch below fines them.
        /// </summary>
        private void calc_fine_weeklyrest()
        {
            int newest = closed_day.actual_line - 1;

            if (newest < 0)
            {
                newest = 9999;
            }

            // Week number of the newest record, used as the current week in the cutoff below.
            int no_week_start = closed_day.closed[newest].no_week_start;

            int line = newest;

            while (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
            {
                line--;
                if (line < 0)
                {
                    line = 9999;
                }
            }

            type_of_rest type_of_rest_of_day = closed_day.closed[line].type_of_res_of_day;

            compensate();

            for (int i = 0; i < deep_closed; i++)
            {
                if (closed_day.closed[i].must_compensation)
                {
                    CompensateWithChangeResttype(i, closed_day.closed[i].no_week_stop);
                }
            }

            compensate();

            for (int i = 0; i < deep_closed; i++)
            {
                // A record left open whose no_week_start2 is more than three weeks behind is
                // closed as a fined normal weekly rest: with no_week_start2 10 it is reclassified
                // once the current week is 14, but not at 13. postponed_reduced_weekly_rest
                // records are left open.
                if (closed_day.closed[i].must_compensation && closed_day.closed[i].no_week_start2 + 3 < no_week_start && closed_day.closed[i].type_of_res_of_day != type_of_rest.postponed_reduced_weekly_rest)
                {
                    closed_day.closed[i].previous_type_of_res_of_day = closed_day.closed[i].type_of_res_of_day;
                    closed_day.closed[i].type_of_res_of_day = type_of_rest.fine_normal_weekly_rest;
                    closed_day.closed[i].must_compensation = false;
                    closed_day.closed[i].base_of_compensation = weekly_rest_t;
                    closed_day.closed[i].compensation_time = 0;
                }
            }

            // This step can turn reduced and fined records into forced_normal_weekly_rest, which
            // the switch below then fines.
            CheckTheReducedWeeklyrestRight();

            for (int i = 0; i < deep_closed; i++)
            {
                int join_events = this.closed_day.closed[i].join_events;

                if (join_events >= 0 && join_events < this.StartStopList.Count)
                {
                    // The fine version and modification follow each record's joined event date,
                    // and are recomputed per record.
                    this.UseNewVersion = (((start_stop_points)this.StartStopList[join_events]).date >= ClassAETR.ModificationDate);

                    this.fine_modification = this.set_type_of_Fine_modification(((start_stop_points)this.StartStopList[join_events]).date);

                    // Bus fine for a normal or reduced weekly rest that FitBusFine or an earlier
                    // run marked as postponed, using the stored sum as the amount.
                    if ((ClassAETR.ISBUS && ClassAETR.EnableISBUS) || ((start_stop_points)this.StartStopList[join_events]).occasionalPassengerService == LoadTypes.Passengers)
                    {
                        if (this.closed_day.closed[i].type_of_res_of_day == type_of_rest.normal_weekly_rest || this.closed_day.closed[i].type_of_res_of_day == type_of_rest.reduced_weekly_rest)
                        {
                            if (this.closed_day.closed[i].postponed_bus_weekleyrest)
                            {
                                if (this.closed_day.closed[i].sum_postponed_bus_weekleyrest > 0)
                                {
                                    ((start_stop_points)this.StartStopList[join_events]).fine_bus_weeklyrest = this.FINE.calc_fine_bus_weeklyrest(this.closed_day.closed[i].sum_postponed_bus_weekleyrest, this.closed_day.closed[i].join_events, this.StartStopList, this.closed_day, i, set_type_of_Fine_modification(this.closed_day.closed[i].end_of_workday));
                                }
                            }
                        }
                    }

                    // Once a record's fine is computed and it no longer needs compensation, it is
                    // marked deleted_event so later runs skip it; a record that still needs
                    // compensation is re-fined on each run.
                    if (!this.closed_day.closed[i].deleted_event)
                    {
                        if (join_events >= 0 && join_events < this.StartStopList.Count)
                        {
                            switch (this.closed_day.closed[i].type_of_res_of_day)
                            {
                                case type_of_rest.forced_reduced_weekly_rest:
                                    {
                                        ((start_stop_points)this.StartStopList[join_events]).fine_weeklyrest_reduced = FINE.calc_fine_weeklyrest_reduced(this.closed_day.closed[i].rest_last, this.closed_day.closed[i].join_events, this.StartStopList, this.closed_day, i, set_type_of_Fine_modification(this.closed_day.closed[i].end_of_workday));
                                        if (!this.closed_day.closed[i].must_compensation)
                                        {
                                            this.closed_day.closed[i].deleted_event = true;
                                        }
                                        break;
                                    }
                                case type_of_rest.forced_normal_weekly_rest:
                                    {
                                        ((start_stop_points)this.StartStopList[join_events]).fine_weeklyrest_normal = this.FINE.calc_fine_weeklyrest_normal(this.closed_day.closed[i].rest_last, this.closed_day.closed[i].join_events, this.StartStopList, this.closed_day, i, set_type_of_Fine_modification(this.closed_day.closed[i].end_of_workday));
                                        if (!this.closed_day.closed[i].must_compensation)
                                        {
                                            this.closed_day.closed[i].deleted_event = true;
                                        }
                                        break;
                                    }
                                // A fined normal weekly rest carries only the normal fine, so any
                                // reduced fine on the same event is cleared.
                                case type_of_rest.fine_normal_weekly_rest:
                                    {
                                        ((start_stop_points)this.StartStopList[join_events]).fine_weeklyrest_normal = this.FINE.calc_fine_weeklyrest_normal(this.closed_day.closed[i].rest_last, this.closed_day.closed[i].join_events, this.StartStopList, this.closed_day, i, set_type_of_Fine_modification(this.closed_day.closed[i].end_of_workday));
                                        ((start_stop_points)this.StartStopList[join_events]).fine_weeklyrest_reduced = 0;
                                        if (!this.closed_day.closed[i].must_compensation)
                                        {
                                            this.closed_day.closed[i].deleted_event = true;
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks back from the newest record to the first Null record and tests each reduced,
        /// forced or fined weekly rest against the fortnight rule; failing records become
        /// forced_normal_weekly_rest.
        /// </summary>
        private void CheckTheReducedWeeklyrestRight()
        {
            int line = closed_day.actual_line;

            line--;

            if (line < 0)
            {
                line = 9999;
            }

            while (closed_day.closed[line].type_of_res_of_day != type_of_rest.Null)
            {
                if (closed_day.closed[line].type_of_res_of_day == type_of_rest.reduced_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.forced_reduced_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.forced_normal_weekly_rest || closed_day.closed[line].type_of_res_of_day == type_of_rest.fine_normal_weekly_rest)
                {
                    if (!CheckNoWeekelyrestsAndNoReducedWeeklyretsLastFornigth(line))
                    {
                        // When the record's two week numbers differ, it is first retested with
                        // no_week_start2 reset to no_week_start; the reset stays even if the
                        // retest also fails.
                        if (closed_day.closed[line].no_week_start != closed_day.closed[line].no_week_start2)
                        {
                            closed_day.closed[line].no_week_start2 = closed_day.closed[line].no_week_start;

                            if (!CheckNoWeekelyrestsAndNoReducedWeeklyretsLastFornigth(line))
                            {
                                closed_day.closed[line].type_of_res_of_day = type_of_rest.forced_normal_weekly_rest;
                            }
                        }
                        else
                        {
                            closed_day.closed[line].type_of_res_of_day = type_of_rest.forced_normal_weekly_rest;
                            // With the week numbers already equal, a failure also raises the
                            // international-transport fault flag when more than one reduced weekly
                            // rest abroad was counted.
                            if (closed_day.closed[line].no_reducedweeklyrest_in_abroad > 1)
                            {
                                closed_day.closed[line].fault_of_noweeklyrests_of_international_transport_driver = true;
                            }
                        }
                    }
                }

                line--;

                if (line < 0)
                {
                    line = 9999;
                }
            }
        }

        /// <summary>
        /// Fortnight test for the record at pointer, with W taken as its no_week_start2. Returns
        /// true when no later week has started yet. Otherwise it counts weekly rests in weeks W and
        /// W - 1 and passes only with at least one regular rest and two rests in all. One normal
        /// and one reduced pass; two reduced fail; a single normal fails.
        /// </summary>
        private bool CheckNoWeekelyrestsAndNoReducedWeeklyretsLastFornigth(int pointer)
        {
            int regular = 0;
            int reduced = 0;
            int no_week_start = closed_day.closed[pointer].no_week_start2;

            // Moves forward to the first record of week W + 1 or later; reaching a Null record
            // first means week W is still open, and the test passes.
            while (closed_day.closed[pointer].no_week_start2 < no_week_start + 1 && closed_day.closed[pointer].type_of_res_of_day != type_of_rest.Null)
            {
                pointer++;

                if (pointer >= deep_closed)
                {
                    pointer = 0;
                }
            }

            if (closed_day.closed[pointer].type_of_res_of_day == type_of_rest.Null)
            {
                return true;
            }

            // Steps back to the last record of week W so the count starts at the end of the
            // fortnight.
            while (closed_day.closed[pointer].no_week_start2 != no_week_start && closed_day.closed[pointer].type_of_res_of_day != type_of_rest.Null)
            {
                pointer--;

                if (pointer < 0)
                {
                    pointer = 9999;
                }
            }

            // The walk continues while a record belongs to week W or W - 1 by either week field,
            // or is an eof_week marker. Only no_week_start2 decides whether a record is counted.
            while (no_week_start == closed_day.closed[pointer].no_week_start2 || no_week_start - 1 == closed_day.closed[pointer].no_week_start2 || closed_day.closed[pointer].type_of_res_of_day == type_of_rest.eof_week || no_week_start == closed_day.closed[pointer].no_week_start || no_week_start - 1 == closed_day.closed[pointer].no_week_start)
            {
                if (no_week_start == closed_day.closed[pointer].no_week_start2 || no_week_start - 1 == closed_day.closed[pointer].no_week_start2)
                {
                    switch (closed_day.closed[pointer].type_of_res_of_day)
                    {
                        case type_of_rest.artificial_weekly_rest:
                        case type_of_rest.normal_weekly_rest:
                            {
                                regular++;
                                break;
                            }
                        case type_of_rest.forced_reduced_weekly_rest:
                        case type_of_rest.reduced_weekly_rest:
                        case type_of_rest.fine_normal_weekly_rest:
                        case type_of_rest.forced_normal_weekly_rest:
                            {
                                reduced++;
                                break;
                            }
                    }
                }
                pointer--;

                if (pointer < 0)
                {
                    pointer = 9999;
                }
            }

            return regular >= 1 && ((reduced + regular >= 2));
        }

        /// <summary>
        /// Covers a negative compensation_time at startpointer from one later record within three
        /// weeks of NoActulaWeek. The donor must be UnimportantNormalWeeklyrest with
        /// spare_compensation_time strictly above the deficit, and its rest type is demoted to make
        /// that time available. Both records are linked through join, and startpointer's deficit is
        /// cleared. Only the first suitable donor is used.
        /// </summary>
        private void CompensateWithChangeResttype(int startpointer, int NoActulaWeek)
        {
            if (closed_day.closed[startpointer].compensation_time < 0)
            {
                int donor = startpointer;

                // The check starts at startpointer itself, which is skipped as a donor, and the
                // window is measured by the donor's no_week_start.
                while (closed_day.closed[donor].no_week_start <= NoActulaWeek + 3)
                {
                    // The spare time must strictly exceed the deficit: a deficit of 3600 against a
                    // spare of 3600 is refused.
                    if (donor != startpointer && closed_day.closed[donor].UnimportantNormalWeeklyrest && -closed_day.closed[startpointer].compensation_time < closed_day.closed[donor].spare_compensation_time)
                    {
                        // previous_type_of_res_of_day is filled only when still Null, so an
                        // earlier saved type is not overwritten.
                        if (closed_day.closed[donor].previous_type_of_res_of_day.Equals(type_of_rest.Null))
                        {
                            closed_day.closed[donor].previous_type_of_res_of_day = closed_day.closed[donor].type_of_res_of_day;
                        }

                        // The donor becomes a daily rest when it may be shortened to 11 or 9; the
                        // 9 case picks staff, divided or reduced daily rest from the donor's
                        // flags.
                        if (closed_day.closed[donor].PossibleToReduceTo11)
                        {
                            closed_day.closed[donor].type_of_res_of_day = type_of_rest.normal_daily_rest;
                        }
                        else if (closed_day.closed[donor].PossibleToReduceTo9)
                        {
                            if (closed_day.closed[donor].staff)
                            {
                                closed_day.closed[donor].type_of_res_of_day = type_of_rest.staff_daily_rest;
                            }
                            else if (closed_day.closed[donor].divided)
                            {
                                closed_day.closed[donor].type_of_res_of_day = type_of_rest.divided_daily_rest;
                            }
                            else
                            {
                                closed_day.closed[donor].type_of_res_of_day = type_of_rest.reduced_daily_rest;
                            }
                        }
                        else
                        {
                            // Otherwise the donor becomes a postponed reduced weekly rest that now
                            // owes compensation itself. Every read of startpointer's negative
                            // compensation_time here comes before it is zeroed at the end.
                            closed_day.closed[donor].type_of_res_of_day = type_of_rest.postponed_reduced_weekly_rest;
                            closed_day.closed[donor].postponed_compensated_time = -closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[donor].spare_compensation_time += closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[donor].compensated_time += -closed_day.closed[startpointer].compensation_time;
                            // The donor's new deficit is rest_last less compensated_time, short of
                            // weekly_rest_t: with weekly_rest_t 100, rest_last 80 and
                            // compensated_time 10 it is -(100 - 70) = -30.
                            closed_day.closed[donor].compensation_time = -(weekly_rest_t - (closed_day.closed[donor].rest_last - closed_day.closed[donor].compensated_time));
                            closed_day.closed[donor].postponed_join = closed_day.closed[startpointer].end_rest;
                            closed_day.closed[donor].must_compensation = true;
                            closed_day.closed[donor].compensated = false;
                            closed_day.closed[donor].closed_event = false;
                            closed_day.closed[startpointer].compensated_time = -closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[startpointer].compensated_week = closed_day.closed[donor].no_week_start;
                            closed_day.closed[startpointer].join = closed_day.closed[donor].end_rest;
                            closed_day.closed[startpointer].compensation_time = 0;
                            closed_day.closed[startpointer].must_compensation = false;
                        }

                        // Bookkeeping for the daily-rest demotions. With spare 7200 and deficit
                        // 3600, the donor's compensation_time ends at 3600, its spare drops to
                        // 3600 and its compensated_time grows by 3600. startpointer's
                        // compensation_time is read before being zeroed last.
                        if (closed_day.closed[donor].PossibleToReduceTo11 || closed_day.closed[donor].PossibleToReduceTo9)
                        {
                            closed_day.closed[donor].compensation_time = closed_day.closed[donor].spare_compensation_time;
                            closed_day.closed[donor].compensated_time += -closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[donor].compensation_time += closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[donor].join = closed_day.closed[startpointer].end_rest;
                            closed_day.closed[donor].spare_compensation_time += closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[startpointer].compensated_time = -closed_day.closed[startpointer].compensation_time;
                            closed_day.closed[startpointer].compensated_week = closed_day.closed[donor].no_week_start;
                            closed_day.closed[startpointer].must_compensation = false;
                            closed_day.closed[startpointer].compensated = true;
                            closed_day.closed[startpointer].join = closed_day.closed[donor].end_rest;
                            closed_day.closed[startpointer].compensation_time = 0;
                        }

                        // Returns after the first qualifying donor, whichever branch was taken.
                        return;
                    }

                    donor++;

                    if (donor >= deep_closed)
                    {
                        donor = 0;
                    }

                    // The forward walk also ends at the first Null record.
                    if (closed_day.closed[donor].type_of_res_of_day.Equals(type_of_rest.Null))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starting from the newest rest record, after stepping past one eof_week marker, walks
        /// back in step with the record before it. Each pair is checked for up to ten weeks. While
        /// the older rest is a non-postponed normal weekly rest that does not end where the newer
        /// one's work starts, a newer normal weekly rest on its base weekly_rest_t gets
        /// compensation_time set to weekly_rest_t.
        /// </summary>
        private void fit_divided_weekly_rest_compensation_time()
        {
            
            int line = closed_day.actual_line - 1;

            if (line < 0)
            {
                line = 9999;
            }

            if (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
            {
                line--;

                if (line < 0)
                {
                    line = 9999;
                }
            }

            // Nothing is adjusted when the newest rest or the one before it is artificial.
            if (closed_day.closed[line].type_of_res_of_day == type_of_rest.artificial_weekly_rest)
            {
                return;
            }

            int older = line - 1;

            if (older < 0)
            {
                older = 9999;
            }

            if (closed_day.closed[older].type_of_res_of_day == type_of_rest.eof_week)
            {
                older--;

                if (older < 0)
                {
                    older = 9999;
                }
            }

            if (closed_day.closed[older].type_of_res_of_day == type_of_rest.artificial_weekly_rest)
            {
                return;
            }

            // Window limit fixed from the starting record: with week 30 the walk stops once line
            // reaches a record of week 20 or earlier.
            int oldest_week = closed_day.closed[line].no_week_start - 10;
            
            while (closed_day.closed[older].end_rest != closed_day.closed[line].start_work && oldest_week < closed_day.closed[line].no_week_start && closed_day.closed[older].type_of_res_of_day != type_of_rest.artificial_weekly_rest && closed_day.closed[older].type_of_res_of_day == type_of_rest.normal_weekly_rest && !closed_day.closed[older].postponed_bus_weekleyrest)
            {
                // The reset applies only to a normal weekly rest whose week numbers still agree
                // and whose base is weekly_rest_t.
                if (closed_day.closed[line].type_of_res_of_day == type_of_rest.normal_weekly_rest && closed_day.closed[line].no_week_start2 == closed_day.closed[line].no_week_start && closed_day.closed[line].base_of_compensation == weekly_rest_t)
                {
                    closed_day.closed[line].compensation_time = weekly_rest_t;
                }

                line--;
                
                if (line < 0)
                {
                    line = 9999;
                }

                older--;
                
                if (older < 0)
                {
                    older = 9999;
                }

                // At most one eof_week marker is skipped per step for each pointer.
                if (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
                {
                    line--;
                    
                    if (line < 0)
                    {
                        line = 9999;
                    }
                }

                if (closed_day.closed[older].type_of_res_of_day == type_of_rest.eof_week)
                {
                    older--;

                    if (older < 0)
                    {
                        older = 9999;
                    }
                }
            }
        }

        private void declassify_normal_Weekelyrest()
        {
            int line = closed_day.actual_line - 1;

            if (line < 0)
            {
                line = 9999;
            }

            if (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
            {
                line--;

                if (line < 0)
                {
                    line = 9999;
                }
            }

            _ = closed_day.closed[line].type_of_res_of_day;
        }

        /// <summary>
        /// Runs fit_divided_weekly_rest_compensation_time first. It then offers each closed record
        /// that still needs compensation, skipping eof_week markers, to compensation_process.
        /// </summary>
        private void compensate()
        {
            fit_divided_weekly_rest_compensation_time();

            // Starting just after actual_line and wrapping visits every slot except actual_line
            // once, from the oldest records to the newest at actual_line - 1.
            for (int i = (closed_day.actual_line + 1) % deep_closed; i != closed_day.actual_line; i = (i + 1) % deep_closed)
            {
                if (closed_day.closed[i].must_compensation && closed_day.closed[i].closed_event && closed_day.closed[i].type_of_res_of_day != type_of_rest.eof_week)
                {
                    compensation_process(i);
                }
            }
        }

        /// <summary>
        /// Looks for a later record within three weeks of i_line's no_week_start2 that can absorb
        /// i_line's negative compensation_time. On success it moves the deficit there, links both
        /// records through join and returns true. Finding an artificial weekly rest within three
        /// weeks of i_line's no_week_stop also returns true, but with no transfer.
        /// </summary>
        private bool compensation_process(int i_line)
        {
            int no_week_stop = closed_day.closed[i_line].no_week_stop;

            int i = (i_line + 1) % deep_closed;

            // The loop stops at i <= newest without wrapping, so it only scans records after i_line
            // when that range does not cross the end of the ring.
            for (int newest = (closed_day.actual_line - 1 + deep_closed) % deep_closed; i <= newest; i = (i + 1) % deep_closed)
            {
                // Records beyond week no_week_start2 + 3 end the search: for week 10, a record of
                // week 14 stops it.
                if (closed_day.closed[i].no_week_start > closed_day.closed[i_line].no_week_start2 + 3)
                {
                    break;
                }

                // An artificial weekly rest in the window ends the search with true but leaves
                // i_line's must_compensation set.
                if (closed_day.closed[i].type_of_res_of_day == type_of_rest.artificial_weekly_rest)
                {
                    if (closed_day.closed[i].no_week_start <= no_week_stop + 3)
                    {
                        return true;
                    }
                }
                else
                {
                    // A record starting exactly three weeks on and spanning more than one week,
                    // other than a reduced weekly rest, can give only its first-week capacity.
                    if (closed_day.closed[i_line].no_week_start2 + 3 == closed_day.closed[i].no_week_start && closed_day.closed[i].no_week_start != closed_day.closed[i].no_week_stop && closed_day.closed[i].type_of_res_of_day != type_of_rest.reduced_weekly_rest)
                    {
                        int compensation_time_in_first_week = closed_day.closed[i].compensation_time_in_first_week;

                        // Capacity is the larger of the two first-week counters.
                        if (compensation_time_in_first_week <= closed_day.closed[i].compensation_time_in_first_week_normaldaily_compansation_weeklyrest)
                        {
                            compensation_time_in_first_week = closed_day.closed[i].compensation_time_in_first_week_normaldaily_compansation_weeklyrest;
                        }

                        // If the deficit exceeds that capacity, this record is skipped and the
                        // search moves on; the broader test below is not tried for it.
                        if (-closed_day.closed[i_line].compensation_time <= compensation_time_in_first_week)
                        {
                            closed_day.closed[i_line].must_compensation = false;
                            closed_day.closed[i_line].compensated = true;
                            // The deficit moves to record i: with i_line at -3600 and i holding
                            // compensation_time 5000, i drops to 1400 and gains 3600 compensated,
                            // and i_line records 3600 compensated and ends at 0.
                            closed_day.closed[i].compensated_time = closed_day.closed[i].compensated_time - closed_day.closed[i_line].compensation_time;
                            closed_day.closed[i_line].compensated_time = -closed_day.closed[i_line].compensation_time;
                            closed_day.closed[i].compensation_time = closed_day.closed[i].compensation_time + closed_day.closed[i_line].compensation_time;
                            closed_day.closed[i].compensation_time_in_first_week = closed_day.closed[i].compensation_time_in_first_week + closed_day.closed[i_line].compensation_time;
                            closed_day.closed[i].compensation_time_in_first_week_normaldaily_compansation_weeklyrest = closed_day.closed[i].compensation_time_in_first_week_normaldaily_compansation_weeklyrest + closed_day.closed[i_line].compensation_time;
                            closed_day.closed[i_line].compensated_week = closed_day.closed[i].no_week_start;
                            closed_day.closed[i_line].compensation_time = 0;
                            closed_day.closed[i_line].join = closed_day.closed[i].end_rest;
                            // The join fields cross-link the two records by each other's end_rest.
                            closed_day.closed[i].join = closed_day.closed[i_line].end_rest;
                            return true;
                        }
                    }
                    else if (-closed_day.closed[i_line].compensation_time <= closed_day.closed[i].compensation_time && closed_day.closed[i].closed_event && closed_day.closed[i_line].stop_work < closed_day.closed[i].stop_work && closed_day.closed[i_line].no_week_start2 + 3 >= closed_day.closed[i].no_week_start)
                    {
                        // Any other record qualifies when its own compensation_time covers the
                        // deficit, it is closed, its work stops after i_line's, and it lies within
                        // the three-week window; the same transfer follows, without the first-week
                        // counters.
                        closed_day.closed[i_line].must_compensation = false;
                        closed_day.closed[i_line].compensated = true;
                        closed_day.closed[i].compensated_time = closed_day.closed[i].compensated_time - closed_day.closed[i_line].compensation_time;
                        closed_day.closed[i_line].compensated_time = -closed_day.closed[i_line].compensation_time;
                        closed_day.closed[i].compensation_time = closed_day.closed[i].compensation_time + closed_day.closed[i_line].compensation_time;
                        closed_day.closed[i_line].compensated_week = closed_day.closed[i].no_week_start;
                        closed_day.closed[i_line].compensation_time = 0;
                        closed_day.closed[i_line].join = closed_day.closed[i].end_rest;
                        closed_day.closed[i].join = closed_day.closed[i_line].end_rest;
                        return true;
                    }
                }
            }
            // No record in the window could take the deficit, so i_line keeps must_compensation;
            // compensate does not use this result.
            return false;
        }
    }
}
