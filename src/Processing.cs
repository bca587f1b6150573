// PLACEHOLDER: to be written (issue 6)
using System.IO;
namespace ECG_Logger_Viewer
{
    public static class Processing
    {
        public static bool ECG_Process(MemoryStream inStream, ref MemoryStream outStream) { throw new System.NotImplementedException(); }
        public static bool ECG_Filtering(MemoryStream inStream, ref MemoryStream outStream) { throw new System.NotImplementedException(); }
        public static void BPM_min_max() { throw new System.NotImplementedException(); }
        public static string ECG_Stats(int type) { throw new System.NotImplementedException(); }
        public static void ECG_live_Save(ushort adc) { throw new System.NotImplementedException(); }
    }
}
