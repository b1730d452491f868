using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentOwl.BetterListView;

namespace PelsaTec.Tests
{
    /// <summary>
    /// One UI thread for the window tests: forms are made and driven on it, and its message loop
    /// runs the windows' async handlers to the end while a test waits.
    /// </summary>
    public static class Ui
    {
        static readonly Control marshal;

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = control;
        }

        public static T Run<T>(Func<T> func) => (T)marshal.Invoke(func);

        public static void Run(Action action) => marshal.Invoke(action);

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Calls a window's own method or handler (most are private) on the UI thread.</summary>
        public static object Call(object target, string method, params object[] args) =>
            Run(() => target.GetType().GetMethod(method, All).Invoke(target, args));

        /// <summary>A window's control or field, by its name in the code.</summary>
        public static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, All).GetValue(target);

        /// <summary>The texts of a list row, its sub-items in column order.</summary>
        public static string[] Texts(BetterListViewItem item) => Enumerable.Range(0, item.SubItems.Count).Select(i => item.SubItems[i].Text).ToArray();

        /// <summary>
        /// A main window listens to the log for its lifetime, which in the program is the process's: after a test
        /// disposes one, its handler goes too.
        /// </summary>
        public static void ForgetMainWindow() =>
            typeof(PelsaTec.Interop.Logging.MyLogger).GetField("LogWritten", All).SetValue(null, null);

        /// <summary>Waits, with the UI thread free, until the condition (checked on it) holds.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!Run(condition))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("The window did not reach the expected state.");
                Thread.Sleep(50);
            }
        }
    }
}
