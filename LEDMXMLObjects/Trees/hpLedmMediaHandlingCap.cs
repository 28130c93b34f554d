/*
 * Maps the media handling capabilities document for XmlSerializer: the supported media-out action
 * names, a media-out time range, and one record per input tray listing the media size names and
 * types that tray accepts. XmlSerializer fills the Range field, and the read-only Hashtable
 * property converts it through Range.ToHashtable on every read. Tray lookups and listings go
 * through InputBins, so the same tray can be matched or listed under different spellings of its
 * name.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The paper handling capabilities: what each tray takes (MediaHandlingCap).
    /// </summary>
    public class hpLedmMediaHandlingCap : LowEndDataModel
    {
        public hpLedmMediaHandlingCap()
        {
        }

        public hpLedmMediaHandlingCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmMediaHandlingCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmMediaHandlingCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// With XmlArrayItem and no XmlArray attribute, XmlSerializer reads a wrapper element named
        /// MediaOutActionTypeSupport that holds one MediaOutActionType element per entry.
        /// </summary>
        [XmlArrayItem("MediaOutActionType")]
        public string[] MediaOutActionTypeSupport { get; set; }

        [XmlElement("MediaOutTimeRange")]
        public Range MediaOutTimeRangeValue;

        /// <summary>
        /// The value is computed from MediaOutTimeRangeValue on each get and is never stored, so it
        /// reflects the field's current value. It has no setter, and XmlIgnore keeps it out of the
        /// XML.
        /// </summary>
        [XmlIgnore]
        public Hashtable MediaOutTimeRange
        {
            get { return Range.ToHashtable(MediaOutTimeRangeValue); }
        }

        /// <summary>
        /// The sizes and types each input tray takes.
        /// </summary>
        [XmlElement("InputTray")]
        public InputTrayCap[] InputTrays { get; set; }

        public class InputTrayCap
        {
            public string InputBin { get; set; }
            public MediaSizeNameSupportList MediaSizeNameSupport { get; set; }
            public MediaTypeSupportList MediaTypeSupport { get; set; }
        }

        /// <summary>
        /// Each of these two wrapper types maps one tray element to the repeated MediaSizeName or
        /// MediaType children directly inside it.
        /// </summary>
        public class MediaSizeNameSupportList
        {
            [XmlElement("MediaSizeName")]
            public string[] MediaSizeName { get; set; }
        }

        public class MediaTypeSupportList
        {
            [XmlElement("MediaType")]
            public string[] MediaType { get; set; }
        }

        /// <summary>
        /// The names of the printer's trays, each in every spelling (see InputBins).
        /// </summary>
        public string[] GetInputTrayNames()
        {
            // The result's length is the sum of the spelling counts of all trays, listed in tray
            // order. It is empty when InputTrays is null.
            ArrayList names = new ArrayList();
            foreach (InputTrayCap tray in InputTrays ?? new InputTrayCap[0])
            {
                names.AddRange(InputBins.Spellings(tray.InputBin));
            }
            return (string[])names.ToArray(typeof(string));
        }

        /// <summary>
        /// What a tray takes; null when the printer has no such tray.
        /// </summary>
        public InputTrayCap GetInputTrayCap(string trayName)
        {
            foreach (InputTrayCap tray in InputTrays ?? new InputTrayCap[0])
            {
                // Returns the first tray for which InputBins.Same reports a match, so the caller
                // may name the tray in any form that method accepts.
                if (InputBins.Same(tray.InputBin, trayName))
                {
                    return tray;
                }
            }
            return null;
        }
    }
}
