/*
 * Handles the main window's menu and toolbar commands. These cover merging, importing and
 * exporting ECG recordings, the patient history table and chart, live device capture and
 * recording, printing, and the statistics views. Most handlers work on shared state in Globals:
 * the current recording in Globals.streamECG, the exam metadata in Globals.ECGexam, and flags such
 * as bECGliveDraw, bAnalyzed and bStatistics. Many toolbar buttons and second menu entries only
 * forward to one primary handler. Commands that would replace the loaded recording first ask to
 * discard unsaved edits when ECGexam.bIsDirty is set.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Management;
using Microsoft.VisualBasic.ApplicationServices;
using System.Xml.Linq;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;

namespace ECG_Logger_Viewer
{
    public partial class frmMain : Form
    {
        #region MENU FILE

        /// <summary>
        /// Appends the bytes of a chosen recording file to the end of the loaded one, saves the
        /// combined stream, then closes the exam.
        /// </summary>
        private void MergeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Live drawing is switched off before the dialogs open, so the live view stops writing
            // into the plot while the streams are replaced.
            Globals.bECGliveDraw = false;
            if (Globals.ECGexam.bIsDirty)
            {
                // Cancel leaves the loaded recording untouched; OK goes on and may overwrite
                // unsaved edits with the merged result.
                if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
            }
            OpenFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_01");
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.FilterIndex = 1;
            OpenFileDialog1.InitialDirectory = Globals.sPatientPath;
            OpenFileDialog1.RestoreDirectory = false;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK && File.Exists(OpenFileDialog1.FileName))
            {
                try
                {
                    MemoryStream mergeBuffer = new MemoryStream();
                    // The source stream is rewound first because CopyTo only copies from the
                    // current position to the end.
                    Globals.streamECG.Position = 0;
                    Globals.streamECG.CopyTo(mergeBuffer);
                    mergeBuffer.Position = Globals.streamECG.Length;
                    // The whole chosen file is read into memory and copied after the existing
                    // bytes. The result is a plain byte concatenation, e.g. 1024 bytes + 512 bytes
                    // gives a 1536-byte stream.
                    Globals.streamBuffer = new MemoryStream(File.ReadAllBytes(OpenFileDialog1.FileName));
                    Globals.streamBuffer.CopyTo(mergeBuffer);
                    // A fresh MemoryStream replaces Globals.streamECG, so holders of the old
                    // stream object no longer see the merged data.
                    Globals.streamECG = new MemoryStream();
                    mergeBuffer.Position = 0;
                    mergeBuffer.CopyTo(Globals.streamECG);
                    // Saving runs before Close_ECG, so the save handler still sees the merged
                    // stream and the current exam metadata.
                    SaveToolStripMenuItemClick(sender, e);
                    Plot.Close_ECG();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void ImportToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmImport = new frmImport();
            Globals.FrmImport.ShowDialog();
        }

        private void BtImportClick(object sender, EventArgs e)
        { ImportToolStripMenuItemClick(sender, e); }

        /// <summary>
        /// Shared export path: Globals.intMode, set by the calling menu handler, picks both the
        /// file filter and the exporter.
        /// </summary>
        private void Export_ECG()
        {
            switch (Globals.intMode)
            {
                case Globals.ECG_EXP_EDF: SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_03"); break;
                case Globals.ECG_EXP_BDF: SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_04"); break;
                case Globals.ECG_EXP_BDD: SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_02"); break;
            }
            // The suggested name drops the last four characters of the exam file name, e.g.
            // "exam.hlr" becomes "exam", so the chosen filter supplies the new extension.
            SaveFileDialog1.FileName = Globals.ECGexam.sFilename.Remove(Globals.ECGexam.sFilename.Length - 4);
            SaveFileDialog1.FilterIndex = 1;
            SaveFileDialog1.InitialDirectory = Settings.Default.Viewer_folder;
            SaveFileDialog1.RestoreDirectory = true;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is stored in Globals.sDestFilename before either exporter runs,
                // and it is the path later passed to the viewer.
                Globals.sDestFilename = SaveFileDialog1.FileName;
                TabControl1.SelectedTab = TabECG;
                switch (Globals.intMode)
                {
                    // EDF and BDF share one exporter, which receives the mode to tell the two
                    // formats apart. The viewer only starts when that exporter reports success.
                    case Globals.ECG_EXP_EDF:
                    case Globals.ECG_EXP_BDF:
                        if (Export.ECG_Export_EDF(Globals.intMode, Globals.streamECG, SaveFileDialog1.FileName))
                        {
                            if (Settings.Default.AutoStart)
                            {
                                Process edfViewer = new Process();
                                edfViewer.StartInfo.FileName = Settings.Default.EDF_viewer;
                                // The path is wrapped in double quotes so a path containing spaces
                                // reaches the viewer as a single argument.
                                edfViewer.StartInfo.Arguments = "\"" + Globals.sDestFilename + "\"";
                                // A failure to start the external viewer is shown as a warning and
                                // does not undo the export.
                                try { edfViewer.Start(); } catch (Exception ex) { MessageBox.Show(ex.Message, Globals.LgRM.GetString("FrmMain_Code_02"), MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                            }
                        }
                        break;
                    case Globals.ECG_EXP_BDD:
                        // Unlike the EDF/BDF call, this exporter receives no destination file name
                        // argument. Afterwards the configured command is started with
                        // Globals.sDestFilename.
                        if (Export_BDD.ECG_Export_BDD(Globals.streamECG))
                        {
                            if (Settings.Default.AutoStart)
                            {
                                Process cmdviewer = new Process();
                                cmdviewer.StartInfo.FileName = Settings.Default.Cmd;
                                cmdviewer.StartInfo.Arguments = "\"" + Globals.sDestFilename + "\"";
                                try { cmdviewer.Start(); } catch (Exception ex) { MessageBox.Show(ex.Message, Globals.LgRM.GetString("FrmMain_Code_02"), MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                            }
                        }
                        break;
                }
            }
        }

        private void EDFFormatToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.intMode = Globals.ECG_EXP_EDF;
            Export_ECG();
        }

        private void EDFFormatToolStripMenuItem1Click(object sender, EventArgs e)
        { EDFFormatToolStripMenuItemClick(sender, e); }

        private void BDFFormatToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.intMode = Globals.ECG_EXP_BDF;
            Export_ECG();
        }

        private void BDFFormatToolStripMenuItem1Click(object sender, EventArgs e)
        { BDFFormatToolStripMenuItemClick(sender, e); }

        /// <summary>
        /// BDD export needs analysis results, so it is refused with a warning until
        /// Globals.bAnalyzed is set.
        /// </summary>
        private void BDDFormatToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!Globals.bAnalyzed)
            {
                MessageBox.Show(Globals.LgRM.GetString("FrmAnalysis_06"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Globals.intMode = Globals.ECG_EXP_BDD;
            Export_ECG();
        }

        private void BDDFormatToolStripMenuItem1Click(object sender, EventArgs e)
        { BDDFormatToolStripMenuItemClick(sender, e); }

        private void PatientToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmPatients = new frmPatients();
            Globals.FrmPatients.ShowDialog();
        }

        private void BtPatientClick(object sender, EventArgs e)
        { PatientToolStripMenuItemClick(sender, e); }

        #endregion MENU FILE

        #region MENU ECG

        /// <summary>
        /// Changing the patient moves Globals.sPatientPath to that patient's folder and clears the
        /// cached history. The open exam is closed only when the index differs from the saved
        /// Last_patient.
        /// </summary>
        private void CmbPatientSelectedIndexChanged(object sender, EventArgs e)
        {
            bool newpatient = Settings.Default.Last_patient != CmbPatient.SelectedIndex;
            Settings.Default.Last_patient = CmbPatient.SelectedIndex;
            Globals.sPatientPath = Settings.Default.User_path + CmbPatient.SelectedItem + @"\";
            if (newpatient) Plot.Close_ECG();
            // Clearing bStatistics makes the next history request rebuild the table for the newly
            // selected patient.
            Globals.bStatistics = false;
        }

        /// <summary>
        /// Builds the history table from every "*.data" file in the selected patient's folder, then
        /// draws the BPM chart. When bStatistics is already set, it only switches to the history
        /// tab.
        /// </summary>
        private void BtHistoryClick(object sender, EventArgs e)
        {
            // With no patient selected (index -1) there is no folder to scan, so nothing is built.
            if (CmbPatient.SelectedIndex == -1)
            {
                Globals.bStatistics = false;
                return;
            }
            TabControl1.SelectedTab = TabHISTORY;
            if (Globals.bStatistics) return;

            Globals.bStatistics = false;
            this.Cursor = Cursors.WaitCursor;

            // The grid is rebuilt from scratch each time: rows cleared, DataSource detached, ten
            // fixed columns whose headers and display formats come from resources.
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = null;
            dataGridView1.ReadOnly = true;
            dataGridView1.MultiSelect = false;
            dataGridView1.Enabled = true;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnCount = 10;
            dataGridView1.Columns[0].Name = Globals.LgRM.GetString("History_08");
            dataGridView1.Columns[1].Name = Globals.LgRM.GetString("History_09");
            dataGridView1.Columns[2].Name = Globals.LgRM.GetString("History_19");
            dataGridView1.Columns[3].Name = Globals.LgRM.GetString("History_10");
            dataGridView1.Columns[4].Name = Globals.LgRM.GetString("History_11");
            dataGridView1.Columns[5].Name = Globals.LgRM.GetString("History_12");
            dataGridView1.Columns[6].Name = Globals.LgRM.GetString("History_13");
            dataGridView1.Columns[7].Name = Globals.LgRM.GetString("History_14");
            dataGridView1.Columns[8].Name = Globals.LgRM.GetString("History_15");
            dataGridView1.Columns[9].Name = Globals.LgRM.GetString("History_16");
            dataGridView1.Columns[0].DefaultCellStyle.Format = Globals.LgRM.GetString("Date_11");
            dataGridView1.Columns[1].DefaultCellStyle.Format = Globals.LgRM.GetString("Date_07");
            // Column 2 holds the artefact-free fraction, so the percent format shows 0.95 as
            // "95%". The trailing spaces pad values away from the right-aligned cell edge.
            dataGridView1.Columns[2].DefaultCellStyle.Format = "##0%  ";
            dataGridView1.Columns[3].DefaultCellStyle.Format = "##0   ";
            dataGridView1.Columns[4].DefaultCellStyle.Format = "###0   ";
            dataGridView1.Columns[5].DefaultCellStyle.Format = "###0   ";
            dataGridView1.Columns[6].DefaultCellStyle.Format = "## ##0   ";
            dataGridView1.Columns[7].DefaultCellStyle.Format = "## ##0   ";
            dataGridView1.Columns[8].DefaultCellStyle.Format = "## ##0   ";
            dataGridView1.Columns[9].DefaultCellStyle.Format = "## ##0   ";
            for (int i = 0; i < dataGridView1.ColumnCount; ++i)
            {
                dataGridView1.Columns[i].Width = 80;
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // After the uniform 80-pixel width, the first column is widened to fit the date-time
            // text.
            dataGridView1.Columns[0].Width = 107;
            // Files are taken from the top folder only and visited in descending string order of
            // their full paths, which fixes the order in which rows are added.
            foreach (string sDataFile in Directory.EnumerateFiles(Settings.Default.User_path + @"\" + 
                CmbPatient.SelectedItem, "*.data", SearchOption.TopDirectoryOnly)
                .OrderByDescending(sDataFile => sDataFile))
            {
                // Each read fills shared globals (Globals.LstInfo and Globals.lRRtypeCount) that
                // the following lines use for this file's row.
                Utility.Read_ECG_Data_File(sDataFile, true);
                // Quality is the share of beats not typed as artefacts. For example, 50 artefacts
                // out of 1000 classified beats gives 1 - 50/1000 = 0.95.
                double eval = 1 - (double)Globals.lRRtypeCount[Globals.TYPE_ARTEFACT] / Globals.lRRtypeCount.Sum();
                // Every file is listed when the filter box is unchecked. When it is checked, only
                // files whose quality is above Settings ECG_Eff are kept.
                if (!chkFilter.Checked || !(eval <= Settings.Default.ECG_Eff))
                {
                    // The three rate columns turn stored millisecond values into beats per minute
                    // with 60000 / value, e.g. 800 ms gives 75. Commas are replaced by dots so
                    // that decimal-comma text parses under the invariant culture.
                    dataGridView1.Rows.Add(DateTime.Parse(Globals.LstInfo[2], CultureInfo.InvariantCulture),
                        TimeSpan.FromSeconds(Convert.ToInt64(Globals.LstInfo[4])), eval,
                        60000.0 / double.Parse(Globals.LstInfo[8].Replace(",", "."), CultureInfo.InvariantCulture),
                        60000.0 / double.Parse(Globals.LstInfo[6].Replace(",", "."), CultureInfo.InvariantCulture),
                        60000.0 / double.Parse(Globals.LstInfo[5].Replace(",", "."), CultureInfo.InvariantCulture),
                        Globals.lRRtypeCount[Globals.TYPE_TACHY], Globals.lRRtypeCount[Globals.TYPE_BRADY], Globals.lRRtypeCount[Globals.TYPE_EXSYS], Globals.lRRtypeCount[Globals.TYPE_PAUSE]);
                    // Rows at or below the quality threshold stay in the table but are drawn in
                    // gray.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.ForeColor = eval > Settings.Default.ECG_Eff ? Color.Black : Color.Gray;
                    // The source file name is kept in the first cell's tooltip. The
                    // open-from-history handlers read it back to find the matching .hlr file.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].ToolTipText = Path.GetFileName(sDataFile);
                }
            }
            // bStatistics is set only when at least one row was built. An empty result shows a
            // warning and leaves the cache cleared, so the next request scans again.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Refresh();
                dataGridView1.Rows[0].Selected = true;
                Globals.bStatistics = true;
                TabControl1.SelectedTab = TabHISTORY;
                BtBPMClick(sender, e);
            }
            else
            {
                MessageBox.Show(Globals.LgRM.GetString("History_21"), Globals.LgRM.GetString("History_20"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Cursor = Cursors.Default;
            // DoEvents lets the grid and chart repaint before the handler returns, after the long
            // file scan.
            Application.DoEvents();
        }

        private void HistoryToolStripMenuItemClick(object sender, EventArgs e)
        { BtHistoryClick(sender, e); }

        /// <summary>
        /// Opens a recording only if the file exists. Live drawing is stopped, and discarding
        /// unsaved edits must be confirmed before the file replaces the current exam.
        /// </summary>
        private void Open_HLR_file(string sFileName)
        {
            if (File.Exists(sFileName))
            {
                Globals.bECGliveDraw = false;
                if (Globals.ECGexam.bIsDirty)
                {
                    if (MessageBox.Show(
                            Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
                }
                ECG_Logger_Viewer.Plot.Open_ECG_File(sFileName);
            }
        }

        private void DataGridView1CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selection is forced onto the whole current row, matching the single-row selection
            // the chart click uses.
            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = true;
        }

        private void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row's .data file name from the tooltip is mapped to the .hlr recording with the
            // same base name in the patient folder.
            Open_HLR_file(Globals.sPatientPath + dataGridView1.Rows[e.RowIndex].Cells[0].ToolTipText.Replace(".data", ".hlr"));
        }

        /// <summary>
        /// Chart point index i corresponds to grid row i, because Display_History adds points in
        /// row order after sorting. A click on a point selects that row and scrolls it into view.
        /// </summary>
        private void HISTORY_ChartClick(object sender, EventArgs e)
        {
            var me = e as MouseEventArgs;
            HitTestResult result = HISTORY_Chart.HitTest(me.X, me.Y);
            // PointIndex is -1 when the click did not land on a data point, so nothing is
            // selected.
            if (result.PointIndex == -1) return;
            dataGridView1.Rows[result.PointIndex].Selected = true;
            dataGridView1.FirstDisplayedScrollingRowIndex = result.PointIndex;
        }

        private void HISTORY_ChartDoubleClick(object sender, EventArgs e)
        {
            var me = e as MouseEventArgs;
            HitTestResult result = HISTORY_Chart.HitTest(me.X, me.Y);
            if (result.PointIndex == -1) return;
            Open_HLR_file(Globals.sPatientPath + 
                dataGridView1.Rows[result.PointIndex].Cells[0].ToolTipText.Replace(".data", ".hlr"));
        }

        /// <summary>
        /// After the info dialog is accepted, the recording is rewritten so each record carries a
        /// fresh timestamp counted from ECGexam.lEpoch.
        /// </summary>
        private void InfoToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmInfo = new frmInfo();
            if (Globals.FrmInfo.ShowDialog() == DialogResult.OK)
            {
                if (Globals.ECGexam.bIsDirty)
                {
                    if (MessageBox.Show(
                        Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
                }
                uint wrd;
                long time = Globals.ECGexam.lEpoch;
                Globals.streamBuffer = new MemoryStream();
                Globals.objBR = new BinaryReader(Globals.streamECG);
                Globals.objBW = new BinaryWriter(Globals.streamBuffer);
                Globals.streamECG.Position = 0;
                try
                {
                    // Each record is 128 32-bit words (512 bytes). The first word is copied, the
                    // second is replaced by the running time, and the remaining 126 are copied
                    // unchanged.
                    while (Globals.streamECG.Position < (Globals.streamECG.Length - 1))
                    {
                        wrd = Globals.objBR.ReadUInt32();
                        Globals.objBW.Write(wrd);
                        // The record's stored time word is read only to advance past it; the value
                        // written in its place comes from the running counter.
                        wrd = Globals.objBR.ReadUInt32();
                        Globals.objBW.Write(Convert.ToUInt32(time));
                        for (int i = 0; i <= 125; ++i)
                        {
                            wrd = Globals.objBR.ReadUInt32();
                            Globals.objBW.Write(wrd);
                        }
                        // Time advances 1 per record in high-resolution mode and 2 otherwise. For
                        // example, starting at epoch 1000 in low resolution, records get 1000,
                        // 1002, 1004, and so on.
                        time = Globals.ECGexam.bHiRes ? time + 1 : time + 2;
                    }
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message, Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information); }
                // The rewritten stream is copied into a new Globals.streamECG, marked dirty and
                // redrawn from sample 0.
                Globals.ECGexam.bIsDirty = true;
                try
                {
                    Globals.streamECG = new MemoryStream();
                    Globals.streamBuffer.Position = 0;
                    Globals.streamBuffer.CopyTo(Globals.streamECG);
                }
                catch (Exception exc)
                { MessageBox.Show(exc.Message, Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information); }
                Plot.Draw_File_Points(0, Globals.streamECG);
                Utility.Set_Buttons();
            }
        }

        private void BtInfoClick(object sender, EventArgs e)
        { InfoToolStripMenuItemClick(sender, e); }

        private void CloseECGExamToolStripMenuItemClick(object sender, EventArgs e)
        { Plot.Close_ECG(); }

        private void PrintPreviewToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Mono's preview and print dialogs wrap the document's controller and keep it, so each
            // job starts from a plain one (else a print after a preview only redraws the preview).
            PrintDocument1.PrintController = new StandardPrintController();
            PrintPreviewDialog1.Document = PrintDocument1;
            PrintPreviewDialog1.ShowDialog();
        }

        private void BtPreviewClick(object sender, EventArgs e)
        { PrintPreviewToolStripMenuItemClick(sender, e); }

        private void PrintToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A fresh StandardPrintController is set here too, as in preview, so printing after a
            // preview sends pages to the printer.
            PrintDocument1.PrintController = new StandardPrintController();
            PrintDialog1.Document = PrintDocument1;
            if (PrintDialog1.ShowDialog() == DialogResult.OK) PrintDocument1.Print();
        }

        /// <summary>
        /// Each page is produced by Printing.Print_Pages from the event arguments.
        /// </summary>
        private void PrintDocument1PrintPage(object sender, PrintPageEventArgs e)
        { Printing.Print_Pages(e); }

        private void QuitToolStripMenuItemClick(object sender, EventArgs e)
        { Application.Exit(); }

        #endregion MENU ECG

        #region MENU DEVICE

        private void BtSoundClick(object sender, EventArgs e)
        {
            // Toggles the beep setting and swaps the toolbar icon to match the new state.
            Settings.Default.Beep = !Settings.Default.Beep;
            BtSound.Image = Settings.Default.Beep ? Resources.sound_on_32 : Resources.sound_off_32;
        }

        /// <summary>
        /// Toggles live mode. Stopping clears both the live-draw and recording flags and puts the
        /// device in standby. Starting closes the current exam (after confirmation if it is dirty)
        /// and opens the live view.
        /// </summary>
        private void OnOffToolStripMenuItemClick(object sender, EventArgs e)
        {
            ToolStripStatusLabel3.Text = "";
            if (Globals.bECGliveDraw)
            {
                Globals.bECGliveDraw = false;
                Globals.bECGliveRec = false;
                // The arrhythmia-type annotation stays visible after live mode stops.
                ECG_Logger_Viewer.Plot.AnType.Visible = true;
                Serial.SerialCMD("STANDBY", -1);
                Utility.Set_Buttons();
            }
            else
            {
                if (Globals.ECGexam.bIsDirty)
                {
                    if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
                }
                // The dirty flag is cleared once the user has agreed, so Close_ECG runs without
                // asking again.
                Globals.ECGexam.bIsDirty = false;
                ECG_Logger_Viewer.Plot.Close_ECG();

                ECG_Logger_Viewer.Plot.AnBPM.Visible = true;
                ECG_Logger_Viewer.Plot.AnType.Visible = true;
                Globals.bECGliveRec = false;
                Globals.bECGliveDraw = true;
                // Buttons are updated while bECGliveDraw is already true and before the live
                // stream opens, so the controls reflect live mode from the start.
                Utility.Set_Buttons();

                ECG_Logger_Viewer.Plot.Open_ECG_Live();
            }
        }

        private void BtLiveClick(object sender, EventArgs e)
        { OnOffToolStripMenuItemClick(sender, e); }

        /// <summary>
        /// Toggles recording within live mode. Starting resets the exam metadata to a live
        /// recording stamped with the current UTC time and clears the collected samples. Stopping
        /// ends both recording and live drawing and sends the device to standby.
        /// </summary>
        private void StartRecordingToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!Globals.bECGliveRec)
            {
                Globals.bECGliveRec = true;
                Globals.ECGexam.sFilename = Globals.ECG_LIVE_FILENAME;
                Globals.ECGexam.sPath = Settings.Default.User_path;
                Globals.ECGexam.lEpoch = Utility.GetUnixTimestamp(DateTime.UtcNow);
                Globals.ECGexam.lDuration = 0;
                // Live recordings are always marked high resolution, which matters for the
                // 1-per-record time step used when timestamps are rewritten.
                Globals.ECGexam.bHiRes = true;
                Globals.ECGexam.bModified = false;
                Globals.ECGexam.bIsDirty = false;
                Globals.LstSamples.Clear();
            }
            else
            {
                Globals.bECGliveDraw = false;
                Globals.bECGliveRec = false;
                Serial.SerialCMD("STANDBY", -1);
            }
            Utility.Set_Buttons();
        }

        private void BtStartClick(object sender, EventArgs e)
        { StartRecordingToolStripMenuItemClick(sender, e); }

        /// <summary>
        /// Keeps the menu check mark in step with Globals.bNoiseFilter and sends the matching
        /// "FILTER ON" or "FILTER OFF" command to the device.
        /// </summary>
        private void NoiseFilteringToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.bNoiseFilter = !Globals.bNoiseFilter;
            NoiseFilteringToolStripMenuItem.Checked = Globals.bNoiseFilter;
            Serial.SerialCMD("FILTER " + (Globals.bNoiseFilter ? "ON" : "OFF"), 100);
        }

        private void HolterModeToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmHolter = new frmHolter();
            Globals.FrmHolter.ShowDialog();
        }

        private void BtHolterClick(object sender, EventArgs e)
        { HolterModeToolStripMenuItemClick(sender, e); }

        private void ConsoleToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmConsole = new frmConsole();
            Globals.FrmConsole.ShowDialog();
        }

        private void DeviceSearchToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A full rescan runs only when the device search reports failure. Buttons are updated
            // afterwards either way.
            if (!Serial.Device_Search()) Serial.Device_Rescan();
            Utility.Set_Buttons();
        }

        private void BtDeviceClick(object sender, EventArgs e)
        { DeviceSearchToolStripMenuItemClick(sender, e); }

        private void FWUploadToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Firmware upload is attempted only when a firmware version file name has been set.
            if (!string.IsNullOrEmpty(Globals.stFWverFile)) Utility.FW_Upload();
        }

        #endregion MENU DEVICE

        #region MENU VIEW

        private void ECGTapeViewToolStripMenuItemClick(object sender, EventArgs e)
        { TabControl1.SelectedTab = TabECG; }

        private void ECGTapeToolStripMenuItemClick(object sender, EventArgs e)
        { ECGTapeViewToolStripMenuItemClick(sender, e); }

        /// <summary>
        /// Shows the statistics graph for one beat type, only after analysis. The selected type and
        /// its label are updated first, and the graph tab is shown only when Update_Stats reports
        /// success.
        /// </summary>
        private void Stats_config(int iType)
        {
            if (!Globals.bAnalyzed) return;
            Globals.intTypeSel = iType;
            // The arrows around the upper-cased type name form the label of the arrhythmia
            // selector.
            ECG_Logger_Viewer.Plot.AnArrhythmia.Text = "▲   " + Globals.LstTypeNames[iType].ToUpper() + "   ▼";
            if (ECG_Logger_Viewer.Plot.Update_Stats()) TabControl1.SelectedTab = TabGRAPH;
        }

        private void ECGBrowserViewToolStripMenuItemClick(object sender, EventArgs e)
        { TabControl1.SelectedTab = TabBROWSER; }

        private void ECGBrowserToolStripMenuItemClick(object sender, EventArgs e)
        { ECGBrowserViewToolStripMenuItemClick(sender, e); }

        private void ArtefactsGraphToolStripMenuItemClick(object sender, EventArgs e)
        { Stats_config(Globals.TYPE_ARTEFACT); }

        private void ArtefactsToolStripMenuItemClick(object sender, EventArgs e)
        { ArtefactsGraphToolStripMenuItemClick(sender, e); }

        private void BradycardiaGraphToolStripMenuItemClick(object sender, EventArgs e)
        { Stats_config(Globals.TYPE_BRADY); }

        private void BradycardiaToolStripMenuItemClick(object sender, EventArgs e)
        { BradycardiaGraphToolStripMenuItemClick(sender, e); }

        private void TachycardiaGraphToolStripMenuItemClick(object sender, EventArgs e)
        { Stats_config(Globals.TYPE_TACHY); }

        private void TachycardiaToolStripMenuItemClick(object sender, EventArgs e)
        { TachycardiaGraphToolStripMenuItemClick(sender, e); }

        private void SVExtrasystolesGraphToolStripMenuItemClick(object sender, EventArgs e)
        { Stats_config(Globals.TYPE_EXSYS); }

        private void SVExtrasystolesToolStripMenuItemClick(object sender, EventArgs e)
        { SVExtrasystolesGraphToolStripMenuItemClick(sender, e); }

        private void PausesGraphToolStripMenuItemClick(object sender, EventArgs e)
        { Stats_config(Globals.TYPE_PAUSE); }

        private void PausesToolStripMenuItemClick(object sender, EventArgs e)
        { PausesGraphToolStripMenuItemClick(sender, e); }

        private void ReportViewToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.FrmReport = new frmReport();
            Globals.FrmReport.ShowDialog();
        }

        private void ReportToolStripMenuItemClick(object sender, EventArgs e)
        { ReportViewToolStripMenuItemClick(sender, e); }

        #endregion MENU VIEW

        #region TAB HISTORY <<<

        /// <summary>
        /// Plots one grid column against the exam date, one point per row. Column 5 is shown as
        /// BPM. Higher columns are event counts scaled to events per day.
        /// </summary>
        private void Display_History(int intColumn)
        {
            long maxvalue = 0;
            // Sorting by date, newest first, fixes the row order. Point i is then row i, which the
            // chart click handlers rely on.
            dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            HISTORY_Chart.ChartAreas[0].AxisX.Title = "";
            HISTORY_Chart.ChartAreas[0].AxisY.Title = intColumn == 5 ? "BPM" : Globals.LgRM.GetString("History_18");
            HISTORY_Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{0:## ##0}";
            HISTORY_Chart.ChartAreas[0].AxisX.LabelStyle.Format = "yyyy\nMMM";
            HISTORY_Chart.Titles[0].Text = dataGridView1.Columns[intColumn].Name;
            HISTORY_Chart.Series[0].Points.Clear();
            for (int i = 0; i < dataGridView1.RowCount; ++i)
            {
                double value = Convert.ToDouble(dataGridView1.Rows[i].Cells[intColumn].Value);
                // The maximum is taken from the raw cell value, before any per-day scaling below.
                maxvalue = (long)value > maxvalue ? (long)value : maxvalue;
                double pass = Convert.ToDouble(dataGridView1.Rows[i].Cells[2].Value);
                // Counts are scaled by 86400 / duration in seconds. For example, 30 events in a
                // 12-hour exam (43200 s) plot as 60 per day.
                if (intColumn > 5) value *= 86400.0 / TimeSpan.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString()).TotalSeconds;
                HISTORY_Chart.Series[0].Points.AddXY(dataGridView1.Rows[i].Cells[0].Value, value);
                HISTORY_Chart.Series[0].Points[i].ToolTip = value.ToString("## ##0");
                // Only exams at or above the quality threshold get a circle marker. The rest are
                // still plotted, without a marker.
                HISTORY_Chart.Series[0].Points[i].MarkerStyle = pass >= Settings.Default.ECG_Eff ? MarkerStyle.Circle : MarkerStyle.None;
            }
            // When every raw value is 0, the Y axis is fixed at 100 so the chart still has a
            // scale. Otherwise NaN returns the axis to automatic scaling.
            HISTORY_Chart.ChartAreas[0].AxisY.Maximum = maxvalue == 0 ? 100d : double.NaN;
        }

        private void BtBPMClick(object sender, EventArgs e)
        { Display_History(5); }

        private void BtFASTClick(object sender, EventArgs e)
        { Display_History(6); }

        private void BtSLOWClick(object sender, EventArgs e)
        { Display_History(7); }

        private void BtRHYTHMClick(object sender, EventArgs e)
        { Display_History(8); }

        private void BtPAUSEClick(object sender, EventArgs e)
        { Display_History(9); }

        /// <summary>
        /// Writes the history table as semicolon-separated text using the grid's formatted cell
        /// values, so dates, durations and percentages appear as displayed.
        /// </summary>
        private void BtSaveCSVClick(object sender, EventArgs e)
        {
            SaveFileDialog1.FileName = CmbPatient.SelectedItem + ".csv";
            SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_06");
            SaveFileDialog1.FilterIndex = 1;
            SaveFileDialog1.InitialDirectory = Globals.sPatientPath;
            SaveFileDialog1.RestoreDirectory = true;
            if (SaveFileDialog1.ShowDialog() == DialogResult.Cancel) return;
            // An existing file is deleted before it is written again.
            if (File.Exists(SaveFileDialog1.FileName)) File.Delete(SaveFileDialog1.FileName);
            System.Text.StringBuilder strSB = new System.Text.StringBuilder();
            dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                strSB.Append(dataGridView1.Columns[i].HeaderText + ';');
            strSB.Append("\r\n");
            // Rows are walked from last to first over the newest-first sort, so the file lists
            // exams oldest first.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    strSB.Append(dataGridView1.Rows[dataGridView1.Rows.Count - i - 1].Cells[j].FormattedValue.ToString() + ';');
                strSB.Append("\r\n");
            }
             File.WriteAllText(SaveFileDialog1.FileName, strSB.ToString());
        }

        /// <summary>
        /// Clearing bStatistics forces BtHistoryClick to rescan the patient folder instead of only
        /// switching tabs.
        /// </summary>
        private void BtRecomputeClick(object sender, EventArgs e)
        {
            Globals.bStatistics = false;
            BtHistoryClick(sender, e);
        }

        private void ChkFilterCheckedChanged(object sender, EventArgs e)
        {
            // When checked, the box shows the threshold as a whole percent, e.g. ECG_Eff 0.8 gives
            // "> 80%". The table is then rebuilt so the filter applies.
            chkFilter.Text = chkFilter.Checked ? ("> " + ((int)(Settings.Default.ECG_Eff * 100)) + "%") : Globals.LgRM.GetString("FrmMain_Mn_62");
            BtRecomputeClick(sender, e);
        }

        /// <summary>
        /// Runs noise filtering on the whole recording after confirmation. On success the filtered
        /// buffer replaces Globals.streamECG, the exam is marked dirty, and the view returns to the
        /// start.
        /// </summary>
        private void FilteringToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_08"), Globals.LgRM.GetString("Msg_Info"), 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
            // The filter writes its output into Globals.streamBuffer through the ref parameter,
            // and only a true result replaces the recording.
            if (Processing.ECG_Filtering(Globals.streamECG, ref Globals.streamBuffer))
            {
                Globals.ECGexam.bIsDirty = true;
                try
                {
                    Globals.streamECG = new MemoryStream();
                    Globals.streamBuffer.Position = 0;
                    Globals.streamBuffer.CopyTo(Globals.streamECG);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The scrollbar is reset to 0 to match the redraw from sample 0 of the new stream.
                HScrollBar1.Value = 0;
                Plot.Draw_File_Points(0, Globals.streamECG);
                Utility.Set_Buttons();
            }
        }

        #endregion
    }
}
