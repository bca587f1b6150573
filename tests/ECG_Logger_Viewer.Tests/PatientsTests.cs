/*
 * Drives patient handling through the real forms. Each test builds its own temporary user folder
 * with the given patient subfolders, points User_path at it and reloads the patient box. Dispose
 * restores the saved path and deletes the folder. Modal dialogs are handled by giving App.OnDialog
 * an action that fills in and closes the shown form, then clicking the menu item that opens it.
 * The tests cover creating and reloading a patient and refusing a duplicate name. They also cover
 * the patient box choosing whose history is shown, the legend built from current settings, and
 * print preview and printing to a PDF under HOME.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>Patients (ECG > Patient, the patient box), Help > Legend, ECG > Print preview and Print.</summary>
    public class PatientsTests : IDisposable
    {
        readonly string savedPath = App.Do(() => Settings.Default.User_path);
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder name from a
        /// new GUID; UsePatients creates the folder.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "ecg-patients-" + Guid.NewGuid().ToString("N"));

        /// <summary>A user folder of the test's own holding these patients, read into the patient box.</summary>
        void UsePatients(params string[] patients)
        {
            App.Reset();
            Directory.CreateDirectory(root);
            // With no names, as in the legend test, the folder stays empty.
            foreach (var p in patients) Directory.CreateDirectory(Path.Combine(root, p));
            App.Do(() =>
            {
                Plot.Close_ECG();
                // User_path ends in a backslash, so a patient path comes out as root\Name\, which
                // is the form the asserts compare Globals.sPatientPath with.
                Settings.Default.User_path = root + @"\";
                Settings.Default.Last_patient = 0;
                Utility.GetPatient();
            });
        }

        public void Dispose()
        {
            App.Reset();
            App.Do(() =>
            {
                Plot.Close_ECG();
                Settings.Default.User_path = savedPath;
                Utility.GetPatient();
            });
            Directory.Delete(root, true);
        }

        static void OpenPatients(Action<frmPatients> act)
        {
            // The first dialog shown must be the patient form; the action runs while it is modal
            // and must close it.
            App.OnDialog = f => act((frmPatients)f);
            App.Do(() => App.Main.PatientToolStripMenuItem.PerformClick());
        }

        [Fact]
        public void PatientFormCreatesSavesAndSelectsPatient()
        {
            UsePatients("Bob");
            OpenPatients(f =>
            {
                f.TxtName.Text = "Anna";
                f.TxtBirth.Text = "1950-02-03";
                // New creates the patient from the typed name; the notes typed after it reach
                // patient.ini through Save.
                f.BtNew.PerformClick();
                f.TxtNotes.Text = "pacemaker";
                f.BtSave.PerformClick();
                f.BtClose.PerformClick();
            });
            var ini = File.ReadAllLines(Path.Combine(root, "Anna", "patient.ini"));
            Assert.Contains("BIRTH=1950-02-03", ini);
            Assert.Contains("NOTES=pacemaker", ini);
            // on closing, the patient box is filled again with the new patient selected
            Assert.Equal(new[] { "Anna", "Bob" }, App.Do(() => App.Main.CmbPatient.Items.Cast<string>().OrderBy(s => s).ToArray()));
            Assert.Equal("Anna", App.Do(() => App.Main.CmbPatient.SelectedItem));
            Assert.Equal(root + @"\Anna\", Globals.sPatientPath);

            // reopened, the form shows the patient of the box with the saved details
            string[] shown = null;
            OpenPatients(f =>
            {
                // Read inside the hook while the form is open, then checked after it closes.
                shown = new[] { (string)f.LstPatients.SelectedItem, f.TxtBirth.Text, f.TxtNotes.Text };
                f.BtClose.PerformClick();
            });
            Assert.Equal(new[] { "Anna", "1950-02-03", "pacemaker" }, shown);
            Assert.Empty(App.Messages);
        }

        [Fact]
        public void NewPatientWithAnExistingNameIsRefused()
        {
            UsePatients("Bob");
            // A known note in an existing ini shows whether the refused New overwrote it with the
            // typed one.
            File.WriteAllText(Path.Combine(root, "Bob", "patient.ini"), "[PATIENT]\nNOTES=kept\n");
            OpenPatients(f =>
            {
                f.TxtName.Text = "Bob";
                f.TxtNotes.Text = "lost";
                f.BtNew.PerformClick();
                f.BtClose.PerformClick();
            });
            // The refusal gives exactly one message, FrmPatient_10 in the current language.
            Assert.Equal(new[] { App.Do(() => Globals.LgRM.GetString("FrmPatient_10")) }, App.Messages);
            Assert.Contains("NOTES=kept", File.ReadAllLines(Path.Combine(root, "Bob", "patient.ini")));
            // No second folder was made for the refused name.
            Assert.Single(Directory.GetDirectories(root));
        }

        [Fact]
        public void PatientBoxLeadsHistoryAndFileDialogs()
        {
            UsePatients("Anna", "Bob");
            // one analysed exam of Bob, as Utility.Save_ECG_Data writes it
            File.WriteAllText(Path.Combine(root, "Bob", "2024-01-02_030405.data"), string.Join("\n",
                "[GENERAL]", "Bob", "True", "2024-01-02 03:04:05", "1704164645", "3600", "800", "600", "1704164700", "1000", "1704164800",
                "[PARAMS]", "18", "310", "550", "50", "1023", "68", "0.7", "2", "55", "100",
                "[STATS]", "10;900;50;20;10;5;5;0"));
            // The order of the box is not assumed: the index of Bob is looked up, and with two
            // patients 1 - bob is the other one.
            int bob = App.Do(() => App.Main.CmbPatient.Items.IndexOf("Bob"));

            // Selecting and clicking History in one UI call shows that the history follows the
            // patient box.
            App.Do(() => { App.Main.CmbPatient.SelectedIndex = bob; App.Main.BtHistory.PerformClick(); });
            Assert.Equal(root + @"\Bob\", Globals.sPatientPath);
            Assert.Equal(1, App.Do(() => App.Main.dataGridView1.Rows.Count));
            Assert.Equal("2024-01-02_030405.data", App.Do(() => App.Main.dataGridView1.Rows[0].Cells[0].ToolTipText));

            App.Do(() => { App.Main.CmbPatient.SelectedIndex = 1 - bob; App.Main.BtHistory.PerformClick(); });
            Assert.Equal(root + @"\Anna\", Globals.sPatientPath);
            Assert.Equal(0, App.Do(() => App.Main.dataGridView1.Rows.Count));
            // With no .data file, the grid is emptied and exactly one message, History_21, is
            // shown.
            Assert.Equal(new[] { App.Do(() => Globals.LgRM.GetString("History_21")) }, App.Messages);
        }

        [Fact]
        public void LegendShowsColoursNamesAndCurrentRules()
        {
            UsePatients();
            // Settings.Default is shared with the other tests, so these four rules are saved here
            // and restored in finally even if a check fails.
            int brady = Settings.Default.Bradycardia, tachy = Settings.Default.Tachycardia;
            double sv = Settings.Default.Extrasystole, pause = Settings.Default.Pause;
            try
            {
                Settings.Default.Bradycardia = 47;
                Settings.Default.Tachycardia = 121;
                Settings.Default.Extrasystole = 0.65;
                Settings.Default.Pause = 3;
                App.Do(() => App.Main.LegendToolStripMenuItem.PerformClick());
                var lg = Globals.FrmLegend;
                Assert.True(App.Do(() => lg.Visible));
                // The legend has eight types, each with a colour panel and a name label matching
                // the Globals lists.
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal(Globals.LstTypeColor[i], App.Do(() => lg.PnColors[i].BackColor));
                    Assert.False(string.IsNullOrEmpty(Globals.LstTypeNames[i]));
                    Assert.Equal(Globals.LstTypeNames[i], App.Do(() => lg.LbNames[i].Text));
                }
                string rate = App.Do(() => Globals.LgRM.GetString("FrmLegend_05"));
                string rr = App.Do(() => Globals.LgRM.GetString("FrmLegend_04"));
                var rules = App.Do(() => lg.LbRules.Select(l => l.Text).ToArray());
                Assert.Equal("47 BPM <= " + rate + " <= 121 BPM", rules[2]);
                Assert.Equal(rate + " < 47 BPM", rules[3]);
                Assert.Equal(rate + " > 121 BPM", rules[4]);
                // The Extrasystole value 0.65 appears as 65, multiplied by 100; only the start of
                // this rule is checked.
                Assert.StartsWith(rr + " < 65", rules[5]);
                Assert.Equal(rr + " > 3 sec", rules[6]);

                // the menu item toggles it
                App.Do(() => App.Main.LegendToolStripMenuItem.PerformClick());
                // A second click closes the legend, so no frmLegend is loaded afterwards.
                Assert.False(App.Do(() => Utility.isLoaded("frmLegend")));
            }
            finally
            {
                Settings.Default.Bradycardia = brady;
                Settings.Default.Tachycardia = tachy;
                Settings.Default.Extrasystole = sv;
                Settings.Default.Pause = pause;
            }
        }

        [Fact]
        public void PrintPreviewThenPrintDrawThePageAndPrintMakesPdf()
        {
            UsePatients("Anna");
            string hlr = Path.Combine(root, "Anna", "2024-01-02_030405.hlr");
            // A 60-second high-resolution recording with a beat every 0.8 seconds, which is 75 a
            // minute.
            Recording.Write(hlr, 1704164645, Recording.Signal(60, Recording.Beats(60, t => 0.8)));
            string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            int pages = 0;
            // runs after Printing.Print_Pages, so it counts the pages that handler drew without fault
            PrintPageEventHandler count = (s, e) => pages++;
            // Opening the file and adding the counter happen together on the UI thread, which owns
            // PrintDocument1.
            App.Do(() => { Plot.Open_ECG_File(hlr); App.Main.PrintDocument1.PrintPage += count; });
            try
            {
                Form preview = null;
                App.OnDialog = f =>
                {
                    // The hook clears itself first so that it catches no later dialog.
                    App.OnDialog = null;
                    preview = f;
                    // A WinForms timer ticks on the UI thread while the modal preview runs, so the
                    // preview has 1.5 seconds to draw its pages before it is closed.
                    var t = new System.Windows.Forms.Timer { Interval = 1500 };
                    t.Tick += (s, e) => { t.Stop(); f.Close(); };
                    t.Start();
                };
                App.Do(() => App.Main.PrintPreviewToolStripMenuItem.PerformClick());
                Assert.IsType<PrintPreviewDialog>(preview);
                Assert.True(pages > 0);

                // The list is taken once the folder has stopped changing, so a PDF still arriving
                // from earlier is not taken for the new one.
                var before = Settled(pdfDir);
                pages = 0;
                // the print dialog's own OK button
                App.OnDialog = f => { App.OnDialog = null; f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick(); };
                App.Do(() => App.Main.PrintToolStripMenuItem.PerformClick());
                Assert.Equal(1, pages);
                string pdf = null;
                // Polls every 200 ms, up to 100 times (20 seconds), for a PDF missing from the
                // earlier list.
                for (int i = 0; i < 100 && pdf == null; i++, Thread.Sleep(200))
                    pdf = Directory.GetFiles(pdfDir, "*.pdf").Except(before).FirstOrDefault();
                Assert.NotNull(pdf);
                // Waits half a second more, then reads the file as ISO-8859-1, where each byte is
                // one character, so the raw PDF can be searched as text.
                Thread.Sleep(500);
                // the banner and the chart are images on the page
                Assert.Contains("/Subtype/Image", File.ReadAllText(pdf, Encoding.GetEncoding("ISO-8859-1")));
            }
            finally
            {
                // Removed even on failure, so the counter is not left on the form's
                // PrintDocument1.
                App.Do(() => App.Main.PrintDocument1.PrintPage -= count);
            }
        }

        /// <summary>The PDFs present once the printer has finished what it was given.</summary>
        static string[] Settled(string dir)
        {
            // Created first so that GetFiles does not throw when nothing has been printed yet.
            Directory.CreateDirectory(dir);
            var last = Directory.GetFiles(dir, "*.pdf");
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(500);
                var now = Directory.GetFiles(dir, "*.pdf");
                // An unchanged count over one half-second wait counts as settled; after 20 tries,
                // about 10 seconds, the last list is returned anyway.
                if (now.Length == last.Length) return now;
                last = now;
            }
            return last;
        }
    }
}
