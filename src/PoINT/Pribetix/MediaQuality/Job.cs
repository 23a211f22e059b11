/*
 * Builds one job from its list entry by reading every XML cycle file in the job's folder during
 * construction. Any failure there, from a missing folder to a malformed file, escapes the
 * constructor, and no job is created. Each file's times are made local and tracked for the
 * earliest and latest start. Each of the file's MediaCheck entries is wrapped as a JobCycle. The
 * description falls back to text built from those two start times.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace PoINT.Pribetix.MediaQuality
{
    using System.Globalization;
    
    internal class Job : IReaderJob
    {
        private MediaCheckJob mediaCheckJob = null;

        private List<IReaderJobCycle> jobCycleList = null;

        /// <summary>
        /// Earliest start time over all parsed files; it starts at DateTime.MaxValue so the first
        /// file always lowers it, and it keeps that value when no file was read.
        /// </summary>
        private DateTime firstCycleTime;

        /// <summary>
        /// Latest start time seen, not the latest end time; DateTime.MinValue is the matching
        /// starting value.
        /// </summary>
        private DateTime lastCycleTime;

        /// <summary>
        /// jobListPath is the path of the list file itself, and its folder anchors the relative job
        /// path.
        /// </summary>
        public Job(MediaCheckJob mediaCheckJob, string jobListPath)
        {
            if (mediaCheckJob == null)
            {
                throw new ArgumentNullException("mediaCheckJob");
            }

            this.mediaCheckJob = mediaCheckJob;

            this.firstCycleTime = DateTime.MaxValue;
            this.lastCycleTime = DateTime.MinValue;

            this.jobCycleList = new List<IReaderJobCycle>();

            this.LoadJobCycles(jobListPath);
        }

        private void LoadJobCycles(string jobListPath)
        {
            DirectoryInfo diMediaJobList = new DirectoryInfo(jobListPath);
            // The parent of the list file path is the folder holding the list; e.g. list
            // './MediaCheckJobList.xml' and job Path 'JobA' give '<current folder>/JobA', while a
            // rooted job Path replaces the folder entirely under Path.Combine.
            string sMediaJobFolder = Path.Combine(diMediaJobList.Parent.FullName, this.mediaCheckJob.Path);
            DirectoryInfo diMediaJobCycle = new DirectoryInfo(sMediaJobFolder);

            // read all xml files from job folder
            FileInfo[] aMediaJobFiles = diMediaJobCycle.GetFiles("*.xml");
            // Files are taken in GetFiles order, which is not guaranteed to be sorted, so the
            // order of cycles follows it.
            foreach(FileInfo MediaCheckFile in aMediaJobFiles)
            {
                MediaCheckCycle genMediaCheckCycle = null;

                using (TextReader fileReader = new StreamReader(MediaCheckFile.FullName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MediaCheckCycle));
                    // A malformed file makes Deserialize throw InvalidOperationException, which
                    // ends the loop and the constructor, so cycles from earlier files are lost
                    // with it.
                    genMediaCheckCycle = (MediaCheckCycle)serializer.Deserialize(fileReader);
                }

                if(genMediaCheckCycle != null)
                {                    
                    // Values carrying an offset deserialize as Local and are kept; values ending
                    // in Z or without an offset come back Utc or Unspecified, and ToLocalTime
                    // treats both as UTC.
                    if(genMediaCheckCycle.StartTime.Kind != DateTimeKind.Local)
                        genMediaCheckCycle.StartTime = genMediaCheckCycle.StartTime.ToLocalTime();

                    if(genMediaCheckCycle.EndTime.Kind != DateTimeKind.Local)
                        genMediaCheckCycle.EndTime = genMediaCheckCycle.EndTime.ToLocalTime();

                    // Both bounds are driven by start times only.
                    if(genMediaCheckCycle.StartTime < this.firstCycleTime)
                        this.firstCycleTime = genMediaCheckCycle.StartTime;

                    if(genMediaCheckCycle.StartTime > this.lastCycleTime)
                        this.lastCycleTime = genMediaCheckCycle.StartTime;

                    // Each MediaCheck entry in a file becomes its own cycle sharing that file's
                    // start and end times; a file with no entries leaves this array null, and adds
                    // no cycle.
                    foreach (MediaCheck genMediaCheck in genMediaCheckCycle.MediaCheck ?? new MediaCheck[0])
                    {
                        this.jobCycleList.Add(new JobCycle(genMediaCheckCycle.StartTime, genMediaCheckCycle.EndTime, genMediaCheck));
                    }
                }
            }
        }

        /// <summary>
        /// Same value as Name, as the list entry has no separate display name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.mediaCheckJob.Name;
            }
        }

        public string Name
        {
            get
            {
                return this.mediaCheckJob.Name;
            }
        }

        public string Description
        {
            get
            {
                string desc = string.Empty;

                if(this.mediaCheckJob.Description != null)
                    desc = this.mediaCheckJob.Description;

                // An empty description in the list counts as absent, and generated text appears
                // only once at least one file has been read.
                if(desc == string.Empty && this.firstCycleTime !=  DateTime.MaxValue && this.lastCycleTime != DateTime.MinValue)
                {
                    // Fixed en-US formatting keeps the generated text independent of the current
                    // culture; F is the full date with long time pattern.
                    DateTimeFormatInfo dfi = new CultureInfo("en-US", false).DateTimeFormat;

                    // One file, or several with equal starts, gives first equal to last and a
                    // single sentence; otherwise two sentences are joined by a newline.
                    if (firstCycleTime.CompareTo(lastCycleTime) == 0)
                    {
                        desc = string.Format(dfi, "First cycle executed on {0:F}.", this.firstCycleTime); 
                    }
                    else
                    {
                        desc = string.Format(dfi, "First cycle executed on {0:F}.\nLast cycle executed on {1:F}.", 
                            this.firstCycleTime, this.lastCycleTime);
                    }
                }

                return desc;
            }
        }

        public string JobId
        {
            get
            {
                return this.mediaCheckJob.JobID;
            }
        }        

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change the job.
        /// </summary>
        public List<IReaderJobCycle> JobCycles
        {
            get
            {
                return this.jobCycleList;
            }
        }
    }
}
