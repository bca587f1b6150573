/*
 * Static helpers for an ECG logger viewer that share all their state through Globals,
 * Settings.Default and the main form. Read_Params and Write_Params normalize and save the user
 * settings and copy the beat-type colours into Globals. Read_ECG_Data_File and Save_ECG_Data read
 * and write a sectioned text file ([GENERAL], [PARAMS], [STATS], [EVENTS], [PEAKS]), and
 * ECG_File_Info reads the header of a binary recording. Reading appends to the Globals lists, so
 * ClearLists has to run before a new file is loaded or entries from the previous file remain.
 * Set_Buttons turns the flags bOpened, bAnalyzed, bECGliveDraw, bECGliveRec, bIsDirty and
 * Serial.bDeviceConnected into the enabled state of the main form's controls.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace ECG_Logger_Viewer
{
    public static class Utility
    {
        //*********************************************************************************************
        // READ Parameters
        //*********************************************************************************************
        public static bool Read_Params(bool bDefault)
        {
            // When bDefault is true the settings are reset to their defaults, otherwise the saved
            // values are reloaded; either way the same cleanup and save follow, and the method
            // returns bDefault unchanged.
            if (bDefault)
                Settings.Default.Reset();
            else
                Settings.Default.Reload();
            //
            // Carica i colori dai parametri impostati da utente
            //
            Globals.LstTypeColor[Globals.TYPE_ARTEFACT] = Settings.Default.Artefact_color;
            // Write_Params repeats this colour copy, so the colour table is refreshed whether
            // settings are read or only saved.
            Globals.LstTypeColor[Globals.TYPE_NORMAL_N] = Settings.Default.Normal_new_color;
            Globals.LstTypeColor[Globals.TYPE_NORMAL] = Settings.Default.Normal_color;
            Globals.LstTypeColor[Globals.TYPE_BRADY] = Settings.Default.Brady_color;
            Globals.LstTypeColor[Globals.TYPE_TACHY] = Settings.Default.Tachy_color;
            Globals.LstTypeColor[Globals.TYPE_EXSYS] = Settings.Default.Systole_color;
            Globals.LstTypeColor[Globals.TYPE_PAUSE] = Settings.Default.Pause_color;
            //
            // Imposta la cartella principale degli archivi
            //
            Settings.Default.User_path = Settings.Default.User_path.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            // The trailing backslash is removed so the existence test and the "\ECG Logger" append
            // below work on a bare folder: "D:\Data\" becomes "D:\Data".
            if(!string.IsNullOrEmpty(Settings.Default.User_path))
                if (Settings.Default.User_path.Last() == '\\')
                    Settings.Default.User_path = Settings.Default.User_path.Remove(Settings.Default.User_path.Length - 1, 1);
            // A missing folder, including an empty setting, falls back to the Documents folder
            // under USERPROFILE.
            if (!Directory.Exists(Settings.Default.User_path))
                Settings.Default.User_path = Environment.GetEnvironmentVariable("USERPROFILE") + "\\Documents";
            // If the chosen folder contains an "ECG Logger" subfolder, that subfolder becomes the
            // archive root: "D:\Data" becomes "D:\Data\ECG Logger\".
            if (Directory.Exists(Settings.Default.User_path + "\\ECG Logger"))
                Settings.Default.User_path += "\\ECG Logger\\";
            // A trailing backslash is always added here, so callers can append a patient or file
            // name directly. Write_Params depends on it, because it keeps only the directory part
            // of the path.
            if (!string.IsNullOrEmpty(Settings.Default.User_path))
                if (Settings.Default.User_path.Last() != '\\')
                    Settings.Default.User_path = Settings.Default.User_path + "\\";
            //
            // Imposta la cartella per i files di report
            //
            Settings.Default.Viewer_folder = Settings.Default.Viewer_folder.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            // Same cleanup as User_path: control characters are stripped and the trailing
            // backslash is dropped before the existence test.
            if(!string.IsNullOrEmpty(Settings.Default.Viewer_folder))
                if (Settings.Default.Viewer_folder.Last() == '\\')
                    Settings.Default.Viewer_folder = Settings.Default.Viewer_folder.Remove(Settings.Default.Viewer_folder.Length - 1, 1);
            // A missing report folder also falls back to the user's Documents folder. Unlike the
            // archive path, no "ECG Logger" subfolder is looked for.
            if (!Directory.Exists(Settings.Default.Viewer_folder))
                Settings.Default.Viewer_folder = Environment.GetEnvironmentVariable("USERPROFILE") + "\\Documents";
            if (!string.IsNullOrEmpty(Settings.Default.Viewer_folder))
                if (Settings.Default.Viewer_folder.Last() != '\\')
                    Settings.Default.Viewer_folder = Settings.Default.Viewer_folder + "\\";
						
			// Conversion and Offset must stay within -4..4. Outside that range they are reset:
			// Conversion 5 becomes 1, Offset -6 becomes 0, while Conversion -3 is kept.
			if (Math.Abs(Settings.Default.Conversion) > 4)
				Settings.Default.Conversion = 1;

			if (Math.Abs(Settings.Default.Offset) > 4)
				Settings.Default.Offset = 0;

			// Saving at once stores the normalized paths and limits, so the next Reload starts
			// from cleaned values.
			Write_Params();

            return bDefault;
        }

        //
        // WRITE PARAMETERS
        //
        public static void Write_Params()
        {
            //
            // Carica i parametri ed i colori impostati da utente
            //
            Globals.LstTypeColor[Globals.TYPE_ARTEFACT] = Settings.Default.Artefact_color;
            // Settings.Default is copied into the colour table again, so a save made from the
            // options form is applied at once without calling Read_Params.
            Globals.LstTypeColor[Globals.TYPE_NORMAL_N] = Settings.Default.Normal_new_color;
            Globals.LstTypeColor[Globals.TYPE_NORMAL] = Settings.Default.Normal_color;
            Globals.LstTypeColor[Globals.TYPE_BRADY] = Settings.Default.Brady_color;
            Globals.LstTypeColor[Globals.TYPE_TACHY] = Settings.Default.Tachy_color;
            Globals.LstTypeColor[Globals.TYPE_EXSYS] = Settings.Default.Systole_color;
            Globals.LstTypeColor[Globals.TYPE_PAUSE] = Settings.Default.Pause_color;
            //
            // Imposta la cartella principale degli archivi
            //
            Settings.Default.User_path = Settings.Default.User_path.Replace("\n", "").Replace("\r", "").Replace("\t", "");
            // Path.GetDirectoryName drops the last path component. "D:\Data\" therefore stays
            // "D:\Data\", but "D:\Data\ECG" would become "D:\Data\". That is why Read_Params
            // ensures a trailing backslash before it calls this method.
            if (Settings.Default.User_path != string.Empty) Settings.Default.User_path = Path.GetDirectoryName(Settings.Default.User_path) + "\\";
            //
            // Imposta la cartella per i report
            //
            Settings.Default.Viewer_folder = Settings.Default.Viewer_folder.Replace("\n", "").Replace("\r", "").Replace("\t", "");
            // The report folder is trimmed the same way, so it also has to end in a backslash
            // before it gets here.
            if (Settings.Default.Viewer_folder != string.Empty) Settings.Default.Viewer_folder = Path.GetDirectoryName(Settings.Default.Viewer_folder) + "\\";
            //
            // Salva parametri
            //
            Settings.Default.Save();
        }
        //*********************************************************************************************
        // READ ECG DATA from file
        //*********************************************************************************************
        public static void Read_ECG_Data_File(string sDataFile, bool bGeneral)
        {
            // level holds the current section: 0 before any header, then 1 GENERAL, 2 STATS, 3
            // PARAMS, 4 EVENTS, 5 PEAKS. Data lines that appear before any header fall through the
            // switch and are ignored.
            int level = 0;
            // intX is the sample index in the fill loop below, and intD is the index of the next
            // peak not yet reached.
            int intX = 0;
            int intD = 0;

            string[] wrds = null;

            // If the file does not exist, nothing is read and all Globals stay as they were.
            if(File.Exists(sDataFile))
            { 
                string line;
                // The text is split on '\n' only and each line has its '\r' removed, so files with
                // LF and CRLF line ends both parse.
                string[] lines = File.ReadAllText(sDataFile).Split('\n');
                //
                // Detect section
                //
                foreach (string iLine in lines)
                {
                    line = iLine.Replace("\r", "");

                    // GENERAL and PARAMS both reset iIDX, because each fills its array by position
                    // in the order the lines appear.
                    if (line == "[GENERAL]")
                    {
                        level = 1;
                        Globals.iIDX = 0;
                    }
                    if (line == "[STATS]")
                        level = 2;
                    if (line == "[PARAMS]")
                    {
                        level = 3;
                        Globals.iIDX = 0;
                    }
                    if (line == "[EVENTS]")
                        level = 4;
                    if (line == "[PEAKS]")
                        level = 5;
                    // The first empty line ends parsing, including the PEAKS fill step below. This
                    // test must come before line.First(), which throws on an empty string.
                    if (string.IsNullOrEmpty(line))
                        break;

                    // Header lines only switch the section. Every other line is split on ';' and
                    // handled according to the current level.
                    if (line.First() != '[')
                    {
                        wrds = line.Split(';');
                        switch (level)
                        {
                            case 1:
                                //
                                // Read GENERAL INFO
                                //
                                Globals.LstInfo[Globals.iIDX] = line;
                                Globals.iIDX++;
                                break;
                            case 2:
                                //
                                // Read RR TYPES
                                //
                                Globals.lRRtypeCount = Array.ConvertAll(wrds, val => Convert.ToInt64(val));
                                // When bGeneral is true, reading stops right after STATS. Because
                                // Save_ECG_Data writes GENERAL and PARAMS before STATS, those two
                                // are already read, while EVENTS and PEAKS are skipped and the
                                // ECGexam fields below are not set.
                                if(bGeneral)
                                   return;
                                break;
                            case 3:
                                //
                                // READ PARAMS
                                //
                                Globals.LstParams[Globals.iIDX] = wrds[0];
                                Globals.iIDX++;
                                break;
                            case 4:
                                //
                                // READ EVENTS
                                //
                                Globals.LstEventsPos.Add(Convert.ToInt64(wrds[0]));
                                Globals.LstEventsDesc.Add(wrds[1]);
                                break;
                            case 5:
                                //
                                // READ PEAKS, TYPES, DISTANCES
                                //
                                Globals.LstPeaksPos.Add(Convert.ToInt64(wrds[0]));
                                Globals.LstTypes.Add(Convert.ToInt32(wrds[1]));
                                Globals.LstRRdistances.Add(Convert.ToInt32(wrds[2]));
                                break;
                        }
                    }
                
                }
                //
                // Set exam info
                //
                Globals.ECGexam.bHiRes = Globals.LstInfo[1] == "True";
                // The date is parsed with the invariant culture, matching the fixed "yyyy-MM-dd
                // HH:mm:ss" format used when saving.
                Globals.ECGexam.dDate = DateTime.Parse(Globals.LstInfo[2], System.Globalization.CultureInfo.InvariantCulture);
                Globals.ECGexam.lEpoch = Convert.ToInt64(Globals.LstInfo[3]);
                Globals.ECGexam.lDuration = Convert.ToInt64(Globals.LstInfo[4]);

                // The RR values are written with the current culture, so a comma decimal is turned
                // into a dot before the invariant parse: "812,5" becomes 812.5.
                Globals.ECGexam.dRRmean = double.Parse(Globals.LstInfo[5].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                Globals.ECGexam.dRRmin = double.Parse(Globals.LstInfo[6].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                Globals.ECGexam.lRRMinDate = Convert.ToInt64(Globals.LstInfo[7]);
                Globals.ECGexam.dRRmax = double.Parse(Globals.LstInfo[8].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                Globals.ECGexam.lRRmaxDate = Convert.ToInt64(Globals.LstInfo[9]);
                //
                // Fill data points
                //
                if (Globals.LstPeaksPos.Count > 0)
                {
                    Globals.bAnalyzed = true;
                    // A block holds ECG_SAMPLES samples for high-resolution exams and 500 samples
                    // otherwise. The loop still covers lDuration * ECG_SAMPLES samples in both
                    // cases.
                    int iBlockSamples = Globals.ECGexam.bHiRes ? Globals.ECG_SAMPLES : 500;

                    Globals.intRRtypePrev = 0;
                    // This walks every sample index from 0 to lDuration * ECG_SAMPLES - 1 and
                    // moves the peak cursor intD forward whenever a peak lies exactly on the
                    // current index.
                    for (intX = 0; intX <= Globals.ECGexam.lDuration * Globals.ECG_SAMPLES - 1; intX++)
                    {
                        // Peak positions must be ascending and each must equal a sample index, or
                        // intD stops advancing. The bounds test comes first, so LstPeaksPos[intD]
                        // is read only while a peak is left, and the last peak is consumed too.
                        if (intD <= Globals.LstPeaksPos.Count - 1 && Globals.LstPeaksPos[intD] == intX)
                        {
                            // intRRtype is set to the type of the most recent peak. intRRtypePrev
                            // was reset to 0 above, before the walk.
                            Globals.intRRtype = (int)Globals.LstTypes[intD];
                            intD++;
                        }
                        // At the last sample of each block, the type of the latest peak seen so
                        // far is recorded, or 0 if none has been seen. With 500 samples per block,
                        // a peak at 100 of type 2 and a peak at 700 of type 3 give entries 2 (at
                        // 499) and 3 (at 999).
                        if ((intX % iBlockSamples) == (iBlockSamples - 1))
                        {
                            if (intD == 0)
                                Globals.LstBlockTypes.Add(0);
                            else
                                Globals.LstBlockTypes.Add(Globals.LstTypes[intD - 1]);
                        }
                    }
                    // After the loop, intX equals lDuration * ECG_SAMPLES, and this single end
                    // position is added to LstShapesPos.
                    Globals.LstShapesPos.Add(intX);
                }
            }
       }
        //*********************************************************************************************
        // SAVE ECG DATA
        //*********************************************************************************************
        public static void Save_ECG_Data(string sDataFile)
        {
            // The file is built as a list of lines. The section order is GENERAL, PARAMS, STATS,
            // EVENTS, PEAKS, and Read_ECG_Data_File relies on STATS following GENERAL and PARAMS
            // for its bGeneral early return.
            List<string> contents = new List<string>();
            //
            // GENERAL INFO
            //
            contents.Add("[GENERAL]");
            contents.Add(Globals._frmMain.CmbPatient.Text);
            contents.Add(Globals.ECGexam.bHiRes.ToString());
            // The fixed format with the invariant culture gives the same text on every machine,
            // and the reader parses it back with the invariant culture.
            contents.Add(Globals.ECGexam.dDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            contents.Add(Globals.ECGexam.lEpoch.ToString());
            contents.Add(Globals.ECGexam.lDuration.ToString());
            // These doubles use the current culture, which may write a comma decimal. The reader
            // replaces the comma before parsing.
            contents.Add(Globals.ECGexam.dRRmean.ToString());
            contents.Add(Globals.ECGexam.dRRmin.ToString());
            contents.Add(Globals.ECGexam.lRRMinDate.ToString());
            contents.Add(Globals.ECGexam.dRRmax.ToString());
            contents.Add(Globals.ECGexam.lRRmaxDate.ToString());
            //
            // PARAMS
            //
            contents.Add("[PARAMS]");
            // There are ten PARAMS lines. The reader places them into LstParams in this exact
            // order, so inserting or reordering a line shifts every later index.
            contents.Add(Settings.Default.Max_HF.ToString());
            contents.Add(Settings.Default.Min_BF.ToString());
            contents.Add(Settings.Default.Max_BF.ToString());
            contents.Add(Settings.Default.Min_ADC.ToString());
            contents.Add(Settings.Default.Max_ADC.ToString());
            contents.Add(Settings.Default.Refractory.ToString());
            contents.Add(Settings.Default.Extrasystole.ToString());
            contents.Add(Settings.Default.Pause.ToString());
            contents.Add(Settings.Default.Bradycardia.ToString());
            contents.Add(Settings.Default.Tachycardia.ToString());
            //
            // STATS
            //
            contents.Add("[STATS]");
            // All type counts go on one ';'-separated line, which the reader turns back into an
            // array of longs.
            contents.Add(String.Join(";", Globals.lRRtypeCount));
            //
            // EVENTS
            //
            contents.Add("[EVENTS]");
            for (int iX = 0; iX <= Globals.LstEventsPos.Count - 1; iX++)
            {
                // Each event is one "position;description" line, and the two lists are read at the
                // same index.
                contents.Add(Globals.LstEventsPos[iX] + ";" + Globals.LstEventsDesc[iX]);
            }
            //
            // PEAKS AND TYPES
            //
            contents.Add("[PEAKS]");
            for (int iX = 0; iX <= Globals.LstPeaksPos.Count - 1; iX++)
            {
                // The same index is used in LstPeaksPos, LstTypes and LstRRdistances, so the two
                // other lists must be at least as long as LstPeaksPos.
                contents.Add(Globals.LstPeaksPos[iX] + ";" + Globals.LstTypes[iX] + ";" + Globals.LstRRdistances[iX]);
            }
            //
            // Terminate file
            //
            File.WriteAllText(sDataFile, string.Join("\n", contents));
        }
        //***********************************************************************
        // CHECK if FORM IS LOADED
        //***********************************************************************
        public static bool isLoaded(string stName)
        {
            // Forms are matched by their class name, not by their caption: "FrmMain" matches an
            // open form of that type.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.GetType().Name == stName) { return true; }
            }
            return false;
        }

        //***********************************************************************
        // GET ECGPatient information
        //***********************************************************************
        public static void GetPatient()
        {
            int iIDX = 0;
            //
            // Clear patient combo
            //
            Globals._frmMain.CmbPatient.Items.Clear();
            // The localized placeholder text stays in the combo if no patient folder is found.
            Globals._frmMain.CmbPatient.Text = Globals.LgRM.GetString("FrmPatient_11");
            //
            // Elenca le cartelle dei pazienti
            //
            // Each subfolder of User_path that lacks the System attribute counts as one patient.
            var PatientList = new DirectoryInfo(Settings.Default.User_path).GetDirectories()
                                                                                      .Where(a => (a.Attributes & FileAttributes.System) == 0)
                                                                                      .Select(a => a.FullName);
            foreach (var Patient in PatientList)
            {
                // sPatient grows by one element per folder, so its entries follow the same order
                // as the combo items.
                Array.Resize(ref(Globals.sPatient), iIDX + 1);
                // Only the folder name is kept: "D:\Data\ECG Logger\Patient01" gives "Patient01".
                Globals.sPatient[iIDX] = System.IO.Path.GetFileName(Patient);
                Globals._frmMain.CmbPatient.Items.Add(Globals.sPatient[iIDX]);
                iIDX++;
            }
            //
            if (Settings.Default.Last_patient > Globals._frmMain.CmbPatient.Items.Count - 1) Settings.Default.Last_patient = 0;
            if (Globals._frmMain.CmbPatient.Items.Count > 0)
                Globals._frmMain.CmbPatient.SelectedIndex = Settings.Default.Last_patient;
            //
            Application.DoEvents();
        }
        //***********************************************************************
        // Convert from Epoch to local time
        //***********************************************************************
        public static DateTime GetDate(Int64 TimestampToConvert, Boolean Local)
        {
            // The timestamp is a count of seconds added to the base date in
            // Globals.mdtIniUnixDate. When Local is true, the result is converted with
            // ToLocalTime.
            if (!Local)
                return Globals.mdtIniUnixDate.AddSeconds(TimestampToConvert);
            else
                return Globals.mdtIniUnixDate.AddSeconds(TimestampToConvert).ToLocalTime();
        }
        //***********************************************************************
        // Convert from local time to Epoch
        //***********************************************************************
        public static Int64 GetUnixTimestamp(DateTime DateToConvert)
        {
            // The date is rebuilt from its parts, which drops milliseconds (10:00:05.900 becomes
            // 10:00:05) and sets Kind to Unspecified. The difference from the base date is
            // therefore a whole number of seconds, and no time-zone conversion is applied.
            DateTime Date2Convert = new DateTime(DateToConvert.Year, DateToConvert.Month, DateToConvert.Day, DateToConvert.Hour, DateToConvert.Minute, DateToConvert.Second);
            return Convert.ToInt64(Date2Convert.Subtract(Globals.mdtIniUnixDate).TotalSeconds);
        }
        //***********************************************************************
        // Clear all lists
        //***********************************************************************
        public static void ClearLists()
        {
            // This clears every list that Read_ECG_Data_File appends to. LstInfo and LstParams are
            // not cleared, since the reader overwrites them by index.
            Globals.LstEventsPos.Clear();
            Globals.LstEventsDesc.Clear();

            Globals.LstPeaksPos.Clear();
            Globals.LstRRdistances.Clear();
            Globals.LstTypes.Clear();
            
            Globals.LstShapesPos.Clear();
            Globals.LstBlockTypes.Clear();
            
            // lRRtypeCount is zeroed in place and keeps its length.
            Array.Clear(Globals.lRRtypeCount, 0, Globals.lRRtypeCount.Length);

        }
        //***********************************************************************
        //* Create ECG data structure from file name
        //***********************************************************************
        public static Globals.ECGexam_st ECG_File_Info(string sFileName)
        {
            // The result comes only from the file size and the first bytes of the binary file.
            // None of the Globals lists are touched.
            Globals.ECGexam_st stECGexam = new Globals.ECGexam_st();
            
            FileInfo fi = new FileInfo(sFileName);

            stECGexam.dRRmean = 0;
            // The minimum starts high and the maximum starts at 0, so the first real RR value
            // replaces either bound.
            stECGexam.dRRmin = 10000.00;
            stECGexam.lRRMinDate = 0;
            stECGexam.dRRmax = 0;
            stECGexam.lRRmaxDate = 0;

            stECGexam.sFilename = "";
            stECGexam.bIsDirty = false;
            stECGexam.bModified = false;

            stECGexam.lFilesize = fi.Length;

            // An empty file is not opened. lEpoch keeps its default, and the date below becomes
            // the base date itself.
            if (fi.Length != 0)
            {
                stECGexam.sFilename = fi.Name;
                stECGexam.sPath = fi.DirectoryName + "\\";
                // Duration is the number of whole SDC_BLOCK_SIZE blocks, found by integer
                // division. For low-resolution files it is doubled further down.
                stECGexam.lDuration = fi.Length / Globals.SDC_BLOCK_SIZE;
                //
                // *** HEADER ***

                // LEGGE HEADER DEL FILE PER DETERMINARE LA STRUTTURA DEI DATI (HIRES = 251 Hz, LORES = 125 Hz).
                //
                using (BinaryReader timeStampR = new BinaryReader(File.OpenRead(sFileName)))
                {
                    // Header layout as read here: 4 bytes skipped, a 32-bit epoch, then a flag
                    // byte whose bit 2 (0x04) marks high resolution. BinaryReader reads the values
                    // as little-endian.
                    timeStampR.ReadUInt32();
                    stECGexam.lEpoch = timeStampR.ReadUInt32();
                    stECGexam.bHiRes = ((timeStampR.ReadByte() & 0x04) == 0x04); //4 = bit 2 = HiRes
                }
                //
                // Check structure
                // 
                if (!stECGexam.bHiRes)
                    stECGexam.lDuration = stECGexam.lDuration * 2;
            }

            // The exam date is the header epoch converted to local time.
            stECGexam.dDate = GetDate(stECGexam.lEpoch, true);

            return (stECGexam);
        }

        //***********************************************************************
        //* Firmware upload on device
        //***********************************************************************
        public static void FW_Upload()
        {
            // The confirmation shows the device and file firmware versions. Button2 (Cancel) is
            // the default, and only OK starts the upload.
            if (MessageBox.Show(Globals.LgRM.GetString("FrmMain_Mn_58") + "\nVersion: " + Globals.stFWverDevice + " --> " + Globals.stFWverFile, Globals.LgRM.GetString("Msg_Device"), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {

                // The serial connection is closed first so that avrdude can open the COM port.
                Serial.SerialDisconnect();

                // The current directory is saved and switched to the "arduino" folder, because
                // avrdude.exe, avrdude.conf and the .hex file are all given as relative names.
                string path = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(Application.StartupPath + "\\arduino");

                Process process = new Process();
                process.StartInfo.FileName = "avrdude.exe";
                // Quotes are removed from the port and version so they cannot end the quoted
                // arguments, and a null value becomes an empty string. The hex file is named "ECG
                // Logger v<version>.hex".
                process.StartInfo.Arguments = "-Cavrdude.conf -pm328p -cstk500 -P\"" + (Settings.Default.Com_Port ?? "").Replace("\"", "") + "\" -b57600 -Uflash:w:\"ECG Logger v" + (Globals.stFWverFile ?? "").Replace("\"", "") + ".hex\":i";
                // With UseShellExecute set to true, output cannot be redirected, so
                // RedirectStandardOutput must stay false.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.RedirectStandardOutput = false;
                try
                {
                    process.Start();
                    // WaitForExit blocks the UI thread until avrdude ends. Only an exception from
                    // starting or waiting is caught and shown; the exit code is not read.
                    process.WaitForExit();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, "Firmware upgrade failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The previous directory is restored whether or not the start failed, because the
                // catch does not rethrow.
                Directory.SetCurrentDirectory(path);

                //
                // Connect device
                //
                if (!Serial.Device_Connect(Settings.Default.Com_Port))
                    Serial.Device_Search();


            }

        }
        //***********************************************************************
        //* Set interface
        //***********************************************************************
        public static void Set_Buttons()
        {
            //
            // General
            //
            Globals._frmMain.BtPatient.Enabled = true;
            // Every control is first set to a baseline, and each later block only changes it.
            // Block order matters: the live-drawing block runs after the device block and turns
            // off controls that the device block enabled.
            Globals._frmMain.PatientToolStripMenuItem.Enabled = true;
            Globals._frmMain.BtHistory.Enabled = true;
            Globals._frmMain.HistoryToolStripMenuItem.Enabled = true;
            Globals._frmMain.BtOpen.Enabled = true;
            Globals._frmMain.OpenToolStripMenuItem.Enabled = true;
            Globals._frmMain.BtSave.Enabled = false;
            Globals._frmMain.SaveToolStripMenuItem.Enabled = false;
            Globals._frmMain.MergeToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtInfo.Enabled = false;
            Globals._frmMain.InfoToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtDevice.Enabled = true;
            Globals._frmMain.DeviceSearchToolStripMenuItem.Enabled = true;
            Globals._frmMain.BtHolter.Enabled = false;
            Globals._frmMain.HolterModeToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtImport.Enabled = false;
            Globals._frmMain.ImportToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtLive.Enabled = false;
            Globals._frmMain.LiveModeToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtStart.Enabled = false;
            Globals._frmMain.BtSound.Enabled = false;
            Globals._frmMain.ECGBrowserViewToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtAnalyze.Enabled = false;
            Globals._frmMain.AnalyzeToolStripMenuItem.Enabled = false;
            Globals._frmMain.FilteringToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtRuler.Enabled = false;
            Globals._frmMain.RulerToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtExport.Enabled = false;
            Globals._frmMain.ExportToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtGraphics.Enabled = false;
            Globals._frmMain.GraphicsViewToolStripMenuItem.Enabled = false;
            Globals._frmMain.ReportViewToolStripMenuItem.Enabled = false;
            Globals._frmMain.BtPreview.Enabled = true;
            Globals._frmMain.PrintPreviewToolStripMenuItem.Enabled = true;
            Globals._frmMain.BtAbout.Enabled = true;
            Globals._frmMain.AboutToolStripMenuItem.Enabled = true;
            Globals._frmMain.ConsoleToolStripMenuItem.Enabled = false;
            Globals._frmMain.FWUploadToolStripMenuItem.Enabled = false;
            Globals._frmMain.NoiseFilteringToolStripMenuItem.Enabled = false;
            Globals._frmMain.SegmentToolStripMenuItem.Enabled = false;
            Globals._frmMain.GotoToolStripMenuItem.Enabled = false;
            Globals._frmMain.NavigationToolStripMenuItem.Enabled = false;
            Globals._frmMain.CmbPatient.Enabled = true;
            Globals._frmMain.TabControl1.Enabled = true;
            //
            // Archivi presenti
            //
            if (Globals.bOpened)
            {
                // With an exam open, the file-level actions (merge, info, ruler, analysis, export,
                // segment, goto) become available.
                Globals._frmMain.MergeToolStripMenuItem.Enabled = true;
                Globals._frmMain.ECGBrowserViewToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtInfo.Enabled = true;
                Globals._frmMain.InfoToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtRuler.Enabled = true;
                Globals._frmMain.RulerToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtAnalyze.Enabled = true;
                Globals._frmMain.AnalyzeToolStripMenuItem.Enabled = true;
                Globals._frmMain.FilteringToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtExport.Enabled = true;
                Globals._frmMain.ExportToolStripMenuItem.Enabled = true;
                Globals._frmMain.SegmentToolStripMenuItem.Enabled = true;
                Globals._frmMain.GotoToolStripMenuItem.Enabled = true;
            }
            //
            // Analisi avvenuta
            //
            if (Globals.bAnalyzed)
            {
                // Graphics and report views also need a duration of at least ECG_MIN_TIME, while
                // navigation needs only a completed analysis.
                if (Globals.ECGexam.lDuration >= Globals.ECG_MIN_TIME)
                {
                    Globals._frmMain.BtGraphics.Enabled = true;
                    Globals._frmMain.GraphicsViewToolStripMenuItem.Enabled = true;
                    Globals._frmMain.ReportViewToolStripMenuItem.Enabled = true;
                }
                Globals._frmMain.NavigationToolStripMenuItem.Enabled = true;
            }
            //
            // Dispositivo connesso
            //
            if (Serial.bDeviceConnected)
            {
                // A connected device enables the device-only actions: live, Holter, import,
                // console, firmware upload and noise filtering.
                Globals._frmMain.BtLive.Enabled = true;
                Globals._frmMain.LiveModeToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtHolter.Enabled = true;
                Globals._frmMain.HolterModeToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtImport.Enabled = true;
                Globals._frmMain.ImportToolStripMenuItem.Enabled = true;
                Globals._frmMain.ConsoleToolStripMenuItem.Enabled = true;
                Globals._frmMain.FWUploadToolStripMenuItem.Enabled = true;
                Globals._frmMain.NoiseFilteringToolStripMenuItem.Enabled = true;
            }
            //
            // Ha già aperto visualizzazione grafica
            //
            if (Globals.bECGliveDraw)
            {
                // During live drawing the ECG tab is selected and nearly every other action is
                // disabled. This includes Holter and Import even when the device is connected, and
                // the tab control itself.
                Globals._frmMain.TabControl1.SelectedTab = Globals._frmMain.TabECG;
                Globals._frmMain.BtOpen.Enabled = false;
                Globals._frmMain.OpenToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtDevice.Enabled = false;
                Globals._frmMain.DeviceSearchToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtHolter.Enabled = false;
                Globals._frmMain.HolterModeToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtImport.Enabled = false;
                Globals._frmMain.ImportToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtLive.Enabled = true;
                Globals._frmMain.LiveModeToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtStart.Enabled = true;
                Globals._frmMain.StartRecordingToolStripMenuItem.Enabled = true;
                Globals._frmMain.BtSound.Enabled = true;
                Globals._frmMain.BtPatient.Enabled = false;
                Globals._frmMain.PatientToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtPreview.Enabled = false;
                Globals._frmMain.PrintPreviewToolStripMenuItem.Enabled = false;
                Globals._frmMain.BtAbout.Enabled = false;
                Globals._frmMain.AboutToolStripMenuItem.Enabled = false;
                Globals._frmMain.CmbPatient.Enabled = false;
                Globals._frmMain.TabControl1.Enabled = false;
                Globals._frmMain.ConsoleToolStripMenuItem.Enabled = false;
                Globals._frmMain.NoiseFilteringToolStripMenuItem.Enabled = false;
                Globals._frmMain.FWUploadToolStripMenuItem.Enabled = false;
                Globals._frmMain.onOffToolStripMenuItem.Text = Globals.LgRM.GetString("Disable");
                //
                // Ha già aperto Registrazione
                //
                if (Globals.bECGliveRec)
                {
                    // While recording, Open stays disabled, the status text is set, the Start
                    // button shows the stop icon and texts, and the "TaRecord" chart annotation is
                    // shown. Outside recording, all of these are reverted.
                    Globals._frmMain.BtOpen.Enabled = false;
                    Globals._frmMain.OpenToolStripMenuItem.Enabled = false;
                    Globals._frmMain.ToolStripStatusLabel2.Text = Globals.LgRM.GetString("FrmMain_Code_03");
                    Globals._frmMain.BtStart.Image = global::ECG_Logger_Viewer.Resources.stop_32;
                    Globals._frmMain.BtStart.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_09");
                    Globals._frmMain.StartRecordingToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_21");
                    Globals._frmMain.ECG_Chart.Annotations["TaRecord"].Visible = true;
                }
                else
                {
                    Globals._frmMain.ToolStripStatusLabel2.Text = "";
                    Globals._frmMain.BtStart.Image = global::ECG_Logger_Viewer.Resources.start_32;
                    Globals._frmMain.BtStart.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_08");
                    Globals._frmMain.StartRecordingToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_20");
                    Globals._frmMain.ECG_Chart.Annotations["TaRecord"].Visible = false;
                }
            }
            else
            {
                // Without live drawing, the Start button goes back to its start look and the Start
                // Recording menu is disabled.
                Globals._frmMain.BtStart.Image = global::ECG_Logger_Viewer.Resources.start_32;
                Globals._frmMain.BtStart.ToolTipText = Globals.LgRM.GetString("FrmMain_Bt_08");
                Globals._frmMain.onOffToolStripMenuItem.Text = Globals.LgRM.GetString("Enable");
                Globals._frmMain.StartRecordingToolStripMenuItem.Enabled = false;
                Globals._frmMain.StartRecordingToolStripMenuItem.Text = Globals.LgRM.GetString("FrmMain_Mn_20");
            }
            //
            // Modifiche ad archivio in corso
            //
            if (Globals.ECGexam.bIsDirty)
            {
                // Save is enabled only while the exam has unsaved changes, since the baseline
                // above disables it.
                Globals._frmMain.BtSave.Enabled = true;
                Globals._frmMain.SaveToolStripMenuItem.Enabled = true;
            }
            //
            // Beep
            //
            Globals._frmMain.BtSound.Image = Settings.Default.Beep ? global::ECG_Logger_Viewer.Resources.sound_on_32 : global::ECG_Logger_Viewer.Resources.sound_off_32;
        }
    }
}
