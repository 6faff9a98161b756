using System;
using System.Collections;

namespace csharptest
{
    /// <summary>
    /// Fine calculator of the AETR engine. A fine is the grade of an infringement worked out from
    /// its size in seconds: 0 none, 1 minor, 2 serious, 3 very serious, with the steps of the
    /// infringement categories of Regulation (EU) 2016/403, Annex I. The steps are the same in
    /// every fine version. Rest fines are given the length of the rest and grade the shortfall
    /// below the required rest; the other fines are given the excess itself.
    /// </summary>
    public class ClassFINE
    {
        // Per type_of_Fine: required rest (0 = the argument is already an excess), then the largest
        // minor and the largest serious infringement.
        private static readonly int[,] Steps =
        {
            { 11 * 3600, 1 * 3600, 2 * 3600 + 1800 },   // Fine_dailyrest_normal: 10 h, 8.5 h
            { 9 * 3600, 1 * 3600, 2 * 3600 },           // Fine_dailyrest_reduced: 8 h, 7 h
            { 45 * 3600, 3 * 3600, 9 * 3600 },          // Fine_weeklyrest_normal: 42 h, 36 h
            { 24 * 3600, 2 * 3600, 4 * 3600 },          // Fine_weeklyrest_reduced: 22 h, 20 h
            { 0, 3 * 3600, 12 * 3600 },                 // Fine_weeklyrest_start_over_144
            { 69 * 3600, 3 * 3600, 9 * 3600 },          // Fine_bus_weeklyrest: 45 h + 24 h after 12 days
            { 0, 3 * 3600, 12 * 3600 },                 // Fine_bus_weeklyrest_start_over_288
            { 0, 1800, 5400 },                          // Fine_break: continuous driving over 4.5 h
        };
        private const int MaxFine = 3;

        private int calc(ClassAETR.type_of_Fine type, int dt)
        {
            int t = (int)type;
            int excess = Steps[t, 0] > 0 ? Steps[t, 0] - dt : dt;
            if (excess <= 0) return 0;
            if (excess <= Steps[t, 1]) return 1;
            if (excess <= Steps[t, 2]) return 2;
            return MaxFine;
        }

        /// <summary>
        /// Inverse of the fines: the argument (rest length or excess, in seconds) at which the fine
        /// of this type reaches fineTotal. A longer rest, or a smaller excess, gives less. A total
        /// above the highest grade is out of reach, so every infringement stays below it.
        /// </summary>
        public int getFineTo(ClassAETR.type_of_Fine type, int fineTotal, ClassAETR.type_of_Fine_modification mod)
        {
            int t = (int)type;
            int excess = fineTotal <= 0 ? 0 : fineTotal == 1 ? 1 : fineTotal <= MaxFine ? Steps[t, fineTotal - 1] + 1 : int.MaxValue / 4;
            return Steps[t, 0] > 0 ? Steps[t, 0] - excess : excess;
        }

        public int calc_fine_dailyrest_normal(int dt, int NoEventsLine, ArrayList StartStopList, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_dailyrest_normal, dt);
        }

        public int calc_fine_dailyrest_reduced(int dt, int NoEventsLine, ArrayList StartStopList, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_dailyrest_reduced, dt);
        }

        public int calc_fine_weeklyrest_normal(int rest_last, int join_events, ArrayList StartStopList, ClassAETR.closed_day_rec closed_day, int line, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_weeklyrest_normal, rest_last);
        }

        public int calc_fine_weeklyrest_reduced(int rest_last, int join_events, ArrayList StartStopList, ClassAETR.closed_day_rec closed_day, int line, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_weeklyrest_reduced, rest_last);
        }

        public int calc_fine_weeklyrest_start_over_144(int excess, int join_events, ArrayList StartStopList, ClassAETR.closed_day_rec closed_day, int line, ClassAETR.type_of_Fine_modification mod, int internationalcompensation)
        {
            return calc(ClassAETR.type_of_Fine.Fine_weeklyrest_start_over_144, excess);
        }

        /// <summary>
        /// dt is the length of the weekly rest taken after the 12 days of the bus derogation.
        /// </summary>
        public int calc_fine_bus_weeklyrest(int dt, int join_events, ArrayList StartStopList, ClassAETR.closed_day_rec closed_day, int line, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_bus_weeklyrest, dt);
        }

        public int calc_fine_bus_weeklyrest_start_over_288(int excess, int join_events, ArrayList StartStopList, ClassAETR.closed_day_rec closed_day, int line, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_bus_weeklyrest_start_over_288, excess);
        }

        public int calc_fine_break(int excess, ClassAETR.type_of_Fine_modification mod)
        {
            return calc(ClassAETR.type_of_Fine.Fine_break, excess);
        }
    }
}
