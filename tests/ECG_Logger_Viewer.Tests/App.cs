using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>
    /// The program's main window for the whole test run, made as Program makes it, on a UI thread
    /// of its own. Tests act on it through Do; message boxes and modal forms that an action opens
    /// are answered from Answers and OnDialog, and their texts kept in Messages.
    /// </summary>
    public static class App
    {
        [DllImport("libc")]
        static extern void _exit(int status);

        static frmMain main;
        static Exception startError;
        static readonly object gate = new object();

        /// <summary>Texts of the message boxes shown since the last Reset.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Buttons that the next message boxes are answered with (OK or Yes when empty).</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Called with each modal form (not a message box) that opens while it is set.</summary>
        public static Action<Form> OnDialog;

        public static frmMain Main
        {
            get
            {
                lock (gate)
                {
                    if (main == null && startError == null)
                    {
                        var ready = new ManualResetEvent(false);
                        var thread = new Thread(() =>
                        {
                            try
                            {
                                main = new frmMain();
                                var watch = new System.Windows.Forms.Timer { Interval = 50 };
                                watch.Tick += (s, e) => Watch();
                                watch.Start();
                                main.Show();
                                if (main.IsDisposed) throw new Exception("the main window closed while it loaded");
                            }
                            catch (Exception ex) { startError = ex; }
                            ready.Set();
                            if (startError == null) Application.Run(main);
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.IsBackground = true;
                        thread.Start();
                        ready.WaitOne();
                        // Mono's finalizers of forms crash or hang at the end: the run ends without them
                        AppDomain.CurrentDomain.ProcessExit += (s, e) => { Console.Out.Flush(); _exit(Environment.ExitCode); };
                    }
                    if (startError != null) throw new Exception("the main window did not start", startError);
                    return main;
                }
            }
        }

        public static void Reset()
        {
            Messages.Clear();
            Answers.Clear();
            OnDialog = null;
        }

        /// <summary>Runs the action on the UI thread and gives back what it throws.</summary>
        public static void Do(Action action)
        {
            Exception error = null;
            Main.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception ex) { error = ex; } }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Do<T>(Func<T> func)
        {
            T result = default(T);
            Do(() => { result = func(); });
            return result;
        }

        /// <summary>Lets the UI thread run for a while (timers, queued events).</summary>
        public static void Wait(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Do(Application.DoEvents); Thread.Sleep(20); }
        }

        static readonly HashSet<Form> seen = new HashSet<Form>();
        static readonly HashSet<Form> noticed = new HashSet<Form>();

        static void Watch()
        {
            // a form shown again (Mono reuses the file dialogs) is handed over again
            seen.RemoveWhere(f => !f.Visible);
            noticed.RemoveWhere(f => !f.Visible);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == main || !form.Visible || seen.Contains(form)) continue;
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    seen.Add(form);
                    Messages.Add((string)text.GetValue(form));
                    var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue()
                        : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
                else if (form.Modal && OnDialog != null)
                {
                    // handed over a tick after it shows, once the dialog has set itself up
                    if (noticed.Add(form)) continue;
                    seen.Add(form);
                    // posted, so that the message boxes it opens are answered by this timer too
                    var handler = OnDialog;
                    form.BeginInvoke((MethodInvoker)(() => handler(form)));
                }
            }
        }
    }
}
