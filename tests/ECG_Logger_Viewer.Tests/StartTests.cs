/*
 * Checks that the main window starts visible with the product name and four tabs, and that a
 * second start of the program passes its file argument to the window already running, which then
 * opens it. SecondStart raises the next-instance event itself on a Program whose MainForm is the
 * running window.
 */
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    public class StartTests
    {
        /// <summary>Raises a second start's event on the running program, as the single-instance base does.</summary>
        class SecondStart : Program
        {
            public void Start(params string[] args)
            {
                // MainForm is assigned before the event is raised so the handler works on the same
                // window the test then reads.
                MainForm = App.Main;
                OnStartupNextInstance(new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(args), false));
            }
        }

        [Fact]
        public void MainWindowStartsAndLoads()
        {
            App.Reset();
            var main = App.Main;
            Assert.True(App.Do(() => main.Visible));
            Assert.Same(main, Globals._frmMain);
            Assert.Equal(Globals.AssemblyData.Product, App.Do(() => main.ToolStripTextBox1.Text));
            Assert.Equal(4, App.Do(() => main.TabControl1.TabPages.Count));
        }

        [Fact]
        public void SecondStartHandsItsFileToTheRunningWindow()
        {
            App.Reset();
            string file = Recording.Make(Recording.Folder() + "second.hlr", 120);
            App.Do(() => new SecondStart().Start(file));
            Assert.Equal("second.hlr", App.Do(() => App.Main.ToolStripStatusLabel2.Text));
            Assert.True(Globals.bOpened);
            // The exam is closed before its temporary folder and recording are deleted.
            App.Do(() => Plot.Close_ECG());
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
