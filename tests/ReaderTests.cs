/*
 * Checks how the reader turns a job list and each job's folder of cycle files into jobs and cycle
 * entries. It covers field mapping, generated descriptions, leaving out empty jobs, and how
 * failures surface: as an exception for the list itself or as the LoadCycleFailed event for a job
 * folder. Each test writes its files to a new temporary folder through Data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PoINT.Pribetix.MediaQuality;
using Xunit;

public class ReaderTests
{
    [Fact]
    public void ReadsJobsAndTheirCycles()
    {
        IReader reader = Data.Load(Data.Scenario());

        Assert.Equal(2, reader.Jobs.Count);
        IReaderJob job = reader.Jobs[0];
        Assert.Equal("J1", job.Name);
        Assert.Equal("J1", job.DisplayName);
        Assert.Equal("1", job.JobId);
        Assert.Equal("First job", job.Description);
        // One entry per MediaCheck, not per file: J1's two files hold 3 + 1 = 4 and J2's one file
        // holds 2.
        Assert.Equal(4, job.JobCycles.Count);
        Assert.Equal(2, reader.Jobs[1].JobCycles.Count);

        IReaderJobCycle cycle = job.JobCycles.Find(c => c.VolumeName == "Vol-B");
        Assert.Equal(Data.SetGuid(5, "SETA"), cycle.VolumeGUID);
        // VolumeId comes from the Volume ID attribute, which Data.Check writes as slot * 10 +
        // side: 5 * 10 + 2 = 52.
        Assert.Equal(52, cycle.VolumeId);
        Assert.Equal("Library 7", cycle.DeviceDisplayName);
        Assert.Equal("lib1", cycle.DeviceName);
        Assert.Equal("S7", cycle.DeviceSerial);
        Assert.Equal(7, cycle.DeviceId);
        Assert.Equal((short)1, cycle.Magazine);
        Assert.Equal((short)5, cycle.Slot);
        Assert.Equal((short)2, cycle.Side);
        Assert.Equal("Drive 1", cycle.DriveName);
        Assert.Equal(1, cycle.DriveNumber);
        Assert.Equal("R1", cycle.DriveRevision);
        Assert.Equal("D1", cycle.DriveSerial);
        Assert.Equal(0, cycle.NumberOfBadBlocks);
        Assert.Equal(1, cycle.NumberOfRecoveredBlocks);
        Assert.Equal(2, cycle.NumberOfSpareBlocksUsed);
        Assert.Equal(1000, cycle.TotalNumberOfBlocks);
        Assert.Equal(4096, cycle.Throughput);
        Assert.Equal(Data.Local(Data.Nov1), cycle.StartTime);
        // UTC times ending in Z are read back as local times of kind Local.
        Assert.Equal(DateTimeKind.Local, cycle.StartTime.Kind);
        Assert.Equal(Data.Local(Data.Nov1).AddHours(1), cycle.EndTime);
    }

    [Fact]
    public void DescriptionIsGeneratedFromFirstAndLastCycle()
    {
        string dir = Data.NewFolder();
        string check = Data.Check("g", "Vol", 1, "lib", 1, 1, 1, 1, 0, 0);
        Data.Cycle(dir, "J", "a.xml", Data.Nov1, check);
        string list = Data.List(dir, "Name=\"J\" Path=\"J\"");
        // The description is expected in en-US formatting without user overrides.
        DateTimeFormatInfo dfi = new CultureInfo("en-US", false).DateTimeFormat;

        // With one cycle, only the "First cycle" line is generated.
        Assert.Equal(string.Format(dfi, "First cycle executed on {0:F}.", Data.Local(Data.Nov1)), Data.Load(list).Jobs[0].Description);

        // b.xml holds the latest start and c.xml, written last, a middle one. The expected last
        // cycle is still the latest start, so ordering is by start time, with the two lines joined
        // by "\n".
        Data.Cycle(dir, "J", "b.xml", Data.Dec1, check);
        Data.Cycle(dir, "J", "c.xml", Data.Nov15, check);
        Assert.Equal(string.Format(dfi, "First cycle executed on {0:F}.\nLast cycle executed on {1:F}.", Data.Local(Data.Nov1), Data.Local(Data.Dec1)),
            Data.Load(list).Jobs[0].Description);
    }

    [Fact]
    public void FilterEmptyJobsLeavesOutJobsWithoutCycles()
    {
        string dir = Data.NewFolder();
        Data.Cycle(dir, "Full", "a.xml", Data.Nov1, Data.Check("g", "Vol", 1, "lib", 1, 1, 1, 1, 0, 0));
        Directory.CreateDirectory(Path.Combine(dir, "Empty"));
        IReader reader = Data.Load(Data.List(dir, "Name=\"Full\" Path=\"Full\"", "Name=\"Empty\" Path=\"Empty\""));

        Assert.Equal(2, reader.Jobs.Count);
        // A job whose folder holds no cycles gets an empty description, not a generated one.
        Assert.Equal("", reader.Jobs[1].Description);
        // Set after Load, it narrows Jobs without reloading.
        reader.FilterEmptyJobs = true;
        Assert.Equal("Full", Assert.Single(reader.Jobs).Name);
    }

    [Fact]
    public void FailedListLoadThrowsAndKeepsEarlierJobs()
    {
        string list = Data.Scenario();
        IReader reader = Data.Load(list);

        reader.JobListPath = Path.Combine(Path.GetDirectoryName(list), "missing.xml");
        // The cause is kept as the inner exception: FileNotFoundException for a missing list.
        ListLoadException missing = Assert.Throws<ListLoadException>(() => reader.Load());
        Assert.IsType<FileNotFoundException>(missing.InnerException);

        // The root element is left unclosed, so parsing fails with XmlException.
        File.WriteAllText(list, "<MediaCheckJobList xmlns=\"http://www.mediacheck.example/MediaCheckJobList.xsd\">");
        reader.JobListPath = list;
        ListLoadException malformed = Assert.Throws<ListLoadException>(() => reader.Load());
        Assert.IsType<System.Xml.XmlException>(malformed.InnerException);

        // Failed loads leave the jobs of the last successful load in place.
        Assert.Equal(2, reader.Jobs.Count);

        // Rewrites the list with no jobs; a successful load then replaces the jobs with none.
        Data.List(Path.GetDirectoryName(list));
        reader.Load();
        Assert.Empty(reader.Jobs);
    }

    [Fact]
    public void JobWithMissingFolderRaisesLoadCycleFailed()
    {
        string dir = Data.NewFolder();
        Data.Cycle(dir, "Here", "a.xml", Data.Nov1, Data.Check("g", "Vol", 1, "lib", 1, 1, 1, 1, 0, 0));
        IReader reader = Factory.GetReader();
        reader.JobListPath = Data.List(dir, "Name=\"Gone\" Path=\"Gone\"", "Name=\"Here\" Path=\"Here\"");
        List<LoadCycleFailureEventArgs> failures = new List<LoadCycleFailureEventArgs>();
        // Subscribed before Load, since failures are raised while it runs.
        reader.LoadCycleFailed += (sender, args) => failures.Add(args);

        reader.Load();

        // The missing folder is reported once through the event, Load does not throw, and only
        // that job is left out.
        Assert.IsType<DirectoryNotFoundException>(Assert.Single(failures).Exception);
        Assert.Equal("Here", Assert.Single(reader.Jobs).Name);
    }

    [Fact]
    public void DefaultListPathIsInTheWorkingDirectory()
    {
        string dir = Data.NewFolder();
        Data.Cycle(dir, "J", "a.xml", Data.Nov1, Data.Check("g", "Vol", 1, "lib", 1, 1, 1, 1, 0, 0));
        Data.List(dir, "Name=\"J\" Path=\"J\"");
        // The working directory is process-wide, so it is restored in finally even if an assertion
        // fails.
        string previous = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(dir);
        try
        {
            IReader reader = Factory.GetReader();
            // No JobListPath is set, so MediaCheckJobList.xml in the working directory is read.
            reader.Load();
            Assert.Single(Assert.Single(reader.Jobs).JobCycles);
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
        }
    }
}
