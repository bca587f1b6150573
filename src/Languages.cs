/*
 * Switches the program's language and then relabels the main window. InitLanguage swaps the global
 * resource manager Globals.LgRM for the chosen culture's string resource, sets both thread
 * cultures, stores the choice in the settings and refills the beat type name table
 * Globals.LstTypeNames. Lang_Form then reads strings through that manager into the main window's
 * menus, tool bar tips, tabs and history buttons, and copies the type names into the chart's beat
 * menu, so it must run after InitLanguage to pick up the new names. A few labels depend on the
 * live drawing and recording flags or on a check box, so they show the state at the time of the
 * call and do not follow later changes on their own.
 */
using System.Globalization;
using System.Resources;
using System.Threading;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// User interface language. Each language keeps its strings in a resource of its own,
    /// Lang\en_US.resx, Lang\fr_FR.resx and Lang\zh_TW.resx, read through Globals.LgRM.
    /// </summary>
    public static class Languages
    {
        //***********************************************************************
        //* Select the language: en-US, fr-FR or zh-TW (the values Settings.Language offers)
        //***********************************************************************
        public static void InitLanguage(string culture)
        {
            // The base name is built from the culture name with the dash turned into an
            // underscore, for example "fr-FR" gives "ECG_Logger_Viewer.Lang.fr_FR".
            // ResourceManager does not load anything here: a name without a matching embedded
            // resource only fails at the first GetString, with MissingManifestResourceException.
            // This line runs before the CultureInfo below, so an unknown culture name throws only
            // after LgRM has already been replaced.
            Globals.LgRM = new ResourceManager("ECG_Logger_Viewer.Lang." + culture.Replace('-', '_'), typeof(Languages).Assembly);
            // dates and numbers follow the language; the manual is chosen by CurrentCulture.Name
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            // Both cultures share one CultureInfo, so number and date formatting and resource
            // lookups follow the same language; with "fr-FR", for example, numbers are written
            // with a decimal comma.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            // kept for the next start
            Settings.Default.Language = culture;
            //
            // beat type names, indexed by the type codes (TYPE_ARTEFACT 0 ... TYPE_REMOVED 7)
            //
            for (int i = Globals.TYPE_ARTEFACT; i <= Globals.TYPE_REMOVED; i++)
                Globals.LstTypeNames[i] = Globals.LgRM.GetString("StPeakType_" + i);
        }

        //***********************************************************************
        //* Texts of the main window
        //***********************************************************************
        public static void Lang_Form()
        {
            //
            // menu ECG
            //
            Globals._frmMain.ECGToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_01");
            // Menu keys FrmMain_Mn_nn follow the menu order, and several of them are reused
            // further down for twin entries, so changing one resource string relabels every
            // control that uses its key.
            Globals._frmMain.OpenToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_02");
            Globals._frmMain.SaveToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_03");
            Globals._frmMain.MergeToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_04");
            Globals._frmMain.ImportToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_05");
            Globals._frmMain.ExportToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_06");
            Globals._frmMain.EDFFormatToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_07");
            Globals._frmMain.BDFFormatToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_08");
            Globals._frmMain.BDDFormatToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_09");
            Globals._frmMain.PatientToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_10");
            Globals._frmMain.InfoToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_11");
            Globals._frmMain.CloseECGExamToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_12");
            Globals._frmMain.PrintPreviewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_13");
            Globals._frmMain.PrintToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_14");
            Globals._frmMain.QuitToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_15");
            //
            // menu Device (live on/off and start/stop recording follow the state, as in Set_Buttons)
            //
            Globals._frmMain.DeviceToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_16");
            Globals._frmMain.LiveModeToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_17");
            // The entry names the action, not the state: while bECGliveDraw is true it reads the
            // "Disable" string, otherwise the "Enable" one. These two keys have no FrmMain prefix.
            Globals._frmMain.onOffToolStripMenuItem.Text = Globals.LgRM.GetString(Globals.bECGliveDraw ? "Disable" : "Enable");
            // Mn_21 is used only when live drawing and live recording are both on; recording with
            // drawing off (false, true) or drawing without recording (true, false) both give
            // Mn_20.
            Globals._frmMain.StartRecordingToolStripMenuItem.Text = Globals.LgRM.GetString(Globals.bECGliveDraw && Globals.bECGliveRec ? "FrmMain_Mn_21" : "FrmMain_Mn_20");
            // Keys 18 and 19 come after the recording entry because Mn_20 and Mn_21 are kept as
            // the pair of texts that entry switches between.
            Globals._frmMain.NoiseFilteringToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_18");
            Globals._frmMain.HolterModeToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_19");
            Globals._frmMain.ConsoleToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_22");
            Globals._frmMain.DeviceSearchToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_23");
            Globals._frmMain.FWUploadToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_24");
            //
            // menu View, and the same entries under the Graphics tool bar button
            //
            Globals._frmMain.ViewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_25");
            Globals._frmMain.ECGTapeViewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_26");
            Globals._frmMain.ECGBrowserViewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_27");
            Globals._frmMain.GraphicsViewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_28");
            Globals._frmMain.ArtefactsGraphToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_29");
            Globals._frmMain.BradycardiaGraphToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_30");
            Globals._frmMain.TachycardiaGraphToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_31");
            Globals._frmMain.SVExtrasystolesGraphToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_32");
            Globals._frmMain.PausesGraphToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_33");
            Globals._frmMain.ReportViewToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_34");
            Globals._frmMain.HistoryToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_35");
            // These nine entries of the Graphics tool bar button take the same keys as the View
            // menu entries above (26 to 34), so both lists always read alike; History (Mn_35) has
            // no twin here.
            Globals._frmMain.ECGTapeToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_26");
            Globals._frmMain.ECGBrowserToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_27");
            Globals._frmMain.GraphicsToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_28");
            Globals._frmMain.ArtefactsToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_29");
            Globals._frmMain.BradycardiaToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_30");
            Globals._frmMain.TachycardiaToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_31");
            Globals._frmMain.SVExtrasystolesToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_32");
            Globals._frmMain.PausesToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_33");
            Globals._frmMain.ReportToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_34");
            //
            // menu Tools
            //
            Globals._frmMain.ToolsToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_36");
            Globals._frmMain.FilteringToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_37");
            Globals._frmMain.AnalyzeToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_38");
            Globals._frmMain.RulerToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_39");
            Globals._frmMain.GotoToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_40");
            Globals._frmMain.NavigationToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_41");
            Globals._frmMain.SegmentToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_42");
            Globals._frmMain.StartSegmentToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_43");
            Globals._frmMain.EndSegmentToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_44");
            Globals._frmMain.SaveSegmentToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_45");
            Globals._frmMain.ClipboardToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_46");
            // The Languages menu entry is itself labelled in the language just selected.
            Globals._frmMain.LanguagesToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_47");
            Globals._frmMain.PreferencesToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_48");
            //
            // menu Help
            //
            Globals._frmMain.HelpToolStripMenuItem1.Text = Globals.LgRM.GetString("FrmMain_Mn_49");
            Globals._frmMain.LegendToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_50");
            Globals._frmMain.ManualToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_51");
            Globals._frmMain.AboutToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_52");
            //
            // beat menu of the ECG chart: the same names as the beat types
            //
            Globals._frmMain.NormalContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_NORMAL];
            // The beat menu entries take their text from LstTypeNames rather than from their own
            // keys, so they show whatever InitLanguage last stored under each type code. Only six
            // types get an entry here: normal-new and removed have none.
            Globals._frmMain.BradyContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_BRADY];
            Globals._frmMain.TachyContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_TACHY];
            Globals._frmMain.ExtrasystoleContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_EXSYS];
            Globals._frmMain.PauseContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_PAUSE];
            Globals._frmMain.ArtefactContextStripMenuItem.Text = Globals.LstTypeNames[Globals.TYPE_ARTEFACT];
            // Delete is an action on the beat, not a type, so it has its own key.
            Globals._frmMain.DeleteContextStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_53");
            //
            // tool bar
            //
            Globals._frmMain.BtOpen.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_01");
            Globals._frmMain.BtSave.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_02");
            Globals._frmMain.BtInfo.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_03");
            Globals._frmMain.BtDevice.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_04");
            Globals._frmMain.BtHolter.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_05");
            Globals._frmMain.BtImport.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_06");
            Globals._frmMain.BtLive.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_07");
            // The same condition as the Start/Stop recording menu entry, with Bt_09 only while
            // drawing and recording are both on, so the tip and the menu text agree.
            Globals._frmMain.BtStart.ToolTipText = Globals.LgRM.GetString(Globals.bECGliveDraw && Globals.bECGliveRec ? "FrmMain_Bt_09" : "FrmMain_Bt_08");
            Globals._frmMain.BtSound.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_10");
            Globals._frmMain.BtAnalyze.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_11");
            Globals._frmMain.BtRuler.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_12");
            Globals._frmMain.BtExport.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_13");
            // The export button's drop-down reuses the EDF, BDF and BDD format keys of the ECG
            // menu's export entries (Mn_07 to Mn_09).
            Globals._frmMain.EDFFormatToolStripMenuItem1.Text = Globals.LgRM.GetString("FrmMain_Mn_07");
            Globals._frmMain.BDFFormatToolStripMenuItem1.Text = Globals.LgRM.GetString("FrmMain_Mn_08");
            Globals._frmMain.BDDFormatToolStripMenuItem1.Text = Globals.LgRM.GetString("FrmMain_Mn_09");
            Globals._frmMain.BtGraphics.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_14");
            Globals._frmMain.BtPatient.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_15");
            Globals._frmMain.BtHistory.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_16");
            Globals._frmMain.BtPreview.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_17");
            Globals._frmMain.BtAbout.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_18");
            //
            // tab pages
            //
            Globals._frmMain.TabControl1.TabPages["TabECG"].Text = Globals.LgRM.GetString("FrmMain_Mn_26");
            // Tab pages are found by their Name key; a key that matches no page makes the indexer
            // return null, and setting Text on it then throws NullReferenceException. The tabs
            // reuse the keys of the View menu entries they match (26, 27, 28 and 35).
            Globals._frmMain.TabControl1.TabPages["TabBROWSER"].Text = Globals.LgRM.GetString("FrmMain_Mn_27");
            Globals._frmMain.TabControl1.TabPages["TabGRAPH"].Text = Globals.LgRM.GetString("FrmMain_Mn_28");
            Globals._frmMain.TabControl1.TabPages["TabHISTORY"].Text = Globals.LgRM.GetString("FrmMain_Mn_35");
            //
            // history tab: each chart button is named as the column it draws
            //
            Globals._frmMain.LbDesc.Text = Globals.LgRM.GetString("History_03");
            // The chart buttons take History_12 to History_16.
            Globals._frmMain.BtBPM.Text = Globals.LgRM.GetString("History_12");
            Globals._frmMain.BtFAST.Text = Globals.LgRM.GetString("History_13");
            Globals._frmMain.BtSLOW.Text = Globals.LgRM.GetString("History_14");
            Globals._frmMain.BtRHYTHM.Text = Globals.LgRM.GetString("History_15");
            Globals._frmMain.BtPAUSE.Text = Globals.LgRM.GetString("History_16");
            Globals._frmMain.BtSaveCSV.Text = Globals.LgRM.GetString("History_01");
            Globals._frmMain.BtRecompute.Text = Globals.LgRM.GetString("History_02");
            // When the box is checked it shows the threshold, not a resource string: ECG_Eff times
            // 100, cut to a whole number; for example 0.755 gives 75.5, cut to 75, so the text is
            // "> 75%". Unchecked, it shows Mn_62. The text reflects Checked only at the moment
            // Lang_Form runs.
            Globals._frmMain.chkFilter.Text = Globals._frmMain.chkFilter.Checked ? ("> " + ((int)(Settings.Default.ECG_Eff * 100)) + "%") : Globals.LgRM.GetString("FrmMain_Mn_62");
        }
    }
}
