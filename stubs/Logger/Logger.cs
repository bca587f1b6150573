// Stand-in for the ECG logger device (a host these machines lack). It opens the device end of a
// socat pty pair and answers the serial protocol the viewer uses (shared/device-protocol.md).
// Its SD card is a folder; its signal is the samples of the first recording (dataNN.hlr) found
// there at start, played at 250 samples a second.
// Usage: mono Logger.exe <pty> <card folder>
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

static class Logger
{
    const string VERSION = "1.0";
    const long CARD_BYTES = 256L << 20;   // size of the card, for FREE
    const int BATTERY = 5123;             // battery voltage in mV

    static FileStream tx;
    static string card, info;
    static int[] signal = { 512 };
    static readonly object gate = new object();

    // settings kept from the commands
    static long clockOffset;              // device clock minus system clock, seconds (T)
    static bool hiRes = true, filter = true, streaming;
    static string prms = "";

    // sampling, beat detection and recording state
    static int pos, beats, sinceBeat, bpm, rr, lastRR, lastMin, lastMax, thr = 1024, winMin = 1023, winMax, hf, bf = 512, prevFlt;
    static readonly int[] last4 = new int[4];
    static long recLeft, blockEpoch;
    static bool recHi;
    static int[] block = new int[500];
    static int blockCount, blockType, blockRR;
    static FileStream rec;

    static void Main(string[] args)
    {
        card = args[1];
        info = Path.Combine(card, "data__.txt");
        string first = Recordings().FirstOrDefault();
        if (first != null) signal = ReadSamples(first);
        tx = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        var rx = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        new Thread(Sampler) { IsBackground = true }.Start();
        Console.WriteLine("ECG Logger stand-in on " + args[0] + ", card " + card);
        var line = new StringBuilder();
        var buf = new byte[256];
        int n;
        while ((n = rx.Read(buf, 0, buf.Length)) > 0)
            for (int i = 0; i < n; i++)
                if (buf[i] != '\n') line.Append((char)buf[i]);
                else
                {
                    string cmd = line.ToString().Trim();
                    line.Clear();
                    lock (gate) Command(cmd);
                }
    }

    static void Command(string c)
    {
        string file = Path.Combine(card, "data" + (c.Length == 3 ? c.Substring(1) : "") + ".hlr");
        if (c == "?")
            Send("ECG Logger v" + VERSION + "\r\nClock " + Clock() + " UTC, " + (hiRes ? "HIRES" : "LORES")
                + ", FILTER " + (filter ? "ON" : "OFF") + ", PARAMS;" + prms + "\r\nCommands: ? STANDBY FREE BATTERY CLEAR"
                + " T<epoch> HIRES LORES X<seconds> PARAMS;... LS D<nn> D__ R<nn> R__ ECG FILTER ON|OFF\r\n");
        else if (c == "STANDBY") { streaming = false; StopRecording(); Send("OK\r\n"); }
        else if (c == "FREE")
            Send("SD card\r\n" + (CARD_BYTES - Directory.GetFiles(card).Sum(f => new FileInfo(f).Length)) * 100 / CARD_BYTES + "% free\r\n");
        else if (c == "BATTERY") Send(BATTERY + "\r\n");
        else if (c == "CLEAR") { foreach (string f in Recordings()) File.Delete(f); Send("OK\r\n"); }
        else if (c.StartsWith("T")) { clockOffset = long.Parse(c.Substring(1)) - Now(); Log(c); Send("OK\r\n"); }
        else if (c == "HIRES" || c == "LORES") { hiRes = c == "HIRES"; Send("OK\r\n"); }
        else if (c.StartsWith("X")) StartRecording(long.Parse(c.Substring(1)));
        else if (c.StartsWith("PARAMS;")) { prms = c.Substring(7); Log(c); }
        else if (c == "LS")
            Send(string.Concat(Directory.GetFiles(card).OrderBy(f => f).Select(f => new FileInfo(f))
                .Select(f => f.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + f.Length + " " + f.Name + "\r\n")));
        else if (c == "D__") Send(File.Exists(info) ? File.ReadAllText(info) : "");
        else if (c.StartsWith("D") && File.Exists(file))
        {
            byte[] b = File.ReadAllBytes(file);
            Send(b.Length + "\r\n");
            Send(b);
        }
        else if (c == "R__") { File.Delete(info); Send("OK\r\n"); }
        else if (c.StartsWith("R") && File.Exists(file)) { File.Delete(file); Send("OK\r\n"); }
        else if (c == "ECG") streaming = true;
        else if (c == "FILTER ON" || c == "FILTER OFF") { filter = c == "FILTER ON"; Log(c); Send("OK\r\n"); }
        else Send("ERROR " + c + "\r\n");
    }

    // One sample every 4 ms of wall clock: live frames while streaming, blocks while recording.
    static void Sampler()
    {
        var clock = Stopwatch.StartNew();
        long done = 0;
        while (true)
        {
            Thread.Sleep(10);
            lock (gate)
            {
                var frames = new StringBuilder();
                long due = clock.ElapsedMilliseconds / 4;
                if (due - done > 250) done = due - 250;
                for (; done < due; done++) Sample(frames);
                if (frames.Length > 0) Send(frames.ToString());
            }
        }
    }

