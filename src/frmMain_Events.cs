/*
 * Menu and toolbar handlers for the main form: running beat analysis on the loaded ECG stream,
 * toggling the ruler zoom, jumping to a clock time, marking and saving a segment, copying the
 * visible chart to the clipboard, and opening help, preferences, about and language choices. The
 * handlers share state held on Globals, such as the ECG stream, exam fields and segment bounds,
 * and hand drawing to Plot. HScrollBar1.Value serves as the current position in seconds for both
 * navigation and segment marking. Toolbar buttons forward to the matching menu handler so both
 * paths behave the same.
 */
namespace ECG_Logger_Viewer
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class frmMain
    {
        private void AnalyzeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The default button is Cancel, so pressing Enter on this prompt aborts the analysis.
            if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_07"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            Globals.bQRScheck = true;
            Globals.bClassCheck = true;

            TabControl1.SelectedTab = TabECG;

            // analyze the ECG signal
            Globals.intTypeSel = Globals.TYPE_EXSYS;
            // ECG_Process reads the working stream and writes its result into streamBuffer; only
            // on success does the buffer replace Globals.streamECG.
            if (Processing.ECG_Process(Globals.streamECG, ref Globals.streamBuffer))
            {
                Globals.bAnalyzed = true;
                // copy the memory stream data to Globals.streamECG
                try
                {
                    // A new stream replaces the old one rather than overwriting it in place.
                    Globals.streamECG = new MemoryStream();

                    // copy stream to memory
                    Globals.streamBuffer.Position = 0L;
                    // CopyTo copies from the current position, so without the rewind above nothing
                    // would be copied if the buffer was left at its end.
                    Globals.streamBuffer.CopyTo(Globals.streamECG);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The exam now differs from what was loaded, so it is marked as needing a save.
                Globals.ECGexam.bIsDirty = true;

                Globals.intTypeSel = Globals.TYPE_ARTEFACT;

                Plot.Update_Stats();
                // The view is rewound and redrawn from second 0 of the new stream before min/max
                // BPM are computed and the report opens.
                HScrollBar1.Value = 0;
                Plot.Draw_File_Points(0L, Globals.streamECG);
                Processing.BPM_min_max();

                Globals.FrmReport = new frmReport();
                Globals.FrmReport.ShowDialog();
            }
            else
            {
                // A failed analysis clears both flags, so buttons depending on them are disabled
                // by Set_Buttons below.
                Globals.ECGexam.bIsDirty = false;
                Globals.bAnalyzed = false;
            }

            // Runs on both the success and failure paths so toolbar state matches bAnalyzed.
            Utility.Set_Buttons();
        }

        private void BtAnalyzeClick(object sender, EventArgs e)
        {
            AnalyzeToolStripMenuItemClick(sender, e);
        }

        /// <summary>
        /// Does nothing unless the ruler is shown; it then hides the ruler, drops every zoom level
        /// and turns back on the cursor and selection that RulerToolStripMenuItemClick switched
        /// off.
        /// </summary>
        public void ResetZoom()
        {
            if (Plot.AnRuler.Visible)
            {
                Plot.AnRuler.Visible = false;
                ECG_Chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                ECG_Chart.ChartAreas[0].CursorX.IsUserEnabled = true;
                ECG_Chart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            }

        }

        private void RulerToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Acts as a toggle: a second click restores the normal view through ResetZoom.
            if (Plot.AnRuler.Visible == true)
            {
                ResetZoom();
                return;
            }

            Plot.AnRuler.Visible = true;
            // While the ruler is shown the X axis is zoomed to 0–750 and user cursor and selection
            // are disabled so clicks on the chart do not start a selection.
            ECG_Chart.ChartAreas[0].AxisX.ScaleView.Zoom(0d, 750d);
            ECG_Chart.ChartAreas[0].CursorX.IsUserEnabled = false;
            ECG_Chart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;

        }

        private void BtRulerClick(object sender, EventArgs e)
        {
            RulerToolStripMenuItemClick(sender, e);
        }

        private void ECG_ChartAxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            // Only the zoom-reset button is handled; other scroll bar buttons keep their default
            // behaviour.
            if (e.ButtonType == ScrollBarButtonType.ZoomReset)
            {
                // restore view
                ResetZoom();
            }
        }

        private void ToolStripTextBox2KeyDown(object sender, KeyEventArgs e)
        {
            long lSeconds = 0L;

            if (e.KeyCode == Keys.Enter)
            {
                // validate if value is correct
                try
                {
                    // The entry is read as a clock time and the exam's start time of day is
                    // subtracted; fractions of a second are dropped by the cast.
                    lSeconds = (long)DateTime.Parse(ToolStripTextBox2.Text).TimeOfDay.Subtract(Globals.ECGexam.dDate.TimeOfDay).TotalSeconds;
                }
                catch
                {
                    MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_04"), Globals.LgRM.GetString("Msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (lSeconds < 0L)
                {
                    // Wraps across midnight, for example a start at 22:30:00 and an entry of
                    // 01:15:00 give -76500, which becomes 9900 seconds; only one wrap is applied.
                    lSeconds += 86400L;
                }

                // A target beyond the exam duration is rejected; a target equal to it is accepted.
                if (lSeconds > Globals.ECGexam.lDuration)
                {
                    MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_04"), Globals.LgRM.GetString("Msg_Error"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // If tab is graph, change to ECG
                if (TabControl1.SelectedTab == TabGRAPH)
                {
                    // The graph tab shows no tape, so the ECG tab is brought forward to show the
                    // jump.
                    TabControl1.SelectedTab = TabECG;
                }

                // The scroll bar setter throws if the value lies outside its Minimum..Maximum
                // range.
                HScrollBar1.Value = (int)lSeconds;
                Plot.Draw_File_Points(lSeconds, Globals.streamECG);
            }
        }

        private void NavigationToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Acts as a toggle: a second click closes the open navigation window.
            if (Utility.isLoaded("frmNavigate"))
            {
                Globals.FrmNavigate.Close();
                return;
            }
            Globals.FrmNavigate = new frmNavigate();
            Globals.FrmNavigate.Show();

            if (TabControl1.SelectedTab == TabGRAPH)
            {
                TabControl1.SelectedTab = TabECG;
            }
        }

        private void StartSegmentToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The segment start is the current scroll position in seconds.
            Globals.lSegmentStart = HScrollBar1.Value;
        }

        private void EndSegmentToolStripMenuItemClick(object sender, EventArgs e)
        {
            long ssRange = 0L;
            long lBlocks = 0L;

            Globals.lSegmentEnd = HScrollBar1.Value;
            if (Globals.lSegmentEnd > HScrollBar1.Maximum)
            {
                Globals.lSegmentEnd = HScrollBar1.Maximum;
            }
            ssRange = Globals.lSegmentEnd - Globals.lSegmentStart;
            // High-resolution exams store one block per second and others one block per two
            // seconds; 3725 s gives 3725 or 1862 blocks and is shown as "0 - 01:02:05".
            lBlocks = Globals.ECGexam.bHiRes ? ssRange : ssRange / 2L;
            MessageBox.Show("ECG segment length = " + TimeSpan.FromSeconds(ssRange).ToString("d\\ \\-\\ hh\\:mm\\:ss") + " (" + lBlocks + " blocks)", "ECG Segment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void SaveSegmentToolStripMenuItemClick(object sender, EventArgs e)
        {
            long ssRange = 0L;
            long snStart;
            long snRange = 0L;

            // Uses the bounds set by the Start and End items; nothing here checks that both have
            // been set or that end follows start.
            ssRange = Globals.lSegmentEnd - Globals.lSegmentStart;

            // The suggested name is the segment's start timestamp followed by its length, for
            // example "…_HHmmss 0-010205 segment.hlr" for 3725 s.
            SaveFileDialog1.FileName = Globals.ECGexam.dDate.AddSeconds(Globals.lSegmentStart).ToString("yyyy-MM-dd_HHmmss ") + TimeSpan.FromSeconds(ssRange).ToString("d\\-hhmmss") + " segment.hlr";
            SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_01");
            SaveFileDialog1.FilterIndex = 1;
            SaveFileDialog1.InitialDirectory = Globals.sPatientPath;
            SaveFileDialog1.RestoreDirectory = true;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Globals.objBW = new BinaryWriter(new FileStream(SaveFileDialog1.FileName, FileMode.Create));
                    // Only the writer is closed later; closing this reader would also close
                    // Globals.streamECG.
                    Globals.objBR = new BinaryReader(Globals.streamECG);
                    // Seconds are converted to a block index with the same rule as in EndSegment,
                    // then to a byte offset by multiplying by SDC_BLOCK_SIZE.
                    snStart = Globals.ECGexam.bHiRes ? Globals.lSegmentStart : Globals.lSegmentStart / 2L;
                    Globals.objBR.BaseStream.Seek(snStart * Globals.SDC_BLOCK_SIZE, SeekOrigin.Begin);
                    snRange = Globals.ECGexam.bHiRes ? ssRange : ssRange / 2L;
                    // Copies one byte at a time up to the segment's end offset; if that lies past
                    // the stream's end, ReadByte throws and the catch closes the file and reports
                    // the error.
                    while (Globals.objBR.BaseStream.Position < (snStart + snRange) * Globals.SDC_BLOCK_SIZE)
                    {
                        Globals.objBW.Write(Globals.objBR.ReadByte());
                    }

                    Globals.objBW.Close();
                }
                catch (Exception ex)
                {
                    Globals.objBW?.Close();
                    MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void ClipboardToolStripMenuItemClick(object sender, EventArgs e)
        {

            var ms = new MemoryStream();
            Chart objChart = null;
            Bitmap objImage;

            // The selected tab's name picks the chart to copy; any other tab leaves the clipboard
            // untouched.
            switch (TabControl1.SelectedTab.Name ?? "")
            {
                case "TabECG":
                    {
                        objChart = ECG_Chart;
                        break;
                    }

                case "TabBROWSER":
                    {
                        objChart = BROWSER_Chart;
                        break;
                    }

                case "TabGRAPH":
                    {
                        objChart = GRAPH_Chart;
                        break;
                    }

                case "TabHISTORY":
                    {
                        objChart = HISTORY_Chart;
                        break;
                    }

                default:
                    {
                        return;
                    }
            }

            // save chart

            objChart.BackColor = Color.White;
            // The saved bitmap gets a plain white background without hatching; the two lines after
            // the save set the chart's background again.
            objChart.BackHatchStyle = ChartHatchStyle.None;
            objChart.SaveImage(ms, ImageFormat.Bmp);
            objChart.BackColor = Color.WhiteSmoke;
            objChart.BackHatchStyle = ChartHatchStyle.DarkHorizontal;

            // write to clipboard
            objImage = new Bitmap(ms);
            // The BMP bytes written to the memory stream are rebuilt into a Bitmap and placed on
            // the clipboard.
            Clipboard.SetDataObject(objImage);
        }

        private void PreferencesToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmPreferences = new frmPreferences();
            Globals.FrmPreferences.ShowDialog();
        }

        private void LegendToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (Utility.isLoaded("frmLegend"))
            {
                Globals.FrmLegend.Close();
                return;
            }
            Globals.FrmLegend = new frmLegend();
            Globals.FrmLegend.Show();
        }

        private void ManualToolStripMenuItemClick(object sender, EventArgs e)
        {
            // open help manual
            string stHelpPath = Globals.stHelpCHM;
            // The help path is the stHelpCHM prefix plus the current culture name and ".chm", such
            // as "fr-FR.chm", falling back to "en-US.chm"; if that file is also missing, nothing
            // opens.
            stHelpPath += File.Exists(Globals.stHelpCHM + Thread.CurrentThread.CurrentCulture.Name + ".chm")
                        ? Thread.CurrentThread.CurrentCulture.Name + ".chm"
                        : "en-US.chm";
            if (File.Exists(stHelpPath))
            {
                Help.ShowHelp(this, stHelpPath, HelpNavigator.TableOfContents);
            }
        }

        private void BtAboutClick(object sender, EventArgs e)
        {
            Globals.FrmAbout = new frmAbout();
            Globals.FrmAbout.ShowDialog();
        }

        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar button's handler through a simulated click.
            BtAbout.PerformClick();
        }

        private void EnglishToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The culture is set first so Lang_Form then re-reads every form text in the new
            // language.
            Languages.InitLanguage("en-US");
            Languages.Lang_Form();
        }

        private void FrançaisToolStripMenuItemClick(object sender, EventArgs e)
        {
            Languages.InitLanguage("fr-FR");
            Languages.Lang_Form();
        }

        private void ChineseToolStripMenuItemClick(object sender, EventArgs e)
        {
            Languages.InitLanguage("zh-TW");
            Languages.Lang_Form();
        }
    }
}
