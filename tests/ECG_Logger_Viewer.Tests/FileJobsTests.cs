/*
 * Drives the viewer's main window through its file jobs and checks what each one leaves behind:
 * open, save, save segment, merge, close, quit, info edits, and EDF and BDF export. Files and
 * Dialog put a handler in App.OnDialog that answers the next modal forms, so they must be called
 * before the Click that opens those forms. Click, Ys and the settings swaps run their work through
 * App.Do on the one main form that all tests share. Data writes the .data summary that turns a
 * recording into an analysed one, and Viewer swaps in a shell script that records how the export
 * starts the viewer. Each test instance resets App and closes the exam both before and after it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>What the file and view job tests share: answering file dialogs, opening, reading charts.</summary>
    static class Jobs
    {
        /// <summary>
        /// The single main form that every job acts on.
        /// </summary>
        static frmMain M => App.Main;

        /// <summary>
        /// Answers the file dialogs of the next action with these paths in turn (null cancels). Mono shows
        /// a FileDialog as a modal form it keeps and shows again on the next ShowDialog, and App hands a
        /// form over only once, so the hidden forms App has seen are forgotten first.
        /// </summary>
        public static void Files(params string[] paths)
        {
            // App's non-public static set of forms it has already handed over, read through
            // reflection; if the field is not found, nothing is forgotten and a reused dialog may
            // not be answered.
            var seen = (HashSet<Form>)typeof(App).GetField("seen", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            if (seen != null) App.Do(() => seen.RemoveWhere(f => !f.Visible));
            // The handler below captures this queue, and each file dialog it accepts takes one
            // path, so Files(b, dest) answers the merge's open dialog with b and its save dialog
            // with dest.
            var queue = new Queue<string>(paths);
            App.OnDialog = form =>
            {
                // A form counts as a file dialog only if it has a button labelled Open or Save;
                // message boxes and any later dialog once the queue is empty are left alone.
                var buttons = form.Controls.OfType<Button>().ToList();
                var accept = buttons.FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                if (accept == null || queue.Count == 0) return;
                // The name box is the editable ComboBox of exactly that type, so subclasses are
                // skipped; First throws if the dialog has none.
                var name = form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                string path = queue.Dequeue();
                // after the watch that found the form returns, so an overwrite question is answered too
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    // A null entry cancels the dialog instead of typing a name.
                    if (path == null) { buttons.First(b => b.Text == "Cancel").PerformClick(); return; }
                    name.Text = path;
                    accept.PerformClick();
                }));
            };
        }

        /// <summary>Acts on the next modal form once its opener has shown it.</summary>
        public static void Dialog<T>(Action<T> act) where T : Form
        {
            // Replaces any earlier handler, including one set by Files; forms of other types are
            // ignored, and the action is posted so it runs once the form is showing.
            App.OnDialog = form => { if (form is T t) form.BeginInvoke((MethodInvoker)(() => act(t))); };
        }

        /// <summary>
        /// The lambda picks the item from the main form, and the click runs inside App.Do.
        /// </summary>
        public static void Click(Func<frmMain, ToolStripItem> item) => App.Do(() => item(M).PerformClick());

        /// <summary>
        /// Queues the path for the dialog first, because the menu click opens that dialog straight
        /// away.
        /// </summary>
        public static void Open(string path)
        {
            Files(path);
            Click(m => m.OpenToolStripMenuItem);
        }

        /// <summary>The samples Recording.Make writes for a recording of that length.</summary>
        public static int[] Samples(double seconds) => Recording.Signal(seconds, Recording.Beats(seconds, t => 1.0));

        /// <summary>What Draw_File_Points plots for an ADC sample.</summary>
        public static int Plotted(int adc) => (int)(adc * Settings.Default.Conversion + Settings.Default.Offset);

        /// <summary>The Y values of a series (the chart keeps them to itself).</summary>
        public static List<double> Ys(Series s) => App.Do(() =>
        {
            // The collection's non-public List field holds the points; each point's non-public Y
            // field is then read and cast to double, so the values come back in point order.
            var list = (System.Collections.IList)typeof(DataPointCollection).GetField("List", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.Points);
            var y = typeof(DataPoint).GetField("Y", BindingFlags.NonPublic | BindingFlags.Instance);
            return list.Cast<object>().Select(p => (double)y.GetValue(p)).ToList();
        });

        /// <summary>
        /// Adds secs to the exam's start and formats it with the format held under that key in the
        /// language resources; Time(0, "Date_12") is the start itself.
        /// </summary>
        public static string Time(long secs, string format) => Globals.ECGexam.dDate.AddSeconds(secs).ToString(Globals.LgRM.GetString(format));

        /// <summary>A .data summary beside the recording, as Save_ECG_Data writes it: a beat each second.</summary>
        public static List<string> Data(string hlr, long epoch, int seconds, int type, params string[] events)
        {
            // With the constant 1.0 the beats come one a second, and all of them are counted under
            // the one given type in the eight counters of the [STATS] line.
            var beats = Recording.Beats(seconds, t => 1.0);
            var counts = new long[8];
            counts[type] = beats.Count;
            // The "True" line is the only one that reads exactly True, which lets a test flip it
            // to False with a plain replace.
            var l = new List<string> { "[GENERAL]", "Test", "True", Utility.GetDate(epoch, true).ToString("yyyy-MM-dd HH:mm:ss"),
                epoch.ToString(), seconds.ToString(), "1000", "1000", "0", "1000", "0", "[PARAMS]" };
            // Ten zero parameters fill the [PARAMS] section.
            l.AddRange(Enumerable.Repeat("0", 10));
            l.Add("[STATS]");
            l.Add(string.Join(";", counts));
            l.Add("[EVENTS]");
            l.AddRange(events);
            l.Add("[PEAKS]");
            // Each peak line is the beat time in seconds times 250, rounded, then the type and
            // 1000; a beat at 2.5 s gives "625;type;1000".
            l.AddRange(beats.Select(b => Math.Round(b * 250) + ";" + type + ";1000"));
            // Written beside the recording under the same name with the .data extension, with
            // lines joined by "\n" and no final newline.
            File.WriteAllText(Path.ChangeExtension(hlr, ".data"), string.Join("\n", l));
            return l;
        }

        /// <summary>
        /// Clears bEsc as well, so an escape pressed in one test does not reach the next.
        /// </summary>
        public static void Close() => App.Do(() => { Plot.Close_ECG(); Globals.bEsc = false; });

        /// <summary>
        /// Runs the action with the export's auto-start on and a viewer in dir that keeps the
        /// arguments it is started with; gives back those arguments, one a line.
        /// </summary>
        public static string[] Viewer(string dir, Action export)
        {
            // The script writes each argument on its own line to viewer.tmp and then renames it to
            // viewer.args, so the reader never sees a half-written file; dir must end with a path
            // separator because it is joined by plain concatenation.
            File.WriteAllText(dir + "viewer", "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.args\"\n");
            // Marks the script executable, which needs a Unix chmod on the path.
            System.Diagnostics.Process.Start("chmod", "+x " + dir + "viewer").WaitForExit();
            // The three settings are kept here and restored in the finally block, even if the
            // export throws.
            string edf = Settings.Default.EDF_viewer, cmd = Settings.Default.Cmd;
            bool auto = Settings.Default.AutoStart;
            try
            {
                // Both the EDF viewer and the command point at the script, and auto-start is
                // switched on for the export.
                App.Do(() => { Settings.Default.EDF_viewer = Settings.Default.Cmd = dir + "viewer"; Settings.Default.AutoStart = true; });
                export();
            }
            finally { App.Do(() => { Settings.Default.EDF_viewer = edf; Settings.Default.Cmd = cmd; Settings.Default.AutoStart = auto; }); }
            // The viewer runs as its own process, so the file is polled for up to 100 × 50 ms = 5
            // s; if it never appears, ReadAllLines throws.
            for (int i = 0; i < 100 && !File.Exists(dir + "viewer.args"); i++) System.Threading.Thread.Sleep(50);
            return File.ReadAllLines(dir + "viewer.args");
        }
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder from
    /// Recording.Folder.
    /// </summary>
    public class FileJobsTests : IDisposable
    {
        readonly string dir = Recording.Folder();
        static frmMain M => App.Main;

        /// <summary>
        /// Reset comes before Close here and after it in Dispose, so each test starts and ends with
        /// no exam open.
        /// </summary>
        public FileJobsTests() { App.Reset(); Jobs.Close(); }
        public void Dispose() { Jobs.Close(); App.Reset(); }

        /// <summary>
        /// Reads the four-byte little-endian value at offset 4 of a 512-byte block; for block 89
        /// that is bytes 45572 to 45575.
        /// </summary>
        static long Epoch(byte[] f, int block) => BitConverter.ToUInt32(f, block * 512 + 4);
        /// <summary>
        /// Header fields are fixed-width ASCII padded with spaces, so trailing spaces are trimmed.
        /// </summary>
        static string Field(byte[] f, int at, int len) => Encoding.ASCII.GetString(f, at, len).TrimEnd();
        /// <summary>
        /// Lines after the one equal to name, up to the next line that starts with "[".
        /// </summary>
        static List<string> Section(string file, string name) =>
            File.ReadAllText(file).Split('\n').SkipWhile(l => l != name).Skip(1).TakeWhile(l => !l.StartsWith("[")).ToList();

        // ---- one test per job ----

        [Fact]
        public void OpenDrawsTheRecordingAndSetsTheScrollBar()
        {
            var sig = Jobs.Samples(600);
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));

            Assert.True(Globals.bOpened);
            Assert.Equal("a.hlr", App.Do(() => M.ToolStripStatusLabel2.Text));
            // A 600-second recording gives a scroll bar with a maximum of 600 that steps 1 and
            // pages 30.
            Assert.Equal(new object[] { true, 600, 1, 30 }, App.Do(() => new object[] { M.HScrollBar1.Visible, M.HScrollBar1.Maximum, M.HScrollBar1.SmallChange, M.HScrollBar1.LargeChange }));
            var ecg = Jobs.Ys(M.ECG_Chart.Series[0]);
            // 7500 points are 30 seconds at 250 samples a second, the same width as the page step.
            Assert.Equal(7500, ecg.Count);
            // Indices 125 and 128 sit within the first second, and 7499 is the last point drawn.
            foreach (int k in new[] { 0, 125, 128, 4000, 7499 }) Assert.Equal(Jobs.Plotted(sig[k]), ecg[k]);
            // The browser has ten rows of 750 points each.
            for (int row = 0; row < 10; row++) Assert.Equal(750, Jobs.Ys(M.BROWSER_Chart.Series[row]).Count);
            Assert.Equal(Jobs.Time(0, "Date_12"), App.Do(() => M.ToolStripTextBox2.Text));
            Assert.True(App.Do(() => M.BtInfo.Enabled && M.BtExport.Enabled && M.SegmentToolStripMenuItem.Enabled));
        }

        [Fact]
        public void SaveWritesTheRecordingAndClearsTheChange()
        {
            string src = Recording.Make(dir + "a.hlr", 60), dest = dir + "saved.hlr";
            Jobs.Open(src);
            // Setting the flag alone leaves the buttons as they were; Set_Buttons enables the save
            // button so it can be clicked.
            App.Do(() => { Globals.ECGexam.bIsDirty = true; Utility.Set_Buttons(); });
            Jobs.Files(dest);
            Jobs.Click(m => m.BtSave);

            // The save is a byte-for-byte copy, and an unanalysed exam writes no .data file.
            Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(dest));
            Assert.False(File.Exists(dir + "saved.data"));
            Assert.False(Globals.ECGexam.bIsDirty);
            Assert.False(App.Do(() => M.BtSave.Enabled || M.SaveToolStripMenuItem.Enabled));
        }

        [Fact]
        public void SaveSegmentWritesTheStretchBetweenStartAndEnd()
        {
            string src = Recording.Make(dir + "a.hlr", 120), dest = dir + "seg.hlr";
            Jobs.Open(src);
            // In high resolution one scroll step is one 512-byte block, so positions 30 to 90 mark
            // 60 blocks.
            App.Do(() => M.HScrollBar1.Value = 30);
            Jobs.Click(m => m.StartSegmentToolStripMenuItem);
            App.Do(() => M.HScrollBar1.Value = 90);
            Jobs.Click(m => m.EndSegmentToolStripMenuItem);
            Jobs.Files(dest);
            Jobs.Click(m => m.SaveSegmentToolStripMenuItem);

            Assert.Equal("ECG segment length = 0 - 00:01:00 (60 blocks)", App.Messages.Single());
            // The segment begins at block 30, byte 30 × 512 = 15360, and is 60 blocks long.
            Assert.Equal(File.ReadAllBytes(src).Skip(30 * 512).Take(60 * 512), File.ReadAllBytes(dest));
        }

        [Fact]
        public void MergeAppendsTheOtherRecordingSavesAndCloses()
        {
            // b's blocks start at 1700000060, straight after a's 60 seconds from 1700000000.
            string a = Recording.Make(dir + "a.hlr", 60), b = Recording.Make(dir + "b.hlr", 30, 1700000060), dest = dir + "ab.hlr";
            Jobs.Open(a);
            // a file that cannot be read is reported and the exam stays as it was
            using (File.Open(b, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Jobs.Files(b);
                Jobs.Click(m => m.MergeToolStripMenuItem);
            }
            Assert.Single(App.Messages);
            // After the failure the stream still holds exactly a's bytes.
            Assert.Equal(File.ReadAllBytes(a), Globals.streamECG.ToArray());
            // The first path answers the open dialog for the file to merge, the second the save
            // dialog.
            Jobs.Files(b, dest);
            Jobs.Click(m => m.MergeToolStripMenuItem);

            // The merged file is a's bytes followed by b's, and the exam is closed afterwards.
            Assert.Equal(File.ReadAllBytes(a).Concat(File.ReadAllBytes(b)), File.ReadAllBytes(dest));
            Assert.False(Globals.bOpened);
            Jobs.Open(dest);
            Assert.Equal(90, Globals.ECGexam.lDuration);
            // Block 89 is b's last block, 60 + 29, and its time is 1700000060 + 29.
            Assert.Equal(1700000089, Epoch(Globals.streamECG.ToArray(), 89));
        }

        [Fact]
        public void CloseEmptiesTheWindow()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            Jobs.Click(m => m.CloseECGExamToolStripMenuItem);

            Assert.False(Globals.bOpened);
            Assert.Equal(0, Globals.streamECG.Length);
            // Closing blanks the status label, hides the scroll bar, disables Info and Export, and
            // sets the time box to zero.
            Assert.Equal(new object[] { "", false, false, false, "00:00:00" }, App.Do(() => new object[] {
                M.ToolStripStatusLabel2.Text, M.HScrollBar1.Visible, M.BtInfo.Enabled, M.BtExport.Enabled, M.ToolStripTextBox2.Text }));
        }

        [Fact]
        public void QuitWritesTheSettingsBack()
        {
            int before = Settings.Default.Plot_Refresh;
            // keeps the one main window of the test run open once the program's own closing handler has run
            FormClosingEventHandler keep = (s, e) => e.Cancel = true;
            try
            {
                // The handler is added after the program's own, so the program's handler runs
                // first and the form still stays open.
                App.Do(() => { Settings.Default.Plot_Refresh = before + 7; M.FormClosing += keep; });
                Jobs.Click(m => m.QuitToolStripMenuItem);
                // The window is still visible because the closing was cancelled.
                Assert.True(App.Do(() => M.Visible));
                // Reload reads the stored settings again, so the value after it shows that Quit
                // saved them.
                App.Do(() => Settings.Default.Reload());
                Assert.Equal(before + 7, Settings.Default.Plot_Refresh);
            }
            finally
            {
                // Removes the handler and saves the old value back, so later tests and runs see
                // the setting unchanged.
                App.Do(() => { M.FormClosing -= keep; Settings.Default.Plot_Refresh = before; Settings.Default.Save(); });
            }
        }

        [Fact]
        public void InfoNewStartRewritesTheBlockTimes()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 120));
            var shown = new List<string>();
            Jobs.Dialog<frmInfo>(f =>
            {
                // Duration and resolution are captured before the start time is moved by one hour.
                shown.AddRange(new[] { f.LbDuration.Text, f.LbRes.Text });
                f.DateTimePicker1.Value = f.DateTimePicker1.Value.AddHours(1);
                f.BtClose.PerformClick();
            });
            Jobs.Click(m => m.BtInfo);

            // The duration label starts with a space, and FrmInfo_06 is the text the
            // high-resolution recording shows.
            Assert.Equal(new[] { " " + TimeSpan.FromSeconds(120).ToString(Globals.LgRM.GetString("Date_07")), Globals.LgRM.GetString("FrmInfo_06") }, shown);
            // An hour later than 1700000000 is 1700000000 + 3600.
            Assert.Equal(1700003600, Globals.ECGexam.lEpoch);
            var f2 = Globals.streamECG.ToArray();
            Assert.Equal(120 * 512, f2.Length);
            // Every one of the 120 blocks gets the new start plus its index in seconds.
            for (int k = 0; k < 120; k++) Assert.Equal(1700003600 + k, Epoch(f2, k));
            // A new start renames the exam to its new date followed by " new" and marks it
            // changed.
            Assert.Equal(Utility.GetDate(1700003600, true).ToString("yyyy-MM-dd_HHmmss") + " new", Globals.ECGexam.sFilename);
            Assert.True(Globals.ECGexam.bIsDirty);
            Assert.True(App.Do(() => M.BtSave.Enabled));
            Assert.Equal(Jobs.Time(0, "Date_12"), App.Do(() => M.ToolStripTextBox2.Text));
        }

        [Fact]
        public void ExportEdfWritesAFileAnEdfReaderAccepts()
        {
            var sig = Jobs.Samples(60);
            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            Jobs.Files(dir + "out.edf");
            // the auto-start hands the viewer the exported file
            Assert.Equal(new[] { dir + "out.edf" }, Jobs.Viewer(dir, () => Jobs.Click(m => m.EDFFormatToolStripMenuItem1)));

            var f = File.ReadAllBytes(dir + "out.edf");
            // Field 0 is the version, "0" in EDF.
            Assert.Equal("0", Field(f, 0, 8));
            // The start date and time fields are eight characters each, read together as sixteen.
            Assert.Equal(Globals.ECGexam.dDate.ToString("dd.MM.yy") + Globals.ECGexam.dDate.ToString("HH.mm.ss"), Field(f, 168, 16));
            // Offsets for one signal: the header count sits at 184, records at 236, signals at
            // 252, and the samples per record at 256 + 16 + 80 + 8 × 5 + 80 = 472.
            int header = int.Parse(Field(f, 184, 8)), records = int.Parse(Field(f, 236, 8)), signals = int.Parse(Field(f, 252, 4)), perRecord = int.Parse(Field(f, 472, 8));
            // 512 is 256 for the header plus 256 for one signal; 60 records of one second hold 250
            // samples each.
            Assert.Equal(new[] { 512, 60, 1, 250 }, new[] { header, records, signals, perRecord });
            Assert.Equal("1", Field(f, 244, 8));
            // Digital minimum and maximum sit at 376 and 384, giving a range of 0 to 1023.
            Assert.Equal(new[] { "0", "1023" }, new[] { Field(f, 376, 8), Field(f, 384, 8) });
            // 512 + 60 × 1 × 250 × 2 = 30512 bytes, with no trailer.
            Assert.Equal(header + records * signals * perRecord * 2, f.Length);
            // Each sample is the raw ADC value as a little-endian 16-bit integer, in signal order.
            foreach (int k in new[] { 0, 125, 128, 7777, 14999 }) Assert.Equal(sig[k], BitConverter.ToInt16(f, header + 2 * k));
            // The progress panel and bar are hidden again once the export ends.
            Assert.False(App.Do(() => M.Panel1.Visible || M.ProgressBar1.Visible));
        }

        [Fact]
        public void ExportBdfWritesThreeByteSamples()
        {
            var sig = Jobs.Samples(60);
            Jobs.Open(Recording.Make(dir + "lo.hlr", 60, hiRes: false));
            Jobs.Files(dir + "out.bdf");
            Jobs.Click(m => m.BDFFormatToolStripMenuItem);

            var f = File.ReadAllBytes(dir + "out.bdf");
            // BDF marks itself with byte 255 followed by BIOSEMI.
            Assert.Equal(255, f[0]);
            Assert.Equal("BIOSEMI", Field(f, 1, 7));
            // The reserved field at 192 names the 24-bit sample format.
            Assert.StartsWith("24BIT", Field(f, 192, 44));
            int header = int.Parse(Field(f, 184, 8)), records = int.Parse(Field(f, 236, 8)), perRecord = int.Parse(Field(f, 472, 8));
            Assert.Equal(new[] { 512, 60, 250 }, new[] { header, records, perRecord });
            // Three bytes a sample: 512 + 60 × 250 × 3 = 45512.
            Assert.Equal(header + records * perRecord * 3, f.Length);
            foreach (int k in new[] { 0, 125, 501, 14999 })
                Assert.Equal(sig[k] / 4 * 4, f[header + 3 * k] | f[header + 3 * k + 1] << 8 | (sbyte)f[header + 3 * k + 2] << 16);
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void OpenRefusesAnEmptyFileAndAShortOneHasNoScrollBar()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            File.WriteAllBytes(dir + "empty.hlr", new byte[0]);
            Jobs.Open(dir + "empty.hlr");
            Assert.False(Globals.bOpened);
            // Refusing the empty file also closes the earlier exam, blanks the status label and
            // puts the cursor back.
            Assert.Equal(new object[] { "", false, Cursors.Default }, App.Do(() => new object[] { M.ToolStripStatusLabel2.Text, M.BtInfo.Enabled, M.Cursor }));

            // a file that another program holds is reported, and nothing opens
            string locked = Recording.Make(dir + "locked.hlr", 60);
            using (File.Open(locked, FileMode.Open, FileAccess.Read, FileShare.None))
                Jobs.Open(locked);
            // The lock makes the read fail, which is reported as one message.
            Assert.Single(App.Messages);
            Assert.Equal(new object[] { false, Cursors.Default }, App.Do(() => new object[] { Globals.bOpened, M.Cursor }));

            Jobs.Open(Recording.Make(dir + "short.hlr", 30));
            Assert.True(Globals.bOpened);
            // 30 seconds fit in one page, so no scroll bar is shown.
            Assert.False(App.Do(() => M.HScrollBar1.Visible));
        }

        [Fact]
        public void OpenAndSecondStartAskBeforeDroppingChanges()
        {
            string a = Recording.Make(dir + "a.hlr", 60), b = Recording.Make(dir + "b.hlr", 40);
            Jobs.Open(a);
            App.Do(() => Globals.ECGexam.bIsDirty = true);
            // Cancel answers the keep-changes question, so the open dialog is never reached and a
            // stays.
            App.Answers.Enqueue(DialogResult.Cancel);
            Jobs.Click(m => m.BtOpen);
            Assert.Equal("a.hlr", Globals.ECGexam.sFilename);

            App.Answers.Enqueue(DialogResult.Cancel);
            // A second start of the program passes its arguments here and asks the same question.
            App.Do(() => M.NewArgumentsReceived(new[] { b }));
            Assert.Equal("a.hlr", Globals.ECGexam.sFilename);
            // With no answer queued the question is still asked and b opens, which makes three
            // messages in all.
            App.Do(() => M.NewArgumentsReceived(new[] { b }));
            Assert.Equal("b.hlr", Globals.ECGexam.sFilename);
            Assert.Equal(Enumerable.Repeat(Globals.LgRM.GetString("FrmMain_Code_01"), 3), App.Messages);
        }

        [Fact]
        public void AnalysedRecordingOpensWithItsSummaryAndSavesItBack()
        {
            string src = Recording.Make(dir + "a.hlr", 720), dest = dir + "b.hlr";
            // The summary marks every beat as tachycardia and holds one event at 300 named Walk.
            var data = Jobs.Data(src, 1700000000, 720, Globals.TYPE_TACHY, "300;Walk");
            Jobs.Open(src);

            Assert.True(Globals.bAnalyzed);
            // The 720-second summary yields 719 peaks and one type for each of the 720 blocks.
            Assert.Equal(719, Globals.LstPeaksPos.Count);
            Assert.Equal(720, Globals.LstBlockTypes.Count);
            Assert.Equal(30, Plot.AnPks.Length);
            // Beat types colour the ECG trace; point 1000 takes the colour of its type.
            Assert.Equal(Globals.LstTypeColor[Globals.TYPE_TACHY], App.Do(() => M.ECG_Chart.Series[0].Points[1000].Color));
            Assert.True(App.Do(() => M.BtGraphics.Enabled && M.NavigationToolStripMenuItem.Enabled));

            App.Do(() => { Globals.ECGexam.bIsDirty = true; Utility.Set_Buttons(); });
            Jobs.Files(dest);
            Jobs.Click(m => m.SaveToolStripMenuItem);
            // Saving an analysed exam writes b.data with the same stats, events and peaks as the
            // source.
            foreach (var s in new[] { "[STATS]", "[EVENTS]", "[PEAKS]" })
                Assert.Equal(Section(src.Replace(".hlr", ".data"), s), Section(dir + "b.data", s));
        }

        [Fact]
        public void InfoEventTextEditMarksTheExamChangedAndNoEditLeavesItAlone()
        {
            string src = Recording.Make(dir + "lo.hlr", 720, hiRes: false);
            Jobs.Open(src);
            Jobs.Dialog<frmInfo>(f => f.BtClose.PerformClick());
            Jobs.Click(m => m.InfoToolStripMenuItem);
            // Closing Info without an edit leaves the exam unchanged and keeps its name.
            Assert.False(Globals.ECGexam.bIsDirty);
            Assert.Equal("lo.hlr", Globals.ECGexam.sFilename);

            Jobs.Data(src, 1700000000, 720, Globals.TYPE_NORMAL, "300;Walk", "400;Rest");
            // Flipping the True line to False before reopening loads the same events with that
            // flag off.
            File.WriteAllText(dir + "lo.data", File.ReadAllText(dir + "lo.data").Replace("\nTrue\n", "\nFalse\n"));
            Jobs.Open(src);
            var protectedCall = BindingFlags.NonPublic | BindingFlags.Instance;
            Jobs.Dialog<frmInfo>(f =>
            {
                // The focused item is the second event, so the double-click edits that one.
                f.ListView1.FocusedItem = f.ListView1.Items[1];
                // OnDoubleClick and OnKeyPress are protected and are raised through reflection, as
                // a user's double-click and Enter key would raise them.
                typeof(Control).GetMethod("OnDoubleClick", protectedCall).Invoke(f.ListView1, new object[] { EventArgs.Empty });
                f.TextBox1.Text = "Stairs";
                typeof(Control).GetMethod("OnKeyPress", protectedCall).Invoke(f.TextBox1, new object[] { new KeyPressEventArgs('\r') });
                f.BtClose.PerformClick();
            });
            Jobs.Click(m => m.InfoToolStripMenuItem);
            // Only the second description changes, from Rest to Stairs, and that marks the exam
            // changed.
            Assert.Equal(new[] { "Walk", "Stairs" }, Globals.LstEventsDesc);
            Assert.True(Globals.ECGexam.bIsDirty);
            var f2 = Globals.streamECG.ToArray();
            // 720 seconds in two-second blocks make 360 blocks, and their times are left as the
            // summary set them, two seconds apart.
            for (int k = 0; k < 360; k++) Assert.Equal(1700000000 + 2 * k, Epoch(f2, k));
        }

        [Fact]
        public void LowResolutionSegmentCountsTwoSecondBlocks()
        {
            string src = Recording.Make(dir + "lo.hlr", 120, hiRes: false), dest = dir + "seg.hlr";
            Jobs.Open(src);
            // In low resolution a block holds two seconds, so 30 to 90 is 60 seconds, 30 blocks
            // starting at block 15.
            App.Do(() => M.HScrollBar1.Value = 30);
            Jobs.Click(m => m.StartSegmentToolStripMenuItem);
            App.Do(() => M.HScrollBar1.Value = 90);
            Jobs.Click(m => m.EndSegmentToolStripMenuItem);
            Jobs.Files(dest);
            Jobs.Click(m => m.SaveSegmentToolStripMenuItem);

            Assert.EndsWith("(30 blocks)", App.Messages.Single());
            Assert.Equal(File.ReadAllBytes(src).Skip(15 * 512).Take(30 * 512), File.ReadAllBytes(dest));
        }

        [Fact]
        public void ExportEscapeAsksAndStopsBeforeTheEnd()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 1800));
            bool progressShown = false;
            // A WinForms timer started through App.Do ticks every 10 ms until the export shows
            // progress.
            var escape = new Timer { Interval = 10 };
            escape.Tick += (s, e) =>
            {
                // Waits until the panel is up and the bar has moved, so the escape lands
                // mid-export.
                if (!M.Panel1.Visible || M.ProgressBar1.Value == 0) return;
                escape.Stop();
                progressShown = M.ProgressBar1.Visible && M.LbProgress.Text == Globals.LgRM.GetString("FrmMain_Code_06");
                var msg = new Message();
                // Sends Escape through the form's protected key handler, as a key press would.
                typeof(frmMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(M, new object[] { msg, Keys.Escape });
            };
            App.Do(escape.Start);
            Jobs.Files(dir + "out.edf");
            Jobs.Click(m => m.EDFFormatToolStripMenuItem);

            Assert.True(progressShown);
            Assert.Equal(Globals.LgRM.GetString("Msg_Exit"), App.Messages.Single());
            Assert.True(Globals.bEsc);
            // The file holds at least one 500-byte record after the 512-byte header and less than
            // all 1800, proving the export stopped early.
            Assert.InRange(new FileInfo(dir + "out.edf").Length, 512 + 500, 512 + 1800 * 500 - 1);
        }
    }
}