    static void Sample(StringBuilder frames)
    {
        int raw = signal[pos++ % signal.Length];
        // noise filter: mean of the last four samples
        last4[pos % 4] = raw;
        int flt = last4.Sum() / 4;
        int type = 0;
        // a beat is a rising crossing of the threshold (mid-way between the extremes of the last
        // two seconds), at least 200 ms after the previous one
        sinceBeat++;
        if (prevFlt < thr && flt >= thr && sinceBeat > 50)
        {
            rr = beats++ > 0 ? sinceBeat * 4 : 0;
            bpm = rr > 0 ? 60000 / rr : 0;
            type = Type(rr);
            lastRR = rr;
            sinceBeat = 0;
        }
        hf += (Math.Abs(flt - prevFlt) - hf) / 8;
        bf += (flt - bf) / 64;
        prevFlt = flt;
        winMin = Math.Min(winMin, flt);
        winMax = Math.Max(winMax, flt);
        if (pos % 500 == 0)
        {
            lastMin = winMin;
            lastMax = winMax;
            thr = lastMax - lastMin > 100 ? (lastMin + lastMax) / 2 : 1024;
            winMin = 1023;
            winMax = 0;
        }
        if (streaming)
            frames.Append((filter ? flt : raw) + ";" + bpm + ";" + type + ";" + rr + ";" + hf + ";" + bf + ";" + lastMin + ";" + lastMax + "\r\n");
        if (recLeft > 0) Record(raw, type);
    }

    // beat type from the RR interval and the PARAMS limits (bradyRR, tachyRR, extra %, pause ms)
    static int Type(int rr)
    {
        string[] p = prms.Split(';');
        Func<int, int, int> P = (i, d) => p.Length > i ? (int)double.Parse(p[i], CultureInfo.InvariantCulture) : d;
        if (rr == 0) return 1;
        if (rr > P(10, 2000)) return 6;
        if (rr > P(7, 1500)) return 3;
        if (rr < P(8, 500)) return 4;
        if (lastRR > 0 && rr < lastRR * (100 - P(9, 25)) / 100) return 5;
        return 1;
    }

    static void StartRecording(long seconds)
    {
        StopRecording();
        int n = Recordings().Select(f => int.Parse(Path.GetFileName(f).Substring(4, 2))).DefaultIfEmpty(0).Max() + 1;
        rec = new FileStream(Path.Combine(card, "data" + n.ToString("00") + ".hlr"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        recHi = hiRes;
        recLeft = seconds * 250;
    }

    static void Record(int raw, int type)
    {
        if (blockCount == 0) blockEpoch = Now() + clockOffset;
        block[blockCount++] = raw;
        if (type != 0) { blockType = type; blockRR = rr; }
        if (blockCount == (recHi ? 250 : 500)) WriteBlock();
        if (--recLeft == 0) StopRecording();
    }

    // 512-byte block: count, overruns, epoch, info (bit 2 = high resolution), type, rr, 500 data bytes
    static void WriteBlock()
    {
        var b = new byte[512];
        BitConverter.GetBytes((ushort)blockCount).CopyTo(b, 0);
        BitConverter.GetBytes((uint)blockEpoch).CopyTo(b, 4);
        b[8] = (byte)(recHi ? 4 : 0);
        b[9] = (byte)blockType;
        BitConverter.GetBytes((ushort)blockRR).CopyTo(b, 10);
        for (int i = 0; i < blockCount; i++)
            if (recHi) BitConverter.GetBytes((ushort)block[i]).CopyTo(b, 12 + 2 * i);
            else b[12 + i] = (byte)(block[i] / 4);
        rec.Write(b, 0, 512);
        rec.Flush();
        blockCount = blockType = blockRR = 0;
    }

    static void StopRecording()
    {
        if (rec == null) return;
        if (blockCount > 0) WriteBlock();
        rec.Close();
        rec = null;
        recLeft = 0;
    }

    static int[] ReadSamples(string path)
    {
        byte[] b = File.ReadAllBytes(path);
        var s = new System.Collections.Generic.List<int>();
        for (int o = 0; o + 512 <= b.Length; o += 512)
            for (int i = 0; i < BitConverter.ToUInt16(b, o); i++)
                s.Add((b[o + 8] & 4) != 0 ? BitConverter.ToUInt16(b, o + 12 + 2 * i) & 1023 : b[o + 12 + i] * 4);
        return s.Count > 0 ? s.ToArray() : signal;
    }

    static string[] Recordings()
    {
        return Directory.GetFiles(card, "data??.hlr").Where(f => char.IsDigit(Path.GetFileName(f)[4])).OrderBy(f => f).ToArray();
    }

    static long Now() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

    static string Clock() { return DateTimeOffset.FromUnixTimeSeconds(Now() + clockOffset).ToString("yyyy-MM-dd HH:mm:ss"); }

    static void Log(string c) { File.AppendAllText(info, Clock() + " " + c + "\r\n"); }

    static void Send(string s) { Send(Encoding.ASCII.GetBytes(s)); }

    static void Send(byte[] b)
    {
        tx.Write(b, 0, b.Length);
        tx.Flush();
    }
}
