using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Starts frmMain as a single-instance application: a second start hands its file argument
    /// to the running window.
    /// </summary>
    public class Program : WindowsFormsApplicationBase
    {
        public Program()
        {
            IsSingleInstance = true;
            EnableVisualStyles = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            StartupNextInstance += (sender, e) => ((frmMain)MainForm).NewArgumentsReceived(e.CommandLine.ToArray());
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new frmMain();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.SetCompatibleTextRenderingDefault(false);
            new Program().Run(args);
        }
    }
}
