/*
 * Read-only view of one test cycle, handed to callers and to list binding. The job resolves each
 * filter's property by name against the properties declared here, so a filter whose property name
 * is not declared here can never match a result.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    public interface ITestResult
    {
        long BadBlocks { get;}
        string DeviceDisplayName { get;}
        long DeviceId { get;}
        string DeviceName { get;}
        string DeviceSerial { get;}
        string DriveName { get;}
        int DriveNumber { get;}
        string DriveRevision { get;}
        string DriveSerial { get;}
        DateTime EndTime { get;}
        short Magazine { get; }
        string Name { get;}
        long RecoveredBlocks { get; }
        short SlotNumber { get;}
        string Side { get;}
        long SpareUsed { get;}
        DateTime StartTime { get;}
        long TotalBlocks { get; }
        long Throughput { get; }
        long ThroughputInKB { get; }
        VolumeId VolumeId { get; }
    }
}
