/*
 * Drives the History tab end to end against real files. Each test gets a fresh temporary user
 * folder holding one patient folder, which becomes the user path, and Dispose restores the old
 * path. The test saves two exams through the form so each gets its .data file, then closes the
 * recording. It then checks the grid, the pause chart, the filter with CSV export, a recompute
 * from disk, and reopening an exam by double-click. Each step relies on the grid state the step
 * before it left.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>View > History: the patient's exams, from the .data files that Save writes beside them.</summary>
    public class HistoryTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the user path
        /// before the constructor points it at the test folder.
        /// </summary>
        readonly string savedPath = App.Do(() => Settings.Default.User_path);
        /// <summary>
        /// Recording.Folder returns a new folder path ending in a directory separator, which is why
        /// root + "Ann" names a subfolder.
        /// </summary>
        readonly string root = Recording.Folder();

        public HistoryTests()
        {
            App.Reset();
            Directory.CreateDirectory(root + "Ann");
            App.Do(() =>
            {
                Plot.Close_ECG();
                Settings.Default.User_path = root;
                Settings.Default.Last_patient = 0;
                Utility.GetPatient();
            });
        }

        public void Dispose()
        {
            App.Reset();
            App.Do(() =>
            {
                // The filter is unchecked here too because a failed assertion between checking and
                // unchecking it would otherwise leave the grid filtered.
                App.Main.chkFilter.Checked = false;
                Plot.Close_ECG();
                Settings.Default.User_path = savedPath;
                Utility.GetPatient();
            });
            Directory.Delete(root, true);
        }

        /// <summary>Opens, analyses and saves (with its .data) an exam of Ann's.</summary>
        void Exam(string name, Action<string> write)
        {
            string file = root + "Ann" + Path.DirectorySeparatorChar + name + ".hlr";
            write(file);
            Act.Open(file);
            Act.Analyze();
            Act.AnswerFile(file);
            App.Do(() => App.Main.SaveToolStripMenuItem.PerformClick());
            Assert.True(File.Exists(Path.ChangeExtension(file, ".data")));
        }

        static object Cell(int row, int col) => App.Do(() => App.Main.dataGridView1.Rows[row].Cells[col].Value);
        static int Rows => App.Do(() => App.Main.dataGridView1.Rows.Count);

        [Fact]
        public void HistoryListsChartsFiltersExportsAndOpensTheExams()
        {
            // The helper class is written out in full because inside this class the bare name Exam
            // means the method above.
            Exam("a", f => ECG_Logger_Viewer.Tests.Exam.Write(f));
            // Exam a's counts and mean RR are copied now, while it is the open exam, because
            // opening exam b replaces these globals.
            long[] a = Globals.lRRtypeCount.ToArray();
            double mean = Globals.ECGexam.dRRmean;
            // a later exam of 12 minutes, noisy half the time
            Exam("b", f => Recording.Write(f, 1700100000, Recording.Signal(720, Recording.Beats(720, t => 1.0), t => t > 100 && t < 460)));
            App.Do(() => Plot.Close_ECG());

            App.Do(() => App.Main.BtHistory.PerformClick());
            Assert.Equal("TabHISTORY", App.Do(() => App.Main.TabControl1.SelectedTab.Name));
            Assert.Equal(2, Rows);
            // newest first: b, then a with its rates and counts
            Assert.Equal("a.data", App.Do(() => App.Main.dataGridView1.Rows[1].Cells[0].ToolTipText));
            // Column 2 is one minus the share of type-0 beats: 100 of 1000 beats of type 0 would
            // give 0.9.
            Assert.Equal(1 - (double)a[0] / a.Sum(), (double)Cell(1, 2), 6);
            Assert.Equal(60000 / mean, (double)Cell(1, 5), 6);
            // Columns 6 to 9 hold the counts of types 4, 3, 5 and 6, in that order.
            Assert.Equal(new[] { a[4], a[3], a[5], a[6] }, Enumerable.Range(6, 4).Select(c => (long)Cell(1, c)));
            Assert.InRange((double)Cell(0, 2), 0.3, 0.7);

            // the pauses chart: events a day
            App.Do(() => App.Main.BtPAUSE.PerformClick());
            Assert.Equal(App.Do(() => App.Main.dataGridView1.Columns[9].Name), App.Do(() => App.Main.HISTORY_Chart.Titles[0].Text));
            // Point 1 of the series matches grid row 1, exam a, whose type-6 count is scaled by
            // 86400 seconds a day over 960.
            Assert.Equal(a[6] * 86400.0 / 960, Act.Ys(App.Main.HISTORY_Chart.Series[0])[1], 6);

            // the filter keeps the exams above the efficiency limit
            App.Do(() => App.Main.chkFilter.Checked = true);
            Assert.Equal(1, Rows);
            Act.AnswerFile(root + "ann.csv");
            App.Do(() => App.Main.BtSaveCSV.PerformClick());
            string[] csv = File.ReadAllLines(root + "ann.csv");
            Assert.Equal(2, csv.Length);
            Assert.StartsWith(App.Do(() => App.Main.dataGridView1.Columns[0].HeaderText) + ";", csv[0]);

            // recompute reads the files again
            App.Do(() => App.Main.chkFilter.Checked = false);
            Assert.Equal(2, Rows);
            // Deleting b's .data while the grid still lists it shows that Recompute rebuilds the
            // rows from the files on disk.
            File.Delete(root + "Ann" + Path.DirectorySeparatorChar + "b.data");
            App.Do(() => App.Main.BtRecompute.PerformClick());
            Assert.Equal(1, Rows);

            // a double-click opens the exam with its analysis
            App.Do(() => Act.Raise(App.Main.dataGridView1, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0)));
            Assert.Equal("a.hlr", Globals.ECGexam.sFilename);
            Assert.True(Globals.bAnalyzed);
            Assert.Equal(a.Sum(), Globals.LstPeaksPos.Count);
        }
    }
}
