/*
 * Maps the fax upload document: status values for uploading received faxes, plus one FaxUploadPage
 * element per page. The int, bool and enum members use Specified flags raised by their setters, so
 * a new object serializes only what was assigned; FaxMasterHostname is left out while null. Each
 * Page names its image by ResourceURI and describes it with three enums whose XML text is their
 * member names.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax upload: received faxes sent on to a computer (FaxUploadDyn).
    /// </summary>
    public class hpLedmFaxUploadDyn : LowEndDataModel
    {
        public hpLedmFaxUploadDyn()
        {
        }

        public hpLedmFaxUploadDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxUploadDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxUploadDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        private int _faxLogID;

        public int FaxLogID
        {
            get { return _faxLogID; }
            set { _faxLogID = value; FaxLogIDSpecified = true; }
        }

        /// <summary>
        /// Tells an unset log id from a real 0.
        /// </summary>
        [XmlIgnore]
        public bool FaxLogIDSpecified;

        public string FaxMasterHostname { get; set; }

        private bool _isFaxUploadEnabled;

        public bool IsFaxUploadEnabled
        {
            get { return _isFaxUploadEnabled; }
            set { _isFaxUploadEnabled = value; IsFaxUploadEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool IsFaxUploadEnabledSpecified;

        private OperationStatus _operationStatus;

        public OperationStatus OperationStatus
        {
            get { return _operationStatus; }
            // Like the other setters, this raises the flag, so the status is written once
            // assigned.
            set { _operationStatus = value; OperationStatusSpecified = true; }
        }

        [XmlIgnore]
        public bool OperationStatusSpecified;

        /// <summary>
        /// Written as flat, repeated FaxUploadPage elements with no wrapper.
        /// </summary>
        [XmlElement("FaxUploadPage")]
        public Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxUpload.Page[] FaxUploadPages { get; set; }
    }
}

namespace Com.HP.HPXML.DD.DDFax.LEDMObjects
{
    /// <summary>
    /// The types of the fax upload document.
    /// </summary>
    public static class FaxUpload
    {
        /// <summary>
        /// One page of a received fax, at ResourceURI.
        /// </summary>
        public class Page
        {
            /// <summary>
            /// Assigning these backing fields directly leaves the Specified flags false, so the
            /// values would not be written.
            /// </summary>
            private FaxCompressionMethods _faxCompressionMethod;
            private ColorSpace _colorSpace;
            private ImageFileEnums _imageFileEnums;

            public string ResourceURI { get; set; }

            public FaxCompressionMethods FaxCompressionMethod
            {
                get { return _faxCompressionMethod; }
                set { _faxCompressionMethod = value; FaxCompressionMethodSpecified = true; }
            }

            [XmlIgnore]
            public bool FaxCompressionMethodSpecified { get; set; }

            public ColorSpace ColorSpace
            {
                get { return _colorSpace; }
                set { _colorSpace = value; ColorSpaceSpecified = true; }
            }

            [XmlIgnore]
            public bool ColorSpaceSpecified { get; set; }

            public ImageFileEnums ImageFileEnums
            {
                get { return _imageFileEnums; }
                set { _imageFileEnums = value; ImageFileEnumsSpecified = true; }
            }

            [XmlIgnore]
            public bool ImageFileEnumsSpecified { get; set; }
        }
    }
}

namespace Com.HP.HPXML.DD.DDFax
{
    /// <summary>
    /// Compression of a fax page; in the order of the mappers' FaxCompressionMethod.
    /// </summary>
    public enum FaxCompressionMethods
    {
        /// <summary>
        /// Declaration order fixes the numeric values, jbig 0 through zip 5, so inserting or
        /// reordering members changes any value stored or compared as an int.
        /// </summary>
        jbig,
        mh,
        mmr,
        mr,
        none,
        zip
    }

    /// <summary>
    /// How a blocked number is matched.
    /// </summary>
    public enum BlockedFaxMatch
    {
        CONTAINS_NUMBER,
        EXACT_NUMBER
    }

    public enum SystemSpeed
    {
        /// <summary>
        /// Slow is 0 and is what an unset SystemSpeed field holds; the XML carries the names, not
        /// the numbers.
        /// </summary>
        Slow,
        Medium,
        Fast,
        Fastest
    }
}
