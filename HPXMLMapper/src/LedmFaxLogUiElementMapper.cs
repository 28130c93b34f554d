/*
 * Reads the device's fax activity log and turns each entry into a UI-facing log record. A read
 * mapper first loads the product configuration and then, only when fax is enabled, fetches the log
 * objects in one call; a set mapper loads neither. LogEntries wraps each device entry in a
 * LedmFaxLogEntry that keeps a reference to it, to the shared string map and to the object
 * manager. The wrapper converts fields on every property read, mapping session types and result
 * codes to display strings.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using Com.HP.HPXML.DD.LEDMObjects;

#region Fax Methods - LEDM

namespace Com.HP.HPXML.Mapper 
{
    public class LedmFaxLogUiElementMapper : LedmUiElementMapper, FaxLogElementMapper 
    {
        /// <summary>
        /// Set only on a read mapper; it is handed to each log entry's base class.
        /// </summary>
        private XmlObjectManager _xmlObjManager;

        private hpLedmProductConfigDyn      _productConfigDyn;
        private hpLedmFaxActivityLogDyn     _faxActivityLogDyn;
        private hpLedmFaxActivityLogCap     _faxActivityLogCap;

        /// <summary>
        /// Loaded in both modes and shared by every entry this mapper creates, so all entries map
        /// strings the same way.
        /// </summary>
        private NameValueCollection _ledmStringMap_FaxLog = null;

        public LedmFaxLogUiElementMapper( XmlObjectManager xmlObjManager, bool set ) : base( xmlObjManager )
        {
            // A set mapper loads no log objects, and calling LogEntries on one returns null.
            if( false == set )
            {
                _xmlObjManager      = xmlObjManager;
                _productConfigDyn   = (hpLedmProductConfigDyn) xmlObjManager.GetTreeObject( typeof(hpLedmProductConfigDyn) );
                // When fax is disabled the log fields stay null, which makes LogEntries return
                // null rather than throw.
                if( _productConfigDyn.FaxEnabled )
                {
                    // use a static overridden GetMultipleTreeObjects in order to get the elements in an atomic operation.
                    ArrayList list = new ArrayList();
                    list.Add( "hpLedmFaxActivityLogDyn" );
                    list.Add( "hpLedmFaxActivityLogCap" );
                    Hashtable ht = xmlObjManager.GetMultipleTreeObjects( list, 120000 );

                    // A Hashtable lookup for a missing key yields null, and casting null succeeds,
                    // so an absent log object also leads to a null LogEntries result.
                    _faxActivityLogDyn  = (hpLedmFaxActivityLogDyn) ht["hpLedmFaxActivityLogDyn"];
                    _faxActivityLogCap  = (hpLedmFaxActivityLogCap) ht["hpLedmFaxActivityLogCap"];
                }
            }

            _ledmStringMap_FaxLog = LoadStringMap( "LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_FaxLog.properties" );
        }


        #region FaxLogElementMapper Members

        /// <summary>
        /// Reads _productConfigDyn, which only a read mapper loads.
        /// </summary>
        public bool IsFaxSupported
        {
            get
            {
                return _productConfigDyn.FaxSupported;
            }
        }

        public bool IsFaxEnabled
        {
            get
            {
                return _productConfigDyn.FaxEnabled;
            }
        }


        public FaxLogEntry[] LogEntries
        {
            get 
            {
                // Returns null for an empty log as well as a missing one; entries keep the device
                // order.
                if (_faxActivityLogDyn != null && _faxActivityLogDyn.FaxLogEntries != null && _faxActivityLogDyn.FaxLogEntries.Length > 0)
                {
                    LedmFaxLogEntry[] entries = new LedmFaxLogEntry[_faxActivityLogDyn.FaxLogEntries.Length];
                    for (int i = 0; i < _faxActivityLogDyn.FaxLogEntries.Length; i++)
                    {
                        DD.DDFax.LEDMObjects.FaxActivityLog.FaxLogEntry faxLogEntry = _faxActivityLogDyn.FaxLogEntries[i];
                        // Index i of the result wraps device entry i; the wrapper reads the device
                        // entry only when a property is asked for, so no field is parsed here.
                        entries[i] = new LedmFaxLogEntry(faxLogEntry, _ledmStringMap_FaxLog, _xmlObjManager );
                    }
                    return entries;
                }

                return null;
            }
        }

        #endregion

        [Serializable]
        private class LedmFaxLogEntry : FaxLogEntry
        {
            private DD.DDFax.LEDMObjects.FaxActivityLog.FaxLogEntry _faxLogEntry;
            private NameValueCollection _ledmStringMap_FaxLog = null;

            public LedmFaxLogEntry(DD.DDFax.LEDMObjects.FaxActivityLog.FaxLogEntry faxLogEntry, NameValueCollection ledmStringMap_FaxLog, XmlObjectManager xmlObjMgr ) : base ( xmlObjMgr )
            {
                _faxLogEntry = faxLogEntry;
                _ledmStringMap_FaxLog = ledmStringMap_FaxLog;
            }

            public override int EntryID
            {
                // Throws if the device ID is not a decimal integer in the Int32 range.
                get { return Int32.Parse(_faxLogEntry.FaxEntryID); }
            }

            public override string SessionType
            {
                get 
                {
                    // The enum value's name, not its number, is what gets looked up in the string
                    // map.
                    String w = _faxLogEntry.SessionType.ToString();
                    return GetMappedString(w, _ledmStringMap_FaxLog);
                }
            }

            public override string TimeDate
            {
                // Gives a fixed 14-digit stamp in the invariant culture; for example 2:05:09 PM on
                // 3 January 2021 becomes 20210103140509.
                get { return _faxLogEntry.StartTime.ToString( "yyyyMMddHHmmss", CultureInfo.InvariantCulture ); }
            }

            public override int NumPages
            {
                // Parsed from the device string on each read; for example "3" gives 3, and a
                // non-numeric count throws FormatException.
                get { return int.Parse( _faxLogEntry.NumPages ); }
            }

            public override string FaxNumber
            {
                // Passed through as the device gives it, with no string mapping.
                get { return _faxLogEntry.PhoneNumber; }
            }

            public override string ResultCode
            {
                get 
                {
                    return GetMappedString( _faxLogEntry.ResultCode.ToString(), _ledmStringMap_FaxLog ); 
                }
            }
        }
    }
}

#endregion
