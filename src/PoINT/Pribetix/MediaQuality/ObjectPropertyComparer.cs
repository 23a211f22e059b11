/*
 * Compares two test results for sorting, by a property name given at construction. Nulls sort
 * before non-null items. A few names get dedicated orderings (device position, drive number,
 * volume set and sequence, times, throughput). Any other name falls back to reading the property
 * by reflection and comparing its values with IComparable. TestCycleList.ApplySort creates it.
 */
using System;
using System.Collections.Generic;

namespace PoINT.Pribetix.MediaQuality
{
    internal class ObjectPropertyComparer<T> : IComparer<T>
    {
        string propertyName;

        public ObjectPropertyComparer(string propertyName)
        {
            this.propertyName = propertyName;
        }
        
        /// <summary>
        /// Items are cast to ITestResult, so both must implement it, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public int Compare(T x, T y)
        {
            int result = 0;

            if (x != null && y == null)
            {
                result = 1;
            }
            else if (x == null && y != null)
            {
                result = -1;
            }
            else if (x == null && y == null)
            {
                result = 0;
            }
            else if (this.propertyName == "DeviceDisplayName")
            {
                // Sorting by the display name orders by physical position instead: device name,
                // then magazine, slot and side.
                result = CompareLocations((ITestResult)x, (ITestResult)y);
            }
            else if (this.propertyName == "DriveName")
            {
                result = CompareDrives((ITestResult)x, (ITestResult)y);
            }
            else if (this.propertyName == "Name")
            {
                // Name sorts by volume set UID and sequence number, not by the volume name text.
                result = CompareVolumeGuid((ITestResult)x, (ITestResult)y);
            }
            else if (this.propertyName == "StartTime")
            {
                result = ((ITestResult)x).StartTime.CompareTo(((ITestResult)y).StartTime);
            }
            else if (this.propertyName == "EndTime")
            {
                result = ((ITestResult)x).EndTime.CompareTo(((ITestResult)y).EndTime);
            }
            else if (this.propertyName == "Throughput")
            {
                result = ((ITestResult)x).Throughput.CompareTo(((ITestResult)y).Throughput);
            }
            else
            {
                // Any other name uses reflection; for example, BadBlocks compares the two long
                // counts.
                result = Compare((ITestResult)x, (ITestResult)y);
            }

            return result;
        }

        /// <summary>
        /// Reads the property by name from each item's runtime type. Null values sort first;
        /// otherwise the values are compared through IComparable, so the property type must
        /// implement it.
        /// </summary>
        int Compare(ITestResult x, ITestResult y)
        {
            int result = 0;

            object vX = x.GetType().GetProperty(this.propertyName).GetValue(x, null);
            object vY = y.GetType().GetProperty(this.propertyName).GetValue(y, null);

            if (vX != null && vY == null)
            {
                result = 1;
            }
            else if (vX == null && vY != null)
            {
                result = -1;
            }
            else if (vX == null && vY == null)
            {
                result = 0;
            }
            else
            {
                result = ((IComparable)vX).CompareTo(vY);
            }

            return result;
        }

        /// <summary>
        /// Orders by drive number, not by drive name text: drive 2 comes before drive 10.
        /// </summary>
        int CompareDrives(ITestResult a, ITestResult b)
        {
            int result = 0;

            if (a.DriveNumber == b.DriveNumber)
            {
                result = 0;
            }
            else
            {
                result = a.DriveNumber > b.DriveNumber ? 1 : -1;
            }

            return result;
        }

        /// <summary>
        /// Orders by device name with culture-sensitive String.Compare, then by magazine, slot and
        /// side letter; each numeric step returns only -1 or 1. Example: same device and magazine,
        /// slots 3 and 5 give -1.
        /// </summary>
        int CompareLocations(ITestResult a, ITestResult b)
        {
            int result = 0;

            result = String.Compare(a.DeviceName, b.DeviceName);

            if (result == 0)
            {
                if (a.Magazine == b.Magazine)
                {
                    if (a.SlotNumber == b.SlotNumber)
                    {
                        result = String.Compare(a.Side, b.Side);
                    }
                    else
                    {
                        result = a.SlotNumber > b.SlotNumber ? 1 : -1;
                    }
                }
                else
                {
                    result = a.Magazine > b.Magazine ? 1 : -1;
                }
            }

            return result;
        }

        /// <summary>
        /// When both ids carry a parsed UID, orders by UID without ignoring case, then by sequence
        /// number. If either UID is empty, it falls back to the reflective comparison of Name.
        /// Example: equal UIDs with sequences 2 and 7 give -1.
        /// </summary>
        int CompareVolumeGuid(ITestResult a, ITestResult b)
        {
            int result = 0;

            string uidA = a.VolumeId.VolumeSetUID;
            string uidB = b.VolumeId.VolumeSetUID;

            int seqA = a.VolumeId.SequenceNo;
            int seqB = b.VolumeId.SequenceNo;

            if (uidA.Length == 0 || uidB.Length == 0)
            {
                result = Compare(a, b);
            }
            else
            {
                result = String.Compare(uidA, uidB, false);

                if (result == 0)
                {
                    if (seqA == seqB)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = seqA > seqB ? 1 : -1;
                    }
                }
            }

            return result;
        }
    }
}
