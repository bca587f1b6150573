/*
 * Runs the program's device features against a separate logger program that talks over a socat
 * pseudo-terminal pair. The pair is one class fixture shared by all tests: the program opens end A
 * and the logger program, or a test writing raw frames, uses end B. Each test gets a new
 * DeviceTests instance, which points the port and user path settings at A and fresh folders, then
 * re-initialises the serial port. Dispose sends STANDBY, disconnects, restores the saved settings,
 * stops the logger and deletes the folders. Tests call StartLogger before Search so a device
 * answers, then act through App.Do on the UI thread, polling with Until and answering modal forms
 * through Dialogs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>A socat pty pair for the device tests: the program opens A, the logger stand-in B.</summary>
    public class PtyPair : IDisposable
    {
        /// <summary>
        /// A and B are built by appending to this folder name, and Dispose deletes the folder
        /// recursively, which removes the links with it.
        /// </summary>
        public readonly string Dir = Recording.Folder();
        public string A { get { return Dir + "A"; } }
        public string B { get { return Dir + "B"; } }
        readonly Process socat;

        public PtyPair()
        {
            // raw with echo off keeps bytes unchanged in both directions and stops a written
            // command from coming back as input.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + A + ",raw,echo=0 pty,link=" + B + ",raw,echo=0") { UseShellExecute = false });
            // Waits up to 50 × 100 ms = 5 s for both links to appear; if they never do, the
            // constructor still returns and the first open of A fails.
            for (int i = 0; i < 50 && !(File.Exists(A) && File.Exists(B)); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            // The process is ended and awaited for up to 2 s before the folder holding its links
            // is deleted.
            socat.Kill();
            socat.WaitForExit(2000);
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// The device jobs (Device menu, tool bar, frmConsole, frmHolter, frmImport, frmLog, firmware
    /// upload) through Serial against the logger stand-in (stubs/Logger) on a socat pty pair.
    /// </summary>
    public class DeviceTests : IClassFixture<PtyPair>, IDisposable
    {
        readonly PtyPair pty;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own card and user
        /// folders.
        /// </summary>
        readonly string card = Recording.Folder();
        readonly string user = Recording.Folder();
        /// <summary>
        /// Field initialisers run before the constructor, so this App.Do also starts the main
        /// window before any setting is changed; both values are put back in Dispose.
        /// </summary>
        readonly string savedPort = App.Do(() => Settings.Default.Com_Port), savedUser = Settings.Default.User_path;
        /// <summary>
        /// Null until StartLogger runs; a test that ends the process itself sets it back to null so
        /// Dispose does not kill it twice.
        /// </summary>
        Process logger;

        public DeviceTests(PtyPair pty)
        {
            this.pty = pty;
            // Drops the message texts, queued answers and handler left by the previous test.
            App.Reset();
            App.Do(() =>
            {
                Plot.Close_ECG();
                Settings.Default.Com_Port = pty.A;
                Settings.Default.Baud_rate = "250000";
                Settings.Default.User_path = user;
                // Must follow the three settings above so that the port is set up with the pty
                // path and the baud rate.
                Serial.Com_Init();
            });
        }

        public void Dispose()
        {
            App.Reset();
            App.Do(() =>
            {
                Globals.bECGliveDraw = false;
                // Harmless when nothing is connected:
                // SerialCommandWaitsForTheReplyOrLeavesTheReadingToTheCaller shows that a closed
                // port gives an empty reply.
                Serial.SerialCMD("STANDBY", 50);
                Serial.SerialDisconnect();
                Plot.Close_ECG();
                Settings.Default.Com_Port = savedPort;
                Settings.Default.User_path = savedUser;
            });
            // Guarded because tests that never call StartLogger leave this null.
            if (logger != null) { logger.Kill(); logger.WaitForExit(2000); }
            Directory.Delete(card, true);
            Directory.Delete(user, true);
        }

        /// <summary>Starts the logger stand-in on a card holding a 60 BPM recording data01.hlr.</summary>
        void StartLogger()
        {
            // Twenty blocks of 512 bytes, which the import test reads back as a size of 10240.
            Recording.Make(card + "data01.hlr", 20);
            // Runs the logger program named by the ECG_LOGGER variable under mono, with the B end
            // and the card folder as arguments; the quotes keep paths with spaces whole.
            logger = Process.Start(new ProcessStartInfo("mono", "\"" + Environment.GetEnvironmentVariable("ECG_LOGGER") + "\" \"" + pty.B + "\" \"" + card + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading the first output line blocks until the program has printed its banner, so
            // Search does not run before the logger is up.
            Assert.StartsWith("ECG Logger stand-in", logger.StandardOutput.ReadLine());
        }

        /// <summary>Device > Search, as the user starts every device job.</summary>
        static void Search()
        {
            // Runs the menu handler synchronously on the UI thread; message boxes it shows are
            // answered by App's timer, so this returns when the search is over.
            App.Do(() => App.Main.DeviceSearchToolStripMenuItem.PerformClick());
        }

        /// <summary>
        /// Polls every 50 ms, checking the condition on the UI thread, for up to 8 s by default;
        /// returns false on timeout so the caller's Assert.True fails.
        /// </summary>
        static bool Until(Func<bool> done, int ms = 8000)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(50))
                if (App.Do(done)) return true;
            return false;
        }

        /// <summary>
        /// Posts the action and returns at once, for clicks that open a modal form or start a loop
        /// that would keep App.Do from returning; the test then watches the result with Until.
        /// </summary>
        static void Later(Action action)
        {
            App.Main.BeginInvoke((MethodInvoker)(() => action()));
        }

        /// <summary>
        /// Runs the action on the next action the program shows modally (the form's own and its
        /// message boxes), posted so that the dialogs it opens are answered in turn; what it throws
        /// is thrown by the action that opened it.
        /// </summary>
        static void Dialogs(Action open, Action<Form> handle)
        {
            // Filled on the UI thread by the handler and read here after the opening action
            // returns.
            Exception error = null;
            App.OnDialog = f => f.BeginInvoke((MethodInvoker)(() =>
            {
                // Closing the form on failure ends its modal loop, so the opening action can
                // return instead of hanging.
                try { handle(f); } catch (Exception ex) { error = ex; f.Close(); }
            }));
            // Blocks until the click handler returns, which for a modal form is after the handler
            // has closed it.
            App.Do(open);
            App.OnDialog = null;
            // TargetSite names the method that threw, which points at the failing step of the
            // handler.
            if (error != null) throw new Exception("in " + error.TargetSite, error);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Types the path into Mono's file dialog form and presses its Open/Save button.</summary>
        static void FileDialog(Form form, string path)
        {
            // The shown form holds its FileDialog in the private field owner; the file name box
            // and the Open/Save button are private fields of FileDialog.
            var dialog = Field(form, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }

        string CardLog()
        {
            // An empty string while the logger has not written the log yet, so Contains and Regex
            // checks simply keep polling.
            return File.Exists(card + "data__.txt") ? File.ReadAllText(card + "data__.txt") : "";
        }

        [Fact]
        public void DeviceSearchConnectsToTheLoggerAndEnablesTheDeviceJobs()
        {
            StartLogger();
            Search();
            Assert.True(Serial.bDeviceConnected);
            // The version is the one the logger program reports when the port is searched.
            Assert.Equal("1.0", Globals.stFWverDevice);
            Assert.Equal(pty.A, Settings.Default.Com_Port);
            Assert.Contains(pty.A, App.Do(() => App.Main.ToolStripStatusLabel1.Text));
            Assert.True(App.Do(() => App.Main.BtHolter.Enabled && App.Main.BtImport.Enabled && App.Main.BtLive.Enabled
                && App.Main.ConsoleToolStripMenuItem.Enabled && App.Main.FWUploadToolStripMenuItem.Enabled));
            // A successful search shows no message box at all.
            Assert.Empty(App.Messages);
        }

        [Fact]
        public void DeviceSearchFailsWhenNoPortAnswersAsTheLogger()
        {
            // a saved port that is not there: the search also tries the system's ports, then the
            // rescan asks to connect the device (answered OK, which ends it)
            App.Do(() => Settings.Default.Com_Port = pty.Dir + "none");
            Search();
            Assert.False(Serial.bDeviceConnected);
            // Exactly one message box, the one the rescan shows, answered with OK by default.
            Assert.Equal(new[] { Globals.LgRM.GetString("Serial_03") }, App.Messages);
            Assert.Equal(Globals.LgRM.GetString("Serial_02"), App.Do(() => App.Main.ToolStripStatusLabel1.Text));
            Assert.False(App.Do(() => App.Main.BtHolter.Enabled || App.Main.BtImport.Enabled || App.Main.BtLive.Enabled));

            // a port whose device answers "?" with something else is refused and closed
            using (var other = new FileStream(pty.B, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                // Waits for one byte of the query, then answers with 12 bytes ("Modem v2.0\r\n" is
                // 10 characters plus CR and LF); the buffer size of 1 keeps the answer from
                // sitting in the stream.
                var answer = new Thread(() => { other.ReadByte(); other.Write(Encoding.ASCII.GetBytes("Modem v2.0\r\n"), 0, 12); other.Flush(); });
                answer.Start();
                // The answering thread is started first because Device_Connect blocks the UI
                // thread while it waits for the reply.
                Assert.False(App.Do(() => Serial.Device_Connect(pty.A)));
                // Joined before the stream is disposed so the write is not cut off.
                answer.Join();
            }
            Assert.False(Serial.bDeviceConnected);
            Assert.False(Serial.ComSerialPort.IsOpen);
        }

        [Fact]
        public void SerialCommandWaitsForTheReplyOrLeavesTheReadingToTheCaller()
        {
            StartLogger();
            Search();
            App.Do(() =>
            {
                // A 200 ms wait is long enough for the BATTERY reply, 5123 followed by CR LF.
                Assert.Equal("5123\r\n", Serial.SerialCMD("BATTERY", 200));
                // ms = -1 returns at once; the reply is read by the caller
                Assert.Equal("", Serial.SerialCMD("BATTERY"));
                // Lets the BATTERY reply arrive, so the next command has to drop it.
                Thread.Sleep(200);
                // a reply left unread is dropped before the next command
                Assert.Equal("SD card\r\n99% free\r\n", Serial.SerialCMD("FREE", 300));
                // a closed port gives no reply
                Serial.SerialDisconnect();
                Assert.False(Serial.bDeviceConnected);
                Assert.Equal("", Serial.SerialCMD("BATTERY", 50));
            });
        }

        [Fact]
        public void ConsoleShowsTheIdentityAndTheReplyToATypedCommand()
        {
            StartLogger();
            Search();
            frmConsole console = null;
            // Captures the console when App's timer hands over the modal form.
            App.OnDialog = f => console = (frmConsole)f;
            Later(() => App.Main.ConsoleToolStripMenuItem.PerformClick());
            Assert.True(Until(() => console != null && console.RtConsole.Text.StartsWith("ECG Logger v1.0")));
            App.Do(() =>
            {
                console.InputLine.Text = "BATTERY";
                // The private key handler is called with a carriage return as if Enter had been
                // pressed; sending the line empties the input box.
                typeof(frmConsole).GetMethod("InputLineKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(console, new object[] { console.InputLine, new KeyPressEventArgs('\r') });
                Assert.Equal("", console.InputLine.Text);
            });
            Assert.True(Until(() => console.RtConsole.Text.EndsWith("5123\r\n")));
            App.Do(() => console.BtClose.PerformClick());
            Assert.True(Until(() => !console.Visible));

            // closed from its title bar, the console no longer reads the port: a later reply stays there
            var closed = console;
            Later(() => App.Main.ConsoleToolStripMenuItem.PerformClick());
            // A second click makes a new console, so the check waits for a form other than the
            // closed one.
            Assert.True(Until(() => console != closed && console.RtConsole.Text.StartsWith("ECG Logger v1.0")));
            App.Do(() => console.Close());
            Assert.True(Until(() => !console.Visible));
            App.Do(() => Serial.SerialCMD("BATTERY"));
            App.Wait(500);
            // The reply sent without waiting is still in the port's buffer after 500 ms, read
            // directly here.
            Assert.Equal("5123\r\n", App.Do(() => Serial.ComSerialPort.ReadExisting()));
        }

        [Fact]
        public void HolterSetupShowsCardAndBatteryThenClearsAndStartsARecording()
        {
            StartLogger();
            // A second, empty recording that Clear_files must remove.
            File.WriteAllBytes(card + "data02.hlr", new byte[512]);
            Search();
            App.Do(() =>
            {
                Settings.Default.Rechargeable = true;
                Settings.Default.High_resolution = false;
                Settings.Default.Clear_files = true;
                // Recording value 2 with High_resolution off gives the low-resolution run checked
                // below.
                Settings.Default.Recording = 2;
            });
            string space = null;
            int battery = -1;
            // Taken before setup so the clock time sent to the device can be checked to lie
            // between now and now + 5 s.
            long now = Utility.GetUnixTimestamp(DateTime.UtcNow);
            Dialogs(() => App.Main.HolterModeToolStripMenuItem.PerformClick(), f =>
            {
                var holter = (frmHolter)f;
                space = holter.LbSpace.Text;
                battery = holter.ProgressBar1.Value;
                holter.OK_Button.PerformClick();
            });
            Assert.Equal("99%", space);
            Assert.Equal(83, battery); // NiMH, (5123 - 4500) / 7.5
            Assert.Single(App.Messages); // the confirmation, answered OK

            // the card was cleared, the clock set, the parameters stored, and a low-resolution
            // recording runs into a new data01.hlr (one block every two seconds)
            Assert.False(File.Exists(card + "data02.hlr"));
            // Pulls the digits after " T" from the card log and checks the clock was set to the
            // current Unix time.
            Assert.InRange(long.Parse(System.Text.RegularExpressions.Regex.Match(CardLog(), @" T(\d+)\r\n").Groups[1].Value), now, now + 5);
            // Batt_Convert is sent as an integer in thousandths, followed by D_Max_HF, in the
            // PARAMS line.
            string prms = " PARAMS;" + (int)(Settings.Default.Batt_Convert * 1000) + ";" + Settings.Default.D_Max_HF + ";";
            Assert.True(Until(() => CardLog().Contains(prms), 5000), CardLog());
            Assert.True(Until(() => new FileInfo(card + "data01.hlr").Length >= 512, 5000));
            byte[] block = File.ReadAllBytes(card + "data01.hlr");
            // The first 16-bit value of a low-resolution block is 500 samples; the live recording
            // below has 250 in a high-resolution block.
            Assert.Equal(500, BitConverter.ToUInt16(block, 0));
            // The 32-bit value at offset 4 is the block's Unix time, allowed 2 s earlier than now
            // for the start of recording.
            Assert.InRange(BitConverter.ToUInt32(block, 4), now - 2, now + 5);
            // Bit value 4 of byte 8 is clear for low resolution and set for high resolution.
            Assert.Equal(0, block[8] & 4);
        }

        [Fact]
        public void HolterSetupOpensWhenTheDeviceGivesNoReply()
        {
            StartLogger();
            Search();
            // The logger is ended after the search, so the Holter form's queries get no reply.
            logger.Kill();
            logger.WaitForExit(2000);
            logger = null;
            int battery = -1;
            Dialogs(() => App.Main.BtHolter.PerformClick(), f =>
            {
                battery = ((frmHolter)f).ProgressBar1.Value;
                ((frmHolter)f).Cancel_Button.PerformClick();
            });
            // With no battery reply the progress bar stays at 0 while the form still opens.
            Assert.Equal(0, battery);
        }

        [Fact]
        public void ImportListsDownloadsAndDeletesRecordingsAndShowsTheInfoFile()
        {
            StartLogger();
            Recording.Make(card + "data02.hlr", 4);
            // A known info file whose text must come back unchanged in the log form.
            File.WriteAllText(card + "data__.txt", "2026-01-01 10:00:00 T1767261600\r\n");
            Search();
            string saved = user + "copy.hlr", info = null;
            string[] listed = null, left = null;
            bool infoKept = true;
            Dialogs(() => App.Main.ImportToolStripMenuItem.PerformClick(), f =>
            {
                // Three kinds of modal forms reach this handler: the info log, the import form,
                // and Mono's file dialog for anything else.
                if (f is frmLog log) { info = log.RtLog.Text; log.BtClose.PerformClick(); return; }
                if (!(f is frmImport import)) { FileDialog(f, saved); return; }
                listed = import.CheckedListBox1.Items.Cast<string>().ToArray();
                // the checked row is downloaded, not the selected one
                import.CheckedListBox1.SetItemChecked(0, true);
                import.CheckedListBox1.SelectedIndex = 1;
                import.BtImport.PerformClick();
                import.CheckedListBox1.SelectedIndex = 1;
                import.DeleteToolStripMenuItem.PerformClick();
                left = import.CheckedListBox1.Items.Cast<string>().ToArray();
                import.BtInfo.PerformClick();
                import.DeleteInfoFileToolStripMenuItem.PerformClick();
                // Read right after the delete so the later Close does not affect it.
                infoKept = File.Exists(card + "data__.txt");
                import.BtClose.PerformClick();
            });

            // rows read "date time   name   size"; the info file is kept out of the list
            Assert.Equal(2, listed.Length);
            // 10240 is the 20 blocks written by StartLogger; data02.hlr's 4 blocks give 2048
            // below.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d   data01\.hlr   10240$", listed[0]);
            Assert.EndsWith("   data02.hlr   2048", listed[1]);
            Assert.Equal(File.ReadAllBytes(card + "data01.hlr"), File.ReadAllBytes(saved));
            Assert.False(File.Exists(card + "data02.hlr"));
            Assert.Single(left);
            Assert.Equal("2026-01-01 10:00:00 T1767261600\r\n", info);
            // saved under the listed date and time, without the colons a file name cannot hold
            Assert.Matches(@"^\d{4}-\d\d-\d\d_\d{6}_data__\.txt$", Path.GetFileName(Directory.GetFiles(user, "*data__.txt").Single()));
            Assert.False(infoKept);
            // download done, delete recording, delete info file
            Assert.Equal(3, App.Messages.Count);
        }

        [Fact]
        public void ImportReportsARecordingTheDeviceDoesNotHave()
        {
            StartLogger();
            Search();
            bool done = true, written = true, ticking = true;
            Dialogs(() => App.Main.BtImport.PerformClick(), f =>
            {
                var import = (frmImport)f;
                // Recording 09 is not on the card, so the dump fails and leaves no file behind.
                done = import.FileDump("09", user + "none.hlr");
                // a download that cannot be saved is reported and fails
                using (File.Open(user + "locked.hlr", FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    written = import.FileDump("01", user + "locked.hlr");
                // Read after both failures; the download timer must have stopped.
                ticking = import.Timer1.Enabled;
                // once the last recording is deleted, Delete on the empty list does nothing
                import.DeleteToolStripMenuItem.PerformClick();
                import.DeleteToolStripMenuItem.PerformClick();
                import.BtClose.PerformClick();
            });
            Assert.False(done);
            Assert.False(File.Exists(user + "none.hlr"));
            Assert.False(written || ticking);
            // The locked file stays at 0 bytes because nothing could be written into it.
            Assert.Equal(0, new FileInfo(user + "locked.hlr").Length);
            Assert.False(File.Exists(card + "data01.hlr"));
            // no such recording, cannot save, delete data01
            Assert.Equal(3, App.Messages.Count);
        }

        [Fact]
        public void LiveEcgDrawsTheTraceWithRateAndBeatTypeUntilSwitchedOff()
        {
            StartLogger();
            Search();
            Later(() => App.Main.BtLive.PerformClick());
            // Waits until live drawing runs and the rate label reads 60 BPM, matching the 60 BPM
            // recording on the card.
            Assert.True(Until(() => Globals.bECGliveDraw && Plot.AnBPM.Text == "60 BPM"));
            // the trace holds the samples, beats in the colour of their type
            var points = App.Do(() => ((System.Collections.IList)Field(App.Main.ECG_Chart.Series[0].Points, "List")).Cast<System.Windows.Forms.DataVisualization.Charting.DataPoint>().ToList());
            // At least 250 points, one block at 250 samples, and at most 2501.
            Assert.InRange(points.Count, 250, 2501);
            Assert.Contains(points, p => p.Color == Globals.LstTypeColor[Globals.TYPE_NORMAL]);
            // During live view the Holter button is off and the recording Start button is on.
            Assert.True(App.Do(() => !App.Main.BtHolter.Enabled && App.Main.BtStart.Enabled));

            App.Do(() => App.Main.BtLive.PerformClick());
            // Switching live off clears the second status label once the stream has stopped.
            Assert.True(Until(() => App.Main.ToolStripStatusLabel2.Text == ""));
            Assert.False(Globals.bECGliveDraw);
            Assert.True(App.Do(() => App.Main.BtHolter.Enabled));
            // the device stopped streaming
            Thread.Sleep(200);
            // Drops what arrived in the first 200 ms; nothing new in the next 200 ms means the
            // device stopped sending.
            App.Do(() => Serial.ComSerialPort.DiscardInBuffer());
            Thread.Sleep(200);
            Assert.Equal(0, Serial.ComSerialPort.BytesToRead);
        }

        [Fact]
        public void LiveFramesShowTheProbesOnlyWhenTheyCarryThem()
        {
            // Saved for the finally block, which puts it back even if an assertion fails.
            bool probes = Settings.Default.Show_Probes;
            // No logger runs here: the test writes frames on the B end itself, as the device.
            using (var device = new FileStream(pty.B, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                try
                {
                    // The port is opened directly without a search, old input is discarded and the
                    // rate label cleared so the first frame must set it.
                    App.Do(() => { Settings.Default.Show_Probes = true; Serial.ComSerialPort.Open(); Serial.ComSerialPort.DiscardInBuffer(); Plot.AnBPM.Text = ""; });
                    // Writes one frame, waits 200 ms for it to arrive, then draws on the UI thread
                    // and returns the probe status text.
                    string Frame(string frame)
                    {
                        device.Write(Encoding.ASCII.GetBytes(frame), 0, frame.Length);
                        device.Flush();
                        Thread.Sleep(200);
                        return App.Do(() => { Plot.Draw_Live_Points(); return App.Main.ToolStripStatusLabel4.Text; });
                    }
                    // a frame without the minimum and maximum is drawn with its rate, and no probes
                    Assert.Equal("", Frame("512;60;2;1000;5;6\r\n"));
                    Assert.Equal("60 BPM", Plot.AnBPM.Text);
                    // An eight-field frame adds 400 and 600 as the minimum and maximum, shown
                    // around the 512 sample with RR 1000, type 2, HF 5 and BF 6; the 60 is the
                    // rate.
                    Assert.Equal("ADC= 512[ 400- 600] RR= 1000 Type=2 HF=   5 BF=   6", Frame("512;60;2;1000;5;6;400;600\r\n"));
                }
                finally { App.Do(() => Settings.Default.Show_Probes = probes); }
        }

        [Fact]
        public void LiveRecordingIsSavedAsARecordingThatOpens()
        {
            StartLogger();
            Search();
            Later(() => App.Main.BtLive.PerformClick());
            Assert.True(Until(() => Plot.AnBPM.Text == "60 BPM"));
            App.Do(() => App.Main.BtStart.PerformClick());
            // The recording's start time, used to check the saved block times and the reopened
            // file.
            long start = Globals.ECGexam.lEpoch;
            // Waits for at least three seconds of recording, so at least three blocks.
            Assert.True(Until(() => Globals.ECGexam.lDuration >= 3));
            App.Do(() => App.Main.BtStart.PerformClick());
            // Save becomes available only after the stream stops and the status is cleared.
            Assert.True(Until(() => App.Main.ToolStripStatusLabel2.Text == "" && App.Main.BtSave.Enabled));

            string path = user + "live.hlr";
            Dialogs(() => App.Main.SaveToolStripMenuItem.PerformClick(), f => FileDialog(f, path));
            byte[] file = File.ReadAllBytes(path);
            // The saved file holds whole 512-byte blocks only.
            Assert.Equal(0, file.Length % 512);
            // The second block starts at byte 512 and its time at byte 516 is one second after the
            // start: 250 high-resolution samples make one second.
            Assert.Equal(start + 1, BitConverter.ToUInt32(file, 512 + 4));
            // full blocks of 250 high-resolution samples; a beat gives its block type and RR
            Assert.Equal(250, BitConverter.ToUInt16(file, 0));
            Assert.Equal(4, file[8] & 4);
            // Some block among the first three holds type normal at byte 9 and an RR of 1000 ms at
            // byte 10, as 60 BPM gives.
            Assert.Contains(Enumerable.Range(0, 3), b => file[b * 512 + 9] == Globals.TYPE_NORMAL && BitConverter.ToUInt16(file, b * 512 + 10) == 1000);

            App.Do(() => Plot.Open_ECG_File(path));
            Assert.True(Globals.bOpened);
            Assert.Equal(start, Globals.ECGexam.lEpoch);
            Assert.True(Globals.ECGexam.bHiRes);
            // A reopened file counts one second per 512-byte block, so the duration equals the
            // block count.
            Assert.Equal(file.Length / 512, Globals.ECGexam.lDuration);
        }

        [Fact]
        public void NoiseFilterMenuSwitchesTheDeviceFilter()
        {
            StartLogger();
            Search();
            // The test works from either initial state and ends in the state it found.
            bool on = Globals.bNoiseFilter;
            App.Do(() => App.Main.NoiseFilteringToolStripMenuItem.PerformClick());
            Assert.Equal(!on, Globals.bNoiseFilter);
            Assert.Equal(!on, App.Do(() => App.Main.NoiseFilteringToolStripMenuItem.Checked));
            App.Do(() => App.Main.NoiseFilteringToolStripMenuItem.PerformClick());
            Assert.Equal(on, Globals.bNoiseFilter);
            // The card log must end with both commands in the order they were sent, after any
            // earlier lines.
            string both = on ? "FILTER OFF\r\n.* FILTER ON\r\n$" : "FILTER ON\r\n.* FILTER OFF\r\n$";
            // Polls the card log for 5 s, since the logger writes it after the command arrives.
            Assert.True(Until(() => System.Text.RegularExpressions.Regex.IsMatch(CardLog(), both), 5000), CardLog());
        }

        [Fact]
        public void FirmwareUploadRunsTheProgrammerAndFindsTheDeviceAgain()
        {
            StartLogger();
            Search();
            // Saved to check that the upload leaves the current folder where it was.
            string dir = Directory.GetCurrentDirectory();
            // Runs the whole upload inside App.Do; its message boxes are answered by App's timer.
            App.Do(() => App.Main.FWUploadToolStripMenuItem.PerformClick());
            // only the confirmation: no "Firmware upgrade failed!"
            Assert.Single(App.Messages);
            // The confirmation names the version before and after the upload, both 1.0 here.
            Assert.Contains("1.0 --> 1.0", App.Messages[0]);
            Assert.True(Serial.bDeviceConnected);
            Assert.Equal(dir, Directory.GetCurrentDirectory());
        }
    }
}
