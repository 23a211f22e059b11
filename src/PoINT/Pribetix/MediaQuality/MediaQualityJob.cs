/*
 * Turns the cycles of reader jobs into TestResult objects and answers queries over them. Load
 * builds one result per cycle, reuses drive and volume objects already seen, and records each
 * volume's latest start time in recentList. The current-cycle view keeps only results whose start
 * time equals that latest time and that pass Filters. The per-volume and per-drive history queries
 * ignore recency and apply HistoryFilters instead, so the two views can be narrowed independently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PoINT.Pribetix.MediaQuality
{
    internal class MediaQualityJob : IMediaQualityJob
    {
        /// <summary>
        /// Every result from every Load call, in load order; nothing here removes entries.
        /// </summary>
        List<TestResult> testResults;

        List<Filter> filterList;

        List<Filter> historyFilterList;

        string name;

        string description;

        /// <summary>
        /// Latest start time across all loaded cycles. It starts as DateTime.MinValue, so the first
        /// cycle that starts later replaces it.
        /// </summary>
        DateTime currentJobCycle;

        List<Drive> driveList;

        List<Volume> volumeList;

        List<Location> locationList;

        /// <summary>
        /// Maps each volume to the start time of its most recent cycle. Keys are found by scanning
        /// with VolumeId.CompareTo, which matches on GUID and location text.
        /// </summary>
        Dictionary<VolumeId, DateTime> recentList;

        public MediaQualityJob()
        {
            this.testResults = new List<TestResult>();
            this.driveList = new List<Drive>();
            this.locationList = new List<Location>();
            this.volumeList = new List<Volume>();
            this.filterList = new List<Filter>();
            this.historyFilterList = new List<Filter>();
            this.recentList = new Dictionary<VolumeId, DateTime>();
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
        }

        public DateTime CurrentJobCycle
        {
            get
            {
                return this.currentJobCycle;
            }
        }

        public List<Filter> Filters
        {
            get
            {
                return this.filterList;
            }
        }

        public List<Filter> HistoryFilters
        {
            get
            {
                return this.historyFilterList;
            }
        }

        /// <summary>
        /// Removes at most the first history filter with the same descriptor instance and an equal
        /// value. The loop stops right after the removal, so the enumerator is never advanced over
        /// the changed list. With no match the list stays unchanged.
        /// </summary>
        public void ClearHistoryFilter(Filter filter)
        {
            foreach (Filter f in this.historyFilterList)
            {
                if (f.FilterProperty == filter.FilterProperty && f.Value.Equals(filter.Value))
                {
                    this.historyFilterList.Remove(f);
                    break;
                }
            }
        }

        /// <summary>
        /// Merges the given filters into the history list, skipping any whose descriptor instance
        /// and value are already there, so repeating a call adds nothing. Duplicates inside the
        /// argument are also dropped, because filters added earlier in the same call are checked by
        /// later ones.
        /// </summary>
        public void SetHistoryFilter(List<Filter> filterList)
        {
            if (filterList == null)
            {
                throw new ArgumentNullException("filterList");
            }

            bool wasFound;
            foreach (Filter filter in filterList)
            {
                wasFound = false;                

                foreach (Filter f in this.historyFilterList)
                {
                    if (filter.FilterProperty == f.FilterProperty && filter.Value.Equals(f.Value))
                    {
                        wasFound = true;
                        break;
                    }
                }

                if (!wasFound)
                {
                    this.historyFilterList.Add(filter);
                }
            }
        }

        /// <summary>
        /// Same single-match removal as ClearHistoryFilter, applied to the current-view filters.
        /// </summary>
        public void ClearFilter(Filter filter)
        {
            foreach (Filter f in this.filterList)
            {
                if (f.FilterProperty == filter.FilterProperty && f.Value.Equals(filter.Value))
                {
                    this.filterList.Remove(f);
                    break;
                }
            }
        }

        /// <summary>
        /// Same duplicate-free merge as SetHistoryFilter, applied to the filters that TestResults
        /// uses.
        /// </summary>
        public void SetFilter(List<Filter> filterList)
        {
            if (filterList == null)
            {
                throw new ArgumentNullException("filterList");
            }

            bool wasFound;
            foreach (Filter filter in filterList)
            {
                wasFound = false;

                foreach (Filter f in this.filterList)
                {
                    if (filter.FilterProperty == f.FilterProperty && filter.Value.Equals(f.Value))
                    {
                        wasFound = true;
                        break;
                    }
                }

                if (!wasFound)
                {
                    this.filterList.Add(filter);
                }
            }
        }

        /// <summary>
        /// Makes one entry per result with this device id and drive number that passes the history
        /// filters, whatever its recency, dated by the cycle's start time. An unknown id gives an
        /// empty list.
        /// </summary>
        public List<DiagramEntry> GetDiagramEntriesForDrive(long deviceId, int driveNo)
        {
            List<DiagramEntry> results = new List<DiagramEntry>();
            
            foreach (TestResult testResult in this.testResults)
            {
                if (testResult.DriveNumber == driveNo && testResult.DeviceId == deviceId && IsInFilterList(testResult, this.historyFilterList))
                {
                    results.Add(new DiagramEntry(testResult.VolumeId, testResult.StartTime, testResult));
                }
            }

            // Sorts oldest first. List.Sort is not stable, so entries with equal start times may
            // come out in any order.
            results.Sort(CompareDiagramEntries);
            
            return results;
        }

        /// <summary>
        /// Matches results whose volume has the same GUID and location text, applies the history
        /// filters, and returns the entries oldest first.
        /// </summary>
        public List<DiagramEntry> GetDiagramEntriesForVolume(VolumeId volumeId)
        {
            if (volumeId == null)
            {
                throw new ArgumentNullException("volumeId");
            }
            
            List<DiagramEntry> results = new List<DiagramEntry>();
            
            foreach (TestResult testResult in this.testResults)
            {
                if (testResult.VolumeId.CompareTo(volumeId) == 0 && IsInFilterList(testResult, this.historyFilterList))
                {
                    results.Add(new DiagramEntry(testResult.VolumeId, testResult.StartTime, testResult));
                }
            }

            results.Sort(CompareDiagramEntries);

            return results;
        }

        /// <summary>
        /// Returns every result for the device and drive that passes the history filters, in load
        /// order and unsorted, wrapped in a bindable list the caller can sort.
        /// </summary>
        public TestCycleList GetTestResultsForDrive(long deviceId, int driveNo)
        {
            List<ITestResult> tempResults = new List<ITestResult>();
            
            foreach (TestResult testResult in this.testResults)
            {
                if (testResult.DriveNumber == driveNo && testResult.DeviceId == deviceId && IsInFilterList(testResult, this.historyFilterList))
                {
                    tempResults.Add(testResult);
                }
            }

            return new TestCycleList(tempResults);
        }

        /// <summary>
        /// Per-volume counterpart of GetTestResultsForDrive: it returns all cycles of the volume,
        /// not only the latest one.
        /// </summary>
        public TestCycleList GetTestResultsForVolume(VolumeId volumeId)
        {
            if (volumeId == null)
            {
                throw new ArgumentNullException("volumeId");
            }

            List<ITestResult> tempResults = new List<ITestResult>();

            foreach (TestResult testResult in this.testResults)
            {
                if (testResult.VolumeId.CompareTo(volumeId) == 0 && IsInFilterList(testResult, this.historyFilterList))
                {
                    tempResults.Add(testResult);
                }
            }

            return new TestCycleList(tempResults);
        }

        /// <summary>
        /// The list is rebuilt on every read, so each access reflects the current filters, and a
        /// sort applied to one returned list does not carry over to the next.
        /// </summary>
        public TestCycleList TestResults
        {
            get
            {
                return GetTestResultsForCurrentJobCycle();
            }
        }

        /// <summary>
        /// Orders entries by TestDate ascending. A null entry sorts before any entry, and two nulls
        /// are equal.
        /// </summary>
        static int CompareDiagramEntries(DiagramEntry a, DiagramEntry b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            if (b == null)
            {
                return 1;
            }

            return a.TestDate.CompareTo(b.TestDate);
        }

        /// <summary>
        /// Keeps a result only if its start time equals its volume's latest start time in
        /// recentList and it passes the current filters. Each volume therefore shows its newest
        /// cycle, or several cycles if they share that start time.
        /// </summary>
        TestCycleList GetTestResultsForCurrentJobCycle()
        {
            List<ITestResult> tempResults = new List<ITestResult>();

            foreach (TestResult testResult in this.testResults)
            {
                if (IsRecentCycle(testResult) && IsInFilterList(testResult, this.filterList))
                {
                    tempResults.Add(testResult);
                }
            }

            return new TestCycleList(tempResults);
        }

        /// <summary>
        /// Finds the result's volume by CompareTo and compares start times exactly; a null result
        /// or a volume missing from recentList counts as not recent. Example: if a volume has
        /// cycles started at t1 and a later t2, recentList holds t2, so only the t2 result returns
        /// true.
        /// </summary>
        bool IsRecentCycle(ITestResult testResult)
        {
            bool isRecent = false;
            if (testResult != null)
            {
                foreach (KeyValuePair<VolumeId, DateTime> pair in this.recentList)
                {
                    if (pair.Key.CompareTo(testResult.VolumeId) == 0)
                    {
                        isRecent = pair.Value.CompareTo(testResult.StartTime) == 0;
                        break;
                    }
                }
            }

            return isRecent;
        }

        /// <summary>
        /// Can be called repeatedly: drives and volumes found by earlier calls are reused, and the
        /// name and description are replaced.
        /// </summary>
        public void Load(IReaderJob readerJob)
        {
            if (readerJob == null)
            {
                throw new ArgumentNullException("readerJob");
            }

            // A missing name throws, but an empty description is accepted; only a null description
            // throws.
            if (String.IsNullOrEmpty(readerJob.Name))
            {
                throw new ArgumentException("readerJob.Name");
            }

            if (readerJob.Description == null)
            {
                throw new ArgumentNullException("readerJob.Description");
            }

            // Name and description are replaced before any cycle is read. If a cycle then throws,
            // the job already carries the new name and keeps the results added before the failure.
            this.name = readerJob.Name;
            this.description = readerJob.Description;

            Drive drive;
            Volume volume;
            Location location;
            TestResult result;
            bool isUpdated;
            foreach (IReaderJobCycle cycle in readerJob.JobCycles)
            {
                // Match drives
                drive = GetDriveFromList(cycle.DriveNumber);

                // Drives are matched by number only, so a later cycle with the same number but a
                // different name or serial reuses the first Drive and keeps its details.
                if (drive == null)
                {
                    drive = new Drive(cycle.DriveNumber, cycle.DriveName, cycle.DriveRevision, cycle.DriveSerial);
                    this.driveList.Add(drive);
                }

                // Match Device Volume
                volume = GetVolumeFromList(new VolumeId(cycle.VolumeGUID, cycle.DeviceDisplayName));

                // Volumes are keyed by GUID plus device display name, so one GUID seen in two
                // devices becomes two volumes. The volume name comes from the cycle that creates
                // it.
                if (volume == null)
                {
                    volume = new Volume(cycle.VolumeGUID, cycle.DeviceDisplayName, cycle.VolumeName);
                    this.volumeList.Add(volume);
                }

                // Match location
                location = GetLocationFromList(cycle.DeviceId);
                
                // The new location is not put in locationList: it is matched by device Id alone, and
                // each volume in a device has its own magazine, side and slot.
                if (location == null)
                {
                    location = new Location(cycle.DeviceId, cycle.DeviceDisplayName, cycle.DeviceName, cycle.DeviceSerial, cycle.Magazine, cycle.Side, cycle.Slot);
                }

                // The result holds references to the shared drive and volume, so changes to those
                // objects show in every result built from them.
                result = new TestResult(cycle, drive, volume, location);
                this.testResults.Add(result);
                
                //Find Device Volumes that has been tested recently 
                isUpdated = false;
                // An existing entry only moves forward in time, so cycles may arrive in any order
                // and the latest start time still wins.
                foreach (VolumeId volumeId in recentList.Keys)
                {
                    if (volumeId.CompareTo(result.VolumeId) == 0)
                    {
                        if (cycle.StartTime.CompareTo(recentList[volumeId]) > 0)
                        {
                            recentList[volumeId] = cycle.StartTime;
                        }
                        isUpdated = true;
                        break;
                    }
                }

                if (!isUpdated)
                {
                    recentList.Add(result.VolumeId, cycle.StartTime);
                }

                // The job-wide latest start time, like recentList, only moves forward.
                if (cycle.StartTime.CompareTo(currentJobCycle) > 0)
                {
                    currentJobCycle = cycle.StartTime;
                }
            }
        }

        Drive GetDriveFromList(int driveNo)
        {
            Drive drive = null;

            foreach (Drive d in this.driveList)
            {
                if (d.Number == driveNo)
                {
                    drive = d;
                    break;
                }
            }

            return drive;
        }
                        
        Location GetLocationFromList(long id)
        {
            Location location = null;

            foreach (Location l in this.locationList)
            {
                if (l.Id == id)
                {
                    location = l;
                    break;
                }
            }

            return location;
        }
        
        /// <summary>
        /// Returns the first volume whose id compares equal, or null when the id is null or nothing
        /// matches.
        /// </summary>
        Volume GetVolumeFromList(VolumeId volumeId)
        {
            Volume volume = null;

            if (volumeId != null)
            {
                foreach (Volume v in this.volumeList)
                {
                    if (v.VolumeId.CompareTo(volumeId) == 0)
                    {
                        volume = v;
                        break;
                    }
                }
            }

            return volume;
        }

        /// <summary>
        /// Groups filters by descriptor instance, then requires every group to match: within a
        /// group one equal value is enough, and across groups all must match. An empty list lets
        /// every result through. Example: filters DriveNumber=1, DriveNumber=2 and Side=A keep a
        /// result on drive 2, side A, but drop one on drive 3.
        /// </summary>
        bool IsInFilterList(TestResult testResult, List<Filter> filterList)
        {
            bool shouldBeAdded = true;
            if (filterList.Count > 0)
            {
                Dictionary<PropertyDescriptor, List<Filter>> tempFilters = new Dictionary<PropertyDescriptor, List<Filter>>();
                foreach (Filter filter in filterList)
                {
                    if (!tempFilters.ContainsKey(filter.FilterProperty))
                    {
                        tempFilters[filter.FilterProperty] = new List<Filter>();
                        tempFilters[filter.FilterProperty].Add(filter);
                    }
                    else
                    {
                        tempFilters[filter.FilterProperty].Add(filter);
                    }
                }

                bool found;
                PropertyDescriptorCollection collection;
                PropertyDescriptor property;
                object value;
                foreach (KeyValuePair<PropertyDescriptor, List<Filter>> pair in tempFilters)
                {
                    found = false;
                    foreach (Filter filter in pair.Value)
                    {
                        // The property is looked up by name on ITestResult rather than taken from
                        // the filter's descriptor. A name not declared there leaves found false,
                        // and the whole group fails.
                        collection = TypeDescriptor.GetProperties(typeof(ITestResult));                     
                        property = collection[filter.FilterProperty.Name];

                        if (property != null)
                        {
                            value = property.GetValue(testResult);
                            if (value != null)
                            {
                                // The comparison goes through IComparable, so the filter value
                                // must be a type the property value can compare with, such as an
                                // int for DriveNumber. A null property value never matches.
                                found = ((IComparable)value).CompareTo(filter.Value) == 0;
                                if (found)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // A group with no matching value makes the result false for good; later groups
                    // cannot restore it.
                    shouldBeAdded &= found;
                }
            }

            return shouldBeAdded;
        }
    }
}
