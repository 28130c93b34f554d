/*
 * Maps the media handling settings document: the media-out time and action, plus one record per
 * input tray naming the media size and type loaded in it. Reads find a tray with InputBins.Same
 * and return null when nothing matches. Writes go through the private Tray helper, which appends a
 * record for a tray that is missing, so setting a size or type on an unknown tray adds that tray.
 * The media-out members follow the Specified pattern, and the two Supported properties only report
 * those flags.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The paper handling settings: the paper of each tray (MediaHandlingDyn).
    /// </summary>
    public class hpLedmMediaHandlingDyn : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build the object while
        /// reading. The other constructors pass their arguments to the LowEndDataModel
        /// constructors.
        /// </summary>
        public hpLedmMediaHandlingDyn()
        {
        }

        public hpLedmMediaHandlingDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmMediaHandlingDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmMediaHandlingDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        /// <summary>
        /// This reports whether MediaOutActionType was read from the document or assigned; it does
        /// not check any separate capability. It is false on a fresh object.
        /// </summary>
        [XmlIgnore]
        public bool MediaOutActionTypeSupported
        {
            get { return MediaOutActionTypeSpecified; }
        }

        private int _mediaOutTime;

        public int MediaOutTime
        {
            get { return _mediaOutTime; }
            // Assigning any value, 0 included, marks MediaOutTime as present, so 0 is written
            // rather than omitted.
            set { _mediaOutTime = value; MediaOutTimeSpecified = true; }
        }

        [XmlIgnore]
        public bool MediaOutTimeSpecified;

        [XmlIgnore]
        public bool MediaOutTimeSupported
        {
            get { return MediaOutTimeSpecified; }
        }

        private MediaOutActionType _mediaOutActionType;

        public MediaOutActionType MediaOutActionType
        {
            get { return _mediaOutActionType; }
            set { _mediaOutActionType = value; MediaOutActionTypeSpecified = true; }
        }

        [XmlIgnore]
        public bool MediaOutActionTypeSpecified;

        /// <summary>
        /// There is no wrapper element: each InputTray element sits directly under the root and
        /// becomes one MediaHandling.InputTray.
        /// </summary>
        [XmlElement("InputTray")]
        public MediaHandling.InputTray[] InputTrays { get; set; }

        /// <summary>
        /// A tray's paper (the tray named in either spelling, see InputBins); null when the
        /// printer has no such tray.
        /// </summary>
        public MediaHandling.InputTray GetInputTray(string trayName)
        {
            foreach (MediaHandling.InputTray tray in InputTrays ?? new MediaHandling.InputTray[0])
            {
                if (InputBins.Same(tray.InputBin, trayName))
                {
                    return tray;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null both for an unknown tray and for a known tray whose size was never set;
        /// GetMediaType behaves the same way for the type.
        /// </summary>
        public string GetMediaSizeName(string trayName)
        {
            MediaHandling.InputTray tray = GetInputTray(trayName);
            return tray == null ? null : tray.MediaSizeName;
        }

        public string GetMediaType(string trayName)
        {
            MediaHandling.InputTray tray = GetInputTray(trayName);
            return tray == null ? null : tray.MediaType;
        }

        /// <summary>
        /// The tray is named by an InputBin value. Its ToString() text is the name that gets
        /// matched, and it becomes the InputBin of any new record.
        /// </summary>
        public void SetMediaSizeName(string mediaSizeName, InputBin trayName)
        {
            Tray(trayName.ToString()).MediaSizeName = mediaSizeName;
        }

        public void SetMediaType(string mediaType, InputBin trayName)
        {
            Tray(trayName.ToString()).MediaType = mediaType;
        }

        private MediaHandling.InputTray Tray(string trayName)
        {
            // The lookup uses the same InputBins.Same test as the getters, so an existing record
            // spelled differently is reused rather than duplicated.
            MediaHandling.InputTray tray = GetInputTray(trayName);
            if (tray == null)
            {
                tray = new MediaHandling.InputTray();
                tray.InputBin = trayName;
                // InputTrays is replaced by a new array one element longer. Example: two trays
                // become three, with the new tray last.
                ArrayList trays = new ArrayList(InputTrays ?? new MediaHandling.InputTray[0]);
                trays.Add(tray);
                InputTrays = (MediaHandling.InputTray[])trays.ToArray(typeof(MediaHandling.InputTray));
            }
            return tray;
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The types of the media handling document.
    /// </summary>
    public static class MediaHandling
    {
        /// <summary>
        /// The paper of one input tray; the tray's name comes first.
        /// </summary>
        public class InputTray
        {
            public string InputBin { get; set; }
            public string MediaSizeName { get; set; }
            public string MediaType { get; set; }
        }
    }
}
