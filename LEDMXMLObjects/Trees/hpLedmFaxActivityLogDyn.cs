/*
 * Maps the fax activity log. XmlSerializer reads each FaxLogEntry element directly under the root
 * into one FaxLogEntry object. Its enum members take the element text by member name. The
 * constructors pass the discovery tree and the XML, as bytes or text, to LowEndDataModel.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The fax activity log: the faxes sent and received (FaxActivityLogDyn).
    /// </summary>
    public class hpLedmFaxActivityLogDyn : LowEndDataModel
    {
        public hpLedmFaxActivityLogDyn()
        {
        }

        public hpLedmFaxActivityLogDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmFaxActivityLogDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmFaxActivityLogDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }


        /// <summary>
        /// XmlElement on an array means there is no wrapper element: entries are sibling
        /// FaxLogEntry elements, and a null or empty array writes none.
        /// </summary>
        [XmlElement("FaxLogEntry")]
        public Com.HP.HPXML.DD.DDFax.LEDMObjects.FaxActivityLog.FaxLogEntry[] FaxLogEntries { get; set; }
    }
}

namespace Com.HP.HPXML.DD.DDFax.LEDMObjects
{
    /// <summary>
    /// The types of the fax activity log.
    /// </summary>
    public static class FaxActivityLog
    {
        /// <summary>
        /// One fax sent or received.
        /// </summary>
        public class FaxLogEntry
        {
            public string FaxEntryID { get; set; }
            /// <summary>
            /// The element text must equal a FaxSessionType member name exactly, for example
            /// pollReceive; any other text makes deserialization fail.
            /// </summary>
            public FaxSessionType SessionType { get; set; }
            /// <summary>
            /// Read and written as xs:dateTime text.
            /// </summary>
            public System.DateTime StartTime { get; set; }
            public string NumPages { get; set; }
            public string PhoneNumber { get; set; }
            /// <summary>
            /// Text such as noAnswer binds to the member of the same name; the numeric values are
            /// not used in the XML.
            /// </summary>
            public FaxResultCode ResultCode { get; set; }
        }
    }

    public enum FaxSessionType
    {
        send,
        receive,
        pollSend,
        pollReceive
    }

    public enum FaxResultCode
    {
        ok,
        busy,
        noAnswer,
        commError,
        blacklist,
        error
    }
}
