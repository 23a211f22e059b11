/*
 * Read-only view of one media check result: the volume checked, the device location and drive
 * used, block counts and throughput, and the start and end times of the cycle that produced it.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    public interface IReaderJobCycle
    {
        string DeviceDisplayName
        {
            get;
        }

        string DeviceName
        {
            get;
        }

        string DeviceSerial
        {
            get;
        }

        long DeviceId
        {
            get;
        }

        string DriveName
        {
            get;
        }

        int DriveNumber
        {
            get;
        }

        string DriveRevision
        {
            get;
        }

        string DriveSerial
        {
            get;
        }

        /// <summary>
        /// In the shown implementation this and StartTime are shared by every cycle read from the
        /// same file, and Job has already converted both to local time.
        /// </summary>
        DateTime EndTime
        {
            get;
        }

        short Magazine
        {
            get;
        }

        /// <summary>
        /// Block counts and throughput are passed through from the result attributes with no
        /// conversion or cross-check.
        /// </summary>
        long NumberOfBadBlocks
        {
            get;
        }

        long NumberOfRecoveredBlocks
        {
            get;
        }

        long NumberOfSpareBlocksUsed
        {
            get;
        }
        
        short Slot
        {
            get;
        }

        short Side
        {
            get;
        }

        DateTime StartTime
        {
            get;
        }

        long TotalNumberOfBlocks
        {
            get;
        }

        long Throughput
        {
            get;
        }

        string VolumeGUID
        {
            get;
        }

        long VolumeId
        {
            get;
        }

        string VolumeName
        {
            get;
        }
    }
}
