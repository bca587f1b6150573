/*
 * Tests the main window's viewing jobs on generated recordings: switching between tape and browser
 * views, dragging the scroll bar, moving by keys, going to a typed time, double clicks in the
 * browser, ruler zoom, clipboard copy and the preferences dialog. Helpers raise protected handlers
 * such as ProcessCmdKey, OnScroll, OnKeyDown and OnDoubleClick through reflection. They run those
 * calls and read window state through App.Do. The constructor and Dispose both reset the app and
 * close any exam. This keeps an exam or view state left by one test from reaching the next.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    public class ViewJobsTests : IDisposable
    {
        /// <summary>
        /// Binding flags for the non-public instance members that the helpers reach by reflection.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string dir = Recording.Folder();
        static frmMain M => App.Main;

        public ViewJobsTests() { App.Reset(); Jobs.Close(); }
        public void Dispose() { Jobs.Close(); App.Reset(); }

        static TabPage Tab(string name) => App.Do(() => M.TabControl1.TabPages[name]);
        static TabPage Shown => App.Do(() => M.TabControl1.SelectedTab);
        static int Value => App.Do(() => M.HScrollBar1.Value);

        /// <summary>A key as the window gets it before the focused control does.</summary>
        static bool Key(Keys key) => App.Do(() =>
        {
            // The message is empty, so only the key argument decides the result; the returned bool
            // says whether the window handled the key.
            var msg = new Message();
            return (bool)typeof(frmMain).GetMethod("ProcessCmdKey", Hidden).Invoke(M, new object[] { msg, key });
        });

        /// <summary>The scroll bar moved to a value, as its thumb sends it.</summary>
        static void Scroll(int value, ScrollEventType type) => App.Do(() =>
        {
            // Value is set before OnScroll is raised, so handlers that read the bar see the new
            // position, as with a real thumb move.
            M.HScrollBar1.Value = value;
            typeof(ScrollBar).GetMethod("OnScroll", Hidden).Invoke(M.HScrollBar1, new object[] { new ScrollEventArgs(type, value) });
        });

        static void GoTo(string text) => App.Do(() =>
        {
            M.ToolStripTextBox2.Text = text;
            // Enter goes to the inner TextBox of the tool strip box, which commits the typed time.
            typeof(Control).GetMethod("OnKeyDown", Hidden).Invoke(M.ToolStripTextBox2.TextBox, new object[] { new KeyEventArgs(Keys.Enter) });
        });

        static void DoubleClick(Control c, int x, int y) => App.Do(() =>
            typeof(Control).GetMethod("OnDoubleClick", Hidden).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 2, x, y, 0) }));

        /// <summary>The X range the ECG chart shows while zoomed (NaN when not).</summary>
        static double[] View() => App.Do(() =>
        {
            var v = M.ECG_Chart.ChartAreas[0].AxisX.ScaleView;
            // Start and End are read from the ScaleView's non-public fields.
            return new[] { "Start", "End" }.Select(n => (double)v.GetType().GetField(n, Hidden).GetValue(v)).ToArray();
        });

        static GridItem Item(PropertyGrid grid, string label)
        {
            // Walks up from the selected item to the root, then searches the whole tree
            // depth-first; First throws if no item has the label.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // Declared as null first so the lambda can refer to itself for the recursion.
            Func<GridItem, System.Collections.Generic.IEnumerable<GridItem>> all = null;
            all = g => new[] { g }.Concat(g.GridItems.Cast<GridItem>().SelectMany(c => all(c)));
            return all(root).First(g => g.Label == label);
        }

        // ---- one test per job ----

        [Fact]
        public void TapeAndBrowserViewsSwitchTabAndScrollSteps()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            Jobs.Click(m => m.ECGBrowserViewToolStripMenuItem);
            Assert.Same(Tab("TabBROWSER"), Shown);
            // In the browser view the bar steps 30 s per arrow and 300 s per page; in the tape
            // view it steps 1 s and 30 s.
            Assert.Equal(new[] { 30, 300 }, App.Do(() => new[] { M.HScrollBar1.SmallChange, M.HScrollBar1.LargeChange }));
            Jobs.Click(m => m.ECGTapeViewToolStripMenuItem);
            Assert.Same(Tab("TabECG"), Shown);
            Assert.Equal(new[] { 1, 30 }, App.Do(() => new[] { M.HScrollBar1.SmallChange, M.HScrollBar1.LargeChange }));
            // A double click on the tape chart switches back to the browser.
            DoubleClick(M.ECG_Chart, 300, 300);
            Assert.Same(Tab("TabBROWSER"), Shown);
        }

        [Fact]
        public void ScrollBarShowsTheTimeWhileDraggingAndDrawsOnRelease()
        {
            var sig = Jobs.Samples(600);
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            Scroll(120, ScrollEventType.ThumbTrack);
            // While the thumb is dragged, the progress panel shows the time but lTime2Start stays
            // 0, so nothing is drawn yet.
            Assert.Equal(new object[] { true, Jobs.Time(120, "Date_01"), 0L }, App.Do(() => new object[] { M.Panel1.Visible, M.LbProgress.Text, Globals.ECGexam.lTime2Start }));

            // Only the release hides the panel, sets the start second, updates the go-to box and
            // redraws.
            Scroll(120, ScrollEventType.EndScroll);
            Assert.False(App.Do(() => M.Panel1.Visible));
            Assert.Equal(120, Globals.ECGexam.lTime2Start);
            Assert.Equal(Jobs.Time(120, "Date_12"), App.Do(() => M.ToolStripTextBox2.Text));
            // At 250 samples per second, point 10 of a view starting at 120 s is sample 120 * 250
            // + 10 = 30010.
            Assert.Equal(Jobs.Plotted(sig[120 * 250 + 10]), Jobs.Ys(M.ECG_Chart.Series[0])[10]);
        }

        [Fact]
        public void KeysMoveThroughTheRecording()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            // Each key is paired with the second the bar and the exam start must both reach. Home
            // goes to 0, PageDown/PageUp move by 30 and Right/Down or Left/Up move by 1.
            var steps = new[] { (Keys.End, 598), (Keys.Home, 0), (Keys.PageDown, 30), (Keys.Right, 31), (Keys.Down, 32), (Keys.Left, 31), (Keys.Up, 30), (Keys.PageUp, 0) };
            foreach (var (key, at) in steps)
            {
                Assert.True(Key(key));
                Assert.Equal(new long[] { at, at }, new long[] { Value, Globals.ECGexam.lTime2Start });
            }
            // Home at second 0 moves nothing and is reported as unhandled.
            Assert.False(Key(Keys.Home));
        }

        [Fact]
        public void GoToTimeDrawsFromThatTime()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            // The time is typed as HH:mm:ss, 75 s after the recording's start; no message may be
            // shown.
            GoTo(Globals.ECGexam.dDate.AddSeconds(75).ToString("HH:mm:ss"));
            Assert.Equal(new long[] { 75, 75 }, new long[] { Value, Globals.ECGexam.lTime2Start });
            Assert.Empty(App.Messages);
        }

        [Fact]
        public void BrowserDoubleClickOpensTheTapeThere()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            Scroll(100, ScrollEventType.EndScroll);
            Jobs.Click(m => m.ECGBrowserViewToolStripMenuItem);
            // third row (60 s), sixth second
            DoubleClick(M.BROWSER_Chart, 38 + (int)(30.3 * 5) + 5, 19 + (int)(54.5 * 2) + 5);
            Assert.Same(Tab("TabECG"), Shown);
            // View start 100 s plus the third row's 60 s plus the sixth second's 5 s gives 165.
            Assert.Equal(new long[] { 165, 165 }, new long[] { Value, Globals.ECGexam.lTime2Start });

            Jobs.Click(m => m.ECGBrowserViewToolStripMenuItem);
            Scroll(400, ScrollEventType.EndScroll);
            DoubleClick(M.BROWSER_Chart, 900, 540);
            // From a 400 s start, a click near the bottom right lands at 600, the recording's
            // length.
            Assert.Equal(new long[] { 600, 600 }, new long[] { Value, Globals.ECGexam.lTime2Start });
        }

        [Fact]
        public void RulerZoomsToThreeSecondsAndBack()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            Jobs.Click(m => m.BtRuler);
            Assert.True(Plot.AnRuler.Visible);
            // The ruler zooms the X axis to points 0 to 750, which is 3 s at 250 samples per
            // second.
            Assert.Equal(new[] { 0d, 750d }, View());
            // Cursor selection is turned off while the ruler is shown, and turned back on when it
            // is hidden.
            Assert.False(App.Do(() => M.ECG_Chart.ChartAreas[0].CursorX.IsUserEnabled));

            Jobs.Click(m => m.RulerToolStripMenuItem);
            Assert.False(Plot.AnRuler.Visible);
            Assert.True(double.IsNaN(View()[0]));
            Assert.True(App.Do(() => M.ECG_Chart.ChartAreas[0].CursorX.IsUserEnabled));
        }

        [Fact]
        public void ClipboardGetsTheChartOnAWhiteBackground()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            Jobs.Click(m => m.ClipboardToolStripMenuItem);
            // Mono's X11 clipboard gives no image back through Clipboard.GetImage; its store is read
            var store = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var image = (Bitmap)store.GetType().GetField("image_source", Hidden).GetValue(store);
            Assert.Equal(App.Do(() => M.ECG_Chart.ClientSize), image.Size);
            // The copied image is white at (1, 1), while the chart itself keeps its WhiteSmoke
            // background afterwards.
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.WhiteSmoke, App.Do(() => M.ECG_Chart.BackColor));
        }

        [Fact]
        public void PreferencesOkKeepsTheValueAndRecoloursTheGrid()
        {
            // The stored grid colour is kept so the finally block can save and reapply it for
            // later tests.
            string before = Settings.Default.Grid_Color;
            try
            {
                // The dialog's action is given before the menu click that opens the dialog.
                Jobs.Dialog<frmPreferences>(f =>
                {
                    Item(f.PropertyGrid1, "Grid_Color").PropertyDescriptor.SetValue(f.PropertyGrid1.SelectedObject, "Set Green");
                    f.BtOK.PerformClick();
                });
                Jobs.Click(m => m.PreferencesToolStripMenuItem);
                // "Set Green" gives LightGreen major lines and PaleGreen minor lines on the tape
                // chart, and PaleGreen on each of the ten browser rows.
                Assert.Equal(new[] { Color.LightGreen, Color.PaleGreen }, App.Do(() => new[] {
                    M.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.LineColor, M.ECG_Chart.ChartAreas[0].AxisY.MinorGrid.LineColor }));
                for (int row = 0; row < 10; row++)
                    Assert.Equal(Color.PaleGreen, App.Do(() => M.BROWSER_Chart.ChartAreas[row].AxisX.MajorGrid.LineColor));
                // Reloading from the store shows that OK saved the value rather than only changing
                // it in memory.
                App.Do(() => Settings.Default.Reload());
                Assert.Equal("Set Green", Settings.Default.Grid_Color);
            }
            finally
            {
                App.Do(() => { Settings.Default.Grid_Color = before; Settings.Default.Save(); Plot.Set_Grid_Color(before); });
            }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void PreferencesCancelRestoresTheStoredValues()
        {
            // Saving first makes the stored values equal the current ones, so the restore after
            // Cancel can be compared with them.
            App.Do(() => Settings.Default.Save());
            bool beep = Settings.Default.Beep;
            Color grid = App.Do(() => M.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.LineColor);
            Jobs.Dialog<frmPreferences>(f =>
            {
                Item(f.PropertyGrid1, "Beep").PropertyDescriptor.SetValue(f.PropertyGrid1.SelectedObject, !beep);
                Item(f.PropertyGrid1, "Grid_Color").PropertyDescriptor.SetValue(f.PropertyGrid1.SelectedObject, "Set Gray");
                f.BtCancel.PerformClick();
            });
            Jobs.Click(m => m.PreferencesToolStripMenuItem);
            Assert.Equal(beep, Settings.Default.Beep);
            Assert.NotEqual("Set Gray", Settings.Default.Grid_Color);
            Assert.Equal(grid, App.Do(() => M.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.LineColor));

            // closed from the title bar, the dialog discards its edits too
            Jobs.Dialog<frmPreferences>(f =>
            {
                Item(f.PropertyGrid1, "Beep").PropertyDescriptor.SetValue(f.PropertyGrid1.SelectedObject, !beep);
                f.Close();
            });
            Jobs.Click(m => m.PreferencesToolStripMenuItem);
            Assert.Equal(beep, Settings.Default.Beep);
        }

        [Fact]
        public void BrowserNeedsAnOpenExamAndTheRulerTheTape()
        {
            App.Do(() => M.TabControl1.SelectedTab = M.TabControl1.TabPages["TabBROWSER"]);
            // Without an open exam, selecting the browser tab is refused and the tape tab stays
            // shown.
            Assert.Same(Tab("TabECG"), Shown);

            Jobs.Open(Recording.Make(dir + "a.hlr", 60));
            Jobs.Click(m => m.ECGBrowserViewToolStripMenuItem);
            Assert.Same(Tab("TabBROWSER"), Shown);
            // In the browser view both the ruler button and the ruler menu item are disabled.
            Assert.False(App.Do(() => M.BtRuler.Enabled || M.RulerToolStripMenuItem.Enabled));
        }

        [Fact]
        public void LowResolutionStepsTwoSecondsAndDrawsFromEvenSeconds()
        {
            Jobs.Open(Recording.Make(dir + "lo.hlr", 600, hiRes: false));
            // A low-resolution recording steps 2 s per arrow.
            Assert.Equal(2, App.Do(() => M.HScrollBar1.SmallChange));
            Key(Keys.PageDown);
            Key(Keys.Right);
            // PageDown reaches 30 and Right adds 2, giving 32.
            Assert.Equal(32, Value);
            Scroll(45, ScrollEventType.EndScroll);
            // Releasing at 45 draws from 44, the even second below it.
            Assert.Equal(Jobs.Time(44, "Date_12"), App.Do(() => M.ToolStripTextBox2.Text));
        }

        [Fact]
        public void GoToRefusesUnreadableEarlyAndLateTimes()
        {
            Jobs.Open(Recording.Make(dir + "a.hlr", 600));
            Scroll(50, ScrollEventType.EndScroll);
            var date = Globals.ECGexam.dDate;
            // The three inputs are unreadable text, 601 s after the start (past the 600 s
            // recording) and 60 s before the start.
            foreach (var text in new[] { "abc", date.AddSeconds(601).ToString("HH:mm:ss"), date.AddSeconds(-60).ToString("HH:mm:ss") })
                GoTo(text);
            // Each rejected input shows the same message once, and the position stays at 50.
            Assert.Equal(Enumerable.Repeat(Globals.LgRM.GetString("FrmMain_Code_04"), 3), App.Messages);
            Assert.Equal(new long[] { 50, 50 }, new long[] { Value, Globals.ECGexam.lTime2Start });
        }
    }
}
