/*
 * Public contract for a loaded job. In the job class, the current-cycle view (TestResults) is
 * narrowed by Filters and the per-volume and per-drive history queries by HistoryFilters; Set
 * methods merge filters without duplicates and Clear methods remove one matching filter.
 */
using System;
using System.Collections.Generic;

namespace PoINT.Pribetix.MediaQuality
{
    public interface IMediaQualityJob
    {
        string Name { get; }
        string Description { get; }
        DateTime CurrentJobCycle { get; }
        TestCycleList TestResults { get; }
        List<Filter> Filters { get; }
        List<Filter> HistoryFilters { get; }

        void ClearFilter(Filter filter);
        void ClearHistoryFilter(Filter filter);
        void SetFilter(List<Filter> filterList);
        void SetHistoryFilter(List<Filter> filterList);
        TestCycleList GetTestResultsForVolume(VolumeId volumeId);
        List<DiagramEntry> GetDiagramEntriesForVolume(VolumeId volumeId);
        TestCycleList GetTestResultsForDrive(long deviceId, int driveNo);
        List<DiagramEntry> GetDiagramEntriesForDrive(long deviceId, int driveNo);
    }
}
