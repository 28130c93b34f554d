/*
 * Maps the internal print request, whose single JobType member names the page to print. The setter
 * raises JobTypeSpecified, so a new object serializes without JobType until one is assigned.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// A request to print an internal page, POSTed to the InternalPrintCap JobUrl (InternalPrintDyn).
    /// </summary>
    public class hpLedmInternalPrintDyn : LowEndDataModel
    {
        public hpLedmInternalPrintDyn()
        {
        }

        public hpLedmInternalPrintDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmInternalPrintDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmInternalPrintDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        /// <summary>
        /// Defaults to SystemBasicConfigurationPage, the first member, but that default is not
        /// written while the flag is false.
        /// </summary>
        private InternalPrint.JobType _jobType;

        public InternalPrint.JobType JobType
        {
            get { return _jobType; }
            // Assigning any job type, including that first member, marks it for output.
            set { _jobType = value; JobTypeSpecified = true; }
        }

        [XmlIgnore]
        public bool JobTypeSpecified;
    }
}
