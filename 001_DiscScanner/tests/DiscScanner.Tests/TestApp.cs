using System;
using System.IO;
using System.Reflection;

namespace DiscScanner.Tests
{
    /// <summary>
    /// Starts the program's main window on a fresh data folder, as the program does at start-up.
    /// </summary>
    static class TestApp
    {
        public static string NewAppData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "discscanner-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("APPDATA", dir);
            return dir;
        }

        /// <summary>
        /// The per-user data folder the program uses under the given APPDATA.
        /// </summary>
        public static string DataFolder(string appdata)
        {
            return Path.Combine(appdata, "AETR Control", Program.DiscScannerDescription);
        }

        public static FormMain NewForm(out string appdata)
        {
            appdata = NewAppData();
            return new FormMain();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }
}
