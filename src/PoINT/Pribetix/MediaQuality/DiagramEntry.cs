/*
 * Holds one point for a quality diagram: a volume identity, a test date, and block counts and
 * throughput copied from one test result when the entry is built, so later reads do not touch the
 * result. The job's diagram queries create these entries and sort them by TestDate.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    public class DiagramEntry
    {
        private VolumeId volumeId;
        private long recovered;
        private long bad;
        private long spare;
        private long total;
        private long throughput;
        private DateTime testDate;

        /// <summary>
        /// Both arguments must be non-null. Throughput later returns the result's kilobyte figure,
        /// which is the raw throughput integer-divided by 1024, not the raw value.
        /// </summary>
        internal DiagramEntry(VolumeId volumeId, DateTime testDate, TestResult testResult)
        {
            if (volumeId == null)
            {
                throw new ArgumentNullException("volumeGUID");
            }

            if (testResult == null)
            {
                throw new ArgumentNullException("testResult");
            }

            this.volumeId = volumeId;
            this.testDate = testDate;
            this.recovered = testResult.RecoveredBlocks;
            this.bad = testResult.BadBlocks;
            this.spare = testResult.SpareUsed;
            this.total = testResult.TotalBlocks;
            this.throughput = testResult.ThroughputInKB;
        }

        public long Recovered
        {
            get
            {
                return this.recovered;
            }
        }

        public long Bad
        {
            get
            {
                return this.bad;
            }
        }

        public long Spare
        {
            get
            {
                return this.spare;
            }
        }

        public long Throughput
        {
            get
            {
                return this.throughput;
            }
        }

        public DateTime TestDate
        {
            get
            {
                return this.testDate;
            }
        }

        public VolumeId VolumeId
        {
            get
            {
                return this.volumeId;
            }
        }
    }
}
