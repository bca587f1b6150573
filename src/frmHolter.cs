/*
 * Configures a Holter recorder over a serial link. On load it fills the controls from
 * Settings.Default and from the device's replies to STANDBY, FREE and BATTERY. On OK it stores the
 * chosen options and sends the commands that start a recording. BattLevel serves the load handler
 * and both battery-type handlers, because its formula depends on Settings.Default.Rechargeable, so
 * that flag must be set before the level is read again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    public partial class frmHolter
    {
        public frmHolter()
        {
            InitializeComponent();
        }

        void FrmHolterLoad(object sender, EventArgs e)
        {
            CenterToParent();
            // Runs before the device is queried, so the localized texts replace the designer texts
            // first and BattLevel can still overwrite LbCheckBatt's text with a voltage
            // afterwards.
            Lang_Form();

            // Set recording resolution
            if (Settings.Default.High_resolution)
                RbHighRes.Checked = true;
            else
                RbLowRes.Checked = true;

            ChkClear.Checked = Settings.Default.Clear_files;

            // get free space from SD card
            Serial.SerialCMD("STANDBY", 100);
            // A reply of fewer than two lines leaves the label as it is. The first space-separated
            // token of the second line is the free space, e.g. "18%" turns red because 18 < 25.
            string[] lines = Serial.SerialCMD("FREE",1000).Split('\n');
            if (lines.Length > 1)
            {
                LbSpace.Text = lines[1].Replace("\r", "").Split(' ')[0];

                if (Convert.ToDecimal(LbSpace.Text.Replace("%","")) < 25)
                    LbSpace.ForeColor = Color.Red;
            }

            // set battery level
            ProgressBar1.Value = BattLevel();

            // select batteries type
            if (Settings.Default.Rechargeable)
                RbNIMH.Checked = true;
            else
                RbAKLN.Checked = true;

            // select recording time
            switch (Settings.Default.Recording)
            {
                // A stored duration other than these six leaves the time buttons as the designer
                // set them, and OK then stores no new Recording value unless the user picks one.
                case 2:
                    Rb2h.Checked = true;
                    break;
                case 4:
                    Rb4h.Checked = true;
                    break;
                case 8:
                    Rb8h.Checked = true;
                    break;
                case 12:
                    Rb12h.Checked = true;
                    break;
                case 18:
                    Rb18h.Checked = true;
                    break;
                case 24:
                    Rb24h.Checked = true;
                    break;
            }         
        }

        /// <summary>
        /// Checking a battery button in the load handler also raises this handler, so the level is
        /// read from the device again using the formula for the selected type.
        /// </summary>
        void RbAKLNCheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.Rechargeable = false;
            // update battery level
            ProgressBar1.Value = BattLevel();
        }

        void RbNIMHCheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.Rechargeable = true;
            // update battery level
            ProgressBar1.Value = BattLevel();
        }

        /// <summary>
        /// icon works as a flag: Warning means the battery percentage is below the minimum for the
        /// chosen duration, e.g. 8h with 35% gives 35 &lt; 41, which adds warning FrmHolter_11.
        /// </summary>
        void OK_ButtonClick(object sender, EventArgs e)
        {
            string sWarnings = "" ;
            // Asterisk stands for no warning yet; the message box below is always shown with
            // Asterisk, so this value only decides whether FrmHolter_11 is added to the text.
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;

            // Record duration
            if (Rb2h.Checked)
            {
                // Recording is written to Settings here, before the user confirms, so it keeps the
                // new value even if the dialog is cancelled.
                Settings.Default.Recording = 2;
                if (ProgressBar1.Value < 12)
                    icon = MessageBoxIcon.Warning;
            }
            if (Rb4h.Checked)
            {
                Settings.Default.Recording = 4;
                if (ProgressBar1.Value < 27)
                    icon = MessageBoxIcon.Warning;
            }
            if (Rb8h.Checked)
            {
                Settings.Default.Recording = 8;
                if (ProgressBar1.Value < 41)
                    icon = MessageBoxIcon.Warning;
            }
            if (Rb12h.Checked)
            {
                Settings.Default.Recording = 12;
                if (ProgressBar1.Value < 56)
                    icon = MessageBoxIcon.Warning;
            }
            if (Rb18h.Checked)
            {
                Settings.Default.Recording = 18;
                if (ProgressBar1.Value < 73)
                    icon = MessageBoxIcon.Warning;
            }
            if (Rb24h.Checked)
            {
                Settings.Default.Recording = 24;
                if (ProgressBar1.Value < 90)
                    icon = MessageBoxIcon.Warning;
            }

            if (icon == MessageBoxIcon.Warning)
                sWarnings += Globals.LgRM.GetString("FrmHolter_11");

            if (ChkClear.Checked)
            {
                sWarnings += Globals.LgRM.GetString("FrmHolter_10");
                icon = MessageBoxIcon.Warning;
            }

            // Button2 (Cancel) is the default button, so pressing Enter cancels instead of
            // starting the recording.
            if (MessageBox.Show(Globals.LgRM.GetString("FrmHolter_12") + sWarnings + Globals.LgRM.GetString("FrmHolter_13"),
                Globals.LgRM.GetString("Msg_Device"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                
                // STANDBY goes first, then the optional CLEAR, the clock, the resolution, the
                // duration in seconds (for example, 8 h sends X28800) and finally the parameter
                // list.
                Serial.SerialCMD("STANDBY", 100);
                // erase previous record
                if (ChkClear.Checked)
                    Serial.SerialCMD("CLEAR", 100);

                // set date
                Serial.SerialCMD("T" + Utility.GetUnixTimestamp(DateTime.UtcNow),100);

                // set resolution
                Serial.SerialCMD(RbHighRes.Checked ? "HIRES" : "LORES", 100);
                // Unlike Recording, the resolution is stored only after the user confirms.
                Settings.Default.High_resolution = RbHighRes.Checked;

                // record duration
                Serial.SerialCMD("X" + Settings.Default.Recording * 3600,-1);

                // set infos
                Serial.SerialCMD("PARAMS;" + (int)(Settings.Default.Batt_Convert * 1000) 
                    + ";" + Settings.Default.D_Max_HF + ";" + Settings.Default.D_Min_BF 
                    + ";" + Settings.Default.D_Max_BF + ";" + Settings.Default.D_Min_ADC 
                    + ";" + Settings.Default.D_Max_ADC + ";" + Settings.Default.D_Refractory 
                    + ";" + 60000 / Settings.Default.D_Bradycardia 
                    + ";" + 60000 /Settings.Default.D_Tachycardia
                    + ";" + (int)(Settings.Default.D_Extrasystole * 100)
                    + ";" + Settings.Default.D_Pause*1000, -1);

                // Set before Close so the caller sees OK; the cancel path returns above and leaves
                // the form open.
                DialogResult = DialogResult.OK;
            }
            else
                return;

            Close();
        }

        void Cancel_ButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Asks the device for its battery voltage in millivolts and turns it into a 0 to 100
        /// percentage for the progress bar.
        /// </summary>
        int BattLevel()
        {
            int level = 0;

            // get battery voltage
            string[] lines = Serial.SerialCMD("BATTERY", 200).Replace("\r", "").Split('\n');

            level = 0;
            // Split always yields at least one element, so lines[0] exists; an empty first line
            // returns 0 and leaves the bar colour and the warning label unchanged.
            if (!string.IsNullOrEmpty(lines[0]))
            {
                level = Convert.ToInt32(lines[0]);
                // The division is done in double and truncated by the cast; for example, an
                // alkaline reading of 5462 gives (5462 - 4900) / 11.25 = 49.95, which becomes 49,
                // while NiMH 5250 gives 100.
                level = Settings.Default.Rechargeable ? (int)((level - 4500) / 7.5) : (int)((level - 4900) / 11.25);

                // Readings below the base voltage give negative values, which are clamped here;
                // the upper clamp caps readings above 5250 for NiMH and 6025 for alkaline.
                if (level <= 0)
                    level = 0;

                if (level > 100)
                    level = 100;

                ProgressBar1.ForeColor = level == 0 ? Color.OrangeRed : Color.LimeGreen;

                // check level
                LbCheckBatt.Visible = (level <= 0);

                // With Show_Probes on, the label is always visible and shows the raw voltage
                // instead of the warning, for example 5462 becomes "5.462 Volts".
                if (Settings.Default.Show_Probes)
                {
                    LbCheckBatt.Visible = true;
                    LbCheckBatt.Text = String.Format("{0:0.000} Volts", Convert.ToDecimal(lines[0]) / 1000);
                }
            }
            return level;
        }

        /// <summary>
        /// Replaces the designer captions with strings from Globals.LgRM, keyed FrmHolter_01 to
        /// FrmHolter_15.
        /// </summary>
        void Lang_Form()
        {
            // Holter configuration
            Text = Globals.LgRM.GetString("FrmHolter_01");

            LbDesc.Text = Globals.LgRM.GetString("FrmHolter_02");
            RbHighRes.Text = Globals.LgRM.GetString("FrmHolter_03");
            RbLowRes.Text = Globals.LgRM.GetString("FrmHolter_14");
            ChkClear.Text = Globals.LgRM.GetString("FrmHolter_04");
            LbBatt.Text = Globals.LgRM.GetString("FrmHolter_05");

            RbAKLN.Text = Globals.LgRM.GetString("FrmHolter_06");
            RbNIMH.Text = Globals.LgRM.GetString("FrmHolter_07");

            LbTime.Text = Globals.LgRM.GetString("FrmHolter_08");
            LbCheckBatt.Text = Globals.LgRM.GetString("FrmHolter_09");

            // A new ToolTip is created on each call; this form calls Lang_Form only once, from the
            // load handler.
            ToolTip t = new ToolTip();
            t.SetToolTip(OK_Button, Globals.LgRM.GetString("FrmHolter_15"));
       }
    }
}
