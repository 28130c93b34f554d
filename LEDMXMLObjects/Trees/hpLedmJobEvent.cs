/*
 * Holds the printer's job list for XmlSerializer on top of LowEndDataModel. GetJobObject returns
 * the fax upload document attached to the job whose JobStateUpdate matches a given string.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The printer's jobs (JobEvent).
    /// </summary>
    public class hpLedmJobEvent : LowEndDataModel
    {
        public hpLedmJobEvent()
        {
        }

        public hpLedmJobEvent(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmJobEvent(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmJobEvent(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        /// <summary>
        /// Job elements sit directly under the root with no wrapper, and each one becomes an entry
        /// of JobList.
        /// </summary>
        [XmlElement("Job")]
        public Job[] JobList { get; set; }

        /// <summary>
        /// The fax upload document a job's update names.
        /// </summary>
        public hpLedmFaxUploadDyn GetJobObject(string jobStateUpdate)
        {
            // A null JobList is read as empty. The first job whose JobStateUpdate equals the
            // argument by ordinal, case-sensitive comparison wins, and its FaxUploadDyn is
            // returned even when null.
            foreach (Job job in JobList ?? new Job[0])
            {
                if (job.JobStateUpdate == jobStateUpdate)
                {
                    return job.FaxUploadDyn;
                }
            }
            return null;
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// XmlSerializer matches these member names exactly against the document's text.
    /// </summary>
    public enum JobJobCategory
    {
        Print,
        Scan,
        Copy,
        Fax
    }

    public enum JobJobState
    {
        Pending,
        Processing,
        Completed,
        Canceled
    }

    /// <summary>
    /// A job of the printer.
    /// </summary>
    public class Job
    {
        public string JobUrl { get; set; }
        public JobJobCategory JobCategory { get; set; }
        public JobJobState JobState { get; set; }
        public string JobStateUpdate { get; set; }

        /// <summary>
        /// The fax upload of a fax job.
        /// </summary>
        [XmlElement("FaxUploadDyn")]
        public hpLedmFaxUploadDyn FaxUploadDyn { get; set; }
    }
}
