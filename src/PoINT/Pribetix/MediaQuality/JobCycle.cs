/*
 * Exposes one MediaCheck entry of a cycle file as a flat set of read-only values. Times are fixed
 * at construction from the file that held the entry. Everything else is read from the entry's
 * Location, Drive, Volume and Result children each time a property is accessed, so nothing is
 * copied or validated up front.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    internal class JobCycle : IReaderJobCycle
    {
        /// <summary>
        /// Never null after construction, but its child elements can be, since the serializer
        /// leaves a missing element null.
        /// </summary>
        private MediaCheck mediaCheck = null;

        private DateTime startTime;

        private DateTime endTime;

        /// <summary>
        /// Job passes times that have already been converted to local time.
        /// </summary>
        public JobCycle(DateTime startTime, DateTime endTime, MediaCheck mediaCheck)
        {
            if (mediaCheck == null) throw new ArgumentNullException("mediaCheck");

            this.startTime = startTime;

            this.endTime = endTime;

            this.mediaCheck = mediaCheck;
        }

        /// <summary>
        /// Location.Name backs the display name, while DevName backs DeviceName.
        /// </summary>
        public string DeviceDisplayName
        {
            get
            {
                // If the entry has no Location element, this getter and every other Location-based
                // getter throws NullReferenceException; the same holds for Drive, Volume and
                // Result.
                return this.mediaCheck.Location.Name;                
            }
        }

        public long DeviceId
        {
            get
            {
                // The matching Specified flags are not consulted, so an absent numeric attribute
                // reads as 0, the same as an explicit 0.
                return this.mediaCheck.Location.ID;
            }
        }

        public string DeviceName
        {
            get
            {
                return this.mediaCheck.Location.DevName;
            }
        }

        public string DeviceSerial
        {
            get
            {
                return this.mediaCheck.Location.DevSerial;
            }
        }

        public string DriveName
        {
            get 
            {
                return this.mediaCheck.Drive.Name;
            }
        }

        public int DriveNumber
        {
            get 
            { 
                // Drive.Number is int, while the counts are long and the location fields short,
                // following the generated types.
                return this.mediaCheck.Drive.Number; 
            }
        }

        public string DriveRevision
        {
            get 
            { 
                return this.mediaCheck.Drive.Revision; 
            }
        }

        public string DriveSerial
        {
            get 
            { 
                return this.mediaCheck.Drive.Serial; 
            }
        }
        
        /// <summary>
        /// Taken from the root EndTime of the file, shared with every other entry of that file.
        /// </summary>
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
                return this.mediaCheck.Location.Magazine;
            }
        }

        public long NumberOfBadBlocks
        {
            get
            {
                // Passed through as stored; no ratio or check against TotalBlocks is applied.
                return this.mediaCheck.Result.BadBlocks;
            }
            
        }

        public long NumberOfRecoveredBlocks
        {
            get 
            {
                return this.mediaCheck.Result.RecoveredBlocks;
            }
        }

        public long NumberOfSpareBlocksUsed
        {
            get 
            {
                return this.mediaCheck.Result.SpareUsed;
            }
        }

        public short Side
        {
            get
            {
                return this.mediaCheck.Location.Side;
            }
        }

        public short Slot
        {
            get
            {
                return this.mediaCheck.Location.Slot;
            }
        }        

        public DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
        }

        public long TotalNumberOfBlocks
        {
            get
            {
                return this.mediaCheck.Result.TotalBlocks;
            }
        }

        public long Throughput
        {
            get
            {
                return this.mediaCheck.Result.Throughput;
            }
        }

        public string VolumeGUID
        {
            get
            {
                // The attribute string as written, not parsed into a Guid.
                return this.mediaCheck.Volume.VolumeGUID;
            }
        }

        public long VolumeId
        {
            get
            {
                return this.mediaCheck.Volume.ID;
            }
        }

        public string VolumeName
        {
            get
            {
                return this.mediaCheck.Volume.Name;
            }
        }
    }
}
