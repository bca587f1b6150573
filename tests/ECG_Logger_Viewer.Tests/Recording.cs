using System;
using System.Collections.Generic;
using System.IO;

namespace ECG_Logger_Viewer.Tests
{
    /// <summary>
    /// Makes recordings for the tests in the device's .hlr format: 512-byte blocks, a 12-byte
    /// header (count, overruns, epoch, info with bit 2 for high resolution, type, rrdistance) and
    /// 500 data bytes; high resolution is one block a second of 250 ten-bit samples, low
    /// resolution one block every two seconds of 500 eight-bit samples.
    /// </summary>
    public static class Recording
    {
        public const int RATE = 250;

        /// <summary>Beat times in seconds: each next beat comes rrAt(time) seconds later.</summary>
        public static List<double> Beats(double seconds, Func<double, double> rrAt)
        {
            var beats = new List<double>();
            for (double t = 0.5; t < seconds - 0.5; t += rrAt(t)) beats.Add(t);
            return beats;
        }

        /// <summary>
        /// ADC samples at 250 a second: a baseline of 400 with a QRS spike (R up to about 800) at
        /// each beat; where noisy(t) holds, a large 60 Hz-like alternation is added.
        /// </summary>
        public static int[] Signal(double seconds, IEnumerable<double> beats, Func<double, bool> noisy = null)
        {
            var s = new int[(int)(seconds * RATE)];
            for (int i = 0; i < s.Length; i++) s[i] = 400;
            foreach (var b in beats)
            {
                int c = (int)Math.Round(b * RATE);
                int[] qrs = { -30, -60, 150, 400, 150, -80, -20 };
                for (int k = 0; k < qrs.Length; k++)
                    if (c - 3 + k >= 0 && c - 3 + k < s.Length) s[c - 3 + k] += qrs[k];
                for (int k = 20; k < 60; k++) // T wave
                    if (c + k < s.Length) s[c + k] += (int)(40 * Math.Sin(Math.PI * (k - 20) / 40));
            }
            if (noisy != null)
                for (int i = 0; i < s.Length; i++)
                    if (noisy((double)i / RATE)) s[i] = Math.Max(0, Math.Min(1023, s[i] + ((i % 2 == 0) ? 300 : -300)));
            return s;
        }

        public static void Write(string path, long epoch, int[] samples, bool hiRes = true)
        {
            int per = hiRes ? 250 : 500;
            using (var w = new BinaryWriter(File.Create(path)))
                for (int b = 0; b * per < samples.Length; b++)
                {
                    int n = Math.Min(per, samples.Length - b * per);
                    w.Write((ushort)n);
                    w.Write((ushort)0);
                    w.Write((uint)(epoch + b * (hiRes ? 1 : 2)));
                    w.Write((byte)(hiRes ? 4 : 0));
                    w.Write((byte)0);
                    w.Write((ushort)0);
                    for (int i = 0; i < per; i++)
                    {
                        int v = i < n ? samples[b * per + i] : 0;
                        if (hiRes) w.Write((ushort)v); else w.Write((byte)(v / 4));
                    }
                }
        }

        /// <summary>A steady 60 BPM recording of the given length.</summary>
        public static string Make(string path, double seconds, long epoch = 1700000000, bool hiRes = true)
        {
            Write(path, epoch, Signal(seconds, Beats(seconds, t => 1.0)), hiRes);
            return path;
        }

        /// <summary>A new empty folder for a test's files.</summary>
        public static string Folder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "ecgtest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }
    }
}
