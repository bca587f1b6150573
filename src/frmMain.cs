/*
 * Main window of an ECG viewer, whose event handlers drive the rest of the program through the
 * shared Globals state, the Plot drawing code and the Serial code. Construction registers the form
 * in Globals, sets up the serial port and shows a splash screen. Load then reads parameters, loads
 * the language, prepares buffers, the patient list and charts, and opens a file passed on the
 * command line. HScrollBar1 holds the current position in seconds from the exam start, and every
 * way of moving (keys, scroll bar, double-clicks on the browser or graph charts) ends in
 * Plot.Draw_File_Points with that position and Globals.streamECG. The peak context menu rewrites a
 * beat type both in Globals.LstTypes and inside the ECG stream, then redraws and recomputes
 * statistics.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Threading;
using System.Text;
using System.IO.Ports;

namespace ECG_Logger_Viewer
{
    public partial class frmMain : Form
    {

        #region "Controls"
        private IContainer components;
        internal StatusStrip StatusStrip1;
        internal PrintDocument PrintDocument1;
        private PrintPreviewDialog PrintPreviewDialog1;
        private PrintDialog PrintDialog1;
        private SaveFileDialog SaveFileDialog1;
        private OpenFileDialog OpenFileDialog1;
        internal ContextMenuStrip ContextMenuStrip1;
        internal TabControl TabControl1;
        internal TabPage TabECG;
        private TabPage TabGRAPH;
        private TabPage TabBROWSER;
        internal Chart GRAPH_Chart;
        internal Chart BROWSER_Chart;
        internal Chart ECG_Chart;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem ECGToolStripMenuItem;
        internal ToolStripMenuItem SaveToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator17;
        internal ToolStripMenuItem ImportToolStripMenuItem;
        internal ToolStripMenuItem ExportToolStripMenuItem;
        internal ToolStripMenuItem EDFFormatToolStripMenuItem;
        internal ToolStripMenuItem BDFFormatToolStripMenuItem;
        internal ToolStripMenuItem BDDFormatToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator18;
        internal ToolStripMenuItem PatientToolStripMenuItem;
        internal ToolStripMenuItem InfoToolStripMenuItem;
        internal ToolStripMenuItem CloseECGExamToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator19;
        internal ToolStripMenuItem PrintPreviewToolStripMenuItem;
        internal ToolStripMenuItem PrintToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator22;
        internal ToolStripMenuItem QuitToolStripMenuItem;
        internal ToolStripMenuItem DeviceToolStripMenuItem;
        internal ToolStripMenuItem LiveModeToolStripMenuItem;
        internal ToolStripMenuItem StartRecordingToolStripMenuItem;
        internal ToolStripMenuItem HolterModeToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator21;
        internal ToolStripMenuItem ConsoleToolStripMenuItem;
        internal ToolStripMenuItem DeviceSearchToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripMenuItem FWUploadToolStripMenuItem;
        internal ToolStripMenuItem ViewToolStripMenuItem;
        internal ToolStripMenuItem ECGTapeViewToolStripMenuItem;
        internal ToolStripMenuItem ECGBrowserViewToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator2;
        internal ToolStripMenuItem GraphicsViewToolStripMenuItem;
        internal ToolStripMenuItem ArtefactsGraphToolStripMenuItem;
        internal ToolStripMenuItem BradycardiaGraphToolStripMenuItem;
        internal ToolStripMenuItem TachycardiaGraphToolStripMenuItem;
        internal ToolStripMenuItem SVExtrasystolesGraphToolStripMenuItem;
        internal ToolStripMenuItem PausesGraphToolStripMenuItem;
        internal ToolStripMenuItem ReportViewToolStripMenuItem;
        internal ToolStripMenuItem ToolsToolStripMenuItem;
        internal ToolStripMenuItem FilteringToolStripMenuItem;
        internal ToolStripMenuItem AnalyzeToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripMenuItem RulerToolStripMenuItem;
        internal ToolStripMenuItem GotoToolStripMenuItem;
        internal ToolStripMenuItem NavigationToolStripMenuItem;
        internal ToolStripMenuItem SegmentToolStripMenuItem;
        internal ToolStripMenuItem StartSegmentToolStripMenuItem;
        internal ToolStripMenuItem EndSegmentToolStripMenuItem;
        internal ToolStripMenuItem SaveSegmentToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator4;
        internal ToolStripMenuItem ClipboardToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator23;
        internal ToolStripMenuItem LanguagesToolStripMenuItem;
        internal ToolStripMenuItem EnglishToolStripMenuItem;
        internal ToolStripMenuItem FrançaisToolStripMenuItem;
        internal ToolStripMenuItem ChineseToolStripMenuItem;
        internal ToolStripMenuItem PreferencesToolStripMenuItem;
        internal ToolStripMenuItem HelpToolStripMenuItem1;
        internal ToolStripMenuItem LegendToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator5;
        internal ToolStripMenuItem ManualToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator7;
        internal ToolStripMenuItem AboutToolStripMenuItem;
        internal Panel Panel1;
        internal ProgressBar ProgressBar1;
        internal Label LbProgress;
        internal ToolStripStatusLabel ToolStripStatusLabel1;
        internal ToolStripStatusLabel ToolStripStatusLabel2;
        internal ToolStripStatusLabel ToolStripStatusLabel3;
        internal ToolStripStatusLabel ToolStripStatusLabel4;
        internal ToolStripStatusLabel ToolStripStatusLabel5;
        internal ToolStripButton BtAbout;
        internal ToolStripButton BtPreview;
        internal ToolStripSeparator ToolStripSeparator16;
        internal ToolStripComboBox CmbPatient;
        internal ToolStripButton BtPatient;
        internal ToolStripSeparator ToolStripSeparator15;
        internal ToolStripDropDownButton BtGraphics;
        internal ToolStripMenuItem ECGTapeToolStripMenuItem;
        internal ToolStripMenuItem ECGBrowserToolStripMenuItem;
        internal ToolStripSeparator ToolStripMenuItem2;
        internal ToolStripMenuItem GraphicsToolStripMenuItem;
        internal ToolStripMenuItem ArtefactsToolStripMenuItem;
        internal ToolStripMenuItem BradycardiaToolStripMenuItem;
        internal ToolStripMenuItem TachycardiaToolStripMenuItem;
        internal ToolStripMenuItem SVExtrasystolesToolStripMenuItem;
        internal ToolStripMenuItem PausesToolStripMenuItem;
        internal ToolStripMenuItem ReportToolStripMenuItem;
        internal ToolStripDropDownButton BtExport;
        internal ToolStripMenuItem EDFFormatToolStripMenuItem1;
        internal ToolStripMenuItem BDFFormatToolStripMenuItem1;
        internal ToolStripMenuItem BDDFormatToolStripMenuItem1;
        internal ToolStripButton BtRuler;
        internal ToolStripButton BtAnalyze;
        internal ToolStripSeparator ToolStripSeparator13;
        internal ToolStripLabel ToolStripTextBox1;
        internal ToolStripButton BtSound;
        internal ToolStripButton BtStart;
        internal ToolStripButton BtLive;
        internal ToolStripSeparator ToolStripSeparator12;
        internal ToolStripButton BtImport;
        internal ToolStripButton BtHolter;
        internal ToolStripSeparator ToolStripSeparator10;
        internal ToolStripButton BtDevice;
        internal ToolStripButton BtInfo;
        internal ToolStripButton BtSave;
        internal ToolStripButton BtOpen;
        internal ToolStrip ToolStrip1;
        internal ToolStripSeparator ToolStripSeparator14;
        internal ToolStripMenuItem NormalContextStripMenuItem;
        internal ToolStripMenuItem BradyContextStripMenuItem;
        internal ToolStripMenuItem TachyContextStripMenuItem;
        internal ToolStripMenuItem ExtrasystoleContextStripMenuItem;
        internal ToolStripMenuItem PauseContextStripMenuItem;
        internal ToolStripMenuItem ArtefactContextStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator8;
        internal ToolStripMenuItem DeleteContextStripMenuItem;
        internal ToolStripMenuItem OpenToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        internal ToolStripMenuItem NoiseFilteringToolStripMenuItem;
        private System.Windows.Forms.Timer TimerECG;
        internal ToolStripTextBox ToolStripTextBox2;
        internal ToolStripMenuItem onOffToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        internal ToolStripButton BtHistory;
        private TabPage TabHISTORY;
        internal ToolStripMenuItem HistoryToolStripMenuItem;
        internal Button BtPAUSE;
        internal Label LbDesc;
        internal Button BtRHYTHM;
        internal Button BtSLOW;
        internal Button BtFAST;
        internal Button BtBPM;
        internal Button BtSaveCSV;
        internal Chart HISTORY_Chart;
        internal DataGridView dataGridView1;
        internal Button BtRecompute;
        internal PictureBox picPrintLogo;
        private HelpProvider HelpProvider1;
        private ToolStripSeparator toolStripMenuItem5;
        /// <summary>
        /// Its Value is the exam offset in seconds: the handlers below add it to
        /// Globals.ECGexam.dDate with AddSeconds and pass it to Plot.Draw_File_Points, so the same
        /// bar drives navigation on the ECG, browser and graph tabs.
        /// </summary>
        internal HScrollBar HScrollBar1;
        private ToolStripMenuItem PeakData1ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem PeakTypeToolStripMenuItem;
        internal ToolStripMenuItem MergeToolStripMenuItem;
        internal CheckBox chkFilter;
        #endregion

        #region "Constructor"

        public frmMain()
        {
            
            // InitializeComponent runs first so that every control exists before the form is
            // published through Globals._frmMain and before the serial setup and splash screen
            // start.
            InitializeComponent();
            Globals._frmMain = this;
            Serial.Com_Init();
            Globals.FrmSplash = new frmSplash();
            Globals.FrmSplash.Show();         
            // DoEvents processes pending window messages so the splash can paint before the
            // constructor returns and the Load handler begins.
            Application.DoEvents();
        }
        #endregion

        #region "Forms Events"
        /// <summary>
        /// Opens the first entry of args as an ECG file after confirming that unsaved changes may
        /// be dropped; Cancel in the prompt keeps the current exam, and an empty array opens
        /// nothing. The path is taken from index 0 here, whereas Load reads index 1 of
        /// GetCommandLineArgs, whose first entry is the program path.
        /// </summary>
        public void NewArgumentsReceived(string[] args)
        {
            Application.DoEvents();
            if (Globals.ECGexam.bIsDirty)
            {
                //message : closing current file ?
                if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    // not saved
                    return;
                }
            }
            if (args.Length > 0)
            {
                Plot.Open_ECG_File(args[0]);
            }
        }

        /// <summary>
        /// Runs the startup sequence in this order: window layout and control visibility, help and
        /// export options, saved parameters, the firmware file name, language, buffers and
        /// processing, patient list, chart setup, and finally a file named on the command line.
        /// </summary>
        private void frmMainLoad(Object sender, EventArgs e)
        {
            bool bDefaultsRestored = false;

            CenterToScreen();
            this.Height = 720;
            ECG_Chart.Annotations["TaRecord"].Visible = false;
            TabControl1.SelectedTab = TabECG;
            ProgressBar1.Visible = false;
            Panel1.Visible = false;
            PrintDocument1.DefaultPageSettings.Landscape = true;
            picPrintLogo.Visible = false;
            // to enable scrolling options
            KeyPreview = true;
            //
            ToolStripTextBox2.Text = "00:00:00";
            //
            HelpProvider1.HelpNamespace = Globals.stHelpCHM;
            //
            // check if .bdd export is available
            //
            BDDFormatToolStripMenuItem.Visible = File.Exists(Settings.Default.User_path + "bdd.lkt");
            // The menu item and the toolbar drop-down entry for this export use the same file
            // test, so at startup they are shown or hidden together.
            BDDFormatToolStripMenuItem1.Visible = File.Exists(Settings.Default.User_path + "bdd.lkt");

            //
            // program name
            //
            ToolStripTextBox1.Text = Globals.AssemblyData.Product;
            ToolStripStatusLabel5.Text = Globals.AssemblyData.Trademark + " - " + Globals.AssemblyData.Copyrights + "-" + System.DateTime.Now.Year;
            //
            // read DVI parameters from user .config file ( bradycardie, tachycardie,...)
            bDefaultsRestored = Utility.Read_Params(ModifierKeys == Keys.Shift);

            //Get hex file if wanting to update Firmware
            string[] hexFiles;
            // The arduino folder must exist under the startup path, since Directory.GetFiles
            // throws for a missing folder; when several .hex files are present only the first one
            // returned is used.
            hexFiles = Directory.GetFiles(Application.StartupPath + @"\arduino", "*.hex");
            if (hexFiles.Length > 0)
            {
                // The version is the third space-separated word of the file name with ".hex" and
                // every "v" removed; a name such as "fw build v1.4.hex" gives "1.4". A name with
                // fewer than three words throws IndexOutOfRangeException at this point.
                Globals.stFWverFile = Path.GetFileName(hexFiles[0]).Split(' ')[2].Replace(".hex", "").Replace("v", "");
            }
            else
            {
                // Without a firmware image the upload menu item is disabled and
                // Globals.stFWverFile is left as it was.
                FWUploadToolStripMenuItem.Enabled = false;
            }

            //
            Languages.InitLanguage(Settings.Default.Language);
            // The language must be loaded before the localized bDefaultsRestored message below is shown.
            Languages.Lang_Form();
            //
            if (bDefaultsRestored)
                MessageBox.Show(Globals.LgRM.GetString("Util_01"), Globals.LgRM.GetString("Msg_Params"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            //
            Globals.ECGblock.data = new ushort[500 + 1];
            // Processing for the export is initialised right after the 501-element block buffer is
            // allocated.
            Export_BDD.Init_Processing();
            
            // get patient list
            Utility.GetPatient();
            //

            // init default postion chart data
            Plot.Init_ECG();
            // The saved grid colour is applied after Plot.Init_ECG has set up the chart.
            Plot.Set_Grid_Color(Settings.Default.Grid_Color);

            Application.DoEvents();
            // Sleep blocks the UI thread for two seconds after pending messages are processed; the
            // splash shown in the constructor is still open during this wait.
            Thread.Sleep(2000);
            SetStyle(ControlStyles.DoubleBuffer, true);
            string[] args;
            try
            {
                // autoload file by file association
                args = System.Environment.GetCommandLineArgs();
                // GetCommandLineArgs puts the program path at index 0, so exactly two entries
                // means one file argument, such as a path passed by a file association; with more
                // arguments nothing is opened.
                if (args.Length == 2)
                {
                    // open file 
                    Plot.Open_ECG_File(args[1]);
                }
            }
            catch (Exception ex)
            {
                // A failure while opening the startup file is reported in a message box and Load
                // still completes.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Live drawing is stopped before the port is closed; the port is closed only when Serial
        /// reports a connected device, and parameters are written on every close because this
        /// handler never cancels the event.
        /// </summary>
        private void frmMainFormClosing(Object sender, FormClosingEventArgs e)
        {
            Globals.bECGliveDraw = false;
            if (Serial.bDeviceConnected)
            {
                Serial.ComSerialPort.Close();
            }
            Utility.Write_Params();
        }
        //
        // scroll events
        //
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The OR only ever sets bEsc, never clears it here; ProcessCmdKey sees keys before the
            // focused control, so Escape is caught wherever focus is.
            Globals.bEsc = Globals.bEsc | (keyData == Keys.Escape);
            // Navigation keys move the view only while a file is open; otherwise every key goes to
            // the base handler.
            if (Globals.bOpened)
            {
                // lPos starts at the current value, so any key not listed leaves it unchanged and
                // is passed on.
                long lPos = HScrollBar1.Value;
                switch (keyData)
                {
                    case  Keys.Home:
                        lPos = 0;
                        break;
                   case Keys.End:
                        // End targets Maximum, which the clamp below brings back to Maximum - 2.
                        lPos = HScrollBar1.Maximum;
                        break;
                    case Keys.PageDown:
                        lPos = HScrollBar1.Value + HScrollBar1.LargeChange;
                        break;
                    case Keys.PageUp:
                        lPos = HScrollBar1.Value - HScrollBar1.LargeChange;
                        break;
                    case Keys.Right:
                        lPos = HScrollBar1.Value + HScrollBar1.SmallChange;
                        break;
                    case Keys.Left:
                        lPos = HScrollBar1.Value - HScrollBar1.SmallChange;
                        break;
                    // Up and Down mirror Left and Right: Up moves back one small step and Down
                    // forward one.
                    case Keys.Up:
                        lPos = HScrollBar1.Value - HScrollBar1.SmallChange;
                        break;
                    case Keys.Down:
                        lPos = HScrollBar1.Value + HScrollBar1.SmallChange;
                        break;
                }
                // Only a key that changes the position is consumed; Home at position 0, for
                // instance, equals Value and is passed to the base handler.
                if (lPos != HScrollBar1.Value)
                {
                    if (lPos < 0)
                    {
                        lPos = 0;
                    }
                    // The upper limit is Maximum - 2, not Maximum. For example, with Maximum 3600,
                    // Value 3400 and the browser tab's LargeChange of 300, PageDown gives 3700,
                    // which is cut to 3598.
                    if (lPos > (HScrollBar1.Maximum - 2))
                    {
                        lPos = HScrollBar1.Maximum - 2;
                    }
                    HScrollBar1.Value = (int)lPos;
                    Plot.Draw_File_Points(lPos, Globals.streamECG);
                    // Returning true marks the key as handled, so the focused control does not
                    // also act on it.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }   
        #endregion

        #region "Tab Events"
        // tab selection 
        private void TabControl1SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            // hide ruler button if ECG tab is not selected
            BtRuler.Enabled = (TabControl1.SelectedTab == TabECG);
            // The ruler menu item follows the toolbar button, so the ruler can only be used on the
            // ECG tab.
            RulerToolStripMenuItem.Enabled = BtRuler.Enabled;
            // wait cursor 
            Cursor = Cursors.WaitCursor;
            // The wait cursor is shown only while DoEvents processes pending messages, which lets
            // the newly selected tab paint.
            Application.DoEvents();
            Cursor = Cursors.Default;
        }
        // tab selecting....
        private void TabControl1Selecting(System.Object sender, TabControlCancelEventArgs e)
        {
            // Each gate cancels the switch: the browser tab needs an open file, the graph tab an
            // analysed exam, and the history tab computed statistics. The tests use the
            // non-short-circuit & operator, so both sides are evaluated.
            if (Globals.bOpened == false & TabControl1.SelectedTab == TabBROWSER)
            {
                e.Cancel = true;
                return;
            }
            if (Globals.bAnalyzed == false & TabControl1.SelectedTab == TabGRAPH)
            {
                e.Cancel = true;
                return;
            }
            if (Globals.bStatistics == false & TabControl1.SelectedTab == TabHISTORY)
            {
                e.Cancel = true;
                return;
            }
            // impossible to show graphics before 10' of ECG
            if (Globals.ECGexam.lDuration < 600 & TabControl1.SelectedTab == TabGRAPH)
            {
                // The graph tab also needs lDuration of at least 600 seconds, so an analysed exam
                // of 599 seconds is still refused.
                e.Cancel = true;
                return;
            }
            // enable cursor on Tab ECG and Tab BROWSER
            if(TabControl1.SelectedTab == TabECG || TabControl1.SelectedTab == TabBROWSER)
            {
                // The scroll bar appears only when the exam is longer than one screen of
                // ECG_PLOT_SECS; a shorter exam fits on one page and the bar is hidden.
                if (Globals.ECGexam.lDuration > Globals.ECG_PLOT_SECS)
                {                     
                    HScrollBar1.Visible = true;
                    if (TabControl1.SelectedTab == TabECG)
                    {
                        // On the ECG tab an arrow key moves 1 second in high resolution and 2
                        // otherwise, and a page moves one full screen.
                        HScrollBar1.SmallChange = Globals.ECGexam.bHiRes ? 1 : 2;
                        HScrollBar1.LargeChange = Globals.ECG_PLOT_SECS;
                    }
                    else
                    {
                        // On the browser tab a small step of 30 seconds matches one browser row in
                        // the click mapping below, and a page moves 300 seconds, which is ten
                        // rows.
                        HScrollBar1.SmallChange = 30;
                        HScrollBar1.LargeChange = 300;
                    }
                    
                }
                else
                {
                    HScrollBar1.Visible = false;
                }
            }
            else
            {
                // The graph and history tabs never show the scroll bar.
                HScrollBar1.Visible = false;
            }
        }
        #endregion

        #region "Scroll Events"
        // preview movie
        private void HScrollBar1Scroll(System.Object sender, ScrollEventArgs e)
        {
            long lPos;

            lPos = HScrollBar1.Value;
            // While dragging, the label shows the exam start date plus the bar value in seconds,
            // formatted with the localized Date_01 pattern, and DoEvents repaints it before the
            // next scroll event.
            LbProgress.Text = Globals.ECGexam.dDate.AddSeconds(lPos).ToString(Globals.LgRM.GetString("Date_01"));
            Application.DoEvents();
            if (e.Type == ScrollEventType.EndScroll)
            {
                //
                Panel1.Visible = false;
                // Releasing the thumb redraws only when the position differs from lTime2Start, so
                // releasing at that same position triggers no reload.
                if (Globals.ECGexam.lTime2Start != lPos)
                    Plot.Draw_File_Points(lPos, Globals.streamECG);                
            }
            else
            {
                // The panel is prepared once per drag: the progress bar is hidden so only the date
                // label shows, and a new bold font is created each time the panel becomes visible.
                if (!Panel1.Visible)
                {
                    ProgressBar1.Visible = false;
                    Panel1.Visible = true;
                    LbProgress.Font = new System.Drawing.Font("MS Sans Serif", 11, FontStyle.Bold);
                }
            }
        }
        // Drag scroll Slider
        private void HScrollBar1ValueChanged(System.Object sender, EventArgs e)
        {
            
            //
            // draw time line
            //
            GRAPH_Chart.Annotations["TimeLine"].X = (89.6d * HScrollBar1.Value / HScrollBar1.Maximum) + 7.8d;
        }          
        #endregion

        #region "ECG_Chart Events"        
        /// <summary>
        /// Double-clicking the ECG chart does the same as the browser view menu command.
        /// </summary>
        private void ECG_ChartDoubleClick(System.Object sender, System.EventArgs e)
        {
            //switch to Tab BROWSER
            ECGBrowserViewToolStripMenuItemClick(sender, e);
        }
        #endregion

        #region "Peaks Menu"
        //
        // data peaks selection
        //
        private void ContextMenuStrip1Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only when a peak annotation is selected: a null or empty Plot.AnPks,
            // or no selected entry, cancels it, so the edit items below are only reached with
            // peaks present.
            if (Plot.AnPks != null)
            {
                if (Plot.AnPks.Length > 0)
                {
                    for (long i = 0; i <= Plot.AnPks.Length - 1; i++)
                    {
                        if (Plot.AnPks[i].IsSelected == true)
                        {
                            // The first line of the selected annotation's tooltip becomes the peak
                            // data caption.
                            PeakData1ToolStripMenuItem.Text = Plot.AnPks[i].ToolTip.Split('\n')[0];
                            // AnPks is indexed from Plot.lFirstPeakNb within the global lists;
                            // with lFirstPeakNb 120, the third annotation (i = 2) reads
                            // LstTypes[122]. The type number selects a localized name through the
                            // StPeakType_ resource key.
                            PeakTypeToolStripMenuItem.Text = Globals.LgRM.GetString("StPeakType_" + Globals.LstTypes[(int)(Plot.lFirstPeakNb + i)]);
                            // Only the first selected peak is shown in the menu captions.
                            return;
                        }
                    }
                }
            }
            e.Cancel = true;
        }

        /* edit data peak Normal*/
        private void NormalContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            // Each menu item only passes its type constant to EditPeak; Delete stores TYPE_REMOVED
            // as a type instead of removing the entry from the lists.
            EditPeak(Globals.TYPE_NORMAL);
        }
        // Bradycardia
        private void BradyContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_BRADY);
        }
        // Tachycardia
        private void TachyContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_TACHY);
        }
        // Extra systole
        private void ExtrasystoleContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_EXSYS);
        }
        // Pause
        private void PauseContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_PAUSE);
        }
        // Artefact
        private void ArtefactContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_ARTEFACT);
        }
        // Delete Data Peak
        private void DeleteContextStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            EditPeak(Globals.TYPE_REMOVED);
        }

        /// <summary>
        /// Applies iAction to every selected peak annotation: the type is stored in
        /// Globals.LstTypes and written as one byte into the packet that holds the peak, then the
        /// view and statistics are refreshed once for the whole batch.
        /// </summary>
        private void EditPeak(int iAction)
        {
            int iBlockSamples;
            long lDataPos;
            bool OK;
            //Loop through the selected annotations.
            OK = false;
            // 500 is the low-resolution count per packet; high resolution replaces it with
            // Globals.ECG_SAMPLES.
            iBlockSamples = 500;
            for (long i = 0L; i <= Plot.AnPks.Length - 1; i++)
            {
                if (Plot.AnPks[i].IsSelected == true)
                {
                    // LstPeaksPos gives the peak's sample position in the whole recording, reached
                    // with the same lFirstPeakNb offset the menu uses.
                    long lPosition = Globals.LstPeaksPos[(int)(Plot.lFirstPeakNb + i)];
                    Globals.LstTypes[(int)(Plot.lFirstPeakNb + i)] = iAction;
                    // highres :  2 x data by packet, else lowres : 1 x data by packet
                    if (Globals.ECGexam.bHiRes)
                        iBlockSamples = Globals.ECG_SAMPLES;

                    // The file is a run of 512-byte packets, and each packet carries iBlockSamples samples
                    // (250 in high resolution, 500 otherwise). lPosition / iBlockSamples is integer
                    // division. For example, hi-res sample 1300 gives
                    // 1300 / 250 = 5, so 5 * 512 = 2560, and the type byte is written at 2569. In
                    // low resolution, 1300 / 500 = 2, so the byte goes at 1033.
                    lDataPos = lPosition / iBlockSamples * Globals.SDC_BLOCK_SIZE;
                    //
                    Globals.objBR = new BinaryReader(Globals.streamECG);
                    Globals.objBW = new BinaryWriter(Globals.streamECG);
                    // Seek is absolute from the stream start, so each write lands at lDataPos + 9
                    // regardless of where earlier reads or writes left the position.
                    Globals.objBW.BaseStream.Seek(lDataPos + 9, SeekOrigin.Begin);
                    // The type goes into a single byte; Convert.ToByte throws OverflowException
                    // for a value outside 0 to 255.
                    Globals.objBW.Write(Convert.ToByte(iAction));
                    OK = true;
                }
            }
            if (OK)
            {
                // The ECG is redrawn from the changed stream at the current scroll position, then
                // the dirty flag, button state, statistics and BPM range are updated; with no
                // selected peak none of this happens.
                Plot.Draw_File_Points(HScrollBar1.Value, Globals.streamECG);
                Globals.ECGexam.bIsDirty = true;
                Utility.Set_Buttons();
                Plot.Update_Stats();
                Processing.BPM_min_max();
            }
        }
        #endregion

        #region "BROWSER_Chart Events"
        /* navigate to specific place*/
        public void BROWSER_ChartDoubleClick(System.Object sender, System.EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            long lPos;            

            // point plotted = 24/cm
            // 1 cm = 54,5 pixels
            // left limit = chart border left = 19 px
            //
            lPos = (long)(Math.Truncate((me.Y - 19) / 54.5d) * 30);

            // In this mapping each row spans 30 seconds and each 30.3-pixel column step is one
            // second, both offset by the bar value. At Y 128, X 99 and scroll value 600: (128 -
            // 19) / 54.5 gives row 2, so 60; (99 - 38) / 30.3 truncates to 2; the result is 662
            // seconds.
            lPos = lPos + (long)Math.Truncate((me.X - 38) / 30.3d);
            lPos = lPos + HScrollBar1.Value;

            // Unlike the mouse-move readout, a double-click clamps the target to the range 0 to
            // Maximum before drawing.
            if (lPos > HScrollBar1.Maximum)
                lPos = HScrollBar1.Maximum;
            if (lPos < 0L)
                lPos = 0L;

            Plot.Draw_File_Points(lPos, Globals.streamECG);
            // Selecting the ECG tab runs the Selecting handler, which sets the ECG scroll steps;
            // setting Value afterwards also moves the graph timeline through ValueChanged.
            TabControl1.SelectedTab = TabECG;
            HScrollBar1.Value = (int)lPos;
        }

        private void BROWSER_ChartMouseMove(System.Object sender, MouseEventArgs e)
        {
            long lPos;

            lPos = (long)(Math.Truncate((e.Y - 19) / 54.5d) * 30);
            lPos = lPos + (long)Math.Truncate((e.X - 38) / 30.3d);
            lPos = lPos + HScrollBar1.Value;
            // Uses the same pixel-to-second mapping as the double-click but without clamping, so
            // the readout can go past either end of the exam. The elapsed part uses the d -
            // hh:mm:ss pattern, so 662 seconds shows as 0 - 00:11:02.
            Plot.AnOrigin.Text = "● " + Globals.ECGexam.dDate.AddSeconds(lPos).ToString(Globals.LgRM.GetString("Date_03")) + " ( " + TimeSpan.FromSeconds(lPos).ToString(@"d\ \-\ hh\:mm\:ss") +" )";
            Application.DoEvents();
        }
        private void BROWSER_ChartMouseLeave(System.Object sender, EventArgs e)
        {
            // When the pointer leaves, the caption returns to lTime2Start, marked with ▼ instead
            // of the ● used while hovering.
            Plot.AnOrigin.Text = "▼ " + Globals.ECGexam.dDate.AddSeconds(Globals.ECGexam.lTime2Start).ToString(Globals.LgRM.GetString("Date_03"));
        }
        #endregion

        #region "GRAPH_Chart Events"
        // navigate to specific place
        private void GRAPH_ChartDoubleClick(System.Object sender, System.EventArgs e)
        {
            // Maps Globals.intTypeSel to an index of the navigation form's type combo: 0 selects
            // 5, 1 and 2 select 0, and 3 to 6 select 1 to 4.
            int[] iTypeSel = { 5, 0, 0, 1, 2, 3, 4 };
            long lPosition;

            MouseEventArgs me = (MouseEventArgs)e;
            // Nothing happens for an exam of zero length, or while the bar's Maximum is no more
            // than a quarter of lDuration.
            if (Globals.ECGexam.lDuration > 0)
            {
                if (HScrollBar1.Maximum > Globals.ECGexam.lDuration / 4)
                {
                    // The second chart area's X axis holds OLE Automation dates; the clicked date
                    // minus the exam start gives seconds, so a click one hour after dDate gives
                    // 3600.
                    lPosition = (long)(DateTime.FromOADate(GRAPH_Chart.ChartAreas[1].AxisX.PixelPositionToValue(me.X)) - Globals.ECGexam.dDate).TotalSeconds;
                    // A click outside the exam goes to its start or its end.
                    if (lPosition < 0) lPosition = 0;
                    if (lPosition > HScrollBar1.Maximum) lPosition = HScrollBar1.Maximum;
                    Plot.Draw_File_Points(lPosition, Globals.streamECG);
                    // Unlike the browser double-click, this one switches to the browser tab.
                    TabControl1.SelectedTab = TabBROWSER;
                    HScrollBar1.Value = (int)lPosition;
                    // set type only if navigation form Is shown
                    if (Utility.isLoaded("frmNavigate"))
                        Globals.FrmNavigate.CmbType.SelectedIndex = iTypeSel[Globals.intTypeSel];
                }
            }
        }
        #endregion

        #region "File"
        // open new file
        private void OpenToolStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            // Live drawing stops before the prompt and stays stopped even if the user then
            // cancels.
            Globals.bECGliveDraw = false;
            if (Globals.ECGexam.bIsDirty)
            {
                //message : closing current file ?
                if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Code_01"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    // not saved
                    return;
                }
            }
            OpenFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_01");
            // Clearing FileName and setting FilterIndex 1 makes every open start with no name on
            // the first filter in the patient folder; with RestoreDirectory false the process
            // current directory can remain at the folder chosen in the dialog.
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.FilterIndex = 1;
            OpenFileDialog1.InitialDirectory = Globals.sPatientPath;
            OpenFileDialog1.RestoreDirectory = false;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Plot.Open_ECG_File(OpenFileDialog1.FileName);
            }
        }
        private void BtOpenClick(System.Object sender, System.EventArgs e)
        {
            // The toolbar button runs the same prompt and dialog as the menu command.
            OpenToolStripMenuItemClick(sender, e);
        }

        /* Save ECG file or canceled LIVE*/
        private void SaveToolStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            // A live recording is recognised by the exam file name equal to ECG_LIVE_FILENAME, and
            // in that case streamBuffer is written instead of streamECG.
            Boolean LiveBuffer = Globals.ECGexam.sFilename == Globals.ECG_LIVE_FILENAME;
            SaveFileDialog1.FileName = Globals.ECGexam.sFilename;
            SaveFileDialog1.Filter = Globals.LgRM.GetString("File_Filter_01");
            SaveFileDialog1.FilterIndex = 1;
            SaveFileDialog1.InitialDirectory = Globals.sPatientPath;
            // RestoreDirectory true puts the process current directory back after the save dialog
            // closes, unlike the open dialog.
            SaveFileDialog1.RestoreDirectory = true;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                Globals.sDestFilename = SaveFileDialog1.FileName;
                // create Binary file
                if (LiveBuffer)
                {
                    // ToArray copies the whole stream content whatever its current position, and
                    // WriteAllBytes replaces any existing file.
                    File.WriteAllBytes(Globals.sDestFilename, Globals.streamBuffer.ToArray());
                }
                else
                {
                    File.WriteAllBytes(Globals.sDestFilename, Globals.streamECG.ToArray());
                }
                // Analysis results go to a file with the same base name and a .data extension in
                // the same folder, so saving as p1.xyz also writes p1.data there.
                if (Globals.bAnalyzed)
                {
                    // save ECG data 
                    string fileName = Path.GetDirectoryName(Globals.sDestFilename) + "\\" + Path.GetFileNameWithoutExtension(Globals.sDestFilename) + ".data";
                    Utility.Save_ECG_Data(fileName);
                }
                // Cancelling the dialog leaves bIsDirty and the buttons unchanged; after a save
                // the flag is cleared, live buffer included.
                Globals.ECGexam.bIsDirty = false;
                Utility.Set_Buttons();
                Cursor = Cursors.Default;
            }
        }
        private void BtSaveClick(System.Object sender, System.EventArgs e)
        {
            // The toolbar button shares the menu item's dialog and write logic.
            SaveToolStripMenuItemClick(sender, e);
        }
        #endregion

    }
}
