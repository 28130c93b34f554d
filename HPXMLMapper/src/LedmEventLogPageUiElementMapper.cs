/*
 * Exposes a device's event log as read-only page data. The constructor fetches the dynamic
 * product-log tree and its capability tree in one request, and the properties read from those
 * cached objects. Entry count and entry list come from the dynamic tree, and the size limit comes
 * from the capability tree. Each raw event is wrapped in a LedmEventLogEntry, which parses its
 * text fields each time they are read.
 */
using System;
using System.Collections;

using DD = Com.HP.HPXML.DD;
using LEDMObjects = Com.HP.HPXML.DD.LEDMObjects;


using static Com.HP.HPXML.DD.LEDMObjects.ProductLogs;


namespace Com.HP.HPXML.Mapper
{
    public class LedmEventLogPageUiElementMapper : LedmUiElementMapper, EventLogPageElementMapper

    {
        private LEDMObjects.hpLedmProductLogsDyn _productLogsDyn = null;
        private LEDMObjects.hpLedmProductLogsCap _productLogsCap = null;
        public LedmEventLogPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
        {

            // Only read mode exists, so asking for a settable mapper throws at construction.
            if (set == true) //set is not supported
            {
                throw new InvalidOperationException("cannot set elements into LedmEventLogPageUiElementMapper");
            }
            else
            {
                ArrayList treeObjects = new ArrayList();
                treeObjects.Add("hpLedmProductLogsDyn");
                treeObjects.Add("hpLedmProductLogsCap");

                // Both trees come back in one Hashtable keyed by the names added above; a key that
                // does not match gets null from the Hashtable, and the cast then stores null.
                Hashtable retHash = xmlObjManager.GetMultipleTreeObjects(treeObjects);
                _productLogsDyn = (LEDMObjects.hpLedmProductLogsDyn)retHash["hpLedmProductLogsDyn"];
                _productLogsCap = (LEDMObjects.hpLedmProductLogsCap)retHash["hpLedmProductLogsCap"];

            }

        }
        public int NumberEntriesInUse
        {
            get
            {
                // A missing entry array counts as zero entries, while EventLogEntryList returns
                // null for the same case.
                if (_productLogsDyn.EventLogEntries != null)
                {
                    return _productLogsDyn.EventLogEntries.Length;
                }
                else
                {
                    return 0;
                }
            }
        }
        public int MaximumNumberOfEntries
        {
            get
            {

                // The capability tree holds the limit as text, and Int32.Parse throws if it is
                // null or not a plain integer.
                return Int32.Parse (_productLogsCap.EventLogMaxSize);
            }
        }

        public EventLogEntry[] EventLogEntryList
        {
            get
            {
                if (_productLogsDyn.EventLogEntries == null)
                {
                    return null;
                }

                // The output array is sized to the source, so index x fills it exactly with one
                // wrapper per event, in source order.
                LedmEventLogEntry[] eventLogEntryArray = new LedmEventLogEntry[_productLogsDyn.EventLogEntries.Length];

                int x = 0;

                foreach (Com.HP.HPXML.DD.LEDMObjects.ProductLogs.Event eventLogEntry in _productLogsDyn.EventLogEntries)
                {
                    eventLogEntryArray[x] = new LedmEventLogEntry (eventLogEntry);
                    x++;
                }
                return eventLogEntryArray;
            }
        }

    }


    public class LedmEventLogEntry : EventLogEntry
    {
        private Com.HP.HPXML.DD.LEDMObjects.ProductLogs.Event _eventLogEntry = null;
        public LedmEventLogEntry (Com.HP.HPXML.DD.LEDMObjects.ProductLogs.Event eventLogEntry)
            : base ()
        {
            _eventLogEntry = eventLogEntry;
        }

        public override int  Id
        {
            get
            {
                // Parsed from the text sequence number on every read with nothing cached, so a
                // non-numeric value throws on each read.
                return Int32.Parse (_eventLogEntry.SequenceNumber);
            }
        }
        public override string Code
        {
            get
            {
                return _eventLogEntry.EventCode;
            }
        }

        public override int PageCount
        {
            get
            {
                // The page count comes from the Value of the impression counter element, so "1520"
                // yields 1520.
                return Int32.Parse (_eventLogEntry.TotalImpressions.Value);
            }
        }
    }

}
