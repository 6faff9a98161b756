using System;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// Gives the program's message boxes button captions in the program's language. The captions
    /// are set first, then Register puts them in force until Unregister. The message boxes of
    /// Mono's managed Windows Forms are ordinary forms with English buttons: while registered,
    /// every idle moment of the message loop gives the buttons of an open message box the
    /// captions set here.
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
            Application.Idle += Application_Idle;
        }

        public static void Unregister()
        {
            Application.Idle -= Application_Idle;
            registered = false;
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms) {
                if (form.InvokeRequired || form.GetType().Name != "MessageBoxForm") continue;
                foreach (Control control in form.Controls) {
                    string caption = Caption(control.Text);
                    if (control is Button && caption != control.Text) control.Text = caption;
                }
            }
        }

        private static string Caption(string text)
        {
            switch (text) {
                case "OK": return OK;
                case "Cancel": return Cancel;
                case "Abort": return Abort;
                case "Retry": return Retry;
                case "Ignore": return Ignore;
                case "Yes": return Yes;
                case "No": return No;
                default: return text;
            }
        }
    }
}
