using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Writes one byte per sample to a .bdd file and a key=$value$ text summary to a .bds file.
    /// </summary>
    public static class Export_BDD
    {
        // ================================================================
        // constants
        // ================================================================
        private const string Header = "BDSiFo0.0.06" + "\r\n";

        // === BDD Buffer Storage table on Punch Card Definitions
        // bit meaning: NNNNxLLL
        // N: not used/reserved
        // x: 0: default morphology, 1: alternative morphology
        // L: Label (event) 0..7:
        //    0: undetermined/artefacts    5: CE / PVC(ventricular beat) / Extra systoles
        //    1: normal N                  6: Pause/NoContact/NoSignal
        //    2: normal V                  7: removed time stamp
        //    3: bradycardia
        //    4: tachycardia
private static byte[] LOOKUP;

        // Mapped datasheet values "AAMI --> BDD curves config
        private static int[] LKT;

        // ================================================================
        // class methods
        // ================================================================
        // ================================================================
        // init processing
        // Set up lookup table with binary sequences corresponding to desired type
        // ================================================================
        public static void Init_Processing()
        {
            // The default table has 257 entries. A bdd.lkt file replaces it at whatever length it
            // has, and an index past its end throws inside the export loop, where it is caught.
            LOOKUP = new byte[256 + 1];
            if (File.Exists(Settings.Default.User_path + "bdd.lkt"))
            {
                LOOKUP = File.ReadAllBytes(Settings.Default.User_path + "bdd.lkt");
            }
            else
            {
                for (var i = 0; i <= 255; i++)
                {
                    // With no table file, each output byte is simply sample/4.
                    LOOKUP[i] = (byte)i;
                }
            }

            // Maps stored beat-type codes to the codes written in the peaks list. Indexes 7 and 8
            // stay 0.
            LKT = new int[9];
            LKT[0] = 0;	// 0 = undetermined
            LKT[1] = 5; // 1 = Vestricular Fibrilation
            LKT[2] = 1; // 2 = N
            LKT[3] = 6; // 3 = Bradycardia
            LKT[4] = 7; // 4 = Tachycardia
            LKT[5] = 2; // 5 = SVEB
            LKT[6] = 4; // 6 = Pause
        }

        // ================================================================
        // subroutine: ecg_export_bdd
        // Export ECG ".SDC" Data file to BDD (modified to BDF) file format
        // ================================================================
        // ================================================================
        public static bool ECG_Export_BDD(MemoryStream inStream)
        {
            var i = 0;
            var iBlockSamples = 0;

            FileStream outStream = null;
            StreamWriter txtOut = null;

            // ----------------------------------------------------------------
            // initialize export edf
            // ----------------------------------------------------------------
            Globals.bEsc = false;
            Globals.bCheckForced = true;
            Globals.lgSampleCnt = 0;
            // Runs on every export, so a changed bdd.lkt is read again.
            Init_Processing();

            // QRS initialize
            Pan_Tompkins.Init_QRS();

            // update and display status bar
            Globals._frmMain.ProgressBar1.Maximum = (int)Globals.ECGexam.lFilesize;
            Globals._frmMain.LbProgress.Font = new System.Drawing.Font("MS Sans Serif", 8.25f, FontStyle.Regular);
            Globals._frmMain.LbProgress.Text = "Exporting...";
            Globals._frmMain.ProgressBar1.Value = 0;
            Globals._frmMain.ProgressBar1.Visible = true;
            Globals._frmMain.Panel1.Visible = true;
            Globals._frmMain.Select();
            Application.DoEvents();

            // attempt to remove existing patch corrected bdd file
            // remove extension
            var outFileName = Globals.sDestFilename.Remove(Globals.sDestFilename.Length - 4);

            // Both outputs are deleted first because the .bds writer opens in append mode. Without
            // this, a new summary would land after the old one.
            if (File.Exists(outFileName + ".bdd")) File.Delete(outFileName + ".bdd");

            // attempt to remove existing details corrected bdd file
            if (File.Exists(outFileName + ".bds")) File.Delete(outFileName + ".bds");

            // ----------------------------------------------------------------
            // Generate !reliability database!
            // ----------------------------------------------------------------

            // Main flow data, we need _only_ the 256 level ECG bdd. There is no metadata there.
            outStream = new FileStream(outFileName + ".bdd", FileMode.Create);

            // Details file (human readable)
            txtOut = new StreamWriter(outFileName + ".bds", true);
            
            // Header for the BDD (modded for 256 range only)
            foreach (var ch in "BDSiFo0.0.06")
            {
                // The binary file gets the id without the CRLF that the text file's Header
                // constant carries.
                outStream.WriteByte(Convert.ToByte(ch));
            }

            // ----------------------------------------------------------------
            // fill key data
            // ----------------------------------------------------------------
            try
            {
                Globals.objBR = new BinaryReader(inStream);
                Globals.objBR.BaseStream.Seek(0, SeekOrigin.Begin);
                while (Globals.objBR.BaseStream.Position < Globals.objBR.BaseStream.Length - 1)
                {
                    // === block header is 12 bytes - 2 bytes long
                    Globals.ECGblock.count = Globals.objBR.ReadUInt16();
                    Globals.ECGblock.overruns = Globals.objBR.ReadUInt16();
                    Globals.ECGblock.epoch = Globals.objBR.ReadUInt32();
                    Globals.ECGblock.info = Globals.objBR.ReadByte();
                    Globals.ECGblock.type = Globals.objBR.ReadByte();
                    Globals.ECGblock.rrdistance = Globals.objBR.ReadUInt16();

                    // set exam start epoch
                    if (Globals.ECGblock.count == 0 && Globals.objBR.BaseStream.Position == 12)
                    {
                        // The exam start epoch is taken only from a first block whose count is 0.
                        // Position 12 means exactly one header has been read.
                        Globals.ECGexam.lEpoch = Globals.ECGblock.epoch;
                    }

                    // set ecg exam resolution - 10 bits(2^^10) or 8 bits (2^^8)
                    Globals.ECGexam.bHiRes = (Globals.ECGblock.info & 4) == 4;
                    iBlockSamples = Globals.ECGexam.bHiRes ? Globals.ECG_SAMPLES : 500;

                    // Transfer RR Distance from block to globals
                    Globals.intRRdistance = Globals.ECGblock.rrdistance;

                    // === represents iBlockSamples blocks x 2 bytes each
                    for (i = 0; i <= iBlockSamples - 1; i++)
                    {
                        // actual data is between 16 bits (2^16)
                        Globals.ECGblock.data[i] = Globals.ECGexam.bHiRes
                            ? Globals.objBR.ReadUInt16()
                            : (ushort)(Globals.objBR.ReadByte() * 4);
                        // Dividing by 4 turns 0..1023 into an index of 0..255, e.g. 1023/4 = 255.
                        // For 8-bit blocks the earlier *4 and this /4 give back the original byte.
                        outStream.WriteByte(LOOKUP[Globals.ECGblock.data[i] / 4]);
                        // This count becomes NSAMPLES, DURATIONEXAM and the END event position in
                        // the text file.
                        Globals.lgSampleCnt++;
                    }

                    // update and display progress
                    Globals._frmMain.ProgressBar1.Value = (int)Globals.objBR.BaseStream.Position;
                    Application.DoEvents();
                    // check escape button
                    if (Globals.bEsc)
                    {
                        // display warning
                        if (MessageBox.Show(Globals.LgRM.GetString("Msg_Exit"),
                            Globals.LgRM.GetString("Msg_Warning"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == DialogResult.OK) break;
                        Globals.bEsc = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error, as after a cancel, no text summary is written and the export fails.
                MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Globals.bEsc = true;
            }

            // ----------------------------------------------------------------
            // fill text data
            // ----------------------------------------------------------------
            if (Globals.bEsc == false)
            {
                // Must run after the sample loop, because the header uses the final lgSampleCnt.
                // The call order matches the section order of the file.
                InfoFileHeader(txtOut);
                InfoFileEvent(txtOut);
                InfoFileFooter(txtOut);
            }

            // close bdd file
            outStream.Close();
            // Closing the writer flushes the buffered text to disk.
            txtOut.Close();

            // update and display status bar
            Globals._frmMain.Panel1.Visible = false;
            Globals._frmMain.ProgressBar1.Visible = false;
            Globals.bCheckForced = false;
            return !Globals.bEsc;
        }

        public static void InfoFileHeader(StreamWriter fsTXT)
        {
            // File header
            fsTXT.WriteLine(Header);

            // Devices identifier
            fsTXT.WriteLine("[DEVICEID]=$ECG Logger$");

            // ECG Trace identifiers [EXAMDATE]=$6.21356042e+10$
            fsTXT.WriteLine("[EXAMDATE]=$" + (Globals.ECGexam.lEpoch + 6.2135604e+10) + "0000000$\n" +
                "[DESCRIPTION]=$$\n" +
                "[NAME]=$" + Globals._frmMain.CmbPatient.SelectedItem + "$\n");
            // The count 2 matches the BEGIN and END events that follow.
            fsTXT.WriteLine("[NEVENTSv2]=$2$");	// so 2
            fsTXT.WriteLine("[GUID]=$$\n[TYPE]=$0$\n[SUBTYPE]=$0$\n[START]=$0$\n[END]=$0$\n[TITLE]=$BEGIN$\n");
            fsTXT.WriteLine("[GUID]=$$\n[TYPE]=$0$\n[SUBTYPE]=$0$\n[START]=$" + Globals.lgSampleCnt + "$\n" + "[END]=$" + Globals.lgSampleCnt + "$\n[TITLE]=$END$\n");

            // Lead, signals and channel counts
            fsTXT.WriteLine("[LEADTOANALYSE]=$1$\n[NSAMPLES]=$" + Globals.lgSampleCnt + "$\n[REPORT]=$1$\n");
            // GAIN is FACTORUNIT / FACTORSAMPLE: 6.6 / 239 = 0.0276150627615063. The decimal
            // commas are literal text.
            fsTXT.WriteLine("[NCHANNELS]=$2$\n[ID]=$240$\n[LABEL]=$PULSE$\n[FACTORSAMPLE]=$1$\n[FACTORUNIT]=$1$\n[GAIN]=$1$\n[FS]=$1$\n[NSAMPLES]=$0$" +
                "\n[ID]=$241$\n[LABEL]=$CH 1$\n[FACTORSAMPLE]=$239$\n[FACTORUNIT]=$6,6000$\n[GAIN]=$0,0276150627615063$\n[FS]=$250$\n" +
                "[NSAMPLES]=$" + Globals.lgSampleCnt + "$\n");

            // Calculated values from code above
            fsTXT.WriteLine("[NQRS]=$" + Globals.LstPeaksPos.Count + "$" +
                "\n[NARTEFACT]=$" + Globals.lRRtypeCount[0] + "$" +
                "\n[NNORMAL]=$" + Globals.lRRtypeCount[1] + "$" +
                "\n[NEV]=$" + "0" + "$" +			// Ventricular ectopics
                "\n[NSV]=$" + Globals.lRRtypeCount[2] + "$" +
                "\n[NPAUSE]=$" + Globals.lRRtypeCount[4] + "$" +
                "\n[NUNKNOWN]=$" + "0" + "$" +		// set 0 not implemented
                "\n[COMPRESSIONTYPE]=$" + 8 + "$\n");

            // Setup
            var fileStream = (System.IO.FileStream)fsTXT.BaseStream;
            // The cast holds because the writer was opened from a path. Name is the .bds path, so
            // the result is "<name>.bdd".
            fsTXT.WriteLine("[DURATIONEXAM]=$" + Globals.lgSampleCnt + "$\n" +
                "[SAMPLEFREQUENCY]=$250$\n" +
                "[CURRENTLANGUAGE]=$fr-FR$\n" +
                "[BDDNAMEFILE]=$" + Path.GetFileNameWithoutExtension(fileStream.Name) + ".bdd$\n");
        }

        /// <summary>
        /// LstEventsDesc needs at least as many entries as LstEventsPos.
        /// </summary>
        public static void InfoFileEvent(StreamWriter fsTXT)
        {
            fsTXT.WriteLine("[NLABELSv2]=$" + Globals.LstEventsPos.Count + "$");
            for (var i = 0; i <= Globals.LstEventsPos.Count - 1; i++)
            {
                // Positions are scaled by 250, the rate written as SAMPLEFREQUENCY, e.g. 12
                // becomes 3000.
                fsTXT.WriteLine("[POSITION]=$" + (Globals.LstEventsPos[i] * Globals.ECG_SAMPLES) + "$");
                fsTXT.WriteLine("[TITLE]=$" + Globals.LstEventsDesc[i] + "$");
                fsTXT.WriteLine("[DESCRIPTION]=$$");
                fsTXT.WriteLine("[REPORT]=$1$\n");
                fsTXT.WriteLine("[GUID]=$00000000-0000-0000-0000-000000000000$");
                fsTXT.WriteLine("[TYPE]=$1009$");
            }
        }

        public static void InfoFileFooter(StreamWriter fsTXT)
        {
            // Collects runs of consecutive beats with the same type as shape segments.
            List<string> InfoShape = new System.Collections.Generic.List<string>() { }; // excluded clean start values
            string stShapes = ""; long lgEnd = 0; int intPoints; long lgStart = 0;
            long lgShapes = 0L;
            long j = 0L;

            // Peaks Main Loop
            fsTXT.WriteLine("[PEAKS4]=$" + Globals.LstPeaksPos.Count + "$");
            for (j = 0L; j <= Globals.LstPeaksPos.Count - 1; j++)
            {
                // The three lists are read at the same index, so each needs at least as many
                // entries as LstPeaksPos. Integer division: an RR of 800 gives 75, and an RR of 0
                // throws DivideByZeroException. A type above 8 is outside LKT.
                fsTXT.WriteLine(Globals.LstPeaksPos[(int)j] + ";" + LKT[(int)Globals.LstTypes[(int)j]] + ";" + (60000 / Globals.LstRRdistances[(int)j]) + ";" +
                    Globals.LstRRdistances[(int)j] + ";0;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00");
            }

            // Shapes file - overly complex code for type of recordings defined
            fsTXT.WriteLine("\n[LEADANALIZED]=$1$\n[THRESHAMPITUDE]=$20$\n");
            // The previous type starts at 0, so leading beats of type 0 open a segment without
            // closing an empty one.
            Globals.intRRtypePrev = 0; intPoints = 0; lgEnd = 0; lgShapes = 0;
            for (j = 0L; j <= Globals.LstPeaksPos.Count; j++)
            {
                // A segment closes on a change of type, or after the last beat.
                if (j == Globals.LstPeaksPos.Count || Globals.LstTypes[(int)j] != Globals.intRRtypePrev)
                {
                    if (intPoints > 0)
                    {
                        // The boundary is the midpoint of two peaks, e.g. 1000 and 1200 give 1100,
                        // and the next segment starts there.
                        if (j < Globals.LstPeaksPos.Count) lgEnd = (Globals.LstPeaksPos[(int)(j - 1)] + Globals.LstPeaksPos[(int)j]) / 2;
                        // The final segment ends at the last peak instead of a midpoint.
                        if (j == Globals.LstPeaksPos.Count) lgEnd = Globals.LstPeaksPos[(int)(j - 1)];
                        InfoShape.Add("[START]=$" + lgStart + "$");
                        InfoShape.Add("[END]=$" + lgEnd + "$");
                        InfoShape.Add("[NPOSITIONS]=$" + intPoints + "$" + "\n" + stShapes);
                        stShapes = "";
                        // lgShapes counts closed segments and is written as NSHAPES.
                        intPoints = 0; lgStart = lgEnd; lgShapes++;
                    }
                }
                if (j == Globals.LstPeaksPos.Count) break;
                stShapes += Globals.LstPeaksPos[(int)j] + "\n";
                intPoints++;
                Globals.intRRtypePrev = (int)Globals.LstTypes[(int)j];
            }

            // Shapes main
            fsTXT.WriteLine("[NSHAPES]=$" + lgShapes + "$\n");
            fsTXT.WriteLine(string.Join("\n", InfoShape));
            fsTXT.WriteLine("[DEFAULTFILTER]=$0$\n[SHOWRRDISTANCE]=$True$");
        }
    }
}
