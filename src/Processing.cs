using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Analysis of a recording: the R peaks (Pan_Tompkins), their types by the ALGORITHM settings,
    /// the statistics of the report and the graphs, and the noise filter. Like the exports, the
    /// loops use ECGblock, objBR, objBW and bEsc of Globals and show their progress on frmMain.
    /// </summary>
    public static class Processing
    {
        // ================================================================
        // subroutine: ecg_process
        // Find and type the beats of a recording; the copy written to outStream carries in each
        // block the type (byte 9) and RR (bytes 10-11) of the last beat reached. On success the
        // exam's RR mean, lowest and highest are those of the beats found.
        // ================================================================
        public static bool ECG_Process(MemoryStream inStream, ref MemoryStream outStream)
        {
            var bProcess = false;
            var iBlockSamples = 0;
            var i = 0;
            long lPeak;
            List<ushort> LstData = new List<ushort>();

            // ----------------------------------------------------------------
            // initialize processing
            // ----------------------------------------------------------------
            Clear_Beats();
            Pan_Tompkins.Init_QRS();

            try
            {
                iBlockSamples = Read_Samples(inStream, "Processing_01", LstData);
                // ----------------------------------------------------------------
                // find the R peaks: 250 samples a second either way, so a sample's index is its
                // position in time; 8-bit samples are multiplied by 4 onto the 10-bit range
                // ----------------------------------------------------------------
                for (i = 0; i <= LstData.Count - 1 && !Globals.bEsc; i++)
                {
                    if (!Globals.ECGexam.bHiRes) LstData[i] = (ushort)(LstData[i] * 4);
                    lPeak = Pan_Tompkins.Detect_QRS(LstData[i]);
                    if (lPeak >= 0) Globals.LstPeaksPos.Add(lPeak);
                }

                if (!Globals.bEsc)
                {
                    // ----------------------------------------------------------------
                    // type the beats and mark the blocks of a copy of the recording
                    // ----------------------------------------------------------------
                    Beat_Types(LstData);
                    outStream = new MemoryStream();
                    inStream.Position = 0;
                    inStream.CopyTo(outStream);
                    Block_Types(outStream, inStream.Length / Globals.SDC_BLOCK_SIZE, iBlockSamples);
                    BPM_min_max();
                    bProcess = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // a stopped or failed analysis leaves no half-filled lists for the drawing
            if (!bProcess) Clear_Beats();

            // update and display status bar
            Globals._frmMain.Panel1.Visible = false;
            Globals._frmMain.ProgressBar1.Visible = false;
            return bProcess;
        }

        // ================================================================
        // Reads the samples of every whole block as they are stored (10 bits, or the 8-bit
        // bytes), as Plot.Draw_File_Points reads them, with the progress shown in frmMain's
        // panel; stops when Esc is confirmed, leaving Globals.bEsc set. Gives the samples a block.
        // ================================================================
        private static int Read_Samples(MemoryStream inStream, string stProgress, List<ushort> LstData)
        {
            var iBlockSamples = 0;
            Globals.bEsc = false;

            // update and display status bar
            Globals._frmMain.ProgressBar1.Maximum = (int)inStream.Length;
            Globals._frmMain.LbProgress.Font = new System.Drawing.Font("MS Sans Serif", 8.25f, FontStyle.Regular);
            Globals._frmMain.LbProgress.Text = Globals.LgRM.GetString(stProgress);
            Globals._frmMain.ProgressBar1.Value = 0;
            Globals._frmMain.ProgressBar1.Visible = true;
            Globals._frmMain.Panel1.Visible = true;
            Globals._frmMain.Select();
            Application.DoEvents();

            Globals.objBR = new BinaryReader(inStream);
            Globals.objBR.BaseStream.Seek(0, SeekOrigin.Begin);
            // Whole blocks only, so that each block drawn has its entry in LstBlockTypes.
            while (Globals.objBR.BaseStream.Position <= Globals.objBR.BaseStream.Length - Globals.SDC_BLOCK_SIZE)
            {
                // === block header is 12 bytes
                Globals.ECGblock.count = Globals.objBR.ReadUInt16();
                Globals.ECGblock.overruns = Globals.objBR.ReadUInt16();
                Globals.ECGblock.epoch = Globals.objBR.ReadUInt32();
                Globals.ECGblock.info = Globals.objBR.ReadByte();
                Globals.ECGblock.type = Globals.objBR.ReadByte();
                Globals.ECGblock.rrdistance = Globals.objBR.ReadUInt16();

                // set ecg exam resolution - 10 bits(2^^10) or 8 bits (2^^8)
                Globals.ECGexam.bHiRes = (Globals.ECGblock.info & 4) == 4;
                iBlockSamples = Globals.ECGexam.bHiRes ? Globals.ECG_SAMPLES : 500;

                for (int i = 0; i <= iBlockSamples - 1; i++)
                {
                    LstData.Add(Globals.ECGexam.bHiRes ? (ushort)(Globals.objBR.ReadUInt16() & 1023) : Globals.objBR.ReadByte());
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
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button2) == DialogResult.OK) break;
                    Globals.bEsc = false;
                }
            }
            return iBlockSamples;
        }

        // ================================================================
        // clear the results of a previous analysis (the exam's events stay)
        // ================================================================
        private static void Clear_Beats()
        {
            Globals.LstPeaksPos.Clear();
            Globals.LstTypes.Clear();
            Globals.LstRRdistances.Clear();
            Globals.LstBlockTypes.Clear();
            Array.Clear(Globals.lRRtypeCount, 0, Globals.lRRtypeCount.Length);
        }

        // ================================================================
        // type each beat found: signal quality first, then its RR
        // ================================================================
        private static void Beat_Types(List<ushort> LstData)
        {
            long lPos;
            long lStart;
            // the first normal beat after an artefact is a normal-new one
            bool bNew = false;

            Globals.intRRdistancePrev = 0;
            for (int j = 0; j <= Globals.LstPeaksPos.Count - 1; j++)
            {
                lPos = Globals.LstPeaksPos[j];
                // RR in ms at 250 samples a second (4 ms a sample). The first beat has no previous
                // one and takes the RR that follows it.
                if (j > 0)
                    Globals.intRRdistance = (int)(lPos - Globals.LstPeaksPos[j - 1]) * 4;
                else if (Globals.LstPeaksPos.Count > 1)
                    Globals.intRRdistance = (int)(Globals.LstPeaksPos[1] - lPos) * 4;
                else
                    Globals.intRRdistance = (int)lPos * 4;

                // signal around the beat: from the previous beat to this one
                lStart = j > 0 ? Globals.LstPeaksPos[j - 1] : Math.Max(0, lPos - Globals.intRRdistance / 4);
                Globals.intDataMin = 1023;
                Globals.intDataMax = 0;
                Globals.lgMeanHF = 0;
                Globals.lgMeanBF = 0;
                Globals.intMeanCnt = 0;
                for (long k = lStart; k <= lPos; k++)
                {
                    int v = LstData[(int)k];
                    Globals.intDataMin = Math.Min(Globals.intDataMin, v);
                    Globals.intDataMax = Math.Max(Globals.intDataMax, v);
                    // high frequency: the sample to sample change; low frequency: the level
                    if (k > lStart) Globals.lgMeanHF += Math.Abs(v - LstData[(int)k - 1]);
                    Globals.lgMeanBF += v;
                    Globals.intMeanCnt++;
                }
                Globals.intMeanHFValue = (int)(Globals.lgMeanHF / Globals.intMeanCnt);
                Globals.intMeanBFValue = (int)(Globals.lgMeanBF / Globals.intMeanCnt);

                // each quality limit is off at -1
                if ((Settings.Default.Max_HF != -1 && Globals.intMeanHFValue > Settings.Default.Max_HF)
                    || (Settings.Default.Min_BF != -1 && Globals.intMeanBFValue < Settings.Default.Min_BF)
                    || (Settings.Default.Max_BF != -1 && Globals.intMeanBFValue > Settings.Default.Max_BF)
                    || (Settings.Default.Min_ADC != -1 && Globals.intDataMin < Settings.Default.Min_ADC)
                    || (Settings.Default.Max_ADC != -1 && Globals.intDataMax > Settings.Default.Max_ADC))
                    Globals.intRRtype = Globals.TYPE_ARTEFACT;
                else if (Globals.intRRdistance > Settings.Default.Pause * 1000)
                    Globals.intRRtype = Globals.TYPE_PAUSE;
                else if (j > 0 && Globals.intRRdistance < Settings.Default.Extrasystole * Globals.intRRdistancePrev)
                    Globals.intRRtype = Globals.TYPE_EXSYS;
                else if (60000.0 / Globals.intRRdistance < Settings.Default.Bradycardia)
                    Globals.intRRtype = Globals.TYPE_BRADY;
                else if (60000.0 / Globals.intRRdistance > Settings.Default.Tachycardia)
                    Globals.intRRtype = Globals.TYPE_TACHY;
                else if (bNew)
                    Globals.intRRtype = Globals.TYPE_NORMAL_N;
                else
                    Globals.intRRtype = Globals.TYPE_NORMAL;
                bNew = Globals.intRRtype == Globals.TYPE_ARTEFACT || (bNew && Globals.intRRtype != Globals.TYPE_NORMAL_N);

                Globals.LstTypes.Add(Globals.intRRtype);
                Globals.LstRRdistances.Add(Globals.intRRdistance);
                Globals.lRRtypeCount[Globals.intRRtype]++;
                Globals.intRRdistancePrev = Globals.intRRdistance;
            }
        }

        // ================================================================
        // each block takes the type and RR of the last beat reached (0 before the first), as
        // Utility.Read_ECG_Data_File builds LstBlockTypes from a .data file
        // ================================================================
        private static void Block_Types(MemoryStream outStream, long lBlocks, int iBlockSamples)
        {
            int j = 0;

            Globals.objBW = new BinaryWriter(outStream);
            for (long b = 0; b <= lBlocks - 1; b++)
            {
                while (j <= Globals.LstPeaksPos.Count - 1 && Globals.LstPeaksPos[j] <= (b + 1) * iBlockSamples - 1) j++;
                Globals.intRRtype = j == 0 ? 0 : (int)Globals.LstTypes[j - 1];
                Globals.intRRdistance = j == 0 ? 0 : (int)Globals.LstRRdistances[j - 1];
                Globals.LstBlockTypes.Add(Globals.intRRtype);
                Globals.objBW.BaseStream.Seek(b * Globals.SDC_BLOCK_SIZE + 9, SeekOrigin.Begin);
                Globals.objBW.Write(Convert.ToByte(Globals.intRRtype));
                Globals.objBW.Write((ushort)Math.Min(Globals.intRRdistance, ushort.MaxValue));
            }
            Globals.objBW.Flush();
        }

        // ================================================================
        // subroutine: ecg_filtering
        // Copy of the recording with each sample replaced by the average of the 5 samples around
        // it: at 250 samples a second, that average cancels 50 Hz and its harmonics, and smooths
        // the high-frequency noise. Block headers are kept.
        // ================================================================
        public static bool ECG_Filtering(MemoryStream inStream, ref MemoryStream outStream)
        {
            var bFilter = false;
            var iBlockSamples = 0;
            int iValue;
            List<ushort> LstData = new List<ushort>();

            try
            {
                iBlockSamples = Read_Samples(inStream, "Processing_02", LstData);

                if (!Globals.bEsc)
                {
                    // write the averages over the samples of a copy; the first and last two
                    // samples stay as they are
                    outStream = new MemoryStream();
                    inStream.Position = 0;
                    inStream.CopyTo(outStream);
                    Globals.objBW = new BinaryWriter(outStream);
                    for (int k = 0; k <= LstData.Count - 1; k++)
                    {
                        if (k % iBlockSamples == 0)
                            Globals.objBW.BaseStream.Seek((long)(k / iBlockSamples) * Globals.SDC_BLOCK_SIZE + 12, SeekOrigin.Begin);
                        iValue = (k < 2 || k > LstData.Count - 3)
                            ? LstData[k]
                            : (int)Math.Round((LstData[k - 2] + LstData[k - 1] + LstData[k] + LstData[k + 1] + LstData[k + 2]) / 5.0);
                        if (Globals.ECGexam.bHiRes)
                            Globals.objBW.Write((ushort)iValue);
                        else
                            Globals.objBW.Write((byte)iValue);
                    }
                    Globals.objBW.Flush();
                    bFilter = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // update and display status bar
            Globals._frmMain.Panel1.Visible = false;
            Globals._frmMain.ProgressBar1.Visible = false;
            return bFilter;
        }

        // ================================================================
        // mean, lowest and highest RR (ms) over the beats that are neither artefacts nor removed;
        // the dates are the Unix seconds of the beats
        // ================================================================
        public static void BPM_min_max()
        {
            double dSum = 0;
            long lCount = 0;

            Globals.ECGexam.dRRmean = 0;
            // starts high so the first real RR value becomes the minimum
            Globals.ECGexam.dRRmin = 10000.00;
            Globals.ECGexam.lRRMinDate = 0;
            Globals.ECGexam.dRRmax = 0;
            Globals.ECGexam.lRRmaxDate = 0;

            for (int i = 0; i <= Globals.LstPeaksPos.Count - 1; i++)
            {
                if (Globals.LstTypes[i] == Globals.TYPE_ARTEFACT || Globals.LstTypes[i] == Globals.TYPE_REMOVED) continue;
                dSum += Globals.LstRRdistances[i];
                lCount++;
                if (Globals.LstRRdistances[i] < Globals.ECGexam.dRRmin)
                {
                    Globals.ECGexam.dRRmin = Globals.LstRRdistances[i];
                    Globals.ECGexam.lRRMinDate = Globals.ECGexam.lEpoch + Globals.LstPeaksPos[i] / Globals.ECG_SAMPLES;
                }
                if (Globals.LstRRdistances[i] > Globals.ECGexam.dRRmax)
                {
                    Globals.ECGexam.dRRmax = Globals.LstRRdistances[i];
                    Globals.ECGexam.lRRmaxDate = Globals.ECGexam.lEpoch + Globals.LstPeaksPos[i] / Globals.ECG_SAMPLES;
                }
            }
            if (lCount > 0) Globals.ECGexam.dRRmean = dSum / lCount;
        }

        // ================================================================
        // report row of a beat type: count, count per hour of recording, share of all beats
        // ================================================================
        public static string ECG_Stats(int type)
        {
            long lCount = Globals.lRRtypeCount[type];

            return string.Format("{0,7:### ##0}", lCount) + "\t"
                + string.Format("{0,7:### ##0.0}", lCount * 3600.0 / Globals.ECGexam.lDuration) + "\t"
                + string.Format("{0,7:##0.0 %}", (double)lCount / Globals.LstPeaksPos.Count);
        }

        //***********************************************************************
        //* Live recording: each sample goes into the last 512-byte block of streamBuffer
        //***********************************************************************
        public static void ECG_live_Save(ushort adc)
        {
            // The block being filled is always the last one of the buffer, so the buffer is a
            // recording at any time: header (count, overruns, epoch, info, type, rr), then 250
            // samples of 16 bits. LstSamples holds the samples of that block.
            BinaryWriter bw = new BinaryWriter(Globals.streamBuffer);
            if (Globals.LstSamples.Count == 0)
            {
                bw.Seek(0, SeekOrigin.End);
                bw.Write((ushort)0);                                                  // count
                bw.Write((ushort)0);                                                  // overruns
                bw.Write((uint)(Globals.ECGexam.lEpoch + Globals.ECGexam.lDuration)); // epoch of the block
                bw.Write((byte)0x04);                                                 // info: bit 2 = high resolution
                bw.Write(new byte[Globals.SDC_BLOCK_SIZE - 9]);                       // type, rr and data
            }
            int block = (int)Globals.streamBuffer.Length - Globals.SDC_BLOCK_SIZE;
            Globals.LstSamples.Add(adc);
            bw.Seek(block, SeekOrigin.Begin);
            bw.Write((ushort)Globals.LstSamples.Count);
            // a beat in this second gives the block its type and RR
            if (Globals.iPeakTypeLive != 0)
            {
                bw.Seek(block + 9, SeekOrigin.Begin);
                bw.Write(Globals.iPeakTypeLive);
                bw.Write(Globals.iPeakRRLive);
            }
            bw.Seek(block + 10 + 2 * Globals.LstSamples.Count, SeekOrigin.Begin);
            bw.Write(adc);
            bw.Flush();
            Globals.ECGexam.bIsDirty = true;
            // a full block is one more second
            if (Globals.LstSamples.Count == Globals.ECG_SAMPLES)
            {
                Globals.LstSamples.Clear();
                Globals.ECGexam.lDuration++;
            }
        }
    }
}
