/*
 * Drives the viewer through its menus and checks its analysis against a synthetic 16-minute exam
 * whose beat times are known. Exam builds the beats and samples once, in its static constructor,
 * and Expected derives each beat's type from the true intervals. Act wraps the menu clicks, dialog
 * answers and reflection the tests need. xUnit builds a new AnalysisTests per test, so each test
 * starts from App.Reset with the exam written to a new folder and opened, and Dispose closes it
 * and deletes the folder. AnalysisRuleTests writes smaller recordings of its own and puts back
 * every setting it changes in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>
    /// The exam the analysis tests share: 16 minutes with known beats. A steady 60 BPM with early
    /// beats (the last beat is one), a slow stretch (43 BPM), a fast one (120 BPM, reached through
    /// 80 and 109 BPM), a 3 s pause and a noisy stretch; Expected gives each beat the type the
    /// default settings call for.
    /// </summary>
    static class Exam
    {
        /// <summary>
        /// The analysis test expects one 512-byte block, 250 samples, per second of this length, so
        /// 960 blocks.
        /// </summary>
        public const double SECONDS = 960;
        public static readonly List<double> Beats = new List<double>();
        public static readonly double NoiseFrom, NoiseTo;
        public static readonly int[] Samples;

        static Exam()
        {
            // The first R wave is at 0.5 s, sample 125, so the first block already holds a beat.
            double t = 0.5;
            int ramp = 0;
            bool paused = false;
            var early = new Queue<double>(new[] { 100.0, 200.0, 700.0, 957.0 });
            // Beats are added only before 959 s, so none falls in the last second of the signal.
            while (t < SECONDS - 1)
            {
                Beats.Add(t);
                // The gap after the beat at t: 1.0 s (60 BPM) by default, 1.4 s (about 43 BPM)
                // from 300 to 360 s and 0.5 s (120 BPM) from 420 to 480 s.
                double rr = t < 300 ? 1.0 : t < 360 ? 1.4 : t < 420 ? 1.0 : t < 480 ? 0.5 : 1.0;
                // The first two gaps of the fast stretch are 0.75 s and 0.55 s, so no RR drops
                // below 70% of the one before: 0.75 ≥ 0.7 × 1.0, 0.55 ≥ 0.525 and 0.5 ≥ 0.385.
                // Expected then calls them normal (80 BPM) and tachycardia, not early beats.
                if (t >= 420 && t < 480 && ramp < 2) rr = ramp++ == 0 ? 0.75 : 0.55;
                // After the beat at 100.5 s, for instance, come 101.05 s (an RR of 0.55 s, below
                // 0.7 × 1.0, so early) and 102.5 s (a 1.45 s gap, about 41 BPM, so slow).
                if (early.Count > 0 && t >= early.Peek()) { early.Dequeue(); Beats.Add(t + 0.55); t += 0.55; rr = 1.45; }
                // Only the first beat at or after 540 s gets a 3 s gap, the exam's one RR over 2 s
                // and so its one pause.
                if (t >= 540 && !paused) { paused = true; rr = 3.0; }
                t += rr;
            }
            // Both bounds sit 0.05 s inside neighbouring beats, so the noise lies between R waves
            // and covers none of them.
            NoiseFrom = Beats.First(b => b >= 600) + 0.05;
            NoiseTo = Beats.First(b => b >= 630) - 0.05;
            Samples = Recording.Signal(SECONDS, Beats, s => s >= NoiseFrom && s < NoiseTo);
        }

        /// <summary>Sample index of each beat's R wave.</summary>
        public static long[] Positions => Beats.Select(b => (long)Math.Round(b * Recording.RATE)).ToArray();

        /// <summary>The types by the default ALGORITHM settings, from the beats' true RR.</summary>
        public static long[] Expected()
        {
            var types = new long[Beats.Count];
            bool fresh = false;
            for (int i = 0; i < Beats.Count; i++)
            {
                // The first beat has no previous beat, so it takes the gap to the next one, and
                // start is placed that far before it.
                double rr = i > 0 ? Beats[i] - Beats[i - 1] : Beats[1] - Beats[0];
                double start = i > 0 ? Beats[i - 1] : Beats[0] - rr;
                // The order matters: any overlap with the noise gives 0, then over 2 s 6, then
                // under 70% of the previous RR 5, then under 55 BPM 3, over 100 BPM 4, else 1 or
                // 2. For the second beat the previous RR is taken as its own, so it is never
                // early.
                long type = start < NoiseTo && Beats[i] > NoiseFrom ? 0
                    : rr > 2.0 ? 6
                    : i > 0 && rr < 0.7 * (Beats[i - 1] - (i > 1 ? Beats[i - 2] : Beats[i - 1] - rr)) ? 5
                    : 60 / rr < 55 ? 3
                    : 60 / rr > 100 ? 4
                    : fresh ? 1 : 2;
                // An artefact sets fresh, and beats of other types keep it until a normal beat,
                // which is then 1. Since fresh starts false, normal beats before the noise are 2.
                fresh = type == 0 || (fresh && type != 1);
                types[i] = type;
            }
            return types;
        }

        public static string Write(string path, bool hiRes = true)
        {
            // Low resolution keeps only multiples of 4 (513 becomes 512), values that come back
            // unchanged when a sample is stored as value / 4 in one byte.
            var s = hiRes ? Samples : Samples.Select(v => v / 4 * 4).ToArray();
            Recording.Write(path, 1700000000, s, hiRes);
            return path;
        }
    }

    /// <summary>What the analysis tests do through the program, as a person would.</summary>
    static class Act
    {
        /// <summary>Opens the recording as the program does (a file given to it).</summary>
        public static void Open(string file) => App.Do(() => Plot.Open_ECG_File(file));

        /// <summary>Tools > Analyze, answered OK; gives back the text of the report that opens.</summary>
        public static string Analyze()
        {
            string report = null;
            // The hook takes the report's text and closes the form. It is cleared afterwards so
            // later dialogs are left alone, and report stays null if no dialog came up.
            App.OnDialog = f => { report = ((frmReport)f).RichTextBox1.Text; f.Close(); };
            App.Do(() => App.Main.AnalyzeToolStripMenuItem.PerformClick());
            App.OnDialog = null;
            return report;
        }

        /// <summary>Answers the next file dialog with this path.</summary>
        public static void AnswerFile(string path)
        {
            App.OnDialog = f =>
            {
                // The hook clears itself first, so a dialog that the click opens in turn is not
                // answered the same way.
                App.OnDialog = null;
                var controls = All(f).ToList();
                // The file name box is the editable combo box. The button pressed is the first
                // with no DialogResult whose text holds Save or Open.
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                controls.OfType<Button>().First(b => b.DialogResult == DialogResult.None && (b.Text.Contains("Save") || b.Text.Contains("Open"))).PerformClick();
            };
        }

        /// <summary>
        /// Every descendant, depth first, each control before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Raises a protected On... event method of a control, as a mouse or the grid would.</summary>
        public static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>Samples of the recording in the stream (10-bit, high resolution).</summary>
        public static int[] Samples(byte[] file) =>
            Enumerable.Range(0, file.Length / 512 * 250).Select(i => BitConverter.ToUInt16(file, i / 250 * 512 + 12 + i % 250 * 2) & 1023).ToArray();

        /// <summary>The Y values of a chart series (the charting stand-in keeps them to itself).</summary>
        public static double[] Ys(System.Windows.Forms.DataVisualization.Charting.Series series)
        {
            // Reads the stub's internal List and Y fields by name, so renaming those fields breaks
            // this.
            var list = (System.Collections.IList)series.Points.GetType().GetField("List", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(series.Points);
            return list.Cast<object>().Select(p => (double)p.GetType().GetField("Y", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p)).ToArray();
        }

        public static T Setting<T>(string name, T value)
        {
            // Returns the previous value so the caller can put it back in a finally block.
            var old = (T)Settings.Default[name];
            Settings.Default[name] = value;
            return old;
        }
    }

    /// <summary>Tools > Analyze and the jobs that rest on an analysed exam.</summary>
    public class AnalysisTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, deleted again in Dispose.
        /// </summary>
        readonly string dir = Recording.Folder();

        public AnalysisTests()
        {
            App.Reset();
            Act.Open(Exam.Write(dir + "exam.hlr"));
        }

        public void Dispose()
        {
            App.Reset();
            // The navigation form is closed only when it is loaded, and the exam is closed before
            // its folder is deleted.
            App.Do(() => { if (Utility.isLoaded("frmNavigate")) Globals.FrmNavigate.Close(); Plot.Close_ECG(); });
            Directory.Delete(dir, true);
        }

        static string Tab => App.Do(() => App.Main.TabControl1.SelectedTab.Name);

        [Fact]
        public void AnalyzeFindsTypesAndMarksEveryBeat()
        {
            string report = Act.Analyze();
            Assert.True(Globals.bAnalyzed);
            long[] want = Exam.Positions;
            // Exactly one peak per beat, each within 2 samples of the true R wave, and RR within
            // 16 ms at 4 ms a sample: beats 250 samples apart must give 1000 ± 16 ms.
            Assert.Equal(want.Length, Globals.LstPeaksPos.Count);
            for (int i = 0; i < want.Length; i++)
            {
                Assert.InRange(Globals.LstPeaksPos[i], want[i] - 2, want[i] + 2);
                if (i > 0) Assert.InRange(Globals.LstRRdistances[i], (want[i] - want[i - 1]) * 4 - 16, (want[i] - want[i - 1]) * 4 + 16);
            }
            long[] types = Exam.Expected();
            Assert.Equal(types, Globals.LstTypes.ToArray());
            // The exam must hold all seven types 0 to 6, so every rule of Expected is exercised.
            foreach (long t in new long[] { 0, 1, 2, 3, 4, 5, 6 }) Assert.Contains(t, types);
            // lRRtypeCount is indexed by type; only the early-beat count is checked.
            Assert.Equal(types.Count(t => t == 5), Globals.lRRtypeCount[5]);

            // each block of the analysed recording carries the type and RR of the last beat reached
            byte[] file = Globals.streamECG.ToArray();
            // Each block's type byte sits at offset 9 and its RR, a ushort, at 10. For block b the
            // beat that counts is the last one before sample (b + 1) × 250; block 0, for instance,
            // ends at sample 250 and holds the beat at sample 125.
            Assert.Equal(Exam.SECONDS, Globals.LstBlockTypes.Count);
            for (int b = 0; b < Exam.SECONDS; b++)
            {
                int last = Globals.LstPeaksPos.FindLastIndex(p => p < (b + 1) * 250);
                long type = last < 0 ? 0 : Globals.LstTypes[last];
                Assert.Equal(type, Globals.LstBlockTypes[b]);
                Assert.Equal(type, file[b * 512 + 9]);
                Assert.Equal(last < 0 ? 0 : Globals.LstRRdistances[last], BitConverter.ToUInt16(file, b * 512 + 10));
            }
            // The analysis may change the headers, but the samples must come back as written.
            Assert.Equal(Exam.Samples, Act.Samples(file));

            // the report opened; the ECG tab marks the first 30 s of beats in their colours
            Assert.Contains(Globals.LstPeaksPos.Count.ToString(), report);
            // 30 annotations for beats 0.5 s to 29.5 s. The sixth, at 5.5 s, follows the one
            // before by 1 s and is normal.
            Assert.Equal(30, Plot.AnPks.Length);
            Assert.Equal("60 BPM\nRR: 1000 ms", Plot.AnPks[5].ToolTip);
            Assert.Equal(Globals.LstTypeColor[2], Plot.AnPks[5].ForeColor);

            // rate extremes: the pause is the lowest rate, the fast stretch the highest
            int pause = Array.IndexOf(types, 6L);
            // RR extremes in ms. The 3 s pause gives 3000, dated at the epoch plus the pause
            // beat's whole seconds; 500 comes from the 0.5 s gaps, so its date falls between 420
            // and 480 s.
            Assert.Equal(3000, Globals.ECGexam.dRRmax);
            Assert.Equal(Globals.ECGexam.lEpoch + (long)Exam.Beats[pause], Globals.ECGexam.lRRmaxDate);
            Assert.Equal(500, Globals.ECGexam.dRRmin);
            Assert.InRange(Globals.ECGexam.lRRMinDate - Globals.ECGexam.lEpoch, 420, 480);

            // the Graphs tab's title gives the mean rate of the beats that are not artefacts
            double mean = Enumerable.Range(0, types.Length).Where(i => types[i] != 0).Average(i => i > 0 ? Exam.Beats[i] - Exam.Beats[i - 1] : Exam.Beats[1] - Exam.Beats[0]);
            // The mean uses the same RR as Expected over the non-artefact beats, and 60 / mean has
            // no decimals: a mean of 1.02 s gives 59.
            Assert.StartsWith(Globals.LgRM.GetString("FrmMain_Mn_54") + (60 / mean).ToString("##0") + " BPM", App.Do(() => Plot.AnHRV.Text));
        }

        [Fact]
        public void ReportGivesEachTypeItsCountRateAndShare()
        {
            Act.Analyze();
            string report = null;
            App.OnDialog = f => { report = ((frmReport)f).RichTextBox1.Text; f.Close(); };
            App.Do(() => App.Main.ReportViewToolStripMenuItem.PerformClick());
            long[] types = Exam.Expected();
            // Row splits at tabs the first report line that begins with that localized label,
            // giving the label, count, rate and share.
            string[] Row(string key) => report.Split('\n').First(l => l.StartsWith(Globals.LgRM.GetString(key))).Split('\t');
            // the normal row has the count alone
            Assert.Equal(types.Count(t => t == 2).ToString(), Row("FrmReport_12")[1].Trim());
            var rows = new[] { ("FrmReport_13", 5), ("FrmReport_14", 6), ("FrmReport_15", 3), ("FrmReport_16", 4) };
            foreach (var (key, type) in rows)
            {
                string[] row = Row(key);
                long n = types.Count(t => t == type);
                Assert.Equal(n.ToString(), row[1].Trim());
                // The rate is per hour from the count over 960 s (4 beats give 15 an hour), and
                // the share is a percentage of all beats. The 0.06 tolerance allows for values
                // printed to one decimal.
                Assert.Equal(n * 3600 / Exam.SECONDS, double.Parse(row[2].Replace(" ", ""), CultureInfo.InvariantCulture), 0.06);
                Assert.Equal(100.0 * n / types.Length, double.Parse(row[3].Replace("%", "").Replace(" ", ""), CultureInfo.InvariantCulture), 0.06);
            }
        }

        [Fact]
        public void GraphsCountEachTypeAndDoubleClickGoesThere()
        {
            Act.Analyze();
            long[] types = Exam.Expected();
            var items = new (string, int)[] { ("ArtefactsGraphToolStripMenuItem", 0), ("BradycardiaGraphToolStripMenuItem", 3),
                ("TachycardiaGraphToolStripMenuItem", 4), ("SVExtrasystolesGraphToolStripMenuItem", 5), ("PausesGraphToolStripMenuItem", 6) };
            foreach (var (item, type) in items)
            {
                // The graph menu items are private fields of frmMain, reached by name.
                App.Do(() => ((ToolStripMenuItem)typeof(frmMain).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App.Main)).PerformClick());
                Assert.Equal("TabGRAPH", Tab);
                Assert.Contains(Globals.LstTypeNames[type].ToUpper(), Plot.AnArrhythmia.Text);
                // per minute and per twelfth of the recording
                Assert.Equal(types.Count(t => t == type), App.Do(() => Act.Ys(App.Main.GRAPH_Chart.Series[1]).Sum()));
                Assert.Equal(types.Count(t => t == type), App.Do(() => Act.Ys(App.Main.GRAPH_Chart.Series[2]).Sum()));
            }
            // double-click on the pauses graph at the pause: the browser opens there
            double when = Exam.Beats[Array.IndexOf(types, 6L)];
            int DoubleClickAt(double seconds) => App.Do(() =>
            {
                var axis = App.Main.GRAPH_Chart.ChartAreas[1].AxisX;
                // The stub axis maps values to pixels linearly, so the values at pixels 0 and 1000
                // give the pixel of any date: x = (date − v0) × 1000 / (v1 − v0).
                double v0 = axis.PixelPositionToValue(0), v1 = axis.PixelPositionToValue(1000);
                double x = (Globals.ECGexam.dDate.AddSeconds(seconds).ToOADate() - v0) * 1000 / (v1 - v0);
                Act.Raise(App.Main.GRAPH_Chart, "OnDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, (int)Math.Round(x), 100, 0));
                // The scroll bar's value is compared with seconds of the exam.
                return App.Main.HScrollBar1.Value;
            });
            Assert.InRange(DoubleClickAt(when), when - 5, when + 5);
            Assert.Equal("TabBROWSER", Tab);
            // before the exam's start or past its end: the browser opens at the start or the end
            Assert.Equal(0, DoubleClickAt(-100));
            Assert.Equal(App.Do(() => App.Main.HScrollBar1.Maximum), DoubleClickAt(Exam.SECONDS + 100));
        }

        [Fact]
        public void NavigationFindsBeatsOfATypeAndTheRateExtremes()
        {
            Act.Analyze();
            long[] types = Exam.Expected();
            // The second of each early beat: its sample position over 250.
            var early = Enumerable.Range(0, types.Length).Where(i => types[i] == 5).Select(i => (int)(Exam.Positions[i] / 250)).ToList();
            App.Do(() => App.Main.NavigationToolStripMenuItem.PerformClick());
            var nav = Globals.FrmNavigate;
            // Clicks a navigation button and returns the scroll bar value it leaves.
            int Go(Button b) => App.Do(() => { b.PerformClick(); return App.Main.HScrollBar1.Value; });
            App.Do(() => nav.CmbType.SelectedIndex = 3);   // extrasystoles
            Assert.Equal(early[0], Go(nav.BtFirst));
            Assert.Equal(early[1], Go(nav.BtNext));
            Assert.Equal(early[0], Go(nav.BtPrev));
            Assert.Equal(early.Last(), Go(nav.BtLast));
            // past the last beat Next stays, and Prev goes back to the last one of the type
            App.Do(() => App.Main.HScrollBar1.Value = early.Last() + 1);
            Assert.Equal(early.Last() + 1, Go(nav.BtNext));
            Assert.Equal(early.Last(), Go(nav.BtPrev));
            App.Do(() => nav.CmbType.SelectedIndex = 6);   // lowest and highest rate
            // First goes one second before the pause beat's whole second; Last lands within the
            // fast stretch.
            Assert.Equal((int)Exam.Beats[Array.IndexOf(types, 6L)] - 1, Go(nav.BtFirst));
            Assert.InRange(Go(nav.BtLast), 420, 480);
        }

        [Fact]
        public void ContextMenuChangesABeatsTypeAndDeletesOne()
        {
            Act.Analyze();
            void Pick(int beat, string item)
            {
                App.Do(() =>
                {
                    // AnPks holds only the drawn beats, so the beat number is made relative to the
                    // first drawn one.
                    Plot.AnPks[beat - Plot.lFirstPeakNb].IsSelected = true;
                    App.Main.ContextMenuStrip1.Show(App.Main.ECG_Chart, new Point(50, 50));
                    ((ToolStripMenuItem)App.Main.ContextMenuStrip1.Items[item]).PerformClick();
                    App.Main.ContextMenuStrip1.Close();
                });
            }
            Pick(3, "BradyContextStripMenuItem");
            Assert.Equal(3, Globals.LstTypes[3]);
            // The change reaches the recording: beat 3 at 3.5 s is sample 875, so the type byte of
            // block 3 at 3 × 512 + 9 = 1545.
            Assert.Equal(3, Globals.streamECG.ToArray()[Globals.LstPeaksPos[3] / 250 * 512 + 9]);
            Assert.True(Globals.ECGexam.bIsDirty);

            // deleting the pause leaves the compensatory pause of an early beat as the longest RR
            int pause = Array.IndexOf(Exam.Expected(), 6L);
            // Redraws from 10 s before the pause so that the pause beat is among the annotations
            // Pick selects.
            App.Do(() => Plot.Draw_File_Points((long)Exam.Beats[pause] - 10, Globals.streamECG));
            Pick(pause, "DeleteContextStripMenuItem");
            Assert.Equal(7, Globals.LstTypes[pause]);
            // The deleted beat is marked 7, and the longest RR left is an early beat's 1.45 s gap,
            // about 363 samples of 4 ms, so 1452 ms.
            Assert.Equal(1452, Globals.ECGexam.dRRmax, 0);
        }

        [Fact]
        public void FilteringRemovesMainsHumAndKeepsTheHeaders()
        {
            App.Do(() => Plot.Close_ECG());
            var beats = Recording.Beats(60, t => 1.0);
            int[] clean = Recording.Signal(60, beats);
            // A 50 Hz sine of amplitude 30; at 250 samples a second one cycle spans 5 samples.
            int[] hum = clean.Select((v, i) => v + (int)Math.Round(30 * Math.Sin(2 * Math.PI * 50 * i / 250.0))).ToArray();
            Recording.Write(dir + "hum.hlr", 1700000000, hum);
            Act.Open(dir + "hum.hlr");
            byte[] before = Globals.streamECG.ToArray();
            App.Do(() => App.Main.FilteringToolStripMenuItem.PerformClick());
            byte[] after = Globals.streamECG.ToArray();
            Assert.True(Globals.ECGexam.bIsDirty);
            // The 12 header bytes of each of the 60 blocks must be unchanged.
            for (int b = 0; b < 60; b++) Assert.Equal(before.Skip(b * 512).Take(12), after.Skip(b * 512).Take(12));
            // between the beats the level is flat again (the hum was 30 either way)
            int[] s = Act.Samples(after);
            // Samples 0.8 to 0.94 s into each second must lie at 400 ± 1.
            for (int i = 0; i < s.Length; i++)
                if (i % 250 >= 200 && i % 250 < 235) Assert.InRange(s[i], 399, 401);
        }

        [Fact]
        public void SavedAnalysisIsReopenedWithTheExam()
        {
            Act.Analyze();
            var peaks = Globals.LstPeaksPos.ToList();
            var types = Globals.LstTypes.ToList();
            var rr = Globals.LstRRdistances.ToList();
            var blocks = Globals.LstBlockTypes.ToList();
            var exam = Globals.ECGexam;
            Act.AnswerFile(dir + "saved.hlr");
            App.Do(() => App.Main.SaveToolStripMenuItem.PerformClick());
            // Saving writes the analysis to a .data file beside the recording.
            Assert.True(File.Exists(dir + "saved.data"));
            App.Do(() => Plot.Close_ECG());

            // Reopening must restore the analysis, its lists and RR extremes and must enable
            // navigation without analysing again.
            Act.Open(dir + "saved.hlr");
            Assert.True(Globals.bAnalyzed);
            Assert.Equal(peaks, Globals.LstPeaksPos);
            Assert.Equal(types, Globals.LstTypes);
            Assert.Equal(rr, Globals.LstRRdistances);
            Assert.Equal(blocks, Globals.LstBlockTypes);
            Assert.Equal(exam.dRRmean, Globals.ECGexam.dRRmean, 1e-9);   // written with 15 digits
            Assert.Equal(new[] { exam.dRRmin, exam.dRRmax }, new[] { Globals.ECGexam.dRRmin, Globals.ECGexam.dRRmax });
            Assert.Equal(exam.lRRmaxDate, Globals.ECGexam.lRRmaxDate);
            Assert.True(App.Do(() => App.Main.NavigationToolStripMenuItem.Enabled));
        }

        [Fact]
        public void BddExportWritesSamplesThroughTheTableAndTheBeats()
        {
            Act.Analyze();
            string user = Settings.Default.User_path;
            try
            {
                // The export and the menu's visibility both look for bdd.lkt in User_path; it is
                // put back in finally.
                Settings.Default.User_path = dir;
                // A 257-byte table whose first 256 entries run from 255 down to 0.
                File.WriteAllBytes(dir + "bdd.lkt", Enumerable.Range(0, 257).Select(i => (byte)(255 - i % 256)).ToArray());
                Act.AnswerFile(dir + "out.bdd");
                // the auto-start hands the viewer the exported file
                Assert.Equal(new[] { dir + "out.bdd" }, Jobs.Viewer(dir, () => App.Do(() =>
                {
                    // the start shows the BDD export when the user folder holds a bdd.lkt
                    App.Main.BDDFormatToolStripMenuItem.Visible = File.Exists(Settings.Default.User_path + "bdd.lkt");
                    App.Main.BDDFormatToolStripMenuItem.PerformClick();
                })));
            }
            finally { Settings.Default.User_path = user; }
            byte[] bdd = File.ReadAllBytes(dir + "out.bdd");
            Assert.Equal(12 + Exam.Samples.Length, bdd.Length);
            // After a 12-byte header, each sample v goes out as table[v / 4]: 512 gives entry 128,
            // which is 127.
            Assert.Equal(Exam.Samples.Take(1000).Select(v => (byte)(255 - v / 4)), bdd.Skip(12).Take(1000));
            string[] bds = File.ReadAllLines(dir + "out.bds");
            Assert.Contains("[NQRS]=$" + Exam.Beats.Count + "$", bds);
            int at = Array.IndexOf(bds, "[PEAKS4]=$" + Exam.Beats.Count + "$");
            Assert.StartsWith(Globals.LstPeaksPos[0] + ";1;60;1000;", bds[at + 1]);   // a normal beat is N (1)
            // the shapes are runs of one beat type that list every peak once, the last one too
            int shapes = Array.FindIndex(bds, l => l.StartsWith("[NSHAPES]="));
            var runs = bds.Skip(shapes).TakeWhile(l => !l.StartsWith("[DEFAULTFILTER]")).ToList();
            Assert.Equal(Globals.LstPeaksPos, runs.Where(l => l.Length > 0 && char.IsDigit(l[0])).Select(long.Parse));
            // A line such as [NPOSITIONS]=$12$, trimmed of $ and split at $, gives 12. The counts
            // must add up to the number of peaks.
            Assert.Equal(Globals.LstPeaksPos.Count, runs.Where(l => l.StartsWith("[NPOSITIONS]=$")).Sum(l => int.Parse(l.Trim('$').Split('$')[1])));
            Assert.Equal("[END]=$" + Globals.LstPeaksPos.Last() + "$", runs.Last(l => l.StartsWith("[END]")));
        }
    }

    /// <summary>The rules the analysis rests on, and its error paths.</summary>
    public class AnalysisRuleTests
    {
        /// <summary>
        /// Feeds the samples one at a time after Init_QRS. A result of 0 or more is a detected peak
        /// position.
        /// </summary>
        static List<long> Detect(int[] samples)
        {
            var found = new List<long>();
            Pan_Tompkins.Init_QRS();
            foreach (int s in samples)
            {
                long p = Pan_Tompkins.Detect_QRS(s);
                if (p >= 0) found.Add(p);
            }
            return found;
        }

        /// <summary>Runs Processing.ECG_Process on a recording of these samples, as Analyze does.</summary>
        static bool Process(int[] samples, bool hiRes = true)
        {
            // The folder is deleted after processing; the results stay in Globals for the
            // assertions.
            string dir = Recording.Folder();
            Recording.Write(dir + "r.hlr", 1700000000, samples, hiRes);
            App.Do(() => Plot.Open_ECG_File(dir + "r.hlr"));
            bool ok = App.Do(() => Processing.ECG_Process(Globals.streamECG, ref Globals.streamBuffer));
            Directory.Delete(dir, true);
            return ok;
        }

        [Theory]
        [InlineData(68, 1)]
        [InlineData(40, 2)]
        public void TwoWavesWithinTheRefractoryPeriodAreOneBeat(int refractory, int perPair)
        {
            // pairs of QRS 50 samples (0.2 s) apart, every 1.2 s
            var beats = Recording.Beats(60, t => 1.2).SelectMany(t => new[] { t, t + 0.2 }).ToList();
            // 68 must merge each pair into one beat and 40 must keep both. finally puts back the
            // old setting even when the assertion fails.
            int saved = Act.Setting("Refractory", refractory);
            try { Assert.Equal(beats.Count / 2 * perPair, Detect(Recording.Signal(60, beats)).Count); }
            finally { Act.Setting("Refractory", saved); }
        }

        [Theory]
        [InlineData("Bradycardia", 65, 3)]
        [InlineData("Tachycardia", 55, 4)]
        [InlineData("Pause", 0.9, 6)]
        [InlineData("Extrasystole", 1.01, 5)]
        [InlineData("Tachycardia", 100, 2)]
        public void EachBeatTypeFollowsItsSetting(string setting, object value, long type)
        {
            App.Reset();
            object saved = Settings.Default[setting];
            // At a steady 60 BPM: Bradycardia 65 puts every rate under its limit, Tachycardia 55
            // every rate over it, Pause 0.9 every 1.0 s gap over it, Extrasystole 1.01 every RR
            // under 1.01 × the previous one, and Tachycardia 100 leaves beats normal (2).
            Settings.Default[setting] = value;
            try { Assert.True(Process(Recording.Signal(60, Recording.Beats(60, t => 1.0)))); }
            finally { Settings.Default[setting] = saved; }
            // a steady 60 BPM: every beat but the first (it has no previous RR) takes the type
            Assert.Equal(59, Globals.LstTypes.Count);
            Assert.All(Globals.LstTypes.Skip(1), t => Assert.Equal(type, t));
            App.Do(() => Plot.Close_ECG());
        }

        static readonly string[] Limits = { "Max_HF", "Min_BF", "Max_BF", "Min_ADC", "Max_ADC" };

        [Theory]
        [InlineData("Max_HF", 18, 0)]       // 0: noise instead of a shift
        [InlineData("Min_BF", 310, -150)]
        [InlineData("Max_BF", 550, 200)]
        [InlineData("Min_ADC", 50, -370)]
        [InlineData("Max_ADC", 900, 200)]
        public void EachQualityLimitMakesArtefactsAndIsOffAtMinusOne(string setting, int limit, int shift)
        {
            App.Reset();
            var beats = Recording.Beats(60, t => 1.0);
            int[] s = Recording.Signal(60, beats);
            // from 20 to 40 s the signal is noisy or shifted (reached in 0.8 s)
            for (int i = 20 * 250; i < 40 * 250; i++)
                s[i] = Math.Max(0, s[i] + (shift == 0 ? (i % 2 == 0 ? 60 : -60) : (int)(shift * Math.Min(1, Math.Min(i - 5000, 10000 - i) / 200.0))));
            var saved = Limits.Select(l => Settings.Default[l]).ToArray();
            try
            {
                // only this limit is on, then off
                foreach (string l in Limits) Settings.Default[l] = -1;
                foreach (int on in new[] { limit, -1 })
                {
                    Settings.Default[setting] = on;
                    Assert.True(Process(s));
                    Assert.Equal(beats.Count, Globals.LstTypes.Count);
                    for (int b = 1; b < beats.Count; b++)
                    {
                        // While the limit is on, intervals wholly past the 0.8 s ramps must be
                        // artefacts. Intervals wholly outside 20 to 40 s never are, and those
                        // across a ramp are not checked.
                        bool inside = beats[b - 1] > 20.8 && beats[b] < 39.2, outside = beats[b] < 20 || beats[b - 1] > 40;
                        if (on == -1 || outside) Assert.NotEqual(0, Globals.LstTypes[b]);
                        else if (inside) Assert.Equal(0, Globals.LstTypes[b]);
                    }
                    // the first normal beat after artefacts is a normal-new one
                    if (on != -1) Assert.Equal(1, Globals.LstTypes[Globals.LstTypes.LastIndexOf(0) + 1]);
                }
            }
            finally
            {
                for (int l = 0; l < Limits.Length; l++) Settings.Default[Limits[l]] = saved[l];
                App.Do(() => Plot.Close_ECG());
            }
        }

        [Fact]
        public void LowResolutionGivesTheSameBeatsPerTwoSecondBlocks()
        {
            App.Reset();
            try
            {
                // Uses the first 720 s at low resolution, cut to multiples of 4. Beats within 100
                // samples of the end are left out.
                Assert.True(Process(Exam.Samples.Take(720 * 250).Select(v => v / 4 * 4).ToArray(), false));
                var want = Exam.Positions.Where(p => p < 720 * 250 - 100).ToArray();
                for (int i = 0; i < want.Length; i++) Assert.InRange(Globals.LstPeaksPos[i], want[i] - 2, want[i] + 2);
                // 360 blocks for 720 s means 500 samples, 2 s, per low-resolution block.
                Assert.Equal(360, Globals.LstBlockTypes.Count);
                int last = Globals.LstPeaksPos.FindLastIndex(p => p < 500);
                // The first block's type byte is the type of the last beat before sample 500.
                Assert.Equal(Globals.LstTypes[last], Globals.streamBuffer.ToArray()[9]);
            }
            finally { App.Do(() => Plot.Close_ECG()); }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EscapeStopsTheAnalysisAndTheFilteringWithFalse(bool analyze)
        {
            App.Reset();
            string dir = Recording.Folder();
            App.Do(() => Plot.Open_ECG_File(Exam.Write(dir + "exam.hlr")));
            bool done = false, ok = true;
            // The thread keeps setting bEsc every millisecond until processing returns, so the
            // flag is up whenever the work checks it. Volatile makes done seen across threads.
            var esc = new Thread(() => { while (!Volatile.Read(ref done)) { Globals.bEsc = true; Thread.Sleep(1); } });
            esc.Start();
            try
            {
                ok = App.Do(() => analyze ? Processing.ECG_Process(Globals.streamECG, ref Globals.streamBuffer)
                                          : Processing.ECG_Filtering(Globals.streamECG, ref Globals.streamBuffer));
            }
            finally { Volatile.Write(ref done, true); esc.Join(); }
            Assert.False(ok);
            Assert.Contains(Globals.LgRM.GetString("Msg_Exit"), App.Messages);
            // A stopped analysis or filtering must leave no peaks and hide Panel1.
            Assert.Empty(Globals.LstPeaksPos);
            Assert.False(App.Do(() => App.Main.Panel1.Visible));
            App.Do(() => Plot.Close_ECG());
            Directory.Delete(dir, true);
        }
    }
}
