using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// State shared across the application. Export loops overwrite ECGblock, objBR, lgSampleCnt and
    /// bEsc, so two such loops running at once would clobber each other's values.
    /// </summary>
    public static class Globals
    {
        // ================================================================
        // constants
        // ================================================================
        //==============================================================================================
        // constants - update for other devices
        //==============================================================================================
        public const int BATTERY_MIN = 4150; // minimum voltage = 6.5V (4 x AAA NiMh) or 4.15V (3 x Li-Ion)

        // === the device is fixed, convert values to µVolts
        public const double ECG_CONVERT = 2.9325;

        // === ECG Logger operating modes
        public const int ECG_LIVE_MODE = 0;
        public const int ECG_FILE_MODE = 1;

        // === EDF export modes
        public const int ECG_EXP_EDF = 0;
        /// <summary>
        /// The EDF export compares only against ECG_EXP_EDF, so every other value gives BDF output.
        /// </summary>
        public const int ECG_EXP_BDF = 1;
        public const int ECG_EXP_BDD = 2;

        // === fix SDC Block parameters
        public const int ECG_SAMPLES = 250;  // bytes
        /// <summary>
        /// 12-byte block header + 500 data bytes (250 x 2 or 500 x 1) = 512.
        /// </summary>
        public const int SDC_BLOCK_SIZE = 512; // bytes
        public const int ECG_MIN_TIME = 720; // seconds (12 minutes)
        public const int ECG_PLOT_SECS = 30; // seconds to plot

        // === Display subsampling
        public const int ECG_PLOT_SUBSAMPLING = 10; // points --> minimum 25 (not used at the moment)

        // === define live filename
        public const string ECG_LIVE_FILENAME = "LIVE";

        // === define event tags
        public const int TYPE_ARTEFACT = 0; // type removed
        /// <summary>
        /// These codes index lRRtypeCount and LstTypeColor, both of which hold 8 entries, so codes
        /// run from 0 to 7.
        /// </summary>
        public const int TYPE_NORMAL_N = 1; // type global N
        public const int TYPE_NORMAL = 2;
        public const int TYPE_BRADY = 3;
        public const int TYPE_TACHY = 4;
        public const int TYPE_EXSYS = 5;
        public const int TYPE_PAUSE = 6; // type global Pause
        public const int TYPE_REMOVED = 7; // type removed

        // === define global variables
        public static string sPatientPath;
        public static int intMode;
        public static int intTypeSel;

        public struct Assembly_st
        {
            public string Title;
            public string Company;
            public string Version;
            public string Product;
            public string Trademark;
            public string Copyrights;
            public string Description;
        }
        public static Assembly_st AssemblyData;

        public struct ECGexam_st
        {
            public string sFilename;
            public string sPath;
            public long lFilesize;
            public long lEpoch;
            public DateTime dDate;
            public long lDuration;
            public bool bHiRes;
            public bool bModified;
            public bool bIsDirty;
            public double dRRmean;
            public double dRRmin;
            public long lRRMinDate;
            public double dRRmax;
            public long lRRmaxDate;
            public long lTime2Start;
        }
        public static ECGexam_st ECGexam;

        public struct ECGblock_st
        {
            public ushort count;
            public ushort overruns;
            public uint epoch;
            public byte info;
            public byte type;
            public ushort rrdistance;
            public ushort[] data; // all together should be 1024 bytes - 10 bits ADC resolution Holter
        }
        /// <summary>
        /// data must hold at least 500 entries before an export, because 8-bit blocks fill 500
        /// samples.
        /// </summary>
        public static ECGblock_st ECGblock;

        // === define filter selection
        public static long lSegmentStart;
        public static long lSegmentEnd;

        // === define beat events
        public static string[] sPatient = new string[1];
        /// <summary>
        /// Has 9 slots, one more than the 8 type codes.
        /// </summary>
        public static string[] LstTypeNames = new string[9];

        // === define event colors
        public static Color[] LstTypeColor = { Color.DarkGray, Color.Violet, Color.DarkViolet, Color.DodgerBlue, Color.DarkRed, Color.Orange, Color.Green, Color.Black };

        // === patient data
        public static StreamWriter fPatient;

        // === peak values
        public static int iPeakBPM;
        public static byte iPeakTypeLive;
        public static ushort iPeakRRLive;
        public static string stFWverFile = "";
        public static string stFWverDevice = "";
        public static string sDestFilename = "";

        //== validation
        public static List<ushort> LstSamples = new List<ushort>();
        /// <summary>
        /// Unix epoch origin, with DateTimeKind left unspecified.
        /// </summary>
        public static DateTime mdtIniUnixDate = new DateTime(1970, 1, 1, 0, 0, 0, 0); // from epoch/unix epoch start

        // ================================================================
        // checking flags
        // ================================================================
        public static bool bECGliveDraw;
        public static bool bECGliveRec;
        // ------------------------ checked when it processes anything
        public static bool bAnalyzed;
        public static bool bOpened;
        public static bool bFiltered;
        public static bool bStatistics;
        public static bool bQRScheck = false;
        public static bool bClassCheck = false;
        public static bool bCheckForced = false;
        /// <summary>
        /// Set by the cancel action. Exports poll it after each block and return its negation.
        /// </summary>
        public static bool bEsc;
        public static bool bNotchFilter = false;

        // ================================================================
        // holter processing blocks
        // ================================================================
        public static MemoryStream streamECG;
        public static MemoryStream streamBuffer;
        /// <summary>
        /// Replaced by each export with a reader over that export's input stream.
        /// </summary>
        public static BinaryReader objBR;
        public static BinaryWriter objBW;

        public static List<long> LstEventsPos = new List<long>(); // EVE Processing list - events in the file
        public static List<string> LstEventsDesc = new List<string>(); // EVE Processing list - events in the file
        //
        public static List<long> LstPeaksPos = new List<long>();     // IBI Processing list - peak values from file
        /// <summary>
        /// Read index by index together with LstPeaksPos and LstTypes, so all three lists must stay
        /// the same length.
        /// </summary>
        public static List<long> LstRRdistances = new List<long>();  // IBI Processing list - peak values from file
        public static List<long> LstTypes = new List<long>();        // Label Processing list - peak values from file
        //
        public static List<long> LstShapesPos = new List<long>();    // SHP Processing list - beat ID from each file
        //
        // clustering list
        public static long[] lRRtypeCount = new long[8];
        /// <summary>
        /// Index 0 counts artefacts, 1 normal beats, 2 SV beats and 4 pauses in the .bds summary.
        /// </summary>
        public static List<long> LstBlockTypes = new List<long>();
        //
        // processing buffers
        public static string[] LstParams = new string[10];
        public static string[] LstInfo = new string[10];

        // ================================================================
        // EDF buffer handling
        // ================================================================
        public static ResourceManager LgRM;
        public static int iIDX;
        /// <summary>
        /// Separate from the private byte table that the BDD export uses.
        /// </summary>
        public static int[] LOOKUP;

        // ================================================================
        // Filtering Parameters
        // ================================================================
        public static int intDataMin;
        public static int intDataMax;
        public static int intMeanCnt;
        /// <summary>
        /// Reset by both exports, but only the BDD export increments it, one per sample byte
        /// written.
        /// </summary>
        public static long lgSampleCnt;
        public static long lgMeanHF;
        public static long lgMeanBF;
        public static int intMeanHFValue;
        public static int intMeanBFValue;
        public static int intRRdistance;
        public static int intRRdistancePrev;
        public static int intRRtype;
        /// <summary>
        /// Also reused by the BDD shape loop as segment state, which resets it to 0 first.
        /// </summary>
        public static int intRRtypePrev;

        // ================================================================
        // class instances
        // ================================================================
        public static bool bNoiseFilter = true;
        public static frmAbout FrmAbout;
        public static frmConsole FrmConsole;
        public static frmHolter FrmHolter;
        public static frmImport FrmImport;
        public static frmInfo FrmInfo;
        public static frmLegend FrmLegend;
        public static frmLog FrmLog;
        public static frmNavigate FrmNavigate;
        public static frmPatients FrmPatients;
        public static frmPreferences FrmPreferences;
        public static frmReport FrmReport;
        public static frmSplash FrmSplash;
        public static frmMain _frmMain;

        public static string stPatientFilename = "patient.ini";
        public static string stHelpCHM = Application.StartupPath + "\\ECG Logger Viewer ";
        public static string stPortableFilename = "ECG Logger Viewer.cfg";

        public static long lRpeakAdj;
    }
}
