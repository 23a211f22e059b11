using System;
using System.IO;
using System.Linq;
using PoINT.Pribetix.MediaQuality;

/// <summary>
/// Writes job list and cycle files into a new temporary folder, as the media check writes them.
/// </summary>
static class Data
{
    public const string Nov1 = "2026-11-01T10:00:00Z";
    public const string Nov15 = "2026-11-15T08:00:00Z";
    public const string Dec1 = "2026-12-01T10:00:00Z";

    /// <summary>The local time of a UTC time as the files write it.</summary>
    public static DateTime Local(string utc)
    {
        return DateTime.Parse(utc);
    }

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "mq-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Each job is the attribute text of one MediaCheckJob element.</summary>
    public static string List(string dir, params string[] jobs)
    {
        string path = Path.Combine(dir, "MediaCheckJobList.xml");
        File.WriteAllText(path, "<MediaCheckJobList xmlns=\"http://www.mediacheck.example/MediaCheckJobList.xsd\">"
            + string.Concat(jobs.Select(j => "<MediaCheckJob " + j + "/>")) + "</MediaCheckJobList>");
        return path;
    }

    /// <summary>Writes one cycle file that ends an hour after it starts.</summary>
    public static void Cycle(string dir, string job, string file, string start, params string[] checks)
    {
        Directory.CreateDirectory(Path.Combine(dir, job));
        string end = Local(start).AddHours(1).ToUniversalTime().ToString("o");
        File.WriteAllText(Path.Combine(dir, job, file), "<MediaCheckCycle xmlns=\"http://www.mediacheck.example/JobCycle.xsd\" StartTime=\""
            + start + "\" EndTime=\"" + end + "\">" + string.Concat(checks) + "</MediaCheckCycle>");
    }

    /// <summary>
    /// One MediaCheck entry in device deviceId ("Library N", serial "SN"), drive N ("Drive N",
    /// revision "RN", serial "DN"), recovered and spare counts one and two above bad, 1000 blocks.
    /// </summary>
    public static string Check(string guid, string name, long deviceId, string deviceName, int magazine, int slot, int side, int drive, long bad, long throughput)
    {
        return "<MediaCheck><Volume ID=\"" + (slot * 10 + side) + "\" Name=\"" + name + "\" VolumeGUID=\"" + guid + "\"/>"
            + "<Location ID=\"" + deviceId + "\" Name=\"Library " + deviceId + "\" DevName=\"" + deviceName + "\" DevSerial=\"S" + deviceId
            + "\" Magazine=\"" + magazine + "\" Slot=\"" + slot + "\" Side=\"" + side + "\"/>"
            + "<Drive Number=\"" + drive + "\" Name=\"Drive " + drive + "\" Revision=\"R" + drive + "\" Serial=\"D" + drive + "\"/>"
            + "<Result BadBlocks=\"" + bad + "\" RecoveredBlocks=\"" + (bad + 1) + "\" SpareUsed=\"" + (bad + 2)
            + "\" TotalBlocks=\"1000\" Throughput=\"" + throughput + "\"/></MediaCheck>";
    }

    /// <summary>A 52-character volume GUID of a volume set: sequence number and 16-character set UID.</summary>
    public static string SetGuid(int sequenceNo, string setUid)
    {
        return "0123456789ABCDEF" + "PoINT_VSET_" + sequenceNo.ToString("D8") + "_" + setUid.PadRight(16, '0');
    }

    /// <summary>
    /// Job J1 (described): cycle Nov 1 with volumes A (magazine 2, slot 1, drive 1), B (magazine 1,
    /// slot 5, side 2, drive 1) and D (magazine 1, slot 5, drive 10), all in device 7, and cycle
    /// Dec 1 with A again in drive 2. Job J2 (no description): cycle Nov 15 with volume C, whose
    /// GUID names no volume set, in device 8, drive 1, and A in drive 2, loaded after its newer test.
    /// </summary>
    public static string Scenario()
    {
        string dir = NewFolder();
        Cycle(dir, "J1", "c1.xml", Nov1,
            Check(SetGuid(2, "SETB"), "Vol-A", 7, "lib1", 2, 1, 1, 1, 5, 2048),
            Check(SetGuid(5, "SETA"), "Vol-B", 7, "lib1", 1, 5, 2, 1, 0, 4096),
            Check(SetGuid(10, "SETA"), "Vol-D", 7, "lib1", 1, 5, 1, 10, 3, 1024));
        Cycle(dir, "J1", "c2.xml", Dec1, Check(SetGuid(2, "SETB"), "Vol-A", 7, "lib1", 2, 1, 1, 2, 7, 3500));
        Cycle(dir, "J2", "c1.xml", Nov15,
            Check("plain-guid", "Vol-C", 8, "lib2", 1, 1, 1, 1, 1, 8192),
            Check(SetGuid(2, "SETB"), "Vol-A", 7, "lib1", 2, 1, 1, 2, 6, 2500));
        return List(dir, "Name=\"J1\" Path=\"J1\" JobID=\"1\" Description=\"First job\"", "Name=\"J2\" Path=\"J2\" JobID=\"2\"");
    }

    public static IReader Load(string listPath)
    {
        IReader reader = Factory.GetReader();
        reader.JobListPath = listPath;
        reader.Load();
        return reader;
    }
}
