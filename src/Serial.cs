using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ECG_Logger_Viewer
{
    /// <summary>
    /// Serial link to the ECG logger. Commands go out as text lines ending in "\n"; replies come
    /// back as lines ending in "\r\n", except the raw file bytes after "D&lt;nn&gt;".
    /// </summary>
    public static class Serial
    {
        public static ComPort ComSerialPort = new ComPort();
        public static bool bDeviceConnected;

        /// <summary>
        /// Mono's SerialPort.ReadExisting throws TimeoutException when nothing is waiting (it
        /// reads 0 bytes with the read timeout), where the framework returns "". The callers
        /// (frmConsole, Plot) poll it, so it returns "" here too.
        /// </summary>
        public class ComPort : SerialPort
        {
            public new string ReadExisting()
            {
                return BytesToRead > 0 ? base.ReadExisting() : "";
            }
        }

        //***********************************************************************
        //* Prepare the port from the user settings
        //***********************************************************************
        public static void Com_Init()
        {
            ComSerialPort.PortName = Settings.Default.Com_Port;
            ComSerialPort.BaudRate = Convert.ToInt32(Settings.Default.Baud_rate);
            ComSerialPort.DataBits = 8;
            ComSerialPort.Parity = Parity.None;
            ComSerialPort.StopBits = StopBits.One;
            ComSerialPort.Handshake = Handshake.None;
            // FileDump reads the size line with ReadLine and sets the timeout back to 5 ms
            ComSerialPort.NewLine = "\n";
            ComSerialPort.ReadTimeout = 5;
            ComSerialPort.WriteTimeout = 1000;
        }

        //***********************************************************************
        //* Open the port and check that the logger answers on it
        //***********************************************************************
        public static bool Device_Connect(string port)
        {
            bDeviceConnected = false;
            try
            {
                if (ComSerialPort.IsOpen) ComSerialPort.Close();
                ComSerialPort.PortName = port;
                ComSerialPort.Open();
                // the first line of the "?" reply names the device and its firmware: "ECG Logger v1.2"
                foreach (string line in SerialCMD("?", 200).Replace("\r", "").Split('\n'))
                {
                    if (line.StartsWith("ECG Logger v"))
                    {
                        Globals.stFWverDevice = line.Split(' ')[2].Replace("v", "");
                        bDeviceConnected = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // no such port, or the port is busy
            }
            if (!bDeviceConnected && ComSerialPort.IsOpen) ComSerialPort.Close();
            return bDeviceConnected;
        }

        //***********************************************************************
        //* Look for the logger: the saved port first, then every port of the system
        //***********************************************************************
        public static bool Device_Search()
        {
            Globals._frmMain.Cursor = Cursors.WaitCursor;
            if (!Device_Connect(Settings.Default.Com_Port))
            {
                foreach (string port in SerialPort.GetPortNames())
                {
                    if (port != Settings.Default.Com_Port && Device_Connect(port))
                    {
                        Settings.Default.Com_Port = port;
                        break;
                    }
                }
            }
            Globals._frmMain.ToolStripStatusLabel1.Text = bDeviceConnected ? Globals.LgRM.GetString("Serial_01") + " " + Settings.Default.Com_Port + " (v" + Globals.stFWverDevice + ")" : Globals.LgRM.GetString("Serial_02");
            Globals._frmMain.Cursor = Cursors.Default;
            return bDeviceConnected;
        }

        //***********************************************************************
        //* After a failed search: ask the user to connect the device and search again
        //***********************************************************************
        public static void Device_Rescan()
        {
            while (MessageBox.Show(Globals.LgRM.GetString("Serial_03"), Globals.LgRM.GetString("Msg_Device"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
            {
                if (Device_Search()) break;
            }
        }

        //***********************************************************************
        //* Send a command; with ms >= 0 wait that long and return what the device sent meanwhile,
        //* with ms = -1 return at once and leave the reading to the caller
        //***********************************************************************
        public static string SerialCMD(string cmd, int ms = -1)
        {
            try
            {
                // what is left of an earlier reply is dropped, so the reply starts clean
                ComSerialPort.DiscardInBuffer();
                ComSerialPort.Write(cmd + "\n");
                if (ms < 0) return "";
                Thread.Sleep(ms);
                return ComSerialPort.ReadExisting();
            }
            catch (Exception)
            {
                // port closed or lost: no reply
                return "";
            }
        }

        //***********************************************************************
        //* Close the port
        //***********************************************************************
        public static void SerialDisconnect()
        {
            bDeviceConnected = false;
            try
            {
                ComSerialPort.Close();
            }
            catch (Exception)
            {
                // already gone
            }
        }
    }
}
