/*
 * Describes one drive by number, name, revision and serial number. The job keeps one instance per
 * drive number and shares it among all test results from that drive, so the drive properties those
 * results expose read through to this object.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    internal class Drive
    {
        private int number;
        private string name;
        private string revision;
        private string serialNumber;

        /// <summary>
        /// A null or empty name throws, while a missing revision or serial number becomes an empty
        /// string, so those getters do not return null right after construction; the setters do not
        /// repeat these checks.
        /// </summary>
        public Drive(int number, string name, string revision, string serialNumber)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("displayName");
            }

            if (String.IsNullOrEmpty(revision))
            {
                revision = String.Empty;
            }

            if (String.IsNullOrEmpty(serialNumber))
            {
                serialNumber = String.Empty;
            }

            this.number = number;
            this.name = name;
            this.revision = revision;
            this.serialNumber = serialNumber;
        }

        public string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }

        public int Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    }   
}
