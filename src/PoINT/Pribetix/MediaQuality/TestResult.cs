/*
 * Implements ITestResult for one loaded test cycle. Times, block counts and raw throughput are
 * copied from the cycle when the result is built. Drive, device and volume details are read on
 * each access from the Drive, Location and Volume objects passed in, and one such object can serve
 * many results.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    internal class TestResult : ITestResult
    {
        Drive drive;

        Volume volume;

        Location location;

        DateTime startTime;

        DateTime endTime;

        long numBad;

        long numRecovered;

        long numSpareUsed;

        long numTotalBlocks;

        long throughput;
        
        /// <summary>
        /// All four arguments are required, and a null throws ArgumentNullException naming that
        /// argument. The cycle is only read here and is not kept.
        /// </summary>
        public TestResult(IReaderJobCycle jobCycle, Drive drive, Volume volume, Location location)
        {
            if (jobCycle == null)
            {
                throw new ArgumentNullException("jobCycle");
            }

            if (drive == null)
            {
                throw new ArgumentNullException("drive");
            }

            if (volume == null)
            {
                throw new ArgumentNullException("volume");
            }

            if (location == null)
            {
                throw new ArgumentNullException("location");
            }

            this.startTime = jobCycle.StartTime;
            this.endTime = jobCycle.EndTime;
            this.drive = drive;
            this.volume = volume;
            this.location = location;
            this.numBad = jobCycle.NumberOfBadBlocks;
            this.numRecovered = jobCycle.NumberOfRecoveredBlocks;
            this.numTotalBlocks = jobCycle.TotalNumberOfBlocks;
            this.numSpareUsed = jobCycle.NumberOfSpareBlocksUsed;
            this.throughput = jobCycle.Throughput;
        }

        public long BadBlocks
        {
            get
            {
                return this.numBad;
            }
        }

        /// <summary>
        /// Read from the Location's display name. Sorting on this property orders by device
        /// position instead; see ObjectPropertyComparer.
        /// </summary>
        public string DeviceDisplayName
        {
            get
            {
                return this.location.Name;
            }
        }

        /// <summary>
        /// The per-drive queries match on this value together with DriveNumber.
        /// </summary>
        public long DeviceId
        {
            get
            {
                return this.location.Id;
            }
        }

        public string DeviceName
        {
            get
            {
                return this.location.DeviceName;
            }
        }

        public string DeviceSerial
        {
            get
            {
                return this.location.DeviceSerial;
            }
        }

        public string DriveName
        {
            get
            {
                return this.drive.Name;
            }
        }

        public int DriveNumber
        {
            get
            {
                return this.drive.Number;
            }
        }

        public string DriveRevision
        {
            get
            {
                return this.drive.Revision;
            }
        }

        public string DriveSerial
        {
            get
            {
                return this.drive.SerialNumber;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return this.endTime;
            }
        }

        public short Magazine
        {
            get
            {
                return this.location.Magazine;
            }
        }
 
        /// <summary>
        /// This is the volume's name, not the drive's or the device's; sorting on Name orders by
        /// volume set UID and sequence.
        /// </summary>
        public string Name
        {
            get
            {
                return this.volume.Name;
            }
        }

        public long RecoveredBlocks
        {
            get
            {
                return this.numRecovered;
            }
        }

        /// <summary>
        /// Turns the numeric side into a letter: 1 gives A, 2 gives B, 3 gives C. Zero or a
        /// negative side also gives A, so sides 0 and 1 look the same here.
        /// </summary>
        public string Side
        {
            get
            {
                string side = "A";

                if (this.location.Side > 0)
                {
                    side = ((char)('A' + this.location.Side - 1)).ToString();
                }

                return side;
            }
        }

        public long SpareUsed
        {
            get
            {
                return this.numSpareUsed;
            }
        }

        public short SlotNumber
        {
            get
            {
                return this.location.Slot;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
        }

        public long TotalBlocks
        {
            get
            {
                return this.numTotalBlocks;
            }
        }

        public long Throughput
        {
            get
            {
                return this.throughput;
            }
        }

        /// <summary>
        /// Integer division truncates: a throughput of 1500 gives 1, and anything under 1024 gives
        /// 0.
        /// </summary>
        public long ThroughputInKB
        {
            get
            {
                return this.throughput / 1024;
            }
        }

        /// <summary>
        /// The identity (GUID plus device display name) used for all volume matching in the job's
        /// queries and recency tracking.
        /// </summary>
        public VolumeId VolumeId
        {
            get
            {
                return this.volume.VolumeId;
            }
        }
    }
}
