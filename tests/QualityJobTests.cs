/*
 * Checks the quality job built from the Data.Scenario reader: which test counts as a volume's
 * current one, how filters combine, and how the per-volume and per-drive history stays apart from
 * the current results. It also covers how the binding-list sort and Find order and search them.
 * Each test builds its job from a fresh temporary folder, so no filter or sort state is shared
 * between tests.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PoINT.Pribetix.MediaQuality;
using Xunit;

public class QualityJobTests
{
    /// <summary>
    /// Property descriptors of ITestResult by name, used both to build filters and for ApplySort
    /// and Find.
    /// </summary>
    static readonly PropertyDescriptorCollection Properties = TypeDescriptor.GetProperties(typeof(ITestResult));

    /// <summary>
    /// ClearFilter is given a new Filter built the same way, so removal is expected to match by
    /// property and value, not by instance.
    /// </summary>
    static Filter Where(string property, object value)
    {
        return new Filter(Properties[property], value);
    }

    static string[] Names(IEnumerable<ITestResult> results)
    {
        return results.Select(r => r.Name).ToArray();
    }

    static IMediaQualityJob Job()
    {
        return LogicFactory.CreateJob(Data.Load(Data.Scenario()));
    }

    /// <summary>
    /// Single throws if a name appears twice, so this also checks that each volume appears once
    /// among the current results.
    /// </summary>
    static ITestResult Current(IMediaQualityJob job, string name)
    {
        return job.TestResults.Single(r => r.Name == name);
    }

    [Fact]
    public void BuildsCurrentResultsFromReader()
    {
        IReader reader = Data.Load(Data.Scenario());
        IMediaQualityJob job = LogicFactory.CreateJob(reader);

        // The whole-reader job takes the last job's name; J2 has no Description attribute, so the
        // reader's generated text is expected.
        Assert.Equal("J2", job.Name);
        Assert.Equal(reader.Jobs[1].Description, job.Description);
        // The current cycle is the latest start over both jobs, J1's second cycle, even though J2
        // comes later in the list.
        Assert.Equal(Data.Local(Data.Dec1), job.CurrentJobCycle);
        Assert.Equal(new[] { "Vol-A", "Vol-B", "Vol-C", "Vol-D" }, Names(job.TestResults).OrderBy(n => n));

        // Vol-A is tested three times; its current result is the latest one (drive 2, bad 7),
        // though J2's older test of it is loaded afterwards.
        ITestResult a = Current(job, "Vol-A");
        Assert.Equal(Data.Local(Data.Dec1), a.StartTime);
        Assert.Equal(Data.Local(Data.Dec1).AddHours(1), a.EndTime);
        // Side 1 shows as "A"; side 2 shows as "B", checked for Vol-B below.
        Assert.Equal("A", a.Side);
        Assert.Equal((short)1, a.SlotNumber);
        Assert.Equal((short)2, a.Magazine);
        Assert.Equal("Library 7", a.DeviceDisplayName);
        Assert.Equal("lib1", a.DeviceName);
        Assert.Equal("S7", a.DeviceSerial);
        Assert.Equal(7, a.DeviceId);
        Assert.Equal("Drive 2", a.DriveName);
        Assert.Equal(2, a.DriveNumber);
        Assert.Equal("R2", a.DriveRevision);
        Assert.Equal("D2", a.DriveSerial);
        // Data.Check writes recovered and spare as bad plus one and plus two, so bad 7 gives 7, 8
        // and 9.
        Assert.Equal(7, a.BadBlocks);
        Assert.Equal(8, a.RecoveredBlocks);
        Assert.Equal(9, a.SpareUsed);
        Assert.Equal(1000, a.TotalBlocks);
        Assert.Equal(3500, a.Throughput);
        // 3500 throughput comes out as 3 KB (3500 / 1024 is about 3.4).
        Assert.Equal(3, a.ThroughputInKB);
        Assert.Equal("B", Current(job, "Vol-B").Side);

        // A single job sees only its own cycles, so Vol-C, tested only in J2, is absent.
        IMediaQualityJob first = LogicFactory.CreateJob(reader.Jobs[0]);
        Assert.Equal("J1", first.Name);
        Assert.Equal("First job", first.Description);
        Assert.Equal(new[] { "Vol-A", "Vol-B", "Vol-D" }, Names(first.TestResults).OrderBy(n => n));
    }

    [Fact]
    public void FiltersOrWithinPropertyAndAndAcross()
    {
        IMediaQualityJob job = Job();

        // Filters on one property are ORed and those on different properties ANDed: drive 1 or 2
        // keeps A, B and C (D is drive 10), and device 7 then drops C.
        job.SetFilter(new List<Filter> { Where("DriveNumber", 1), Where("DriveNumber", 2), Where("DeviceId", 7L) });
        Assert.Equal(new[] { "Vol-A", "Vol-B" }, Names(job.TestResults).OrderBy(n => n));

        // The filter is added to the existing ones, and an equal filter is not added twice, so the
        // count stays 3.
        job.SetFilter(new List<Filter> { Where("DeviceId", 7L) });
        Assert.Equal(3, job.Filters.Count);

        // Without the device filter, C (device 8) comes back.
        job.ClearFilter(Where("DeviceId", 7L));
        Assert.Equal(2, job.Filters.Count);
        Assert.Equal(new[] { "Vol-A", "Vol-B", "Vol-C" }, Names(job.TestResults).OrderBy(n => n));
    }

    [Fact]
    public void HistoryHoldsEveryTestAndHasItsOwnFilters()
    {
        IMediaQualityJob job = Job();
        VolumeId a = Current(job, "Vol-A").VolumeId;

        // The history holds every test of Vol-A across both jobs: three.
        Assert.Equal(3, job.GetTestResultsForVolume(a).Count);
        // Device 7, drive 1 holds Vol-A's first test and Vol-B; Vol-D is drive 10 and Vol-C is
        // device 8.
        Assert.Equal(new[] { "Vol-A", "Vol-B" }, Names(job.GetTestResultsForDrive(7, 1)).OrderBy(n => n));
        Assert.Equal(new[] { "Vol-C" }, Names(job.GetTestResultsForDrive(8, 1)));

        // The history filter narrows only the history; the current results below still hold all
        // four volumes.
        job.SetHistoryFilter(new List<Filter> { Where("StartTime", Data.Local(Data.Nov1)) });
        Assert.Equal(Data.Local(Data.Nov1), Assert.Single(job.GetTestResultsForVolume(a)).StartTime);
        Assert.Equal(4, job.TestResults.Count);

        job.ClearHistoryFilter(Where("StartTime", Data.Local(Data.Nov1)));
        Assert.Equal(3, job.GetTestResultsForVolume(a).Count);
    }

    [Fact]
    public void DiagramEntriesAreOldestFirst()
    {
        IMediaQualityJob job = Job();

        List<DiagramEntry> entries = job.GetDiagramEntriesForVolume(Current(job, "Vol-A").VolumeId);
        // Oldest first by start time, whatever the order in which the jobs were loaded.
        Assert.Equal(new[] { Data.Local(Data.Nov1), Data.Local(Data.Nov15), Data.Local(Data.Dec1) }, entries.Select(e => e.TestDate));
        Assert.Equal(new long[] { 5, 6, 7 }, entries.Select(e => e.Bad));
        Assert.Equal(new long[] { 6, 7, 8 }, entries.Select(e => e.Recovered));
        Assert.Equal(new long[] { 7, 8, 9 }, entries.Select(e => e.Spare));
        // Throughputs 2048, 2500 and 3500 become 2, 2 and 3 KB.
        Assert.Equal(new long[] { 2, 2, 3 }, entries.Select(e => e.Throughput));

        // Device 7, drive 2 saw Vol-A's J2 test (bad 6) and its latest test (bad 7), oldest first.
        Assert.Equal(new long[] { 6, 7 }, job.GetDiagramEntriesForDrive(7, 2).Select(e => e.Bad));
    }

    [Fact]
    public void SortsByEachRule()
    {
        IMediaQualityJob job = Job();
        TestCycleList results = job.TestResults;
        IBindingList list = results;
        int sortChanged = 0;
        // Counted to check that each ApplySort raises SortChanged once.
        results.SortChanged += (sender, e) => sortChanged++;

        // Vol-A, Vol-B and Vol-D share "Library 7", and the expected order breaks the tie by
        // magazine, slot, then side: D (1, 5, 1), B (1, 5, 2), A (2, 1, 1), with "Library 8" last.
        // Descending reverses the whole order, ties included.
        list.ApplySort(Properties["DeviceDisplayName"], ListSortDirection.Ascending);
        Assert.Equal(new[] { "Vol-D", "Vol-B", "Vol-A", "Vol-C" }, Names(results));
        list.ApplySort(Properties["DeviceDisplayName"], ListSortDirection.Descending);
        Assert.Equal(new[] { "Vol-C", "Vol-A", "Vol-B", "Vol-D" }, Names(results));
        Assert.Equal(2, sortChanged);

        // As text, "Drive 10" would sort before "Drive 2"; the expected 1, 1, 2, 10 shows the sort
        // goes by drive number.
        list.ApplySort(Properties["DriveName"], ListSortDirection.Ascending);
        Assert.Equal(new[] { 1, 1, 2, 10 }, results.Select(r => r.DriveNumber));

        // Bad blocks 0, 1, 3, 7 for B, C, D, A.
        list.ApplySort(Properties["BadBlocks"], ListSortDirection.Ascending);
        Assert.Equal(new[] { "Vol-B", "Vol-C", "Vol-D", "Vol-A" }, Names(results));

        job.SetFilter(new List<Filter> { Where("DeviceId", 7L) });
        // Read again after SetFilter, and this filtered list is the one sorted.
        TestCycleList inSets = job.TestResults;
        ((IBindingList)inSets).ApplySort(Properties["Name"], ListSortDirection.Ascending);
        // All three GUIDs name a volume set, and the expected order follows set UID, then sequence
        // number: SETA 5 (B), SETA 10 (D), SETB 2 (A), not the names.
        Assert.Equal(new[] { "Vol-B", "Vol-D", "Vol-A" }, Names(inSets));

        job.ClearFilter(Where("DeviceId", 7L));
        // Vol-C's GUID names no set, so with it in the list the expected Name order is plain
        // alphabetical.
        job.SetFilter(new List<Filter> { Where("Name", "Vol-C"), Where("Name", "Vol-A") });
        TestCycleList mixed = job.TestResults;
        ((IBindingList)mixed).ApplySort(Properties["Name"], ListSortDirection.Ascending);
        Assert.Equal(new[] { "Vol-A", "Vol-C" }, Names(mixed));

        TestCycleList history = job.GetTestResultsForVolume(Current(job, "Vol-A").VolumeId);
        ((IBindingList)history).ApplySort(Properties["StartTime"], ListSortDirection.Descending);
        Assert.Equal(new[] { Data.Local(Data.Dec1), Data.Local(Data.Nov15), Data.Local(Data.Nov1) }, history.Select(r => r.StartTime));
    }

    [Fact]
    public void FindGivesFirstMatchOrMinusOne()
    {
        TestCycleList results = Job().TestResults;
        IBindingList list = results;
        list.ApplySort(Properties["DeviceDisplayName"], ListSortDirection.Ascending);

        // Find searches the sorted order D, B, A, C: Vol-A is at index 2, device 7 matches three
        // rows and gives the first (0), and no match gives -1.
        Assert.Equal(2, list.Find(Properties["Name"], "Vol-A"));
        Assert.Equal(0, list.Find(Properties["DeviceId"], 7L));
        Assert.Equal(-1, list.Find(Properties["Name"], "Vol-X"));
    }
}
