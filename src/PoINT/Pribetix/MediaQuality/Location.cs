/*
 * Holds where a tested medium sat: a device id and names plus magazine, side and slot numbers. A
 * test result reads its device name, serial and position fields through the Location it was built
 * with, and turns the side number into a letter there.
 */
using System;

namespace PoINT.Pribetix.MediaQuality
{
    internal class Location
    {
        /// <summary>
        /// Matched by GetLocationFromList and exposed as the result's DeviceId, which the per-drive
        /// queries compare against the requested device id.
        /// </summary>
        private long id;

        private string displayName;

        private string deviceName;

        private string deviceSerial;

        private short magazine;

        /// <summary>
        /// Stored as a number; TestResult.Side maps 1 to A, 2 to B and so on, and maps zero or a
        /// negative value to A.
        /// </summary>
        private short side;

        private short slot;

        /// <summary>
        /// Display and device names are required, and null or empty throws. A missing serial
        /// becomes an empty string, and the magazine, side and slot values are stored without range
        /// checks.
        /// </summary>
        public Location(long id, string displayName, string deviceName, string deviceSerial, short magazine, short side, short slot)
        {
            if (String.IsNullOrEmpty(displayName))
            {
                throw new ArgumentNullException("displayName");
            }

            if (String.IsNullOrEmpty(deviceName))
            {
                throw new ArgumentNullException("deviceName");
            }

            if (String.IsNullOrEmpty(deviceSerial))
            {
                deviceSerial = String.Empty;
            }

            this.id = id;
            this.displayName = displayName;
            this.deviceName = deviceName;
            this.deviceSerial = deviceSerial;
            this.magazine = magazine;
            this.slot = slot;
            this.side = side;
        }

        public string DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                this.deviceName = value;
            }
        }

        public string DeviceSerial
        {
            get
            {
                return this.deviceSerial;
            }
            set
            {
                this.deviceSerial = value;
            }
        }

        public long Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public short Magazine
        {
            get
            {
                return this.magazine;
            }
            set
            {
                this.magazine = value;
            }
        }

        /// <summary>
        /// Returns the display name given to the constructor, which results expose as
        /// DeviceDisplayName.
        /// </summary>
        public string Name
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }
        }

        public short Side
        {
            get
            {
                return this.side;
            }
            set
            {
                this.side = value;
            }
        }

        public short Slot
        {
            get
            {
                return this.slot;
            }
            set
            {
                this.slot = value;
            }
        }
    }
}
