/*
 * Displays ECG recordings on the main form's three charts, either decoded from a binary file or
 * streamed live from the serial port. Open_ECG_File resets everything through Close_ECG, reads the
 * whole recording into Globals.streamECG, loads an optional .data summary, then calls
 * Draw_File_Points. Draw_File_Points decodes fixed-size blocks into the ECG trace and ten browser
 * rows, and SetPeaks places beat markers on the trace. Live mode runs Open_ECG_Live, which calls
 * Draw_Live_Points repeatedly, scrolling one sample per serial frame. Update_Stats and SetEvts
 * build per-minute and twelfth-of-record summaries on GRAPH_Chart. Every member is static and
 * shares the annotation fields and Globals, and Init_ECG must run first so the annotations are
 * attached to the charts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ECG_Logger_Viewer {
  public static class Plot {
    /// <summary>
    /// Played from Draw_Live_Points for each frame carrying a non-artefact beat type, and only
    /// while the Beep setting is on.
    /// </summary>
    private static SoundPlayer sndBeep = new SoundPlayer(Resources.BPM_Sound);

    /// <summary>
    /// During live drawing the timer label shows the current time moved back by this many seconds.
    /// </summary>
    private const int ECG_LIVE_SECS = 10;
    /// <summary>
    /// Width of the scrolling live window in samples. The X axis spans XGraphTimePos -
    /// ECG_LIVE_NPTS to XGraphTimePos.
    /// </summary>
    private const int ECG_LIVE_NPTS = 2500;

    public static TextAnnotation AnTimer = new TextAnnotation();
    public static TextAnnotation AnOrigin = new TextAnnotation();
    public static TextAnnotation AnBPM = new TextAnnotation();
    public static TextAnnotation AnType = new TextAnnotation();
    public static TextAnnotation AnArrhythmia = new TextAnnotation();
    public static TextAnnotation AnHRV = new TextAnnotation();
    public static ImageAnnotation AnRuler = new ImageAnnotation();
    public static ImageAnnotation AnHRLED = new ImageAnnotation();
    /// <summary>
    /// Countdown of live samples during which the heart LED stays visible. Each beat frame sets it
    /// to 25, and each drawn sample lowers it by one.
    /// </summary>
    private static int iCountBPM;
    /// <summary>
    /// Event markers on GRAPH_Chart, rebuilt by SetEvts. The field is null after Close_ECG.
    /// </summary>
    public static TextAnnotation[] AnEvt;
    /// <summary>
    /// Beat markers on ECG_Chart, rebuilt by SetPeaks. It stays null when no peak falls in the
    /// shown window.
    /// </summary>
    public static TextAnnotation[] AnPks;
    /// <summary>
    /// Index in Globals.LstPeaksPos of the first peak inside the window drawn by SetPeaks, or -1
    /// when there is none.
    /// </summary>
    public static long lFirstPeakNb;
    /// <summary>
    /// X value of the next live sample. It goes up by one per sample, and Open_ECG_Live never
    /// resets it, so a new live session continues from the last X.
    /// </summary>
    private static long XGraphTimePos = 1;
    /// <summary>
    /// Text after the last '\r' of the previous serial read. It is put in front of the next read so
    /// a frame split across two reads is parsed whole.
    /// </summary>
    private static string sLiveRemainder = "";


    #region Plot ECG

    /// <summary>
    /// Creates the chart images and annotations once and attaches them to their charts. AnTimer
    /// goes on ECG_Chart, AnOrigin on BROWSER_Chart, and the arrhythmia and HRV labels on
    /// GRAPH_Chart. It ends by putting the charts into their empty state.
    /// </summary>
    public static void Init_ECG() {
      // Image annotations refer to images by name, so both named images are registered before
      // AnHRLED and AnRuler use "beat_32" and "rr_ruler".
      NamedImage ImgHead = new NamedImage("beat_32", Resources.beat_32);
      Globals._frmMain.ECG_Chart.Images.Add(ImgHead);
      NamedImage ImgRuler = new NamedImage("rr_ruler", Resources.rr_ruler);
      Globals._frmMain.ECG_Chart.Images.Add(ImgRuler);

      AnBPM.X = 71.5;
      AnBPM.Y = 4.5;
      AnBPM.Width = 23;
      AnBPM.ForeColor = Color.Maroon;
      AnBPM.Font = new Font("MS Sans Serif", 24, FontStyle.Bold);
      AnBPM.Alignment = ContentAlignment.MiddleCenter;
      AnBPM.Text = "-- BPM";
      AnBPM.Visible = false;
      Globals._frmMain.ECG_Chart.Annotations.Add(AnBPM);

      AnHRLED.X = 70;
      AnHRLED.Y = 8;
      AnHRLED.Image = "beat_32";
      AnHRLED.Visible = false;
      Globals._frmMain.ECG_Chart.Annotations.Add(AnHRLED);

      AnRuler.X = 6;
      AnRuler.Y = 65;
      // The ruler can be dragged by the user but is clipped to the plotting area, so it cannot be
      // drawn over the margins.
      AnRuler.AllowMoving = true;
      AnRuler.ClipToChartArea = Globals._frmMain.ECG_Chart.ChartAreas[0].Name;
      AnRuler.ImageWrapMode = ChartImageWrapMode.Unscaled;
      AnRuler.Image = "rr_ruler";
      AnRuler.Visible = false;
      Globals._frmMain.ECG_Chart.Annotations.Add(AnRuler);

      AnType.X = 71.5;
      AnType.Y = 12;
      AnType.Width = 23;
      AnType.ForeColor = Color.Maroon;
      AnType.Font = new Font("MS Sans Serif", 14f, FontStyle.Bold);
      AnType.Alignment = ContentAlignment.MiddleCenter;
      AnType.Text = "[Normal]";
      AnType.Visible = false;
      Globals._frmMain.ECG_Chart.Annotations.Add(AnType);

      AnTimer.X = 3.5;
      AnTimer.Y = -1;
      AnTimer.Width = 45;
      AnTimer.ForeColor = Color.Maroon;
      AnTimer.Font = new Font("Arial Narrow", 12, FontStyle.Bold);
      AnTimer.Alignment = ContentAlignment.MiddleLeft;
      AnTimer.Text = "▼ ";
      // Unlike the BPM, LED, ruler and type annotations, the timer label is left visible from the
      // start.
      Globals._frmMain.ECG_Chart.Annotations.Add(AnTimer);

      AnOrigin.X = 3.5;
      AnOrigin.Y = -1;
      AnOrigin.Width = 45;
      AnOrigin.ForeColor = Color.Maroon;
      AnOrigin.Font = new Font("Arial Narrow", 12, FontStyle.Bold);
      AnOrigin.Alignment = ContentAlignment.MiddleLeft;
      AnOrigin.Text = "▼ ";
      Globals._frmMain.BROWSER_Chart.Annotations.Add(AnOrigin);

      AnArrhythmia.X = 42;
      AnArrhythmia.Y = 62.5;
      AnArrhythmia.Width = 20;
      AnArrhythmia.ForeColor = Color.Maroon;
      AnArrhythmia.Font = new Font("Arial", 9f, FontStyle.Bold);
      AnArrhythmia.Alignment = ContentAlignment.MiddleCenter;
      AnArrhythmia.Text = "▲ ARTEFACTS ▼";
      Globals._frmMain.GRAPH_Chart.Annotations.Add(AnArrhythmia);

      AnHRV.X = 20;
      AnHRV.Y = 2;
      AnHRV.Width = 60;
      AnHRV.ForeColor = Color.Maroon;
      AnHRV.Font = new Font("MS Sans Serif", 9.0f, FontStyle.Bold);
      AnHRV.Alignment = ContentAlignment.MiddleCenter;
      AnHRV.Text = "HRV";
      Globals._frmMain.GRAPH_Chart.Annotations.Add(AnHRV);

      Globals._frmMain.ECG_Chart.BackColor = Color.WhiteSmoke;
      Globals._frmMain.GRAPH_Chart.BackColor = Color.WhiteSmoke;

      Plot.Clear_ECG();
      Plot.Clear_History();
    }

    //clears both ECG and BROWSING charts
    public static void Clear_ECG() {
      // Resets the display to its empty state: no filename, no scrollbar, first tab selected,
      // ruler and LED hidden, and the trace and browser cleared.
      Globals._frmMain.ToolStripStatusLabel2.Text = "";
      Globals._frmMain.HScrollBar1.Visible = false;
      Globals._frmMain.HScrollBar1.Value = 0;
      Globals._frmMain.TabControl1.SelectedIndex = 0;

      AnRuler.Visible = false;
      AnHRLED.Visible = false;

      // "TaRecord" is an annotation defined on the form itself, not one created in Init_ECG.
      Globals._frmMain.ECG_Chart.Annotations["TaRecord"].Visible = false;

      Globals._frmMain.ECG_Chart.Series[0].Points.Clear();
      Globals._frmMain.BROWSER_Chart.Series[0].Points.Clear();

      AnBPM.Text = "-- BPM";
      AnType.Text = "";
      AnTimer.Text = "";

      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Minimum = 0;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Maximum = 250;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.Interval = 25;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.Interval = 5;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 0;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.ScaleView.ZoomReset();
      // A single point at the origin keeps the series from being empty after the clear.
      Globals._frmMain.ECG_Chart.Series[0].Points.AddXY(0, 0);

      // Stays -1 until Draw_File_Points records the second it was asked to draw.
      Globals.ECGexam.lTime2Start = -1;
    }

    //chargÇ l'enregistrement
    public static void Open_ECG_File(string sFileName) {
      // If the file does not exist, nothing happens and no message is shown.
      if (File.Exists(sFileName)) {
        Globals._frmMain.Cursor = Cursors.WaitCursor;

        // Closes any open recording first, so flags, streams, lists, markers and the navigate form
        // never carry over from the previous file.
        Plot.Close_ECG();

        try {
          // If parsing the header throws, its message is shown and the method returns with
          // everything still closed.
          Globals.ECGexam = Utility.ECG_File_Info(sFileName);
        } catch (Exception se) {
          Globals._frmMain.Cursor = Cursors.Default;
          MessageBox.Show(se.Message);
          return;
        }

        // A zero-length recording is dropped silently. bOpened stays false from Close_ECG.
        if (Globals.ECGexam.lDuration == 0) { Globals._frmMain.Cursor = Cursors.Default; return; }

        Globals.bOpened = true;
        Utility.Set_Buttons();

        Array.Clear(Globals.LstInfo, 0, Globals.LstInfo.Length);
        Array.Clear(Globals.LstParams, 0, Globals.LstParams.Length);
        AnRuler.Visible = false;

        // Clear_ECG sets a 0 to 250 axis, which is then widened to the 7500 points of one drawn
        // row with a coarser grid.
        Plot.Clear_ECG();
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Minimum = 0;
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Maximum = 7500;
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.Interval = 250;
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.Interval = 50;
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.ScaleView.ZoomReset();
        Globals._frmMain.ECG_Chart.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        // The scrollbar is in seconds. SmallChange is 2 for low-res files because their blocks
        // start only on even seconds. Because WinForms caps Value at Maximum - LargeChange + 1,
        // the last reachable position is one screen before the end.
        if (Globals.ECGexam.lDuration > Globals.ECG_PLOT_SECS) {
          Globals._frmMain.HScrollBar1.Minimum = 0;
          Globals._frmMain.HScrollBar1.Maximum = (int)Globals.ECGexam.lDuration;
          Globals._frmMain.HScrollBar1.SmallChange = (Globals.ECGexam.bHiRes ? 1 : 2);
          Globals._frmMain.HScrollBar1.LargeChange = Globals.ECG_PLOT_SECS;
          Globals._frmMain.HScrollBar1.Visible = true;
        } else {
          Globals._frmMain.HScrollBar1.Visible = false;
        }

        Globals._frmMain.ToolStripStatusLabel2.Text = Globals.ECGexam.sFilename;

        try {
          // The whole recording is held in memory, and each redraw seeks within this stream.
          Globals.streamECG = new MemoryStream(File.ReadAllBytes(Globals.ECGexam.sPath + Globals.ECGexam.sFilename));
        } catch (Exception se) {
          Globals._frmMain.Cursor = Cursors.Default;
          MessageBox.Show(se.Message);
          return;
        }

        //recherche fichier résumé .data
        string sDataFile = Path.GetDirectoryName(sFileName) + "\\" + Path.GetFileNameWithoutExtension(sFileName) + ".data";
        // The summary sits beside the recording with the same base name and a .data extension. It
        // is read before the first draw so the statistics and peak markers are built from it.
        if (File.Exists(sDataFile)) {
          Utility.Read_ECG_Data_File(sDataFile, false);
          Plot.Update_Stats();
        }
        Utility.Set_Buttons();
        // The first draw always starts at second 0.
        Plot.Draw_File_Points(0, Globals.streamECG); //chargement du tracé
        Globals._frmMain.Cursor = Cursors.Default;
      }
    }

    public static void Close_ECG() {
      // Clearing the live flags also makes the Open_ECG_Live loop stop after its current
      // Draw_Live_Points pass.
      Globals.ECGexam.sFilename = "";
      Globals.bECGliveDraw = false;
      Globals.bECGliveRec = false;
      Globals.bOpened = false;
      Globals.bAnalyzed = false;
      Globals.ECGexam.bIsDirty = false;
      Globals.streamECG = new MemoryStream();
      Globals.streamBuffer = new MemoryStream();

      Globals._frmMain.ToolStripTextBox2.Text = "00:00:00";
      Globals._frmMain.ToolStripStatusLabel2.Text = "";
      Globals._frmMain.ToolStripStatusLabel3.Text = "";
      Globals._frmMain.ToolStripStatusLabel4.Text = "";

      // Set_Buttons runs after the flags are cleared, so the buttons reflect the closed state.
      Utility.Set_Buttons();
      Plot.Clear_ECG();
      Utility.ClearLists();

      Globals.lSegmentStart = 0;
      Globals.lSegmentEnd = 0;

      Globals._frmMain.HScrollBar1.Value = 0;

      AnBPM.Visible = false;

      // Annotations are removed from the chart before the arrays are dropped. Otherwise stale
      // markers would stay drawn.
      if(AnEvt != null) {
        for(int i=0; i <= AnEvt.Length - 1; i++)
          Globals._frmMain.GRAPH_Chart.Annotations.Remove(AnEvt[i]);
        AnEvt = null;
      }

      if(AnPks != null) {
        for(int i=0; i <= AnPks.Length - 1; i++)
          Globals._frmMain.ECG_Chart.Annotations.Remove(AnPks[i]);
        AnPks = null;
      }

      if(Utility.isLoaded("frmNavigate"))
        Globals.FrmNavigate.Close();
    }

    //chargement et tracé d'un fichier
    public static void Draw_File_Points(long lSecs, MemoryStream objMSin) {
      // Stored before clamping and rounding, so it keeps the caller's value.
      Globals.ECGexam.lTime2Start = lSecs;
      int iBase = 0;
      int iBlockSamples = 0;
      long lFirstBlock = 0;
      long lChart = 0;
      long lChartPos = 0;
      long lBinPos = 0;
      double squarerms = 0;
      Color aColor = new Color();

      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      Globals.intMode = Globals.ECG_FILE_MODE;

      if(lSecs < 0) lSecs = 0;
      if(lSecs > Globals.ECGexam.lDuration) lSecs = Globals.ECGexam.lDuration;

      // Blocks per browser row. A row always spans 30 seconds of recording: 30 one-second hi-res
      // blocks, or 15 two-second low-res blocks of 500 samples each.
      lChart = Globals.ECGexam.bHiRes ? 30 : 15;
      // Absolute block index of the requested second. Hi-res has one block per second, and low-res
      // has one block per two seconds.
      lFirstBlock = Globals.ECGexam.bHiRes ? lSecs: (lSecs/2);

      iBlockSamples = Globals.ECGexam.bHiRes ? Globals.ECG_SAMPLES : 500;//block length (data size per 512 block)
      // Low-res blocks start only on even seconds, so the start time is rounded down to match the
      // block actually read. Example: 45 s gives lFirstBlock=22 and lSecs=44.
      lSecs = Globals.ECGexam.bHiRes ? lSecs : ((lSecs / 2) * 2);
      // Both the ECG timer and the browser origin labels show the clock time of the first drawn
      // sample, using the localized "Date_03" format.
      AnTimer.Text = "▼ " + Globals.ECGexam.dDate.AddSeconds(lSecs).ToString(Globals.LgRM.GetString("Date_03"));
      AnOrigin.Text = AnTimer.Text;

      Globals._frmMain.ToolStripTextBox2.Text = Globals.ECGexam.dDate.AddSeconds(lSecs).ToString(Globals.LgRM.GetString("Date_12"));

      try {
        // The reader is not disposed here. Disposing a BinaryReader would close objMSin, which
        // later redraws still use.
        Globals.objBR = new BinaryReader(objMSin);

        Globals._frmMain.ECG_Chart.Series[0].Points.Clear();
        // Ten rows, one BROWSER_Chart series each. Row 0 is also drawn at full resolution on
        // ECG_Chart.
        for (long i=0; i <= 9; i++) {
          Globals._frmMain.BROWSER_Chart.Series[(int)i].Points.Clear();
          lChartPos = 0;
          for (long lPt=0; lPt <= lChart -1;lPt++) {
            //goto 512 block
            lBinPos = ((lPt + (i * lChart) + lFirstBlock) * Globals.SDC_BLOCK_SIZE);
            // A row stops at the first block that would not fit completely in the stream. Every
            // later row then stops at once too, so the end of a recording leaves short or empty
            // rows.
            if ((lBinPos < 0)|(lBinPos > objMSin.Length - Globals.SDC_BLOCK_SIZE)) break;

            Globals.objBR.BaseStream.Position = lBinPos;
            // The block header is read field by field: count, overruns, epoch, info, type and RR
            // distance, 12 bytes in all. The samples follow directly after it.
            Globals.ECGblock.count = Globals.objBR.ReadUInt16();
            Globals.ECGblock.overruns = Globals.objBR.ReadUInt16();
            Globals.ECGblock.epoch = Globals.objBR.ReadUInt32();
            Globals.ECGblock.info = Globals.objBR.ReadByte();
            Globals.ECGblock.type = Globals.objBR.ReadByte();
            Globals.ECGblock.rrdistance = Globals.objBR.ReadUInt16();

            // A block with a zero count ends the row, just like reaching the end of the stream.
            if (Globals.ECGblock.count == 0) break;

            // Once the record is analyzed, the per-block type from LstBlockTypes replaces the
            // header's type. It is indexed by the same absolute block number as the byte offset.
            if (Globals.bAnalyzed)
              Globals.ECGblock.type = (byte)Globals.LstBlockTypes[(int)(lPt + (i * lChart) + lFirstBlock)];

            // TYPE_NORMAL_N is drawn in the TYPE_NORMAL colour.
            if (Globals.ECGblock.type == Globals.TYPE_NORMAL_N) Globals.ECGblock.type = Globals.TYPE_NORMAL;

            aColor = Globals.LstTypeColor[Globals.ECGblock.type];

            //Data reading
            for (long i3=lPt * iBlockSamples; i3 <= ((lPt + 1) * iBlockSamples) - 1; i3++) {
              // Both formats end on the same 0 to 1023 scale. Hi-res keeps the low 10 bits of a
              // 16-bit word, and low-res multiplies a byte by 4, giving at most 1020.
              if (Globals.ECGexam.bHiRes) iBase = Globals.objBR.ReadUInt16() & 1023;
              else iBase = Globals.objBR.ReadByte() * 4;
              // Settings then map raw counts linearly to display units, and the result is
              // truncated to an integer.
              iBase = (int)(iBase * Settings.Default.Conversion + Settings.Default.Offset); //data offset conversion
              squarerms += Math.Pow(iBase, 3); //rms cumul

              if(i == 0) { //ECG chart
                Globals._frmMain.ECG_Chart.Series[0].Points.AddXY(i3, iBase);
                // Indexing by i3 works because the series was cleared above and one point is added
                // per sample, in order.
                Globals._frmMain.ECG_Chart.Series[0].Points[(int)i3].Color = aColor;
              }

              // Every 10 samples become one browser point: 7500 / 10 = 750 points per row. Each
              // point is the cube root of the sum of cubes divided by 6. iBlockSamples is a multiple of
              // 10, so no partial group carries over between blocks or rows.
              if(i3 % 10 == 9) { //browser chart
                Globals._frmMain.BROWSER_Chart.Series[(int)i].Points.AddXY(lChartPos, Math.Pow(squarerms/6, 1.0/3));
                Globals._frmMain.BROWSER_Chart.Series[(int)i].Points[(int)lChartPos].Color = aColor;
                squarerms = 0;
                lChartPos++;
              }
            }
          }//next lpt
        }//next i

        // The peak window uses the rounded lSecs, so markers line up with the samples actually
        // drawn.
        SetPeaks(lSecs);
      } catch (Exception se) {
        MessageBox.Show(se.Message, Globals.LgRM.GetString("Msg_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      if (lSecs == Globals.ECGexam.lDuration)//points de fin de record
        Globals._frmMain.ECG_Chart.Series[0].Points.AddXY(0, 0);

      Globals._frmMain.ECG_Chart.Invalidate();
      Globals._frmMain.BROWSER_Chart.Invalidate();
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Replaces the beat markers with one marker per peak inside the drawn window. Each marker is
    /// coloured by beat type and has a tooltip giving BPM and RR. AnPks grows by one element per
    /// peak found.
    /// </summary>
    public static void SetPeaks(long lSecs) {
      int nb = 0, j;
      lFirstPeakNb = -1;

      if (AnPks != null) {
        for (int i = 0; i <= AnPks.Length - 1; i++)
          Globals._frmMain.ECG_Chart.Annotations.Remove(AnPks[i]);
        AnPks = null;
      }

      for (int i = 0; i <= Globals.LstPeaksPos.Count - 1; i++) {
        // The window is in sample positions, from lSecs * ECG_SAMPLES up to ECG_PLOT_SECS seconds
        // later.
        if (Globals.LstPeaksPos[i] >= lSecs * Globals.ECG_SAMPLES & Globals.LstPeaksPos[i] < (lSecs + Globals.ECG_PLOT_SECS) * Globals.ECG_SAMPLES - 1) {
          if (lFirstPeakNb == -1) lFirstPeakNb = i;
          nb++;

          Array.Resize(ref AnPks, nb);
          AnPks[nb-1] = new TextAnnotation();
          // The name uses the index into the full peak list. This keeps it unique, so the lookup
          // by name below finds this marker.
          AnPks[nb-1].Name = "peak_" + i;
          // Offset from the left edge of the screen, plus 2 points. The marker is anchored only
          // when that point is among those drawn.
          j = (int)(Globals.LstPeaksPos[i]-lSecs * Globals.ECG_SAMPLES + 2);

          AnPks[nb-1].Alignment = ContentAlignment.MiddleCenter;
          AnPks[nb-1].Y = 2960;
          AnPks[nb-1].Width = 2;
          AnPks[nb-1].Height = 4;
          AnPks[nb-1].ForeColor = Globals.LstTypeColor[(int)Globals.LstTypes[i]];
          AnPks[nb-1].Font = new Font("Wingdings", 15f, FontStyle.Regular);
          AnPks[nb-1].Text = Globals.LstTypes[i] == Globals.TYPE_REMOVED ? "û" : "l";
          // The BPM is computed from the RR distance in milliseconds. For example, an RR of 800 ms
          // gives 60000 / 800 = 75 BPM.
          AnPks[nb-1].ToolTip = (60000 / Globals.LstRRdistances[i]).ToString("#0 BPM") + "\nRR: " + Globals.LstRRdistances[i] + " ms";
          AnPks[nb-1].Visible = true;
          AnPks[nb-1].AllowSelecting = true;
          AnPks[nb-1].IsMultiline = true;
          // A peak whose point was not drawn, for example past the end of a short record, gets no
          // anchor point.
          if (j < Globals._frmMain.ECG_Chart.Series[0].Points.Count) AnPks[nb-1].AnchorDataPoint = Globals._frmMain.ECG_Chart.Series[0].Points[j];
          Globals._frmMain.ECG_Chart.Annotations.Add(AnPks[nb-1]);
          Globals._frmMain.ECG_Chart.Annotations[AnPks[nb-1].Name].BringToFront();
        }
      }
    }

    /// <summary>
    /// Runs the live display. It switches to live mode, resets the trace to a window ending at
    /// XGraphTimePos, sends the "ECG" command, then keeps calling Draw_Live_Points until
    /// bECGliveDraw is cleared.
    /// </summary>
    public static void Open_ECG_Live() {
      Globals.intMode = Globals.ECG_LIVE_MODE;
      AnRuler.Visible = false;
      Globals._frmMain.ToolStripStatusLabel2.Text = Globals.LgRM.GetString("Plot_01");
      Globals._frmMain.ECG_Chart.Series[0].Points.Clear();

      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Minimum = XGraphTimePos - ECG_LIVE_NPTS;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Maximum = XGraphTimePos;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.Interval = 250;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorTickMark.Interval = 10;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.Interval = 50;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.ScaleView.ZoomReset();
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisY.ScaleView.ZoomReset();

      Globals._frmMain.ECG_Chart.Series[0].BorderWidth = 1;
      Globals._frmMain.ECG_Chart.Series[0].Color = Globals.LstTypeColor[Globals.TYPE_NORMAL];
      Globals._frmMain.ECG_Chart.Series[0].Points.AddXY(0, 0);

      // This method never sets bECGliveDraw itself. The caller must set it true first, or the loop
      // below exits at once.
      Serial.SerialCMD("ECG");

      while (Globals.bECGliveDraw)
        Draw_Live_Points(); //boucle de réception "temps réel"

      // Reached only after live drawing stops, for example through Close_ECG or a serial read
      // error in Draw_Live_Points.
      Globals._frmMain.ToolStripStatusLabel2.Text = "";
    }

    //reception données et affichage temps réel
    public static void Draw_Live_Points() {
      // Each call reads whatever the port has buffered and splits it on '\r'. Every complete frame
      // becomes one sample at X = XGraphTimePos. Semicolon fields give the ADC value, then
      // optionally the BPM, beat type, RR and probe values.
      string s = sLiveRemainder;
      string[] sFrame = null;
      string[] sValues = null;
      int iADC = 0;
      int z = 0;

      try {
        // DoEvents lets the form handle clicks, including the one that stops live drawing, while
        // Open_ECG_Live loops.
        Application.DoEvents();
        s += Serial.ComSerialPort.ReadExisting();
        if(string.IsNullOrEmpty(s)) return;
      } catch (Exception se) {
        Globals.bECGliveDraw = false;
        Globals.bECGliveRec = false;
        AnType.Visible = true;
        Serial.SerialDisconnect();
        MessageBox.Show(se.Message);
        return;
      }

      sFrame = s.Split('\r');

      // The last element is skipped because it is either an incomplete frame or empty after a
      // trailing '\r'. It is kept in sLiveRemainder below.
      for(int i = 0; i <= sFrame.Length - 2; i++) {
        // Removes the '\n' of a CR-LF line ending.
        sFrame[i] = sFrame[i].Replace("\n", "");
        // Only lines made of digits, spaces, minus signs, semicolons and dots are treated as
        // samples. Other lines are dropped and do not advance X.
        if(Regex.IsMatch(sFrame[i], "^[-0-9 ;.-]+$")) {
          sValues = sFrame[i].Split(';');

          iADC = Convert.ToInt32(sValues[0]) & 1023;

          Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Minimum = XGraphTimePos - ECG_LIVE_NPTS;
          Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.Maximum = XGraphTimePos;
          // Each sample moves the window by one, so the grid offsets step back by one, modulo 250
          // and 50. This makes the grid scroll with the trace. For example, a major offset of 0
          // becomes 249, then 248.
          Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = (Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset + 249) % 250;
          Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = (Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset + 49) % 50;

          // AddXY returns the index of the new point, which is used below to colour it.
          z = Globals._frmMain.ECG_Chart.Series[0].Points.AddXY(XGraphTimePos, iADC * Settings.Default.Conversion + Settings.Default.Offset);

          Globals._frmMain.ECG_Chart.Invalidate();

          //information BPM HRtype
          if (sValues.Count() > 2) {//not recovery mode
            Globals.iPeakBPM = Convert.ToInt32(sValues[1]);
            Globals.iPeakTypeLive = Convert.ToByte(sValues[2]);

            if (Globals.iPeakTypeLive == Globals.TYPE_NORMAL_N) Globals.iPeakTypeLive = Globals.TYPE_NORMAL;

            AnType.Text = "[" + Globals.LstTypeNames[Globals.iPeakTypeLive] + "]";

            // Artefact beats do not update the BPM text, the LED or the beep. A BPM of 0 leaves
            // the old BPM text showing.
            if (Globals.iPeakTypeLive != Globals.TYPE_ARTEFACT) {
              if (Globals.iPeakBPM > 0) AnBPM.Text = Globals.iPeakBPM + " BPM";
              iCountBPM = 25;
              if(Settings.Default.Beep) sndBeep.Play();
            }

            // The probe line needs at least eight fields and the Show_Probes setting.
            if (sValues.Length > 7 && Settings.Default.Show_Probes) {
              Globals._frmMain.ToolStripStatusLabel4.Text = string.Format("ADC={0,4}[{1,4}-{2,4}] RR={3,5} Type={4,1} HF={5,4} BF={6,4}", Convert.ToInt32(sValues[0]) & 1023, sValues[6], sValues[7], sValues[3], sValues[2], sValues[4], sValues[5]);
            }
          }

          // The colour comes from iPeakTypeLive, which carries over from earlier frames when this
          // one has no type.
          Globals._frmMain.ECG_Chart.Series[0].Points[z].Color = Globals.LstTypeColor[Globals.iPeakTypeLive];

          //LED BPM
          if (iCountBPM > 0) {
            AnHRLED.Visible = true;
            --iCountBPM;
            AnHRLED.Visible &= (iCountBPM != 0);
          }

          //information [*] sur le type de battement
          if (sValues.Length > 3) { //not recovery mode
            Globals.iPeakRRLive = Convert.ToUInt16(sValues[3]);
          }

          // The masked raw ADC value is recorded, not the converted display value.
          if (Globals.bECGliveRec) Processing.ECG_live_Save((ushort)iADC);

          //efface le premier point en dehors de l'intervale à l'écran
          while (Globals._frmMain.ECG_Chart.Series[0].Points[0].XValue < (XGraphTimePos - ECG_LIVE_NPTS)) {
            Globals._frmMain.ECG_Chart.Series[0].Points.RemoveAt(0);
          }

          ++XGraphTimePos;
        }
      }

      // When the data ended with '\r', the last element is empty, so nothing is carried over.
      if (!string.IsNullOrEmpty(s)) sLiveRemainder = sFrame[sFrame.Length - 1]; //conserve le dernier element (à cheval sur le prochain frame)
      AnTimer.Text = "▼ " + System.DateTime.Now.AddSeconds(-ECG_LIVE_SECS).ToString(Globals.LgRM.GetString("Date_03"));
      Application.DoEvents();
    }

    #endregion


    #region Plot (Browse)

    /// <summary>
    /// Puts the three statistics areas back to a fixed 0 to 12 axis, with one point at (0, 1) in
    /// each series.
    /// </summary>
    public static void Clear_History() {
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Minimum = 0;
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Maximum = 12; //fixed

      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.Minimum = 0;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.Maximum = 12; //fixed

      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.Minimum = 0;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.Maximum = 12; //fixed

      Globals._frmMain.GRAPH_Chart.Series[0].Points.Clear();
      Globals._frmMain.GRAPH_Chart.Series[0].Points.AddXY(0, 1);

      Globals._frmMain.GRAPH_Chart.Series[1].Points.Clear();
      Globals._frmMain.GRAPH_Chart.Series[1].Points.AddXY(0, 1);

      Globals._frmMain.GRAPH_Chart.Series[2].Points.Clear();
      Globals._frmMain.GRAPH_Chart.Series[2].Points.AddXY(0, 1);
    }

    /// <summary>
    /// Rebuilds the statistics charts from the peak lists. Series 0 gets the mean BPM per minute,
    /// series 1 the count of the selected beat type per minute, and series 2 that count per twelfth
    /// of the record. It returns false, with a message, when the record is shorter than
    /// ECG_MIN_TIME.
    /// </summary>
    public static bool Update_Stats() {
      bool bStats = false;
      DateTime dt = new DateTime();
      DateTime dtSeg = new DateTime();
      double dLen = 0;
      double imeanBPM = 0;
      long lBpmCnt = 0;
      long lArtCnt = 0;
      long lEvtCnt = 0;
      int k = 1;

      bStats = false;

      SetEvts();

      // The header shows the mean BPM computed from the record's mean RR in milliseconds.
      AnHRV.Text = Globals.LgRM.GetString("FrmMain_Mn_54") + (60000/Globals.ECGexam.dRRmean).ToString("##0") + " BPM  -  " + Globals.LgRM.GetString("FrmMain_Mn_55") + Globals.ECGexam.dDate.ToString(Globals.LgRM.GetString("Date_04"));
      // lDuration / 12 divides as integers before the result is stored as a double.
      dLen = Globals.ECGexam.lDuration / 12;

      Globals._frmMain.GRAPH_Chart.Series[0].Points.Clear();
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.LabelStyle.Format = Globals.LgRM.GetString("Date_05");
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisY.LabelStyle.Format = "{## ##0}";

      // The X axes are in OLE Automation dates, running from the recording start to its end time.
      // The other two areas copy these limits.
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Minimum = Globals.ECGexam.dDate.ToOADate();
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Maximum = Utility.GetDate(Globals.ECGexam.lEpoch + Globals.ECGexam.lDuration, true).ToOADate();
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.MajorGrid.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.MajorTickMark.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.LabelStyle.Interval = dLen;

      //second chart
      Globals._frmMain.GRAPH_Chart.Series[1].Points.Clear();
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.LabelStyle.Format = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.LabelStyle.Format;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisY.LabelStyle.Format = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisY.LabelStyle.Format;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.Minimum = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Minimum;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.Maximum = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Maximum;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.MajorTickMark.Enabled = true;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.MajorGrid.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.MajorTickMark.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[1].AxisX.LabelStyle.Interval = dLen;

      //third chart
      Globals._frmMain.GRAPH_Chart.Series[2].Points.Clear();
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.LabelStyle.Format = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.LabelStyle.Format;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.Minimum = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Minimum;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.Maximum = Globals._frmMain.GRAPH_Chart.ChartAreas[0].AxisX.Maximum;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.MajorTickMark.Enabled = true;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.MajorGrid.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.MajorTickMark.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.LabelStyle.Interval = dLen;
      Globals._frmMain.GRAPH_Chart.ChartAreas[2].AxisX.LabelStyle.IsEndLabelVisible = true;

      Globals._frmMain.GRAPH_Chart.Cursor = Cursors.Cross;

      dtSeg = Globals.ECGexam.dDate;
      if(Globals.ECGexam.lDuration >= Globals.ECG_MIN_TIME) {
        imeanBPM = 0;
        lBpmCnt = 0;
        lArtCnt = 0;
        lEvtCnt = 0;
        for(int i=0; i <= Globals.LstPeaksPos.Count - 1; i++) {
          dt = Globals.ECGexam.dDate.AddSeconds(Globals.LstPeaksPos[i] / Globals.ECG_SAMPLES); //lecture type et rr
          // Artefacts and peaks with no RR distance are left out of the BPM average. Every peak of
          // the selected type is counted for both series 1 and series 2.
          if(Globals.LstTypes[i] != Globals.TYPE_ARTEFACT && Globals.LstRRdistances[i] > 0) {
            imeanBPM += Globals.LstRRdistances[i];
            lBpmCnt += 1;
          }
          if(Globals.LstTypes[i] == Globals.intTypeSel) {
            lArtCnt += 1;
            lEvtCnt += 1;
          }

          // A minute is flushed at the first peak past dtSeg + 1 minute, or at the last peak.
          // Because dtSeg advances by only one minute per flush, after a longer gap the next peaks
          // each flush until it catches up.
          if(dt > dtSeg.AddMinutes(1) | (i == Globals.LstPeaksPos.Count - 1)) {
            // The mean BPM is the beat count over the summed RR. For example, 70 beats with RR
            // totalling 56000 ms give 60000 * 70 / 56000 = 75.
            imeanBPM = 60000 * lBpmCnt / imeanBPM;

            // Points are plotted 30 seconds before the flushing peak, near the middle of the
            // minute.
            Globals._frmMain.GRAPH_Chart.Series[0].Points.AddXY(dt.AddSeconds(-30), imeanBPM);
            Globals._frmMain.GRAPH_Chart.Series[1].Points.AddXY(dt.AddSeconds(-30), lArtCnt);
            imeanBPM = 0;
            lArtCnt = 0;
            lBpmCnt = 0;

            // This check runs only when a minute is flushed. The point sits at the middle of
            // twelfth k: for a 3600 s record, the first bin ends at 300 s and is plotted at 150 s.
            if ((dt > Globals.ECGexam.dDate.AddSeconds(k * Globals.ECGexam.lDuration / 12)) || (i == Globals.LstPeaksPos.Count-1)) {
              Globals._frmMain.GRAPH_Chart.Series[2].Points.AddXY(Globals.ECGexam.dDate.AddSeconds((k * Globals.ECGexam.lDuration / 12) - Globals.ECGexam.lDuration / 24), lEvtCnt);
              lEvtCnt = 0;
              k++;
            }
            dtSeg = dtSeg.AddMinutes(1);
          }
        }
        bStats = true;
      } else {
        MessageBox.Show(Globals.LgRM.GetString("Plot_02"), Globals.LgRM.GetString("Msg_Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      // When the selected type never occurs, or there are no peaks at all, the affected series get
      // a single point at (0, 100).
      if (Globals.lRRtypeCount[Globals.intTypeSel] == 0) //if no beat in the record
        Globals._frmMain.GRAPH_Chart.Series[2].Points.AddXY(0, 100);

      if (Globals.LstPeaksPos.Count == 0) { //if no beat in the record
        Globals._frmMain.GRAPH_Chart.Series[0].Points.AddXY(0, 100);
        Globals._frmMain.GRAPH_Chart.Series[1].Points.AddXY(0, 100);
      }

      Globals._frmMain.GRAPH_Chart.Invalidate();

      return bStats;
    }

    /// <summary>
    /// Removes the previous event markers, then adds one marker per entry in LstEventsPos. Each
    /// tooltip holds the event description and its clock time.
    /// </summary>
    public static void SetEvts() {
      if(AnEvt != null) {
        for(int i=0; i <= AnEvt.Length - 1; i++)
          Globals._frmMain.GRAPH_Chart.Annotations.Remove(AnEvt[i]);
        AnEvt = null;
      }

      AnEvt = new TextAnnotation[Globals.LstEventsPos.Count];
      for(int i=0; i <= Globals.LstEventsPos.Count - 1; i++) {
        AnEvt[i] = new TextAnnotation();
        // The event's position in seconds is scaled linearly across the chart width. An event at
        // half the duration lands at 6.9 + 44.8 = 51.7.
        AnEvt[i].X = (89.6 * ((double)Globals.LstEventsPos[i] / Globals.ECGexam.lDuration)) + 6.9;
        AnEvt[i].Alignment = ContentAlignment.MiddleLeft;
        AnEvt[i].Y = 26.5;
        AnEvt[i].Width = 1;
        AnEvt[i].ForeColor = Color.DarkGreen;
        AnEvt[i].Font = new Font("Wingdings", 11, FontStyle.Regular);
        AnEvt[i].ToolTip = Globals.LstEventsDesc[i] + "\n" + Globals.ECGexam.dDate.AddSeconds(Globals.LstEventsPos[i]).ToString("HH:mm:ss");
        AnEvt[i].Text = '¹' + "\n" + 't';
        AnEvt[i].AllowSelecting = false;
        AnEvt[i].Visible = true;
        Globals._frmMain.GRAPH_Chart.Annotations.Add(AnEvt[i]);
      }
    }

    #endregion


    #region UI

    /// <summary>
    /// Any name other than "Set Green" or "Set Gray" falls back to the rose set. The bold colour
    /// goes to the form's scale annotations, and the light and minor colours go to the ECG grid and
    /// the ten browser areas.
    /// </summary>
    public static void Set_Grid_Color(string ColorSet) {
      Color clrBold = new Color();
      Color clrLight = new Color();
      Color clrMinor = new Color();

      switch(ColorSet) {
        case "Set Green":
          clrBold = Color.LimeGreen;
          clrLight = Color.LightGreen;
          clrMinor = Color.PaleGreen;
          break;
        case "Set Gray":
          clrBold = Color.DimGray;
          clrLight = Color.LightGray;
          clrMinor = Color.Gainsboro;
          break;
        default://"Set Rose"
          clrBold = Color.LightCoral;
          clrLight = Color.Pink;
          clrMinor = Color.LightPink;
          break;
      }

      Globals._frmMain.ECG_Chart.Annotations["TaAmplitude"].ForeColor = clrBold;
      Globals._frmMain.ECG_Chart.Annotations["TaSpeed"].ForeColor = clrBold;
      Globals._frmMain.ECG_Chart.Annotations["TaScaleX"].ForeColor = clrBold;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MajorGrid.LineColor = clrLight;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisX.MinorGrid.LineColor = clrMinor;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisY.MajorGrid.LineColor = clrLight;
      Globals._frmMain.ECG_Chart.ChartAreas[0].AxisY.MinorGrid.LineColor = clrMinor;

      for (int i = 0; i <= 9; i++) {
        Globals._frmMain.BROWSER_Chart.ChartAreas[i].BorderColor = clrLight;
        Globals._frmMain.BROWSER_Chart.ChartAreas[i].AxisX.MajorGrid.LineColor = clrMinor;
        Globals._frmMain.BROWSER_Chart.ChartAreas[i].AxisY.MajorGrid.LineColor = clrMinor;
      }
    }
    #endregion
  }
}
