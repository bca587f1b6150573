// PLACEHOLDER: to be written (issue 5)
using System.IO.Ports;
namespace ECG_Logger_Viewer
{
    public static class Serial
    {
        public static SerialPort ComSerialPort = new SerialPort();
        public static bool bDeviceConnected;
        public static void Com_Init() { }
        public static bool Device_Connect(string port) { throw new System.NotImplementedException(); }
        public static bool Device_Search() { throw new System.NotImplementedException(); }
        public static void Device_Rescan() { throw new System.NotImplementedException(); }
        public static string SerialCMD(string cmd, int ms = -1) { throw new System.NotImplementedException(); }
        public static void SerialDisconnect() { throw new System.NotImplementedException(); }
    }
}
