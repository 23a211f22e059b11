/*
 * Loads the job list file and turns each entry into a Job, whose constructor reads that job's
 * cycle files. Load fails as a whole, with ListLoadException, only when the list itself cannot be
 * read. A job that fails is skipped and reported through LoadCycleFailed, and the rest still load.
 * Jobs then hands out the result, optionally leaving out jobs that ended up with no cycles.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.IO;

namespace PoINT.Pribetix.MediaQuality
{
    internal class Reader : IReader
    {
        private string jobListPath = null;

        private MediaCheckJobList jobList = null;
        
        private List<IReaderJob> readerJobList = null;

        /// <summary>
        /// Defaults to false, so Jobs returns every job unless this is set.
        /// </summary>
        private bool bFilterEmpty;

        // LoadCycleFailed event
        public event LoadCycleFailureEventHandler LoadCycleFailed = null;        


        public Reader()
        {
            // Relative to the process's current working folder.
            this.jobListPath = Path.Combine(".", "MediaCheckJobList.xml");            
            this.readerJobList = new List<IReaderJob>();
        }

        public bool FilterEmptyJobs
        {
            get
            {
                return this.bFilterEmpty;
            }
            set
            {
                this.bFilterEmpty = value;
            }
        }

        public string JobListPath
        {
            get
            {
                return this.jobListPath;
            }

            set
            {
                this.jobListPath = value;
            }
        }

        public List<IReaderJob> Jobs
        {
            get
            {
                List<IReaderJob> l;
                
                // Filtering builds a new list from the current jobs on each access, so changing
                // the flag takes effect without reloading.
                if(this.bFilterEmpty)
                {
                    l = new List<IReaderJob>();

                    foreach(IReaderJob job in this.readerJobList)
                    {
                        if(job.JobCycles.Count > 0)
                            l.Add(job);
                    }
                }
                else
                {
                    // Unfiltered, the internal list itself is returned, so the next Load clears
                    // and refills what callers hold.
                    l = this.readerJobList;
                }

                return l;
            }
        }       

        public void Load()
        {
            try
            {
                using (TextReader fileReader = new StreamReader(this.jobListPath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MediaCheckJobList));
                    this.jobList = (MediaCheckJobList)serializer.Deserialize(fileReader);
                }
            }
            catch (InvalidOperationException ioe)
            {
                // XmlSerializer wraps parse errors in InvalidOperationException, so its inner
                // exception, which holds the cause, is passed on.
                throw new ListLoadException("Failed to load xml list file.", ioe.InnerException);
            }
			catch (Exception e)
            {
                // Covers a missing file and other I/O errors; in every failure readerJobList is
                // untouched, so jobs from an earlier Load remain.
                throw new ListLoadException("Failed to load xml list file.", e);
            }

            // Cleared only after a successful parse, so repeated Load calls replace the jobs
            // rather than append to them.
            this.readerJobList.Clear(); 

            // A list file with no MediaCheckJob elements leaves this array null, and yields no jobs.
            foreach(MediaCheckJob genMediaCheckJob in this.jobList.MediaCheckJob ?? new MediaCheckJob[0])
            {
                try
                {
                    this.readerJobList.Add(new Job(genMediaCheckJob, this.jobListPath));
                }
                catch (InvalidOperationException ioe)
                {
                    // With no handler attached the failure is dropped, and the job is simply
                    // missing from Jobs.
                    if (this.LoadCycleFailed != null) this.LoadCycleFailed(this, new LoadCycleFailureEventArgs(ioe.InnerException));
                }
                catch (Exception e)
                {
                    if (this.LoadCycleFailed != null) this.LoadCycleFailed(this, new LoadCycleFailureEventArgs(e));                        
                }
            }
        }
    }
}
