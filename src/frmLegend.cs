/*
 * Builds a colour legend for the eight beat type codes and labels each one with the rule it stands
 * for. The rows are created in the Load handler, and Lang_Form then fills in their texts.
 * Lang_Form has to run after the rows exist, because it writes into the label arrays. The rule
 * texts are built from the current Settings values when the form loads, so they show the
 * thresholds in effect at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// |------------------------------------------------------------|
// |                                                            |
// |                   LEGEND FORMULARY                         |
// |                                                            |
// |------------------------------------------------------------|
namespace ECG_Logger_Viewer
{
    public class frmLegend : Form
    {
        /// <summary>
        /// Column headers for the name and rule columns, created in InitializeComponent at x 50 and
        /// x 205, the same x positions as the row labels below them.
        /// </summary>
        internal Label LbType;
        internal Label LbRule;
        // one row per beat type code (0 to 7): colour, name, rule
        internal Panel[] PnColors = new Panel[8];
        internal Label[] LbNames = new Label[8];
        internal Label[] LbRules = new Label[8];
        //--------------------------------------------------------
        public frmLegend()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------
        // Load
        //--------------------------------------------------------
        void FrmLegendLoad(object sender, EventArgs e)
        {
            // Code i takes its colour from Globals.LstTypeColor[i] and its name from
            // Globals.LstTypeNames[i], so both lists need at least eight entries. Rows sit 24 px
            // apart starting at y 38, so the last row is at y 206 and fits inside the 236 px
            // client height.
            for (int i = 0; i <= 7; i++)
            {
                PnColors[i] = new Panel();
                PnColors[i].BackColor = Globals.LstTypeColor[i];
                PnColors[i].BorderStyle = BorderStyle.FixedSingle;
                PnColors[i].Location = new Point(12, 38 + i * 24);
                PnColors[i].Size = new Size(30, 16);
                LbNames[i] = new Label();
                LbNames[i].Location = new Point(50, 38 + i * 24);
                LbNames[i].Size = new Size(150, 18);
                LbRules[i] = new Label();
                LbRules[i].Location = new Point(205, 38 + i * 24);
                LbRules[i].Size = new Size(430, 18);
                Controls.Add(PnColors[i]);
                Controls.Add(LbNames[i]);
                Controls.Add(LbRules[i]);
            }
            // This call comes after the loop because it sets the Text of labels created there.
            Lang_Form();
        }

        //--------------------------------------------------------
        // Language
        //--------------------------------------------------------
        void Lang_Form()
        {
            Text = Globals.LgRM.GetString("FrmLegend_01");
            LbType.Text = Globals.LgRM.GetString("FrmLegend_02");
            LbRule.Text = Globals.LgRM.GetString("FrmLegend_03");
            for (int i = 0; i <= 7; i++)
                LbNames[i].Text = Globals.LstTypeNames[i];
            // The rules under the current ECG file processing settings.
            LbRules[0].Text = Globals.LgRM.GetString("FrmLegend_06") + ": HF > " + Settings.Default.Max_HF
                + ", BF < " + Settings.Default.Min_BF + " | > " + Settings.Default.Max_BF
                + ", ADC < " + Settings.Default.Min_ADC + " | > " + Settings.Default.Max_ADC;
            LbRules[1].Text = Globals.LgRM.GetString("FrmLegend_07");
            // As written, the normal range includes both limits, so a rate equal to Bradycardia or
            // Tachycardia reads as row 2 and not as row 3 or 4.
            LbRules[2].Text = Settings.Default.Bradycardia + " BPM <= " + Globals.LgRM.GetString("FrmLegend_05") + " <= " + Settings.Default.Tachycardia + " BPM";
            LbRules[3].Text = Globals.LgRM.GetString("FrmLegend_05") + " < " + Settings.Default.Bradycardia + " BPM";
            LbRules[4].Text = Globals.LgRM.GetString("FrmLegend_05") + " > " + Settings.Default.Tachycardia + " BPM";
            // "#0%" scales by 100, so 0.7 shows as "70%" of the previous R-R distance.
            LbRules[5].Text = Globals.LgRM.GetString("FrmLegend_04") + " < " + Settings.Default.Extrasystole.ToString("#0%");
            LbRules[6].Text = Globals.LgRM.GetString("FrmLegend_04") + " > " + Settings.Default.Pause + " sec";
            LbRules[7].Text = Globals.LgRM.GetString("FrmLegend_08");
        }

        //-------------------------------------------------------------
        // Initialize component
        //-------------------------------------------------------------
        private void InitializeComponent()
        {
            LbType = new Label();
            LbRule = new Label();
            SuspendLayout();
            // 
            // LbType
            // 
            LbType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            LbType.Location = new Point(50, 12);
            LbType.Name = "LbType";
            LbType.Size = new Size(150, 18);
            // 
            // LbRule
            // 
            LbRule.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            LbRule.Location = new Point(205, 12);
            LbRule.Name = "LbRule";
            LbRule.Size = new Size(430, 18);
            // 
            // frmLegend
            // 
            BackColor = Color.White;
            ClientSize = new Size(645, 236);
            Controls.Add(LbType);
            Controls.Add(LbRule);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmLegend";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Legend";
            Load += FrmLegendLoad;
            ResumeLayout(false);
        }
    }
}
