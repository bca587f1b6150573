namespace ECG_Logger_Viewer
{
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public Settings()
        {
            // Mono saves a setting that still holds its default value as empty text: each setting
            // is given its own value before saving, so that the value itself is written.
            SettingsSaving += (sender, e) => { foreach (global::System.Configuration.SettingsProperty p in Properties) this[p.Name] = this[p.Name]; };
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.TypeConverter(typeof(OptionConverter))]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        [global::System.ComponentModel.Description("User interface language (English, Français, 中國).")]
        [global::System.ComponentModel.Category("GENERAL")]
        public string Language
        {
            get
            {
                return global::System.Convert.ToString(this["Language"]);
            }
            set
            {
                this["Language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.TypeConverter(typeof(OptionConverter))]
        [global::System.ComponentModel.Description("Set the ECG plot grid colors (default is Pink).")]
        [global::System.ComponentModel.Category("GENERAL")]
        [global::System.Configuration.DefaultSettingValueAttribute("Set Pink")]
        public string Grid_Color
        {
            get
            {
                return global::System.Convert.ToString(this["Grid_Color"]);
            }
            set
            {
                this["Grid_Color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.ComponentModel.Description("Heart beat beep sound for live ECG.")]
        [global::System.ComponentModel.Category("GENERAL")]
        public bool Beep
        {
            get
            {
                return global::System.Convert.ToBoolean(this["Beep"]);
            }
            set
            {
                this["Beep"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.ComponentModel.Editor(typeof(FilteredFileNameEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description("Patient's folder path.")]
        [global::System.ComponentModel.Category("GENERAL")]
        public string User_path
        {
            get
            {
                return global::System.Convert.ToString(this["User_path"]);
            }
            set
            {
                this["User_path"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.ComponentModel.Description("Last selected patient.")]
        [global::System.ComponentModel.Category("GENERAL")]
        public int Last_patient
        {
            get
            {
                return global::System.Convert.ToInt32(this["Last_patient"]);
            }
            set
            {
                this["Last_patient"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.ComponentModel.Description("Live ECG refresh period. Fix the refresh rate in ms (default is 100). Min value is 4ms = 250 samples/s.")]
        [global::System.ComponentModel.Category("GENERAL")]
        public int Plot_Refresh
        {
            get
            {
                return global::System.Convert.ToInt32(this["Plot_Refresh"]);
            }
            set
            {
                this["Plot_Refresh"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.ComponentModel.Description("Display in the status bar the algorithm parameter's values that will be thresholded for the classification of the peaks.")]
        [global::System.ComponentModel.Category("GENERAL")]
        public bool Show_Probes
        {
            get
            {
                return global::System.Convert.ToBoolean(this["Show_Probes"]);
            }
            set
            {
                this["Show_Probes"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM5")]
        [global::System.ComponentModel.Description("Device serial port detected or force by the user.")]
        [global::System.ComponentModel.Category("DEVICE")]
        public string Com_Port
        {
            get
            {
                return global::System.Convert.ToString(this["Com_Port"]);
            }
            set
            {
                this["Com_Port"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.TypeConverter(typeof(OptionConverter))]
        [global::System.Configuration.DefaultSettingValueAttribute("250000")]
        [global::System.ComponentModel.Description("Device serial communication baud rate (default is 250000).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public string Baud_rate
        {
            get
            {
                return global::System.Convert.ToString(this["Baud_rate"]);
            }
            set
            {
                this["Baud_rate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.ComponentModel.Description("Battery type is rechargeable NiMH ?")]
        [global::System.ComponentModel.Category("DEVICE")]
        public bool Rechargeable
        {
            get
            {
                return global::System.Convert.ToBoolean(this["Rechargeable"]);
            }
            set
            {
                this["Rechargeable"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.ComponentModel.Description("ECG sample resolution for Holter records: default is High=10-bit (Low=8-bit).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public bool High_resolution
        {
            get
            {
                return global::System.Convert.ToBoolean(this["High_resolution"]);
            }
            set
            {
                this["High_resolution"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.TypeConverter(typeof(OptionConverter))]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        [global::System.ComponentModel.Description("Holter recording session duration in hours (Default is 24).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int Recording
        {
            get
            {
                return global::System.Convert.ToInt32(this["Recording"]);
            }
            set
            {
                this["Recording"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.ComponentModel.Description("Clear all device's files with new recording.")]
        [global::System.ComponentModel.Category("DEVICE")]
        public bool Clear_files
        {
            get
            {
                return global::System.Convert.ToBoolean(this["Clear_files"]);
            }
            set
            {
                this["Clear_files"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.9325")]
        [global::System.ComponentModel.Description("Conversion ratio (ECG value to mV) depends of the actual values of the resistor divider on the AD8232 output (default is 2.9325).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public double Conversion
        {
            get
            {
                return global::System.Convert.ToDouble(this["Conversion"]);
            }
            set
            {
                this["Conversion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.ComponentModel.Description("Zero offset (offset to center zero with mid-grid). May give overflows (default is 0).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public double Offset
        {
            get
            {
                return global::System.Convert.ToDouble(this["Offset"]);
            }
            set
            {
                this["Offset"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6.944")]
        [global::System.ComponentModel.Description("Convert ADC #1 reading the battery level value into mV (default is 6.944).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public double Batt_Convert
        {
            get
            {
                return global::System.Convert.ToDouble(this["Batt_Convert"]);
            }
            set {
                this["Batt_Convert"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.ComponentModel.Description("Device processing - Maximum HF average amplitude for Normal ECG (default is 10).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Max_HF
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Max_HF"]);
            }
            set
            {
                this["D_Max_HF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.ComponentModel.Description("Device processing - Minimum BF average level for Normal ECG signal. Set to -1 to disable (default is 310).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Min_BF
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Min_BF"]);
            }
            set
            {
                this["D_Min_BF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        [global::System.ComponentModel.Description("Device processing - Maximum BF average level for Normal ECG signal. Set to -1 to disable (default is 550).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Max_BF
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Max_BF"]);
            }
            set
            {
                this["D_Max_BF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        [global::System.ComponentModel.Description("Device processing - Minimum ADC level for Normal ECG signal. Min is 0. Set to -1 to disable (default is 50).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Min_ADC
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Min_ADC"]);
            }
            set
            {
                this["D_Min_ADC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1023")]
        [global::System.ComponentModel.Description("Device processing - Maximum ADC level for Normal ECG signal. Max is 1023. Set to -1 to disable (default is 1023).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Max_ADC
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Max_ADC"]);
            }
            set
            {
                this["D_Max_ADC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("68")]
        [global::System.ComponentModel.Description("Device processing - Refractory period for avoiding multiple detections in nb samples (default is 68).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Refractory
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Refractory"]);
            }
            set
            {
                this["D_Refractory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("55")]
        [global::System.ComponentModel.Description("Device processing - Brachycardia condition: beat rate lower than xx BPM (default is 55).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Bradycardia
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Bradycardia"]);
            }
            set
            {
                this["D_Bradycardia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.ComponentModel.Description("Device processing - Tachycardia condition: beat rate higher than xx BPM (adult patient default is 100).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public int D_Tachycardia
        {
            get
            {
                return global::System.Convert.ToInt32(this["D_Tachycardia"]);
            }
            set
            {
                this["D_Tachycardia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        [global::System.ComponentModel.Description("Device processing - ExtraSystole condition: R-R distance lower than xx% of the previous distance (default is 0.7).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public double D_Extrasystole
        {
            get
            {
                return global::System.Convert.ToDouble(this["D_Extrasystole"]);
            }
            set
            {
                this["D_Extrasystole"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.00")]
        [global::System.ComponentModel.Description("Device processing - Pause  condition: R-R distance longer than x seconds (default is 2.00).")]
        [global::System.ComponentModel.Category("DEVICE")]
        public double D_Pause
        {
            get
            {
                return global::System.Convert.ToDouble(this["D_Pause"]);
            }
            set
            {
                this["D_Pause"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18")]
        [global::System.ComponentModel.Description("ECG file processing - Maximum HF average amplitude for Normal ECG. Set to -1 to disable (default is 18).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Max_HF
        {
            get
            {
                return global::System.Convert.ToInt32(this["Max_HF"]);
            }
            set
            {
                this["Max_HF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("310")]
        [global::System.ComponentModel.Description("ECG file processing - Minimum BF average level for Normal ECG signal. Set to -1 to disable (default is 310).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Min_BF
        {
            get
            {
                return global::System.Convert.ToInt32(this["Min_BF"]);
            }
            set {
                this["Min_BF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("550")]
        [global::System.ComponentModel.Description("ECG file processing - Maximum BF average level for Normal ECG signal. Set to -1 to disable (default is 550).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Max_BF
        {
            get
            {
                return global::System.Convert.ToInt32(this["Max_BF"]);
            }
            set
            {
                this["Max_BF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.ComponentModel.Description("ECG file processing - Minimum ADC level for Normal ECG signal. Min is 0. Set to -1 to disable (default is 50).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Min_ADC
        {
            get
            {
                return global::System.Convert.ToInt32(this["Min_ADC"]);
            }
            set
            {
                this["Min_ADC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1023")]
        [global::System.ComponentModel.Description("ECG file processing - Maximum ADC level for Normal ECG signal. Max is 1023. Set to -1 to disable (default is 1023).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Max_ADC
        {
            get
            {
                return global::System.Convert.ToInt32(this["Max_ADC"]);
            }
            set
            {
                this["Max_ADC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("68")]
        [global::System.ComponentModel.Description("ECG file processing - Refractory period for avoiding multiple detections in nb samples (default is 68).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Refractory
        {
            get
            {
                return global::System.Convert.ToInt32(this["Refractory"]);
            }
            set
            {
                this["Refractory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("55")]
        [global::System.ComponentModel.Description("ECG file processing - Brachycardia condition: beat rate lower than xx BPM (default is 55).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Bradycardia
        {
            get
            {
                return global::System.Convert.ToInt32(this["Bradycardia"]);
            }
            set
            {
                this["Bradycardia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.ComponentModel.Description("ECG file processing - Tachycardia condition: beat rate higher than xx BPM (adult patient default is 100)).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public int Tachycardia
        {
            get
            {
                return global::System.Convert.ToInt32(this["Tachycardia"]);
            }
            set
            {
                this["Tachycardia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        [global::System.ComponentModel.Description("ECG file processing - ExtraSystole condition: R-R distance lower than xx% of the previous distance (default is 0.7).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public double Extrasystole
        {
            get
            {
                return global::System.Convert.ToDouble(this["Extrasystole"]);
            }
            set
            {
                this["Extrasystole"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.00")]
        [global::System.ComponentModel.Description("ECG file processing - Pause  condition: R-R distance longer than x seconds (default is 2.00).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public double Pause
        {
            get
            {
                return global::System.Convert.ToDouble(this["Pause"]);
            }
            set
            {
                this["Pause"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.9")]
        [global::System.ComponentModel.Description("Minimum ECG efficiency (ratio of pertaining R-Peaks) beyond which Exams become relevant (default is 0.9).")]
        [global::System.ComponentModel.Category("ALGORITHM")]
        public double ECG_Eff
        {
            get
            {
                return global::System.Convert.ToDouble(this["ECG_Eff"]);
            }
            set
            {
                this["ECG_Eff"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.ComponentModel.Editor(typeof(FilteredFileNameEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description("Command to launch EDF/BDF external viewer.")]
        [global::System.ComponentModel.Category("VIEWER")]
        public string EDF_viewer
        {
            get
            {
                return global::System.Convert.ToString(this["EDF_viewer"]);
            }
            set
            {
                this["EDF_viewer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.ComponentModel.Description("Open EDF/BDF viewer when export is completed (default is False).")]
        [global::System.ComponentModel.Category("VIEWER")]
        public bool AutoStart
        {
            get
            {
                return global::System.Convert.ToBoolean(this["AutoStart"]);
            }
            set
            {
                this["AutoStart"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.ComponentModel.Editor(typeof(FilteredFileNameEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description("Path to user folder for external viewer.")]
        [global::System.ComponentModel.Category("VIEWER")]
        public string Viewer_folder
        {
            get
            {
                return global::System.Convert.ToString(this["Viewer_folder"]);
            }
            set
            {
                this["Viewer_folder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.ComponentModel.Editor(typeof(FilteredFileNameEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description("Reserved.")]
        [global::System.ComponentModel.Category("VIEWER")]
        public string Cmd
        {
            get
            {
                return global::System.Convert.ToString(this["Cmd"]);
            }
            set
            {
                this["Cmd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkGray")]
        [global::System.ComponentModel.Description("Set plot color for artefact - non relevant ECG signal (default is DarkGray).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Artefact_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Artefact_color"]));
            }
            set
            {
                this["Artefact_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Violet")]
        [global::System.ComponentModel.Description("Set plot color for normal-new peaks. These are normal peaks occurring after artefacts (default is Violet).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Normal_new_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Normal_new_color"]));
            }
            set
            {
                this["Normal_new_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkViolet")]
        [global::System.ComponentModel.Description("Set plot color for normal peaks (default is DarkViolet).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Normal_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Normal_color"]));
            }
            set
            {
                this["Normal_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DodgerBlue")]
        [global::System.ComponentModel.Description("Set plot color for peaks identified as bradycardia (default is DodgerBlue).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Brady_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Brady_color"]));
            }
            set
            {
                this["Brady_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkRed")]
        [global::System.ComponentModel.Description("Set plot color for peaks identified as tachycardia (default is DarkRed).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Tachy_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Tachy_color"]));
            }
            set
            {
                this["Tachy_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        [global::System.ComponentModel.Description("Set plot color for peaks identified as potential extrasystoles (default is Orange).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Systole_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Systole_color"]));
            }
            set
            {
                this["Systole_color"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        [global::System.ComponentModel.Description("Set plot color for peaks where R-R distance can be a pause (default is Green).")]
        [global::System.ComponentModel.Category("PLOT COLOR")]
        public global::System.Drawing.Color Pause_color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["Pause_color"]));
            }
            set
            {
                this["Pause_color"] = value;
            }
        }
    }
}
