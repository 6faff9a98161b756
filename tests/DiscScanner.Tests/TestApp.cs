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

        /// <summary>
        /// Hands the inputs to the program's interpreter queue and pumps the window's messages
        /// until every run has ended.
        /// </summary>
        public static void Interpret(FormMain form, params FormMain.ParamsINTERPRETER[] inputs)
        {
            IntPtr handle = form.Handle;
            System.Collections.ArrayList queue = Field<System.Collections.ArrayList>(form, "listInterpreterParams");
            queue.AddRange(inputs);
            Call(form, "StartINTERPRETER");
            DateTime limit = DateTime.Now.AddSeconds(60);
            while ((queue.Count > 0 || Field<int>(form, "RunningInterpreterCount") > 0) && DateTime.Now < limit) {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the window's closing as the user's Exit does, without the question; the
        /// processing request it sends goes to a closed port of this machine.
        /// </summary>
        public static void Close(FormMain form)
        {
            SetField(form, "QuestionFormClosing", false);
            SetField(form, "URL_ProcessingDisks", "http://127.0.0.1:1/scanjob/");
            Call(form, "FormMain_FormClosing", form, new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false));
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
