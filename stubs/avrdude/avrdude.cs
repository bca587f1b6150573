// Stand-in for the avrdude programmer and the logger's bootloader (hosts these machines lack),
// run by the viewer's firmware upload as
//   avrdude.exe -Cavrdude.conf -pm328p -cstk500 -P"<port>" -b57600 -Uflash:w:"<file>.hex":i
// It checks that the port is there, reads the Intel hex file (record checksums, end record) and
// reports the flash bytes it takes; exit code 0 on success, 1 on an error, as avrdude does.
using System;
using System.IO;
using System.Linq;

static class Avrdude
{
    static int Main(string[] args)
    {
        string port = args.Where(a => a.StartsWith("-P")).Select(a => a.Substring(2)).FirstOrDefault();
        string op = args.Where(a => a.StartsWith("-U")).Select(a => a.Substring(2)).FirstOrDefault();
        if (port == null || op == null || !op.StartsWith("flash:w:") || !op.EndsWith(":i"))
            return Fail("usage: -P<port> -Uflash:w:<file>:i");
        if (!File.Exists(port)) return Fail("ser_open(): can't open device \"" + port + "\"");
        string file = op.Substring(8, op.Length - 10);
        if (!File.Exists(file)) return Fail("can't open input file " + file);
        Console.WriteLine("avrdude: reading input file \"" + file + "\"");
        int bytes = 0;
        foreach (string line in File.ReadAllLines(file).Where(l => l.Trim() != ""))
        {
            string l = line.Trim();
            if (l[0] != ':' || l.Length % 2 == 0) return Fail("invalid record: " + l);
            byte[] r = Enumerable.Range(0, l.Length / 2).Select(i => Convert.ToByte(l.Substring(1 + 2 * i, 2), 16)).ToArray();
            if (r.Length != r[0] + 5 || r.Sum(b => b) % 256 != 0) return Fail("checksum error: " + l);
            if (r[3] == 1)
            {
                Console.WriteLine("avrdude: writing flash (" + bytes + " bytes) on " + port);
                Console.WriteLine("avrdude: " + bytes + " bytes of flash written");
                Console.WriteLine("avrdude done.  Thank you.");
                return 0;
            }
            if (r[3] == 0) bytes += r[0];
        }
        return Fail("no end record in " + file);
    }

    static int Fail(string message)
    {
        Console.Error.WriteLine("avrdude: " + message);
        return 1;
    }
}
