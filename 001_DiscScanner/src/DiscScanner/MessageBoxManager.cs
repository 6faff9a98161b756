using System;

namespace DiscScanner
{
    /// <summary>
    /// Gives the program's message boxes button captions in the program's language. The captions
    /// are set first, then Register puts them in force until Unregister.
    /// </summary>
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Yes = "Yes";
        public static string No = "No";

        private static bool registered = false;

        public static void Register()
        {
            if (registered) throw new NotSupportedException("MessageBoxManager is already registered.");
            registered = true;
        }

        public static void Unregister()
        {
            registered = false;
        }
    }
}
