/*
 * Loads a job list through the reader, prints each job that has cycles, then builds one quality
 * job over the whole reader and prints every volume's current test, sorted by name, each followed
 * by that volume's history of diagram entries. A list that cannot be loaded ends the program with
 * its message, while a job folder that fails only prints a line through the LoadCycleFailed event.
 */
using System;
using System.ComponentModel;
using PoINT.Pribetix.MediaQuality;

namespace Example
{
    /// <summary>
    /// A caller of the library: reads a job list (the one given as argument, or MediaCheckJobList.xml
    /// in the working directory) and prints its jobs, the current test of each volume and that
    /// volume's history.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            IReader reader = Factory.GetReader();

            if (args.Length > 0)
            {
                reader.JobListPath = args[0];
            }

            // Subscribed before Load, since the event is raised during it; a missing job folder is
            // reported here instead of being thrown.
            reader.LoadCycleFailed += (sender, e) => Console.WriteLine("Cycle load failed: " + e.Message);

            try
            {
                // Load throws ListLoadException for a missing or malformed list, and the program
                // then stops.
                reader.Load();
            }
            catch (ListLoadException e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            // Set after Load, it still narrows Jobs, leaving out jobs without cycles.
            reader.FilterEmptyJobs = true;

            foreach (IReaderJob job in reader.Jobs)
            {
                Console.WriteLine("Job {0}: {1} ({2} cycles)", job.Name, job.Description, job.JobCycles.Count);
            }

            // Built from the reader rather than one IReaderJob, so volumes from all jobs appear
            // and each shows its latest test.
            IMediaQualityJob qualityJob = LogicFactory.CreateJob(reader);
            // The next line sorts this list in place; for volumes in volume sets, Name sorts by
            // set and sequence number.
            TestCycleList results = qualityJob.TestResults;
            ((IBindingList)results).ApplySort(TypeDescriptor.GetProperties(typeof(ITestResult))["Name"], ListSortDirection.Ascending);

            foreach (ITestResult result in results)
            {
                Console.WriteLine("{0} in {1}, magazine {2} slot {3} side {4}, {5}: bad {6}, recovered {7}, spare {8}, total {9}, {10} KB",
                    result.Name, result.DeviceDisplayName, result.Magazine, result.SlotNumber, result.Side, result.DriveName,
                    result.BadBlocks, result.RecoveredBlocks, result.SpareUsed, result.TotalBlocks, result.ThroughputInKB);

                // Entries come oldest first, keyed by the volume's VolumeId.
                foreach (DiagramEntry entry in qualityJob.GetDiagramEntriesForVolume(result.VolumeId))
                {
                    Console.WriteLine("    {0:d}: bad {1}, {2} KB", entry.TestDate, entry.Bad, entry.Throughput);
                }
            }
        }
    }
}
