using System;

namespace myshared
{
    /// <summary>
    /// Date helpers shared by the AETR engine and the program.
    /// </summary>
    public static class MyAetrDate
    {
        /// <summary>
        /// Marks a date that is not known; also the earliest date the pickers allow.
        /// </summary>
        public static readonly DateTime BaseDate = new DateTime(2000, 1, 1);
    }
}
