/*
 * VolumeId identifies a volume by GUID plus a location string. When the GUID has a fixed layout,
 * it also splits out a volume set UID and a sequence number that sorting uses. Volume pairs such
 * an id with a display name. Throughout the job, two ids count as equal when CompareTo returns
 * zero.
 */
using System;
using System.Collections.Generic;

namespace PoINT.Pribetix.MediaQuality
{
    public class VolumeId : IComparable
    {
        private string guid;
        private string location;
        private string volumeSetUID;
        private int sequenceNo;

        /// <summary>
        /// The GUID must be non-empty. The location may be null, which String.Compare orders before
        /// any string.
        /// </summary>
        internal VolumeId(string guid, string location)
        {
            if (String.IsNullOrEmpty(guid))
            {
                throw new ArgumentNullException("guid");
            }

            this.guid = guid;
            this.location = location;

            ExtractVolumeSetUid(guid);
        }

        /// <summary>
        /// Only a 52-character GUID is parsed. It drops 16 characters, requires the prefix, drops
        /// the prefix plus one character, parses the next 8 as the sequence number, skips one more,
        /// and keeps the rest as the UID. Length trace: 52 - 16 = 36, minus 11 leaves 25, minus 9
        /// leaves a 16-character UID. Any other shape, or digits that fail to parse, leaves the UID
        /// empty and the sequence 0.
        /// </summary>
        private void ExtractVolumeSetUid(string volumeGUID)
        {
            bool success = false;

            if (!String.IsNullOrEmpty(volumeGUID) && volumeGUID.Length == 52)
            {
                volumeGUID = volumeGUID.Remove(0, 16);
                if (volumeGUID.StartsWith("PoINT_VSET", StringComparison.CurrentCulture))
                {
                    volumeGUID = volumeGUID.Remove(0, "PoINT_VSET".Length + 1);

                    try
                    {
                        this.sequenceNo = int.Parse(volumeGUID.Substring(0, 8));
                        this.volumeSetUID = volumeGUID.Remove(0, 9);
                        success = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (!success)
            {
                this.volumeSetUID = String.Empty;
                this.sequenceNo = 0;
            }
        }

        public string VolumeSetUID
        {
            get
            {
                return this.volumeSetUID;
            }
        }

        public int SequenceNo
        {
            get
            {
                return this.sequenceNo;
            }
        }

        /// <summary>
        /// Compares GUID first, then location, both with culture-sensitive String.Compare. A null
        /// argument, or one whose type is not exactly VolumeId, returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 1;
            if (obj != null && obj.GetType() == typeof(VolumeId))
            {
                VolumeId volumeId = (VolumeId)obj;
                result = String.Compare(this.guid, volumeId.guid);
                if (result == 0)
                {
                    result = String.Compare(this.location, volumeId.location);
                }
            }

            return result;
        }
    }

    internal class Volume
    {
        private string name;

        private VolumeId volumeId;

        /// <summary>
        /// Name must not be null, though empty is allowed; VolumeId checks the GUID.
        /// </summary>
        public Volume(string guid, string location, string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.name = name;
            this.volumeId = new VolumeId(guid, location);
        }

        public VolumeId VolumeId
        {
            get
            {
                return this.volumeId;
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
