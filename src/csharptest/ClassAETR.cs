/*
 * Closes an open ferry statement for the current driver record, and may also cancel it. The
 * decision uses the ferry event groups that CollecteFerryEvents and CreateFerryGroups build from
 * dddEventForFerryList. When the statement ends, StartStopList and the closed_day line table are
 * rolled back to a chosen break. The buffered ddd records after that point are then replayed
 * through dddEventMain, so daily rest, break and driving-time bookkeeping are recomputed as if the
 * ferry crossing were a rest. The method uses the shared events, StartStopList, closed_day and
 * dddEventForFerryList state throughout, and it reassigns events whenever list entries are
 * removed.
 */
namespace csharptest
{
    using  System;
    using  System.Collections;
    
    public partial class ClassAETR
    {
    	    /// <summary>
    	    /// Sets ProhibitCloseDay to false on most paths that end the statement. It returns true
    	    /// on the collect-failure, rcd and full-replay paths; several other paths also clear
    	    /// Ferry_statement but return false. Artificial forces the close check. nextevent and
    	    /// EndFerry are not read in this body.
    	    /// </summary>
    	    bool close_ferry_statement(ref bool ProhibitCloseDay, bool Artificial,type_of_event_code nextevent,bool EndFerry)
    	    {
        	// While the caller forbids closing the day, the statement is left open and nothing is
        	// changed.
        	if (ProhibitCloseDay) return(false);
            if (events.Ferry_statement == false) return(false);
	        // The start time is kept so that every replayed record can restore
	        // Start_Ferry_statement, which dddEventMain may overwrite during the replay.
	        DateTime org_start_ferry=events.Start_Ferry_statement;

	        // Because && binds tighter than ||, this reads as (too many interruptions or more than
	        // 3600 s of interruption, with the statement open) or (artificial close, or a
	        // generated, automatically generated, manual or serious-flaw work period entry). For
	        // example, 4 interruptions or 3601 s of interruption is enough on its own.
	        if ((events.no_ferry_interrupt > 3 || events.dt_ferry_interrupt > 3600) && events.Ferry_statement == true || (Artificial == true || events.EntryTypeDailyWorkPeriod == (int)type_of_source.type_of_generated || events.EntryTypeDailyWorkPeriod == (int)type_of_source.type_of_automatically_generated || events.EntryTypeDailyWorkPeriod == (int)type_of_source.type_of_manual_entries || events.EntryTypeDailyWorkPeriod == (int)type_of_source.type_of_serious_flaw))
	        {
	            DateTime last_break1=new DateTime();
	            DateTime date=new DateTime();
	            // These three locals and mainstart are defaults; decide_last_break_main overwrites
	            // them further down through out parameters.
	            int last_count=StartStopList.Count-1;
	            int last_count_stored=StartStopList.Count-1;
	            int last_dt_ferry_interrupt=events.dt_ferry_interrupt;
	            DateTime mainstart=events.start_main;
                int removenum;
                // numdel is an index into StartStopList. While it is positive, the list holds
                // entries beyond that index which must be discarded and rebuilt before the groups
                // can be trusted.
                ArrayList ret = CollecteFerryEvents(out int former_event_num, out ArrayList adjusted_groups, out int numdel,
                     events.End_Ferry_statement != DateTime.MinValue);
	            // A null result means no usable ferry events were found. The statement is then
	            // marked as a mistake and closed at the current event time.
	            if (ret == null)
		        {
		            events.Ferry_statement = false;
		            ProhibitCloseDay = false;
		            events.Ferry_mistake = true;
		            events.Close_Ferry_statement = events.date;
		            return true;
		        }
		        // Each pass truncates the list, replays the buffered ddd records and collects
		        // again, until CollecteFerryEvents reports nothing more to delete.
		        while (numdel > 0)
		        {
		            // This walks backwards from numdel past marker entries (end of day, week or
		            // month, rest, d_break, vehicle place change) to find a real activity entry.
		            // The loop body is empty on purpose.
		            for (removenum = numdel; removenum > 0 && (((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.eof_day || ((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.eof_month || ((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.eof_week || ((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.rest || ((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.d_break
                                  || ((start_stop_points)StartStopList[removenum]).event_code == type_of_event_code.place_change_vehicle); removenum--)
		            {
		            }
		            // If only marker entries lie down to index 0, there is nothing to rebuild
		            // from, so the statement is dropped as a mistake.
		            if (removenum <= 0) {
			            events.Ferry_mistake = true;
			            events.Ferry_statement = false;
                        return true;
                    }
		            // Cuts the list down to numdel entries but always keeps at least one. For
		            // example, with 10 entries and numdel 6, entries 6 to 9 are removed.
		            while (StartStopList.Count > numdel && StartStopList.Count > 1)
			            StartStopList.RemoveAt(StartStopList.Count-1);
		            // Trailing marker entries are stripped as well, so that events becomes the
		            // last real activity.
		            while (StartStopList.Count > 0 && (((start_stop_points)StartStopList[StartStopList.Count - 1]).event_code == type_of_event_code.eof_day || ((start_stop_points)StartStopList[StartStopList.Count-1]).event_code ==type_of_event_code.eof_month || ((start_stop_points)StartStopList[StartStopList.Count-1]).event_code ==type_of_event_code.eof_week
                            || ((start_stop_points)StartStopList[StartStopList.Count - 1]).event_code == type_of_event_code.rest || ((start_stop_points)StartStopList[StartStopList.Count - 1]).event_code == type_of_event_code.d_break
                            || ((start_stop_points)StartStopList[StartStopList.Count - 1]).event_code == type_of_event_code.place_change_vehicle))
			            StartStopList.RemoveAt(StartStopList.Count-1);
		            events = (start_stop_points) StartStopList[StartStopList.Count-1];

                    if (closed_day.actual_line > 0)
                    {
                        int line = closed_day.actual_line - 1;
                        while (line > 1 && (closed_day.closed[line].join_events > events.NoEventsLine ||
                            closed_day.closed[line].join_events < 0) )
                        {
                            closed_day.closed[line].type_of_res_of_day = type_of_rest.Null;
                            line--;
                        }
                        closed_day.actual_line = line+1;
                    }
		            // Finds the last buffered record not later than events.date. Replay starts
		            // there so that the truncated tail is rebuilt from the source records.
		            int cnt = dddEventForFerryList.Count -1 ;
		            while (cnt >= 0 && ((ddd_record) dddEventForFerryList[cnt]).dddEventTime>events.date)
			            cnt--;
		            // With no buffered record at or before the current point, the rebuild cannot
		            // start and the statement stays open.
		            if (cnt < 0) return (false);
		            // Only the first type-three record opens a fresh event struct. This gives the
		            // replay a clean current event starting at the truncation point.
		            bool firstone = false;
		            while (cnt < dddEventForFerryList.Count)
                    {
			            ddd_record x = ((ddd_record) dddEventForFerryList[cnt]);
			            if (!firstone && x.dddTypeOfEvent == type_of_events.three)
			            {
				            CreateNewEventStruct();
				            events.last_event_code=events.event_code;
				            events.event_code = x.dddTypeOfEventCode;
				            events.start_event = events.date;
				            events.start_main = events.date;
				            firstone = true;
			            }
			            events.Start_Ferry_statement = org_start_ferry;
			            dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot, x.dddStaff, x.dddOdometer, x.dddCountryCode,
				            x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod, x.dddFerry, x.dddAutoscope, x.dddWorkTime, false, true, x.Artificial,
                            x.dddCardInserted, x.dddFineCode, x.dddHostCountry, x.dddEventsDataBeginCode, x.dddEventsDataEndCode,false,x.Save_Last_event,
                            x.dddOperationType, x.dddLoadType, x.dddCountryLeft, x.dddCountryEntered);
			            cnt++;
		            }
		            // The groups are collected again after the rebuild. Here numdel decides
		            // whether another truncation pass is needed.
		            ret = CollecteFerryEvents(out former_event_num, out adjusted_groups, out numdel,events.End_Ferry_statement!=DateTime.MinValue);
		        }
		
		        bool rcd_mode = false, rcd_mode_reducedok = false;
		        // CreateFerryGroups also reports two modes through out parameters, and these are
		        // checked before any group handling.
		        ArrayList groups= CreateFerryGroups(ret, former_event_num, out rcd_mode, out rcd_mode_reducedok);
		        if (rcd_mode)
		        {
		            // In rcd mode the statement closes when a recorded ferry end lies between the
		            // start and the current time. It also closes when the interruption exceeds one
		            // hour and the daily rest so far exceeds daily_rest_t, or 9 h (32400 s) for
		            // staff records. Otherwise it is kept open for later events.
		            if ( events.Start_Ferry_statement < events.End_Ferry_statement && events.End_Ferry_statement < events.date ||
                        (events.dt_ferry_interrupt > 3600 && !events.staff && events.oneday_rest > daily_rest_t) ||
                        (events.dt_ferry_interrupt > 3600 && events.staff && events.oneday_rest > 9 * 3600))
			        {
				        events.Ferry_statement = false ;
				        ProhibitCloseDay = false;
				        return true;
			        }
		            else return false;
		        }
		
		        // The reduced-rest mode needs no rebuild, so only the flags are cleared.
		        if (rcd_mode_reducedok)
		        {
		          events.Ferry_statement = false;
		          ProhibitCloseDay = false;
		          return true;
		        }
		
		        // No groups could be formed while the forcing conditions hold. Unlike the entry
		        // test, this check does not require Ferry_statement.
		        if (groups == null && (events.no_ferry_interrupt > 3 || events.dt_ferry_interrupt > 3600 ||
			        events.EntryTypeDailyWorkPeriod == (int) type_of_source.type_of_generated ||
                    events.EntryTypeDailyWorkPeriod == (int) type_of_source.type_of_automatically_generated ||
			        events.EntryTypeDailyWorkPeriod== (int) type_of_source.type_of_manual_entries ||
                    events.EntryTypeDailyWorkPeriod== (int) type_of_source.type_of_serious_flaw)
                    )
		        {
                    // The previous StartStopList entry is flagged as a ferry-statement mistake, so
                    // that the mistake is attached to the entry before the current one.
                    if (StartStopList.Count >= 2)
                    {
                        ((start_stop_points)StartStopList[StartStopList.Count - 2]).Ferry_statement = true;
                        ((start_stop_points)StartStopList[StartStopList.Count - 2]).Ferry_mistake = true;
                    }
                    if (groups == null)
                    {
                        // Without a longest-rest position there is no rest to fall back on. The
                        // statement is cancelled and closed at the current time.
                        if (events.longest_pos == -1)
                        {   // ferry statement automatically cancelled
                            events.Ferry_statement = false;
                            events.Close_Ferry_statement = events.End_Ferry_statement = events.date;
                            ProhibitCloseDay = false;
                            return false;
                        }
                    }

			        // Otherwise the daily rest is recomputed without the ferry, and the mistake
			        // flag is cleared again.
			        reclose_daily_rest(true);
			        events.Ferry_mistake = false;
			        events.Ferry_statement = false;
			        return false;
		        }
		        // This branch handles a first group that is a weekly rest starting before
		        // MobilityIIntroduced. The ferry is then not merged into the rest; the records
		        // after the group are replayed as ordinary events.
		        if (groups != null && ((FerryGroupsStr) groups[0]).Is_it_weeklyrest && ((FerryGroupsStr) groups[0]).start_next_day < MobilityIIntroduced)
		        {
			        // t is the last ferry event of the first group. Its EventPointer marks the
			        // last StartStopList index that may survive.
			        FerryOptimasationStr t = (FerryOptimasationStr) ((FerryGroupsStr)groups[0]).FerryGroup[((FerryGroupsStr) groups[0]).FerryGroup.Count - 1];
			        // Pops entries past that pointer, entries flagged as ferry, and marker
			        // entries. The break when one entry remains keeps the list from emptying.
			        while (StartStopList.Count > 0 && (
				        StartStopList.Count-1>t.EventPointer || 
				        ((start_stop_points)StartStopList[StartStopList.Count-1]).Ferry_statement == true || 
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.rest ||
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.d_break || 
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_day || 
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_week || 
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.place_change_vehicle || 
				        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_month)
				        )
			        {
				        StartStopList.RemoveAt(StartStopList.Count-1);
				        if (StartStopList.Count == 1) break;
			        }
			        // Kept as a guard; events must not be read from an empty list.
			        if (StartStopList.Count-1 < 0) return(false);

                    events = (start_stop_points)StartStopList[StartStopList.Count - 1];
                    ClearFines();
			        // closed_day.closed is used as a ring: an index below 0 wraps to 9999, and
			        // lines of type eof_week are skipped going backwards.
			        int line = closed_day.actual_line - 1;
			        if (line < 0) line = 9999;
			        while (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
			        {
				        line--;
				        if (line < 0) line = 9999;
			        }

                    // With a single entry left, actual_line becomes 2. Otherwise, if the found
                    // line joined events beyond the last index, the code steps back to a line
                    // joined strictly before it, still skipping eof_week.
                    if (StartStopList.Count == 1)
                        closed_day.actual_line = StartStopList.Count + 1;
                    else if (closed_day.closed[line].join_events > StartStopList.Count - 1)
                    {
                        while (closed_day.closed[line].join_events >= StartStopList.Count - 1 || closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
                        {
                            line--;
                            if (line < 0) line = 9999;
                        }
                        closed_day.actual_line = line + 1;
                        // actual_line wraps to 0 when it reaches deep_closed.
                        if (closed_day.actual_line >= deep_closed) closed_day.actual_line = 0;
                    }

			        int cnt = dddEventForFerryList.Count - 1;
                    // A buffer with exactly one record stops here without a replay.
                    if (cnt == 0) return false;
			        // cnt ends at the last record not later than the rolled-back event time.
			        while (cnt >= 0 && ((ddd_record) dddEventForFerryList[cnt]).dddEventTime>events.date)
				        cnt--;
			        if (cnt < 0) return (false);

                    while (cnt < dddEventForFerryList.Count)
			        {
				        ddd_record x = ((ddd_record) dddEventForFerryList[cnt]);
				        // Replays every buffered record except ferry-type records flagged
				        // dddFerry. The crossing itself is therefore not re-entered, while the
				        // surrounding activity is.
				        if (x.dddTypeOfEvent != type_of_events.ferry || x.dddFerry == false)
				        dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot, x.dddStaff, x.dddOdometer, x.dddCountryCode,
					        x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod, x.dddFerry, x.dddAutoscope, x.dddWorkTime, false, false, x.Artificial,
					        x.dddCardInserted, x.dddFineCode, x.dddHostCountry, x.dddEventsDataBeginCode, x.dddEventsDataEndCode,false,x.Save_Last_event,
                            x.dddOperationType, x.dddLoadType,x.dddCountryLeft,x.dddCountryEntered);
				        cnt++;
			        }

			        // The statement flag is cleared through the helper instead of only on events.
			        ChangeFerryStatementToFalse();
			        ProhibitCloseDay = false;
			        return false;
		        }
		        // mindt, ferrybreak and last_reduced_daily_rest are filled by the
		        // ten-out-parameter overload of decide_last_break_main, whose return value is the
		        // shortest broken rest.
		        int mindt = 0, ferrybreak = 0, last_reduced_daily_rest = 0;
		        bool prohibit = false, arrival_not = false;
		        DateTime arrival = new DateTime();
		
		        int minimum_dt_broken = decide_last_break_main(groups, out arrival, out date, out last_break1, out last_count,
			        out mindt, out last_reduced_daily_rest,
			        out ferrybreak, out prohibit, out arrival_not);
	
		        if (groups != null && minimum_dt_broken >= minimum_rest)
		        {
			        // When the rest is shorter than daily_rest_t, reduced daily rests remain and
			        // LetBestsolutionInTheFerry is set, the fines for a normal and for a reduced
			        // daily rest are compared.
			        if (mindt < daily_rest_t && events.no_reduced_daily_rest > 0 && LetBestsolutionInTheFerry)
			        {
				        int fine1, fine2, virtaul_mindt;
				        // fine1 prices mindt as a normal daily rest.
				        fine1 = FINE.calc_fine_dailyrest_normal(mindt, events.NoEventsLine, StartStopList, set_type_of_Fine_modification(events.date));
				        virtaul_mindt = mindt;
				        // fine2 prices the shorter of mindt and ferrybreak as a reduced rest. For
				        // example, with mindt 36000 s and ferrybreak 34000 s, 34000 s is priced.
				        if (ferrybreak < virtaul_mindt) 
					        virtaul_mindt = ferrybreak;
				        fine2 = FINE.calc_fine_dailyrest_reduced(virtaul_mindt, events.NoEventsLine, StartStopList, set_type_of_Fine_modification(events.date));
				        if (fine2 < fine1)
				        {
					        // When the reduced rest is cheaper but the ferry break is under 9 h
					        // (32400 s), the statement is dropped. The daily rest is then reclosed
					        // without the ferry, and the previous entry's flags are cleared.
					        if (ferrybreak < 9 * 3600)
					        {
						        reclose_daily_rest(true);
                                if (StartStopList.Count >= 2)
						        {
							        ((start_stop_points)StartStopList[StartStopList.Count - 2]).Ferry_statement = false;
							        ((start_stop_points)StartStopList[StartStopList.Count - 2]).Ferry_mistake = false;
						        }
						        events.Ferry_statement = false;
						        events.Ferry_mistake = false;
						        return false;
					        }
					        // Otherwise the same rollback as the weekly-rest branch runs, followed
					        // by a fresh event struct, so that the replay starts a new current
					        // event at the rollback point.
					        FerryOptimasationStr t =
						        (FerryOptimasationStr) ((FerryGroupsStr) groups[0]).FerryGroup[((FerryGroupsStr) groups[0]).FerryGroup.Count - 1];
					        while (StartStopList.Count > 0 && (
						        StartStopList.Count-1>t.EventPointer ||
						        ((start_stop_points)StartStopList[StartStopList.Count-1]).Ferry_statement == true || 
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.rest ||
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.d_break || 
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_day || 
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_week || 
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.place_change_vehicle || 
						        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_month)
						        )
					        {
						        StartStopList.RemoveAt(StartStopList.Count-1);
						        if (StartStopList.Count == 1) break;
					        }
					        if (StartStopList.Count-1 < 0) return(false);
                            events = (start_stop_points)StartStopList[StartStopList.Count - 1];
                            ClearFines();
					        CreateNewEventStruct();
					        events.last_event_code=events.event_code;
					        events.start_event = events.date;
					        events.start_main = events.date;
					        int line = closed_day.actual_line - 1;
					        if (line < 0) line = 9999;
					        while (closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
					        {
						        line--;
						        if (line < 0) line = 9999;
					        }

                            if (StartStopList.Count == 1)
                                closed_day.actual_line = StartStopList.Count + 1;
                            else if (closed_day.closed[line].join_events > StartStopList.Count - 1)
                            {
                                while (closed_day.closed[line].join_events >= StartStopList.Count - 1 || closed_day.closed[line].type_of_res_of_day == type_of_rest.eof_week)
                                {
                                    line--;
                                    if (line < 0) line = 9999;
                                }
                                closed_day.actual_line = line + 1;
                                if (closed_day.actual_line >= deep_closed) closed_day.actual_line = 0;
                            }

					        int cnt = dddEventForFerryList.Count - 1;
                            if (cnt == 0) return false;
                            while (cnt >= 0 && ((ddd_record) dddEventForFerryList[cnt]).dddEventTime>events.date)
                                cnt--;
                            if (cnt < 0) return (false);
                            // The new event takes the code of the record where the replay begins.
                            events.event_code = ((ddd_record)dddEventForFerryList[cnt]).dddTypeOfEventCode;
                            while (cnt < dddEventForFerryList.Count)
					        {
						        ddd_record x = ((ddd_record) dddEventForFerryList[cnt]);
						        if (x.dddTypeOfEvent != type_of_events.ferry || x.dddFerry == false)
						        dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot, x.dddStaff, x.dddOdometer, x.dddCountryCode,
							        x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod, x.dddFerry, x.dddAutoscope, x.dddWorkTime, false, false, x.Artificial,
							        x.dddCardInserted, x.dddFineCode, x.dddHostCountry, x.dddEventsDataBeginCode, x.dddEventsDataEndCode,false,x.Save_Last_event,
                                    x.dddOperationType, x.dddLoadType, x.dddCountryLeft, x.dddCountryEntered);
						        cnt++;
					        }
                            ChangeFerryStatementToFalse();
					        ProhibitCloseDay = false;
					        return false;
				        }
			        }
		        }
		        else
		        {
			        // The shortest broken rest is below minimum_rest, or there are no groups, so
			        // the ferry cannot form the rest. A missing longest-rest position also marks
			        // the daily rest as divided.
			        if (events.longest_pos < 0)
			        {
				        events.divided_daily_rest_b = true;
				        events.Ferry_statement = false;
				        ProhibitCloseDay = false;
				        return false;
			        }
			        events.Ferry_statement = false;
			        ProhibitCloseDay = false;
			        return false;
		        }

		        if (groups == null && events.longest_dt >= minimum_rest)
		        {
			        if ((events.staff == false && events.oneday_rest < events.longest_dt) || (events.staff && events.staff_oneday_rest < events.longest_dt))
			        {
				        int newstart = events.longest_pos;

				        while (StartStopList.Count-1 > newstart)
				        {
					        StartStopList.RemoveAt(StartStopList.Count-1);
				        }
				        if (StartStopList.Count-1 < 0) return(false);

                        events = (start_stop_points)StartStopList[StartStopList.Count - 1];
				        events.Ferry_statement = false;
				        events.Ferry_mistake = true;
				        events.last_break_main = events.start_main;

				        if (dddEventList == null) return false;
				        if (dddEventList.Count == 0) return false;
				        int cnt = dddEventList.Count -1;
				        ddd_record ddd = (ddd_record)dddEventList[cnt];
				        while (ddd.dddEventTime >= events.date && cnt >=0)
				        {
					        cnt--;
					        if (cnt>=0) ddd = (ddd_record) dddEventList[cnt];
				        }
				        ArrayList addtolist=new ArrayList();
				        for (int i = cnt ; i < dddEventList.Count ; i++)
					        addtolist.Add(dddEventList[i]);
				        for (int i = 0 ; i < addtolist.Count ; i++)
				        {
					        ddd = (ddd_record)addtolist[i];
					        if (!ddd.dddFerry)
						        dddEventReAdd(ddd.dddstrangle,ddd.fromdb,ddd.artificial_widthdrawal_cardinsertion,ddd.source,ddd.dddEventTime,ddd.dddTypeOfEvent,ddd.dddTypeOfEventCode,ddd.dddSlot,
							        ddd.dddStaff,ddd.dddOdometer, ddd.dddCountryCode,ddd.dddNoPlate, ddd.dddEntryTypeDailyWorkPeriod,
							        ddd.dddFerry, ddd.dddAutoscope, ddd.dddWorkTime, true, false, ddd.Artificial,ddd.dddCardInserted, ddd.dddFineCode, ddd.dddHostCountry,
							        ddd.dddEventsDataBeginCode, ddd.dddEventsDataEndCode,  ddd.Save_Last_event,
			                        ddd.dddOperationType, ddd.dddLoadType,ddd.dddCountryLeft,ddd.dddCountryEntered);
				        }
                        return false;
			        }
		        }
		
		        if (groups == null && events.longest_dt < minimum_rest)
		        {
			        ChangeFerryStatementToFalse();
			        ProhibitCloseDay = false;
			        return false;
		        }
		        // From here groups is used to pick the break that the ferry crossing completes.
		        int dt=0,moved_driving_time=0,mindt1=0;
		        DateTime arrival1 = new DateTime();
		        if (groups != null)
		        {
			        if (groups.Count > 0)
			        {
                        bool prohibit_close = false;
                        bool arrival_not_yet = false;
                        date = new DateTime();
				        // The twelve-out-parameter overload returns dt, the length of the chosen
				        // rest. It also returns the arrival time, the rest end (date), the
				        // previous break time, list positions, the main start, the interruption
				        // seconds, the driving time to move, the minimum rest and two flags.
				        dt = decide_last_break_main(groups, out arrival1, out date, out last_break1, out last_count,
					        out mainstart, out last_count_stored, out last_dt_ferry_interrupt,
					        out moved_driving_time, out mindt1, out prohibit_close, out arrival_not_yet);
				        // When closing is prohibited, the statement stays open. Only the
				        // divided-rest flags, for a rest of 3 h (10800 s) or more, and the
				        // longest-rest record are updated.
				        if(prohibit_close == true)
				        {
					        if (dt >= 3*3600)
					        {
						        events.divided_daily_rest_b_by_ferry = events.divided_daily_rest_b = true;
					        }
					        // The longest rest seen is raised to mindt1, at position last_count,
					        // if that is longer.
					        if (events.longest_dt < mindt1)
					        {
						        events.longest_dt = mindt1;
						        events.longest_pos = last_count;
					        }
					        return false;
				        }
				
				        if (events.staff == true)
				        {
					        // For staff records, a rest shorter than mindt1 after the arrival has
					        // been reached ends the statement with no rebuild.
					        if (dt < mindt1 && arrival_not_yet == false)
					        {
						        events.Ferry_statement = false;
						        ProhibitCloseDay = false;
						        return false;
					        }
				
				        }
				        if (events.staff == false)
				        {
					        // For non-staff records, a rest of 4.5 h (16200 s) or more but below
					        // minimum_rest counts as a long break. A rest of 3 h or more also
					        // marks a divided daily rest caused by the ferry. For example, dt of
					        // 14400 s sets only the divided-rest flags.
					        if (dt >= 4.5*3600 && dt < minimum_rest)
					        {
						        events.break_over_4_5h = true;
					        }
					        if (dt >= 3*3600 && dt < minimum_rest)
					        {
						        events.divided_daily_rest_b = true;
						        events.divided_daily_rest_b_by_ferry = true;
					        }
				        }
			        }
			        else
			        {
				        // With an empty group list, the longest recorded rest must reach the
				        // one-day rest threshold for the matching record kind; otherwise the
				        // statement is a mistake.
				        bool oneday_rest = false;
                        if (events.staff == false)
					        oneday_rest = events.longest_dt < events.oneday_rest;
				        else
					        oneday_rest = events.longest_dt < events.staff_oneday_rest;
				        if (oneday_rest == true)
				        {
					        events.Ferry_statement = false;
					        events.Ferry_mistake = true;
					        ProhibitCloseDay = false;
					        return false;
				        }

				        // The longest rest position becomes the rollback point. At index 0,
				        // mainstart comes from the first list entry.
				        last_count = last_count_stored = events.longest_pos;
				        if (last_count <StartStopList.Count && last_count == 0)
				        {
					        mainstart = ((start_stop_points)StartStopList[last_count]).start_main;
				        }
			        }
		        }

                events.Ferry_statement = false;
		        int line1 = closed_day.actual_line - 1;
		        if (line1 < 0) line1 = 9999;
		        while (closed_day.closed[line1].type_of_res_of_day == type_of_rest.eof_week)
		        {
			        line1--;
			        if (line1 < 0) line1 = 9999;
		        }

		        ArrayList d1 = new ArrayList();
                // The replay source starts at the first buffered record at or after arrival1.
                if (dddEventForFerryList == null) return false;
		        int e_cnt = dddEventForFerryList.Count - 1;
                if (e_cnt < 0) return false;
		        // Walks back while records are at or after arrival1. The following increment then
		        // points at the first such record, and the method returns false if none exists.
		        while (((ddd_record)dddEventForFerryList[e_cnt]).dddEventTime >= arrival1)
		        {
			        e_cnt--;
			        if (e_cnt < 0) return (false);
		        }
		        e_cnt++;
		        if (e_cnt>= dddEventForFerryList.Count) return false;
                for (int f = e_cnt; f < dddEventForFerryList.Count; f++)
                {
                    d1.Add(dddEventForFerryList[f]);
                }

                if (d1.Count < 1) return (false);

                int ckl = 0;
		        DateTime act_last_break_main = ((ddd_record) d1[0]).dddEventTime;
		        // Pops every StartStopList entry dated after the first record to replay.
		        while (((start_stop_points)StartStopList[StartStopList.Count-1]).date>act_last_break_main)
		        {
			        StartStopList.RemoveAt(StartStopList.Count-1);
		        }
		        if (StartStopList.Count-1 < 0) return(false);
		        // Trailing day, week and month ends and vehicle place changes are removed. Rest
		        // and d_break entries are kept here, unlike the earlier strips.
		        while (((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_day ||
			        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_week ||
			        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.place_change_vehicle ||
			        ((start_stop_points) StartStopList[StartStopList.Count-1]).event_code == type_of_event_code.eof_month)
			        StartStopList.RemoveAt(StartStopList.Count-1);// remove eof_day and eof_week

		        if (StartStopList.Count-1 < 0) return(false);
		        events = (start_stop_points) StartStopList[StartStopList.Count-1];
		        // The last real entry is removed after its code is saved, so that a fresh struct
		        // can restart that activity at the previous entry's time.
		        type_of_event_code pre_event_code=events.event_code;

		        StartStopList.RemoveAt(StartStopList.Count-1);

		        if (StartStopList.Count-1 < 0) return(false);
		        events = (start_stop_points) StartStopList[StartStopList.Count-1];
		        type_of_event_code after_event_code=events.event_code;
		        // The new struct continues the removed activity from the previous entry's date
		        // with zero duration.
		        CreateNewEventStruct();
		        events.event_code = pre_event_code;
		        events.start_event = events.date;
		        events.start_main = events.date;
		        events.dt = 0;

		        // If the entry before the removed activity was a rest, the daily counters are
		        // reset before the replay.
		        if (after_event_code==type_of_event_code.rest)
		        {
			        daily_reset();
		        }
		
		        // cnt1 stops at the last record strictly before events.date. Only records strictly
		        // after events.date are taken, so a record at exactly that time is not replayed.
		        int cnt1=dddEventForFerryList.Count - 1;
		        if (cnt1 < 0) return (false);
		        while (((ddd_record)dddEventForFerryList[cnt1]).dddEventTime>=events.date)
		        {
			        cnt1--;
			        if (cnt1 < 0) return (false);
		        }
		        d1 = new ArrayList();
		        if (cnt1 >= dddEventForFerryList.Count) return false;
		        for (int f = cnt1; f < dddEventForFerryList.Count; f++)
		        {
			        if (((ddd_record)dddEventForFerryList[f]).dddEventTime>events.date)
			        d1.Add(dddEventForFerryList[f]);
		        }

		        if (d1.Count < 1) return (false);

		        ckl = 0;

		        // closed_day lines joined after the current entry, and eof_week lines, are cleared
		        // to Null while walking back with the same 9999 wrap.
		        int line11 = closed_day.actual_line - 1;
		        if (line11 < 0) line11 = 9999;
		         while (closed_day.closed[line11].join_events > events.NoEventsLine || closed_day.closed[line11].type_of_res_of_day == type_of_rest.eof_week)
		        {
			        closed_day.closed[line11].type_of_res_of_day = type_of_rest.Null;
			        line11--;
			        if (line11 < 0) line11 = 9999;
		        }

                closed_day.actual_line = line11 + 1;
                if (closed_day.actual_line >= deep_closed) closed_day.actual_line = 0;


                // The divided-rest flag is saved because the break closing below recomputes it. It
                // is restored after rest_events.
                bool divided_daily_rest_b = events.divided_daily_rest_b;
		        // pnt remembers where the rebuilt entries begin, so that their break durations can
		        // be cleared after the first replay pass.
		        rebuild_break_decition(StartStopList.Count-1);
		        int pnt = StartStopList.Count-1;
		        int one_day = events.oneday_rest, one_staff_day = events.staff_oneday_rest;
		        // The first pass replays the records before the rest end (date) and skips ferry
		        // records flagged dddFerry. Each record goes in with dddFerry false, Artificial
		        // false and fine code 0; type six records use one flag argument of false where the
		        // others use true.
		        while (ckl<d1.Count && ((ddd_record)d1[ckl]).dddEventTime<date)
		        {
			        events.Start_Ferry_statement = org_start_ferry;
			        ddd_record x = (ddd_record)d1[ckl];
			        if(!(x.dddFerry == true && x.dddTypeOfEvent == type_of_events.ferry))
			        {
			            if (x.dddTypeOfEvent == type_of_events.six)
                        {
                            dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot,
                                x.dddStaff, x.dddOdometer, x.dddCountryCode, x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod, false, x.dddAutoscope, x.dddWorkTime, false, true, false,
                                false, 0, x.dddHostCountry, x.dddEventsDataBeginCode, x.dddEventsDataEndCode, false, false, x.dddOperationType,
			                    x.dddLoadType, x.dddCountryLeft,x.dddCountryEntered);
                        }
                        else
                        {
			                dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot,
			        	        x.dddStaff, x.dddOdometer, x.dddCountryCode, x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod, false, x.dddAutoscope, x.dddWorkTime, false, true, false,
				        	    true, 0, x.dddHostCountry, x.dddEventsDataBeginCode, x.dddEventsDataEndCode, false, false, x.dddOperationType,
					            x.dddLoadType, x.dddCountryLeft,x.dddCountryEntered);}}
			        ckl++;
		        }

		        // Entries added by this replay that are d_breaks or have the Null code get zero
		        // duration. The rest from last_break1 to date is accounted for separately below.
		        while (pnt < StartStopList.Count)
		        {
			        if (((start_stop_points)StartStopList[pnt]).event_code == type_of_event_code.d_break || ((start_stop_points)StartStopList[pnt]).event_code == type_of_event_code.Null)
				        ((start_stop_points) StartStopList[pnt]).dt = 0;
			        pnt++;
		        }

		        // If records remain at or after the rest end, the rest is closed at date and the
		        // remaining records are replayed as a new day.
		        if (ckl < d1.Count)
		        {
			        ddd_record x = (ddd_record) d1[ckl];
			
			        // moved_driving_time is taken off the current daily driving time and added to
			        // napivezeteseiido and meghosszabbitott_napivezetesiido.
			        events.DailyDrivingTime -= moved_driving_time;
			        events.napivezeteseiido += moved_driving_time;
			        events.meghosszabbitott_napivezetesiido += moved_driving_time;
			        events.last_break_main = last_break1;
			        // The interruption seconds are recounted from the new last break before they
			        // are used in the rest length.
			        events.dt_ferry_interrupt = re_count_dt_ferry_interrupt(events.last_break_main);
			        events.date = date;
			        events.dt = (int) events.date.Subtract(events.start_event).TotalSeconds;
			        dec_break(ref events, true);
			        events.last_oneday_rest = one_day;
			        events.staff_last_oneday_rest = one_staff_day;
			        // The rest length is the span from last_break1 to date minus the
			        // interruptions. For example, 20:00 to 07:00 is 39600 s; with 1800 s of
			        // interruption, dt becomes 37800.
			        events.dt = (int) events.date.Subtract(last_break1).TotalSeconds - events.dt_ferry_interrupt;
			        bool orgferrystatement = events.Ferry_statement;
			        // Ferry_statement is held false during break_main and restored afterwards, so
			        // the break is judged without ferry handling.
			        events.Ferry_statement = false;

                    type_of_day_close t = break_main(events.dt, type_of_event_code.d_break, x.dddTypeOfEventCode, true);
                    bool thirddone = false;
			        switch (t)
			        {
			        case type_of_day_close.rest:
			        case type_of_day_close.forced:
				        break;
			        }

			        events.Ferry_statement = orgferrystatement;
			        // The availability time accumulated so far is recorded as a break decision and
			        // then zeroed for the new day.
			        add_new_break_decition(GetBreakType(events.availability_time), events.availability_time);
			        events.start_main = events.last_break_main;
			        events.availability_time = 0;
			        events.divided_daily_rest_b = recalc_divied_dailyrest(events.start_main);
                    events.divided_daily_rest_b = CheckDividedDailyRest();
			        // The statement is marked open again just while rest_events runs, and
			        // Close_Ferry_statement records the rest end.
			        events.Ferry_statement = true;

			        events.Close_Ferry_statement = events.date;
			        rest_events(events.dt, false, true);
			        thirddone = true;

			        events.divided_daily_rest_b = divided_daily_rest_b;
			        // The day driving-time check is switched off after the ferry rest is closed.
			        prohibitedcountdaydrivingtime = false; // disable check
			        // The new day starts at the rest end with the first remaining record's code.
			        // End_Ferry_statement is stamped and the longest-rest tracking is reset to
			        // none.
			        CreateNewEventStruct();
			        events.start_event = events.date;
			        events.last_break_main = mainstart;
			        events.start_main = events.date;
			        events.event_code = x.dddTypeOfEventCode;
			        events.End_Ferry_statement = events.date;
			        events.start_working = events.date;
			        events.start_driving = events.date;
			        events.longest_dt = 0;
			        events.longest_pos = -1;
			        events.dt = 0;

			        if (thirddone) 
			        {
				        daily_reset();
				        events.last_break_main = events.date;
				        events.longest_dt = 0;
				        events.longest_pos = -1;
			        }
			        // The remaining non-ferry records are replayed. A d_break record moves
			        // last_break_main to its own time before it is processed.
			        while (ckl<d1.Count)
			        {
				        x = (ddd_record) d1[ckl];
				        events.Start_Ferry_statement = org_start_ferry;
				        if (x.dddTypeOfEvent != type_of_events.ferry)
				        {
					        if (x.dddTypeOfEventCode == type_of_event_code.d_break)
						        events.last_break_main = x.dddEventTime;
				            dddEventMain(x.dddstrangle, x.fromdb, x.artificial_widthdrawal_cardinsertion, x.source, x.dddEventTime, x.dddTypeOfEvent, x.dddTypeOfEventCode, x.dddSlot,
				        	        x.dddStaff,x.dddOdometer, x.dddCountryCode,x.dddNoPlate, x.dddEntryTypeDailyWorkPeriod,
				        	        false,x.dddAutoscope,x.dddWorkTime,false,true,false, true, 0, x.dddHostCountry,
                                    x.dddEventsDataBeginCode, x.dddEventsDataEndCode, false, false, x.dddOperationType,
				                    x.dddLoadType,x.dddCountryLeft,x.dddCountryEntered);
				        }
				        ckl++;
			        }
		        }

		        // Setting the interruption count to 6 keeps it above the count limit of 3 used by
		        // the entry test.
		        events.no_ferry_interrupt = 6;
		        events.Ferry_statement = false;
		        ProhibitCloseDay = false;
		        return (true);
	        }
	        // The entry conditions were not met, so the statement stays open.
	        return (false);
        }
    }
}
