/*
 * Builds a read-only text report from the shared Globals state when the form loads: exam times,
 * efficiency, heart rates and per-type beat counts on the first tab, then the stored thresholds
 * and raw parameters on the second, and the stored exam information on the third. Lang_Form runs
 * first and strips the second and third tabs. Each is added back, in that order, only when the
 * first entry of Globals.LstParams or Globals.LstInfo is non-null. The per-type counts in
 * Globals.lRRtypeCount are rebuilt on every load.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace ECG_Logger_Viewer
{
    public partial class frmReport : Form
    {
        public frmReport()
        {
            InitializeComponent();
        }

        void FrmReportLoad(object sender, EventArgs e)
        {
            this.CenterToParent();

            Lang_Form();

            long i;

            // Globals.lRRtypeCount is shared, so clearing it first keeps a second opening of the
            // report from adding its counts on top of the first.
            Array.Clear(Globals.lRRtypeCount, 0, Globals.lRRtypeCount.Length);

            // Each peak's type is read from LstTypes at the same index and used as the index into
            // lRRtypeCount, so LstTypes needs at least as many entries as LstPeaksPos.
            for (i = 0; i <= Globals.LstPeaksPos.Count - 1; i++)
            {
                Globals.lRRtypeCount[Globals.LstTypes[(int)i]]++;
            }

            // Rapport only
            string szText = "\n";

            // The share of peaks not classed as artefacts: 1000 peaks with 50 artefacts give 1 -
            // 0.05 = 0.95. With no peaks this is 0/0 (NaN), but it is only used inside the branch
            // that needs peaks.
            double dEfficiency = 1 - ((double)Globals.lRRtypeCount[Globals.TYPE_ARTEFACT] / Globals.LstPeaksPos.Count);

            szText += Globals.LgRM.GetString("FrmReport_01") + "\t" + Globals.ECGexam.dDate.ToString(Globals.LgRM.GetString("Date_06")) + "\n";
            // The end time is worked out as the start epoch plus the duration in seconds, rather
            // than read from a stored end date.
            szText = szText + Globals.LgRM.GetString("FrmReport_02") + "\t" + Utility.GetDate(Globals.ECGexam.lEpoch + Globals.ECGexam.lDuration, true).ToString(Globals.LgRM.GetString("Date_06")) + "\n";
            szText = szText + Globals.LgRM.GetString("FrmReport_03") + "\t" + TimeSpan.FromSeconds(Globals.ECGexam.lDuration).ToString(Globals.LgRM.GetString("Date_07")) + "\n";

            if (Globals.LstPeaksPos.Count > 0)
            {
                // The usable recording time is the total scaled by the efficiency: 3600 s at 0.95
                // gives 3420 s.
                szText = szText + Globals.LgRM.GetString("FrmReport_04") + "\t" + TimeSpan.FromSeconds(Globals.ECGexam.lDuration * dEfficiency).ToString(Globals.LgRM.GetString("Date_07")) + "\n";
                // Convert.ToInt32 rounds to the nearest whole percent, with exact halves going to
                // the even value.
                szText = szText + Globals.LgRM.GetString("FrmReport_05") + "\t" + (Convert.ToInt32(dEfficiency * 100)).ToString() + " %\n";

                szText += "\n";

                // Dividing 60000 by an RR interval in milliseconds gives beats per minute, so the
                // longest interval gives the lowest rate: 1200 gives 50. The guard also keeps zero
                // out of the divisor.
                if (Globals.ECGexam.dRRmax > 0)
                {
                    szText = szText + Globals.LgRM.GetString("FrmReport_06") + "\t" + string.Format("{0,7:### ##0}", 60000 / Globals.ECGexam.dRRmax);
                    szText = szText + "\t" + Utility.GetDate(Globals.ECGexam.lRRmaxDate, true).ToString(Globals.LgRM.GetString("Date_06")) + "\n";
                }

                // The shortest interval gives the highest rate: 400 gives 150. The line is left
                // out when dRRmin is 10000 or more.
                if (Globals.ECGexam.dRRmin < 10000)
                {
                    szText = szText + Globals.LgRM.GetString("FrmReport_07") + "\t" + string.Format("{0,7:### ##0}", 60000 / Globals.ECGexam.dRRmin);
                    szText = szText + "\t" + Utility.GetDate(Globals.ECGexam.lRRMinDate, true).ToString(Globals.LgRM.GetString("Date_06")) + "\n";
                }

                if (Globals.ECGexam.dRRmean > 0)
                {
                    szText = szText + Globals.LgRM.GetString("FrmReport_08") + "\t" + string.Format("{0,7:### ##0}", 60000 / Globals.ECGexam.dRRmean) + "\n";
                }

                szText = szText + Globals.LgRM.GetString("FrmReport_09") + "\t" + string.Format("{0,7:### ##0}", Globals.LstPeaksPos.Count) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_10") + "\t" + string.Format("{0,7:### ##0}", Globals.lRRtypeCount[Globals.TYPE_ARTEFACT]) + "\n";

                szText += "\n";
                // Header for the per-type table. Each row after it starts with the type name and a
                // tab, and for every type except normal beats the rest of the row comes from
                // Processing.ECG_Stats.
                szText = szText + Globals.LgRM.GetString("FrmReport_11") + "\t" + Globals.LgRM.GetString("FrmReport_18") + "\t" + Globals.LgRM.GetString("FrmReport_19") + "\t "
                    + Globals.LgRM.GetString("FrmReport_20") + "\n";
                szText += "────────────────────────────────────────────────────────────\n";
                          
                szText = szText + Globals.LgRM.GetString("FrmReport_12") + "\t" + string.Format("{0,7:### ##0}", Globals.lRRtypeCount[Globals.TYPE_NORMAL]) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_13") + "\t" + Processing.ECG_Stats(Globals.TYPE_EXSYS) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_14") + "\t" + Processing.ECG_Stats(Globals.TYPE_PAUSE) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_15") + "\t" + Processing.ECG_Stats(Globals.TYPE_BRADY) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_16") + "\t" + Processing.ECG_Stats(Globals.TYPE_TACHY);
            }
            else
            {
                // With no peaks, this single message replaces all the statistics.
                szText += "\n" + Globals.LgRM.GetString("FrmReport_17");
            }

            RichTextBox1.Text = szText;

            // Params       
            szText = "\n" + Globals.LgRM.GetString("FrmReport_23").ToUpper() + " (" + Globals.LgRM.GetString("FrmReport_31") + ") :\n\n";

            // Lang_Form removed this tab, so adding it here places it after the report tab and
            // ahead of the information tab, which is added later.
            if (Globals.LstParams[0] != null)
            {
                TabControl1.TabPages.Add(TabPage2);
                TabPage2.Text = Globals.LgRM.GetString("FrmReport_23");

                szText = szText + Globals.LstTypeNames[Globals.TYPE_BRADY] + "\t\t" + Globals.LgRM.GetString("FrmLegend_05") + " < " + Globals.LstParams[8] + " BPM\n";
                szText = szText + Globals.LstTypeNames[Globals.TYPE_TACHY] + "\t\t" + Globals.LgRM.GetString("FrmLegend_05") + " > " + Globals.LstParams[9] + " BPM\n";
                // Any comma is turned into a dot before the invariant-culture parse, so both "0,8"
                // and "0.8" are read. The "#0%" format multiplies by 100, so 0.8 prints as "80%".
                szText = szText + Globals.LstTypeNames[Globals.TYPE_EXSYS] + "\t" + Globals.LgRM.GetString("FrmLegend_04") + " < " + decimal.Parse(Globals.LstParams[6].Replace(",", "."), CultureInfo.InvariantCulture).ToString("#0%") + "\n";
                szText = szText + Globals.LstTypeNames[Globals.TYPE_PAUSE] + "\t\t\t" + Globals.LgRM.GetString("FrmLegend_04") + " > " + decimal.Parse(Globals.LstParams[7].Replace(",", "."), CultureInfo.InvariantCulture).ToString("#0 sec") + "\n";

                szText = szText + "\n---\n\n";

                // The raw parameters are printed exactly as stored, with no parsing.
                szText = szText + "Max_HF : \t\t" + Globals.LstParams[0] + "\n";
                szText = szText + "Min_BF : \t\t" + Globals.LstParams[1] + "\n";
                szText = szText + "Max_BF : \t\t" + Globals.LstParams[2] + "\n";
                szText = szText + "Min_ADC : \t\t" + Globals.LstParams[3] + "\n";
                szText = szText + "Max_ADC : \t\t" + Globals.LstParams[4] + "\n";
                szText = szText + "Refractory : \t\t" + Globals.LstParams[5] + "\n";

                RichTextBox2.Text = szText;
            }
            else
            {
                TabControl1.TabPages.Remove(TabPage2);
            }

            szText = "\n" + Globals.LgRM.GetString("FrmReport_24").ToUpper() + " (" + Globals.LgRM.GetString("FrmReport_31") + ") :\n";

            if (Globals.LstInfo[0] != null)
            {
                TabControl1.TabPages.Add(TabPage3);
                TabPage3.Text = Globals.LgRM.GetString("FrmReport_24");

                szText += "\n" + Globals.LgRM.GetString("FrmPatient_03") + "\t\t" + Globals.LstInfo[0];

                szText += "\n\n" + Globals.LgRM.GetString("Print_05") + "\t\t";

                // LstInfo[1] is read as a boolean, so a value of "True" or "False" (in any case)
                // picks which of the two texts is shown.
                if (Convert.ToBoolean(Globals.LstInfo[1]))
                {
                    szText += Globals.LgRM.GetString("FrmInfo_06");
                }
                else 
                {
                    szText += Globals.LgRM.GetString("FrmInfo_07");
                }

                // LstInfo[3], [9] and [7] hold epoch values that are converted to unsigned
                // integers before being turned into dates.
                szText += "\n" + Globals.LgRM.GetString("FrmReport_25") + "\t\t" + Utility.GetDate(Convert.ToUInt32(Globals.LstInfo[3].Replace(",", "."), CultureInfo.InvariantCulture), true).ToString(Globals.LgRM.GetString("Date_06"));
                szText = szText + "\n" + Globals.LgRM.GetString("FrmReport_32") + "\t\t" + Globals.LstInfo[2] + "\n";
                // LstInfo[4] is a duration in seconds.
                szText = szText + "\n" + Globals.LgRM.GetString("Print_04") + "\t\t" + TimeSpan.FromSeconds(Convert.ToUInt32(Globals.LstInfo[4])).ToString(Globals.LgRM.GetString("Date_07")) + "\n\n";

                // As in the report tab, 60000 divided by the stored interval gives a rate: 800
                // gives 75. A stored zero makes the decimal division throw.
                szText = szText + Globals.LgRM.GetString("FrmReport_26") + "\t\t" + string.Format("{0:##0}", (60000 / Convert.ToDecimal(Globals.LstInfo[5].Replace(",", "."), CultureInfo.InvariantCulture))) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_27") + "\t\t" + string.Format("{0:##0}", (60000 / Convert.ToDecimal(Globals.LstInfo[8].Replace(",", "."), CultureInfo.InvariantCulture))) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_28") + "\t\t" + Utility.GetDate(Convert.ToUInt32(Globals.LstInfo[9].Replace(",", "."), CultureInfo.InvariantCulture), true).ToString(Globals.LgRM.GetString("Date_06")) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_29") + "\t\t" + string.Format("{0:##0}", (60000 / Convert.ToDecimal(Globals.LstInfo[6].Replace(",", "."), CultureInfo.InvariantCulture))) + "\n";
                szText = szText + Globals.LgRM.GetString("FrmReport_30") + "\t\t" + Utility.GetDate(Convert.ToUInt32(Globals.LstInfo[7].Replace(",", "."), CultureInfo.InvariantCulture), true).ToString(Globals.LgRM.GetString("Date_06")) + "\n";

                RichTextBox3.Text = szText;
            }
            else
            {
                TabControl1.TabPages.Remove(TabPage3);
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel and also makes it the form's
        /// CancelButton, so Escape closes the form the same way.
        /// </summary>
        void OKButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Cultures

        void Lang_Form()
        {
            this.Text = Globals.LgRM.GetString("FrmReport_21");

            TabPage1.Text = Globals.LgRM.GetString("FrmReport_22");

            TabControl1.TabPages[0].BackColor = System.Drawing.Color.White;

            // Both optional tabs start out removed, so FrmReportLoad adds back only the ones that
            // have data.
            TabControl1.TabPages.Remove(TabPage2);
            TabControl1.TabPages.Remove(TabPage3);
        }

        #endregion
    }
}
