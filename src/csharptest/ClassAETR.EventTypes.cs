namespace csharptest
{
    using System;

    public partial class ClassAETR
    {
        /// <summary>
        /// Kind of an incoming record: three is an activity change, six a card withdrawal or
        /// insertion, ferry the ferry/train marker.
        /// </summary>
        public enum type_of_events { three, six, ferry }

        /// <summary>
        /// Activity of a point. driving, work, availability and d_break come in; the others are
        /// marker points of the engine.
        /// </summary>
        public enum type_of_event_code { Null, non, first, d_break, driving, work, availability, rest, place_change_vehicle, eof_day, eof_week, eof_month, close }
    }
}
