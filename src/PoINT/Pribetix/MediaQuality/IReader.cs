/*
 * Contract for loading a job list: set JobListPath and FilterEmptyJobs, call Load, then read Jobs;
 * failures of single jobs arrive through LoadCycleFailed.
 */
using System.Collections.Generic;

namespace PoINT.Pribetix.MediaQuality
{
    public interface IReader
    {
        bool FilterEmptyJobs
        {
            get;
            set;
        }

        event LoadCycleFailureEventHandler LoadCycleFailed;

        string JobListPath
        {
            get;
            set;
        }

        List<IReaderJob> Jobs
        {
            get;
        }

        void Load();
    }
}
