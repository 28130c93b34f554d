/*
 * Reads device status and capability data from an XmlObjectManager and turns it into the UI-level
 * enums and table rows a device status page shows. The constructor fetches two tree objects once,
 * keeps them in fields, and builds a supplies mapper over the same manager; each property getter
 * then converts from those kept objects every time it is read. Status entries become a flat array
 * of UiStatusCategory values. Alerts become AlertTableData rows: private switch helpers translate
 * each alert's ID, priority, severity and one family of details, and the rows are then sorted.
 * Supply data is handed straight to the supplies mapper, and writing is refused.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// This class maintains all the data for the DeviceStatus page
    /// </summary>
    public class LedmDeviceStatusPageUiElementMapper : LedmUiElementMapper, DeviceStatusPageElementMapper
    {
        /// <summary>
        /// Dynamic status object fetched in the constructor. StatusMessages and AlertTable read its
        /// StatusEntries and AlertTable members. It is null when the manager's table had no entry
        /// for its key. StatusMessages checks for that; AlertTable relies on its catch-all handler
        /// instead.
        /// </summary>
        private hpLedmProductStatusDyn _productStatusDyn;
        /// <summary>
        /// Capability object fetched in the constructor, read only by ColorSupported and
        /// FaxSupported. Neither property checks it for null, so if the manager returned no entry
        /// for it, reading either one throws a NullReferenceException to the caller.
        /// </summary>
        private hpLedmProductConfigCap _productConfigCap;

        /// <summary>
        /// String map loaded from a properties resource at the end of the constructor. The members
        /// of this class never read it after that.
        /// </summary>
        private NameValueCollection     _ledmStringMap;

        /// <summary>
        /// Supplies mapper created over the same XmlObjectManager.
        /// getSupportedConsumableLabelCodes, getConsumableData and SuppliesStatus all reach supply
        /// data through it, so this class never reads supply tree objects itself.
        /// </summary>
        private LedmSuppliesStatusPageUiElementMapper _ledmSuppliesStatusPageUiElementMapper;

        /// <summary>
        /// Constructs a LedmDeviceStatusPageUiElementMapper
        /// </summary>
        /// <param name="xmlObjManager">The manager of the XmlObjects</param>
        /// <param name="set">must be false for this constructor</param>
        /// <exception cref="System.InvalidOperationException">
        /// set must be false
        /// </exception>
        public LedmDeviceStatusPageUiElementMapper(
          XmlObjectManager xmlObjManager,
          bool set)
          : base(xmlObjManager)
        {
            // The check comes before any fetch, so passing true throws without touching the
            // manager or building the supplies mapper. Only false produces a usable instance.
            if (set)
                throw (new System.InvalidOperationException("cannot set elements into LedmDeviceStatusPageUiElementMapper"));
                // The names in this list are also used as the keys read from the returned
                // Hashtable below. A name added here must be read back under the same spelling, or
                // its field silently stays null.
                ArrayList arrlst = new ArrayList();
                arrlst.Add("hpLedmProductStatusDyn");
                arrlst.Add("hpLedmProductConfigCap");
                // Both objects are requested in one call and come back in one Hashtable keyed by
                // the names given.
                Hashtable htbl = xmlObjManager.GetMultipleTreeObjects(arrlst);

                // For a key that is absent, the Hashtable indexer returns null, and casting null
                // leaves the field null without an error. A value of another type would throw
                // InvalidCastException here and abort construction.
                _productStatusDyn = (hpLedmProductStatusDyn)htbl["hpLedmProductStatusDyn"];
                _productConfigCap = (hpLedmProductConfigCap)htbl["hpLedmProductConfigCap"];

            // Passing false matches the rule this constructor enforces on its own callers. The
            // supplies mapper is built after the status objects are fetched and holds its own
            // reference to the same manager.
            _ledmSuppliesStatusPageUiElementMapper = new LedmSuppliesStatusPageUiElementMapper(xmlObjManager, false);
            // LoadStringMap is not declared in this class, so it comes from the
            // LedmUiElementMapper base. The first argument names the resource set and the second
            // names the properties entry to load from it.
            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
        }

        /// <summary>
        /// Writing settings is not supported by this mapper
        /// </summary>
        /// <param name="setMethod">the method to use to set the values</param>
        /// <exception cref="System.InvalidOperationException">
        /// always thrown
        /// </exception>
        public void WriteSettings(
          XmlObjectManager.SetType setMethod)
        {
            // Throws on every call whatever setMethod holds, so this mapper is read-only. Callers
            // that need to write settings must use a different mapper.
            throw (new System.InvalidOperationException("Cannot set elements into LedmSuppliesStatusPageUiElementMapper"));
        }

        /// <summary>
        /// Returns the capability object's colour-printing flag unchanged. This getter has no null
        /// guard or catch, so any failure in reading the capability object reaches the caller.
        /// </summary>
        public Boolean ColorSupported
        {
            get
            {
                return _productConfigCap.ColorPrintingSupported;
            }
        }

        /// <summary>
        /// Returns the capability object's fax flag unchanged. Like ColorSupported, a null
        /// capability object makes this getter throw.
        /// </summary>
        public Boolean FaxSupported
        {
            get
            {
                return _productConfigCap.FaxSupported;
            }
        }
        /// <summary>
        /// Gets the list of Status messages (UiElementMapper.UiStatusCategory [] array type) 
        /// </summary>
        public UiElementMapper.UiStatusCategory[] StatusMessages
        {
            get { 
                // When the status object is missing, the getter returns null rather than an empty
                // array. Callers must check for null before reading Length.
                if (_productStatusDyn != null)
                {
                    // StatusEntries is an untyped ArrayList. Its count fixes the result size, and
                    // its order fixes the result order.
                    ArrayList statusEntryList = _productStatusDyn.StatusEntries;
                    // The array has exactly one slot per entry, so every slot is written once. An
                    // empty list yields a zero-length array, not null.
                    UiElementMapper.UiStatusCategory[] status = new UiElementMapper.UiStatusCategory[statusEntryList.Count];
                    int index = 0;
                    // The foreach with an explicit element type casts each ArrayList item to
                    // ProductStatusDetails. An item of another type throws InvalidCastException
                    // out of the getter, because this getter has no try block.
                    foreach (ProductStatusDetails statusEntry in statusEntryList)
                    {
                        // Starts at the enum's zero value. A category that none of the cases below
                        // names keeps this value in its slot, so the slot is never left unwritten.
                        UiElementMapper.UiStatusCategory statusCategory = 0;

                        // Each ProductStatus.StatusCategory member listed maps to the
                        // UiStatusCategory member of the same name. A category added to one enum
                        // needs a matching case here, or it falls through as zero.
                        switch (statusEntry.StatusCategory)
                        {
                            case ProductStatus.StatusCategory.DEVICE:
                                statusCategory = UiElementMapper.UiStatusCategory.DEVICE;
                                break;
                            case ProductStatus.StatusCategory.OUTPUT_BIN:
                                statusCategory = UiElementMapper.UiStatusCategory.OUTPUT_BIN;
                                break;
                            case ProductStatus.StatusCategory.PAPER_PATH:
                                statusCategory = UiElementMapper.UiStatusCategory.PAPER_PATH;
                                break;
                            case ProductStatus.StatusCategory.MARKER_SUPPLIES:
                                statusCategory = UiElementMapper.UiStatusCategory.MARKER_SUPPLIES;
                                break;
                            case ProductStatus.StatusCategory.MEDIA:
                                statusCategory = UiElementMapper.UiStatusCategory.MEDIA;
                                break;
                            case ProductStatus.StatusCategory.EVENT_LOG:
                                statusCategory = UiElementMapper.UiStatusCategory.EVENT_LOG;
                                break;
                            case ProductStatus.StatusCategory.INPUT_BIN:
                                statusCategory = UiElementMapper.UiStatusCategory.INPUT_BIN;
                                break;
                            case ProductStatus.StatusCategory.SUPPLY_MANAGEMENT: 
                                statusCategory = UiElementMapper.UiStatusCategory.SUPPLY_MANAGEMENT;
                                break;
                            case ProductStatus.StatusCategory.INPUT_SUPPLIES: 
                                statusCategory = UiElementMapper.UiStatusCategory.INPUT_SUPPLIES;
                                break;
                            case ProductStatus.StatusCategory.INDICATOR_LIGHT_PATTERN: 
                                statusCategory = UiElementMapper.UiStatusCategory.INDICATOR_LIGHT_PATTERN;
                                break;
                            case ProductStatus.StatusCategory.MESSAGE_CATALOG:
                                statusCategory = UiElementMapper.UiStatusCategory.MESSAGE_CATALOG;
                                break;
                            case ProductStatus.StatusCategory.ALERT_NOTE:
                                statusCategory = UiElementMapper.UiStatusCategory.ALERT_NOTE;
                                break;
                            case ProductStatus.StatusCategory.ALERT_CODE:
                                statusCategory = UiElementMapper.UiStatusCategory.ALERT_CODE;
                                break;
                            case ProductStatus.StatusCategory.DUPLEXER:
                                statusCategory = UiElementMapper.UiStatusCategory.DUPLEXER;
                                break;
                            case ProductStatus.StatusCategory.JOB:
                                statusCategory = UiElementMapper.UiStatusCategory.JOB;
                                break;
                            case ProductStatus.StatusCategory.SIMPLE_ALERT: 
                                statusCategory = UiElementMapper.UiStatusCategory.SIMPLE_ALERT;
                                break;
                            case ProductStatus.StatusCategory.OTHER:
                                statusCategory = UiElementMapper.UiStatusCategory.OTHER;
                                break;
                            case ProductStatus.StatusCategory.LANGUAGE_NOT_INSTALLED: 
                                statusCategory = UiElementMapper.UiStatusCategory.LANGUAGE_NOT_INSTALLED;
                                break;
                            case ProductStatus.StatusCategory.REPORT_EXCHANGE: 
                                statusCategory = UiElementMapper.UiStatusCategory.REPORT_EXCHANGE;
                                break;
                            case ProductStatus.StatusCategory.AUTO_DISABLE: 
                                statusCategory = UiElementMapper.UiStatusCategory.AUTO_DISABLE;
                                break;
                            case ProductStatus.StatusCategory.ACCESSORY: 
                                statusCategory = UiElementMapper.UiStatusCategory.ACCESSORY;
                                break;
                            case ProductStatus.StatusCategory.PROCESSING_PATH: 
                                statusCategory = UiElementMapper.UiStatusCategory.PROCESSING_PATH;
                                break;
                            case ProductStatus.StatusCategory.BUNDLE_TIMEOUT_REMAINING: 
                                statusCategory = UiElementMapper.UiStatusCategory.BUNDLE_TIMEOUT_REMAINING;
                                break;
                            case ProductStatus.StatusCategory.ACCESSORY_MISSING: 
                                statusCategory = UiElementMapper.UiStatusCategory.ACCESSORY_MISSING;
                                break;
                            case ProductStatus.StatusCategory.HEALTH_MODULE: 
                                statusCategory = UiElementMapper.UiStatusCategory.HEALTH_MODULE;
                                break;
                            case ProductStatus.StatusCategory.FAULT_DETAILS: 
                                statusCategory = UiElementMapper.UiStatusCategory.FAULT_DETAILS;
                                break;
                            case ProductStatus.StatusCategory.MEDIA_INPUT_PATH: 
                                statusCategory = UiElementMapper.UiStatusCategory.MEDIA_INPUT_PATH;
                                break;
                            case ProductStatus.StatusCategory.MEDIA_OUTPUT_PATH: 
                                statusCategory = UiElementMapper.UiStatusCategory.MEDIA_OUTPUT_PATH;
                                break;
                            case ProductStatus.StatusCategory.IMAGE_PREP_QUEUE: 
                                statusCategory = UiElementMapper.UiStatusCategory.IMAGE_PREP_QUEUE;
                                break;
                            case ProductStatus.StatusCategory.AFTER_IMAGE_PREP: 
                                statusCategory = UiElementMapper.UiStatusCategory.AFTER_IMAGE_PREP;
                                break;
                            case ProductStatus.StatusCategory.ENGINE_QUEUE: 
                                statusCategory = UiElementMapper.UiStatusCategory.ENGINE_QUEUE;
                                break;
                            case ProductStatus.StatusCategory.AFTER_ENGINE: 
                                statusCategory = UiElementMapper.UiStatusCategory.AFTER_ENGINE;
                                break;
                            case ProductStatus.StatusCategory.IPPS_QUEUE: 
                                statusCategory = UiElementMapper.UiStatusCategory.IPPS_QUEUE;
                                break;
                            case ProductStatus.StatusCategory.SEND_QUEUE: 
                                statusCategory = UiElementMapper.UiStatusCategory.SEND_QUEUE;
                                break;
                            case ProductStatus.StatusCategory.PRINTER_INFORMATION: 
                                statusCategory = UiElementMapper.UiStatusCategory.PRINTER_INFORMATION;
                                break;
                            case ProductStatus.StatusCategory.NETWORK_STATS: 
                                statusCategory = UiElementMapper.UiStatusCategory.NETWORK_STATS;
                                break;
                            case ProductStatus.StatusCategory.NETWORK_STATUS: 
                                statusCategory = UiElementMapper.UiStatusCategory.NETWORK_STATUS;
                                break;
                            case ProductStatus.StatusCategory.SECURITY: 
                                statusCategory = UiElementMapper.UiStatusCategory.SECURITY;
                                break;
                            case ProductStatus.StatusCategory.CONFIGURABLE_KEYS: 
                                statusCategory = UiElementMapper.UiStatusCategory.CONFIGURABLE_KEYS;
                                break;
                            case ProductStatus.StatusCategory.LARGEST_CONTIGUOUS_BLOCK: 
                                statusCategory = UiElementMapper.UiStatusCategory.LARGEST_CONTIGUOUS_BLOCK;
                                break;
                            case ProductStatus.StatusCategory.DISK: 
                                statusCategory = UiElementMapper.UiStatusCategory.DISK;
                                break;
                            case ProductStatus.StatusCategory.SCANNER: 
                                statusCategory = UiElementMapper.UiStatusCategory.SCANNER;
                                break;
                            case ProductStatus.StatusCategory.SCANNER_ADF: 
                                statusCategory = UiElementMapper.UiStatusCategory.SCANNER_ADF;
                                break;
                            case ProductStatus.StatusCategory.SEAMLESS_COPIES: 
                                statusCategory = UiElementMapper.UiStatusCategory.SEAMLESS_COPIES;
                                break;
                            case ProductStatus.StatusCategory.FAX: 
                                statusCategory = UiElementMapper.UiStatusCategory.FAX;
                                break;
                            case ProductStatus.StatusCategory.WIRELESS_DIRECT: 
                                statusCategory = UiElementMapper.UiStatusCategory.WIRELESS_DIRECT;
                                break;
                            case ProductStatus.StatusCategory.NFC: 
                                statusCategory = UiElementMapper.UiStatusCategory.NFC;
                                break;
                            case ProductStatus.StatusCategory.MEDIA_TRACKING_SERVER: 
                                statusCategory = UiElementMapper.UiStatusCategory.MEDIA_TRACKING_SERVER;
                                break;
                            case ProductStatus.StatusCategory.ADDITIONAL_DATA: 
                                statusCategory = UiElementMapper.UiStatusCategory.ADDITIONAL_DATA;
                                break;
                            case ProductStatus.StatusCategory.SCANNER_SOURCE: 
                                statusCategory = UiElementMapper.UiStatusCategory.SCANNER_SOURCE;
                                break;
                            case ProductStatus.StatusCategory.PRINTHEAD:
                                statusCategory = UiElementMapper.UiStatusCategory.PRINTHEAD;
                                break;
                            case ProductStatus.StatusCategory.INK_SYSTEM:
                                statusCategory = UiElementMapper.UiStatusCategory.INK_SYSTEM;
                                break;
                            case ProductStatus.StatusCategory.CUTTER:
                                statusCategory = UiElementMapper.UiStatusCategory.CUTTER;
                                break;
                            case ProductStatus.StatusCategory.TAKEUP_REEL:
                                statusCategory = UiElementMapper.UiStatusCategory.TAKEUP_REEL;
                                break;
                            case ProductStatus.StatusCategory.STACKER:
                                statusCategory = UiElementMapper.UiStatusCategory.STACKER;
                                break;
                            case ProductStatus.StatusCategory.DRYER:
                                statusCategory = UiElementMapper.UiStatusCategory.DRYER;
                                break;
                            case ProductStatus.StatusCategory.SERVICE_STATION:
                                statusCategory = UiElementMapper.UiStatusCategory.SERVICE_STATION;
                                break;
                            case ProductStatus.StatusCategory.CALIBRATION:
                                statusCategory = UiElementMapper.UiStatusCategory.CALIBRATION;
                                break;
                            case ProductStatus.StatusCategory.MAINTENANCE_CARTRIDGE:
                                statusCategory = UiElementMapper.UiStatusCategory.MAINTENANCE_CARTRIDGE;
                                break;
                            case ProductStatus.StatusCategory.FIRMWARE_UPDATE:
                                statusCategory = UiElementMapper.UiStatusCategory.FIRMWARE_UPDATE;
                                break;
                            case ProductStatus.StatusCategory.POWER:
                                statusCategory = UiElementMapper.UiStatusCategory.POWER;
                                break;
                            case ProductStatus.StatusCategory.ENVIRONMENT:
                                statusCategory = UiElementMapper.UiStatusCategory.ENVIRONMENT;
                                break;
                            case ProductStatus.StatusCategory.STORAGE:
                                statusCategory = UiElementMapper.UiStatusCategory.STORAGE;
                                break;
                            case ProductStatus.StatusCategory.NETWORK_CONNECTIVITY:
                                statusCategory = UiElementMapper.UiStatusCategory.NETWORK_CONNECTIVITY;
                                break;
                            case ProductStatus.StatusCategory.CLOUD_SERVICES:
                                statusCategory = UiElementMapper.UiStatusCategory.CLOUD_SERVICES;
                                break;
                            case ProductStatus.StatusCategory.WEB_SERVICES:
                                statusCategory = UiElementMapper.UiStatusCategory.WEB_SERVICES;
                                break;
                            case ProductStatus.StatusCategory.FINISHER:
                                statusCategory = UiElementMapper.UiStatusCategory.FINISHER;
                                break;
                            case ProductStatus.StatusCategory.FOLDER:
                                statusCategory = UiElementMapper.UiStatusCategory.FOLDER;
                                break;

                        }
                        // Slot order follows the source list. For example, entries with categories
                        // DEVICE then FAX give an array of two elements: UiStatusCategory.DEVICE
                        // at index 0 and UiStatusCategory.FAX at index 1.
                        status[index] = statusCategory;
                        ++index;
                    }
                    return status;
                }
                // Reached only when _productStatusDyn is null.
                return null; 
            }
        }

        /// <summary>
        /// Gets the AlertTable data
        /// </summary>
        public AlertTableData[] AlertTable
        {
            get {
                // Every step of the conversion sits inside this try. A failure anywhere, including
                // a null status object or a failing helper, makes the whole getter return null
                // instead of a partial table.
                try 
                { 
                    // If _productStatusDyn is null, reading AlertTable here throws
                    // NullReferenceException. The catch below turns that into a null result.
                    ProductStatus.Alert[] alerts = _productStatusDyn.AlertTable;
                    // A null alert array gives null. An empty array gives a sorted empty table.
                    if (alerts != null)
                    { 
                        // One row per device alert, filled in source order before sorting.
                        AlertTableData[] alertTable = new AlertTableData[alerts.Length];
                        int index = 0;
                        foreach(ProductStatus.Alert alert in alerts)
                        {
                            // Yields the UI alert ID and a numeric priority together. IDs the
                            // helper does not list come back as NO_ALERT_ID with priority 23.
                            ProductStatusAlertIDAndPriority alertIDAndPriority = getProductStatusAlertIDAndPriority(alert.ProductStatusAlertID);
                            // Severities outside INFO, WARNING, ERROR and GONE come back as the
                            // enum's zero value.
                            UiElementMapper.UiAlertSeverity alertSeverity = getAlertSeverity(alert.Severity);
                            // The row is created with ID, severity and priority first. The
                            // acknowledgement flag and the detail array are set on it afterwards,
                            // only when the alert carries details.
                            AlertTableData alertTableEntry = new AlertTableData(alertIDAndPriority.AlertID, alertSeverity, alertIDAndPriority.Priority);
                            // Serves only to test whether the marker colour or error code array is
                            // empty. It has no effect on the chosen branch beyond that.
                            int alertDetailsLength=0; 
                            // Without an AlertDetails object, the row keeps only its ID, severity
                            // and priority. needAcknowledgement and alertDetails keep whatever
                            // AlertTableData gives them by default.
                            if (alert.AlertDetails != null)
                            {
                                // This test runs before the detail chain and does not depend on
                                // which branch is taken. It compares the user-action value alone,
                                // without checking AlertDetailsUserActionSpecified.
                                if(alert.AlertDetails.AlertDetailsUserAction == ProductStatus.AlertDetailsUserAction.ON)
                                    alertTableEntry.needAcknowledgement = true;
        
                                // The branches form a first-match chain: marker colour, then error
                                // code, then door cover, jam, input bin, and user action last. An
                                // alert that carries both marker colours and a jam location gets
                                // only marker-colour details.
                                if (alert.AlertDetails.AlertDetailsMarkerColor != null)
                                {
                                    alertDetailsLength = alert.AlertDetails.AlertDetailsMarkerColor.Length;
                                    // A non-null but empty marker colour array still claims this
                                    // branch. The row then gets no details at all, because the
                                    // later branches are skipped.
                                    if (alertDetailsLength > 0)
                                        alertTableEntry.alertDetails = getMarkerColorAlerts(alert);
                                }
                                else if (alert.AlertDetails.AlertDetailsErrorCode != null)
                                {
                                    // The error code branch is reached only when the marker colour
                                    // array is null. As with marker colours, an empty array leaves
                                    // the row's alertDetails unset.
                                    alertDetailsLength = alert.AlertDetails.AlertDetailsErrorCode.Length;
                                    if (alertDetailsLength > 0)
                                        alertTableEntry.alertDetails = getErrorCodeAlerts(alert);
                                }
                                else if (alert.AlertDetails.AlertDetailsDoorCoverLocationSpecified)
                                {
                                    // Chosen when a door cover location is flagged as present and
                                    // neither array branch matched. The row gets a single detail
                                    // entry.
                                    alertTableEntry.alertDetails = getDoorCoverAlerts(alert);
                                }
                                else if (alert.AlertDetails.AlertDetailsJamLocationSpecified)
                                {
                                    // getJamAlerts can add clear-access and user-action entries as
                                    // well. So an alert that also flags a user action still gets
                                    // that entry through this branch, even though the user-action
                                    // branch below is skipped.
                                    alertTableEntry.alertDetails = getJamAlerts(alert);
                                }
                                else if(alert.AlertDetails.AlertDetailsInputBinSpecified)
                                {
                                    // The input bin helper likewise gathers media size, media type
                                    // and user action alongside the bin.
                                    alertTableEntry.alertDetails = getInputBinAlerts(alert);
                                }
                                else if (alert.AlertDetails.AlertDetailsUserActionSpecified)
                                {
                                    // Reached only when no other detail family is flagged, so the
                                    // row gets a single user-action entry.
                                    alertTableEntry.alertDetails = getUserActionAlertDetails(alert);
                                }
                            } // if alertDetails != null
                            // index only ever advances once per alert, so it equals the alert's
                            // position in the source array.
                            alertTable[index] = alertTableEntry; 
                            ++index;
                        }
                        // The rows are reordered by the ProductStatusAlertIDSorter comparer, so
                        // the returned order can differ from the device's order. Any exception the
                        // comparer throws is caught below and gives null.
                        Array.Sort(alertTable, new ProductStatusAlertIDSorter());
                        return alertTable;
                    }
                    return null;

                }
                catch (System.Exception)
                {
                    // Every exception type gives the same null that a missing alert array gives,
                    // so callers cannot tell a failure from an absent table.
                    return null; 
                }
            } 
        }

        /// <summary>
        /// Passes straight through to the supplies mapper. Its null and empty behaviour is whatever
        /// that mapper returns.
        /// </summary>
        public UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes()
        {
            return _ledmSuppliesStatusPageUiElementMapper.getSupportedConsumableLabelCodes();
        }

        /// <summary>
        /// Passes straight through to the supplies mapper for one label code. SuppliesStatus calls
        /// this once per supported code.
        /// </summary>
        public SuppliesStatusData getConsumableData(UiElementMapper.UiConsumableLabelCodes consumableCode)
        {
            return _ledmSuppliesStatusPageUiElementMapper.getConsumableData(consumableCode);
        }

        /// <summary>
        /// Gets the supplies table data
        /// </summary>
        public SuppliesStatusData[] SuppliesStatus
        {
            get
            {
                // The supported codes drive the table. This class has no supply list of its own.
                UiElementMapper.UiConsumableLabelCodes[] consumableList = _ledmSuppliesStatusPageUiElementMapper.getSupportedConsumableLabelCodes();
                // A null code list gives null. Only a non-null list produces an array.
                if (consumableList != null)
                {
                    int listLength = consumableList.Length;
                    // The array is allocated before the length test, so an empty code list returns
                    // a zero-length array rather than null.
                    SuppliesStatusData[] suppliesTable = new SuppliesStatusData[listLength];
                    // The test only skips the loop. Without it, the foreach over zero codes would
                    // also leave the array empty.
                    if (listLength > 0)
                    {
                        int index = 0;
                        foreach (UiElementMapper.UiConsumableLabelCodes consumable in consumableList)
                        {
                            // Slot order matches the order of the supported codes. For example,
                            // codes UI_BLACK then UI_CYAN give the black entry at index 0 and the
                            // cyan entry at index 1.
                            suppliesTable[index] = getConsumableData(consumable);
                            ++index;
                        }
                    }
                    return suppliesTable;
                }
                return null;
            }
        }

        /// <summary>
        /// Builds one LABEL_CODE detail per marker colour string, in array order. It is called only
        /// after AlertTable has checked that the array is non-null and non-empty.
        /// </summary>
        private AlertTableData.UiAlertsDetails[] getMarkerColorAlerts(ProductStatus.Alert alertEntry)
        {
            // There is no null check here, so any new caller must make the same check AlertTable
            // makes before calling.
            int alertCount = alertEntry.AlertDetails.AlertDetailsMarkerColor.Length;
            AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[alertCount];

            for(int index=0; index< alertCount; ++index)
            {
                AlertTableData.UiAlertsDetails alertDetailsEntry =
                    new AlertTableData.UiAlertsDetails();
                alertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_LABEL_CODE;
                // Example: an alert whose marker colours are "Black" and "Magenta" gives two
                // entries holding UI_BLACK and UI_MAGENTA. A colour such as "Red" gives UI_NONE.
                alertDetailsEntry._alertDetailsData = getConsumableLabelCode(alertEntry.AlertDetails.AlertDetailsMarkerColor[index]);
                alertDetails[index]= alertDetailsEntry;
            }
            return alertDetails;
        }

        /// <summary>
        /// Always returns exactly one ALERT_SUB_ID entry, whatever the length of the error code
        /// array. The loop over a count of 1 runs once.
        /// </summary>
        private AlertTableData.UiAlertsDetails[] getErrorCodeAlerts(ProductStatus.Alert alertEntry)
        {
            int alertCount = 1;
            AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[alertCount];
            for (int index = 0; index < alertCount; ++index)
            {
                AlertTableData.UiAlertsDetails alertDetailsEntry =
                    new AlertTableData.UiAlertsDetails();
                alertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_ALERT_SUB_ID;
                // Stored as a string produced by ToString, while the other helpers store enum
                // values. Consumers of _alertDetailsData must handle both kinds.
                alertDetailsEntry._alertDetailsData = alertEntry.AlertDetails.AlertDetailsErrorCode.ToString();
                alertDetails[index] = alertDetailsEntry;
            }
            return alertDetails;
        }

        private AlertTableData.UiAlertsDetails[] getDoorCoverAlerts(ProductStatus.Alert alertEntry)
        {
            
            // Always a single-entry array. The location is translated through getDoorCoverLocation
            // rather than stored as it stands.
            AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[1];
                AlertTableData.UiAlertsDetails alertDetailsEntry =
                    new AlertTableData.UiAlertsDetails();
                alertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_DOOR_COVER_LOCATION;
                alertDetailsEntry._alertDetailsData = getDoorCoverLocation(alertEntry.AlertDetails.AlertDetailsDoorCoverLocation);
                alertDetails[0]= alertDetailsEntry;
            return alertDetails;
        }

        private AlertTableData.UiAlertsDetails[] getJamAlerts(ProductStatus.Alert alertEntry)
        {
            // Counts the detail entries that will be emitted, so the result array can be sized
            // exactly before it is filled.
            int alertCount = 0;
            AlertTableData.UiAlertsDetails jamLocationAlertDetailsEntry = null;
            AlertTableData.UiAlertsDetails jamClearAccessLocationAlertDetailsEntry = null;
            AlertTableData.UiAlertsDetails userActionAlertDetailsEntry = null;
            
                // AlertTable calls this helper only when this flag is set, so the count is at
                // least 1 on that path.
                if (alertEntry.AlertDetails.AlertDetailsJamLocationSpecified)
                {
                    alertCount++;
                    jamLocationAlertDetailsEntry = new AlertTableData.UiAlertsDetails();
                    jamLocationAlertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_JAM_LOCATION;
                    // The raw jam location value is stored without translation to a UI enum.
                    jamLocationAlertDetailsEntry._alertDetailsData = alertEntry.AlertDetails.AlertDetailsJamLocation;
                 }
                // The clear-access location is optional and is stored raw, like the jam location.
                if (alertEntry.AlertDetails.AlertDetailsJamClearAccessLocationSpecified)
                {
                    alertCount++;
                    jamClearAccessLocationAlertDetailsEntry = new AlertTableData.UiAlertsDetails();
                    jamClearAccessLocationAlertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_CLEAR_ACCESS_LOCATION;
                    jamClearAccessLocationAlertDetailsEntry._alertDetailsData = alertEntry.AlertDetails.AlertDetailsJamClearAccessLocation;
                }
                // The user action is stored raw here, without going through getUserAction.
                if (alertEntry.AlertDetails.AlertDetailsUserActionSpecified)
                {
                    alertCount++;
                    userActionAlertDetailsEntry = new AlertTableData.UiAlertsDetails();
                    userActionAlertDetailsEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_USER_ACTION;
                    userActionAlertDetailsEntry._alertDetailsData = alertEntry.AlertDetails.AlertDetailsUserAction;
                }

                // Sized to the count. The null checks below skip absent entries so that the
                // present ones pack into consecutive slots.
                AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[alertCount];
                int index = 0;
                // Order is fixed: jam location, then clear-access location, then user action.
                // Example: jam location and user action set, clear-access not set, gives count 2
                // with jam location at index 0 and user action at index 1.
                if (jamLocationAlertDetailsEntry != null)
                {
                    alertDetails[index] = jamLocationAlertDetailsEntry;
                    ++index;
                }
                if (jamClearAccessLocationAlertDetailsEntry != null)
                {
                    alertDetails[index] = jamClearAccessLocationAlertDetailsEntry;
                    ++index;
                }
                if (userActionAlertDetailsEntry != null)
                {
                    alertDetails[index] = userActionAlertDetailsEntry;
                    ++index;
                }
                return alertDetails;
        }

        private AlertTableData.UiAlertsDetails[] getInputBinAlerts(ProductStatus.Alert alertEntry)
        {
            AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[1];
            // Starts at 1 for the bin-number entry, which is always emitted. Each optional flag
            // below adds one slot.
            int alertCount = 1;
            if (alertEntry.AlertDetails.AlertDetailsMediaSizeSpecified)
                alertCount++;
            if (alertEntry.AlertDetails.AlertDetailsMediaTypeSpecified)
                alertCount++;
            if (alertEntry.AlertDetails.AlertDetailsUserActionSpecified)
                alertCount++;

            // The Specified flags are read again while filling, so they must agree with the
            // counting pass. The count and the filled positions then line up exactly.
            alertDetails = new AlertTableData.UiAlertsDetails[alertCount];
            int index = 0;
            AlertTableData.UiAlertsDetails alertDetailsInputBinEntry =
                new AlertTableData.UiAlertsDetails();
            alertDetailsInputBinEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_BIN_NUMBER;
            // The bin number goes through getInputBin. Bins it does not list come back as the
            // enum's zero value.
            alertDetailsInputBinEntry._alertDetailsData = getInputBin(alertEntry.AlertDetails.AlertDetailsInputBin);
            alertDetails[index] = alertDetailsInputBinEntry;
            ++index;
            // Slot order is bin, media size, media type, user action, skipping the ones that are
            // absent.
            if (alertEntry.AlertDetails.AlertDetailsMediaSizeSpecified)
            {
                AlertTableData.UiAlertsDetails alertDetailsInputBinMediaSizeEntry =
                    new AlertTableData.UiAlertsDetails();
                alertDetailsInputBinMediaSizeEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_MEDIA_SIZE;
                // getMediaSize returns the enum's zero value for sizes it does not list.
                alertDetailsInputBinMediaSizeEntry._alertDetailsData = getMediaSize(alertEntry.AlertDetails.AlertDetailsMediaSize);
                alertDetails[index] = alertDetailsInputBinMediaSizeEntry;
                ++index;
            }
            if (alertEntry.AlertDetails.AlertDetailsMediaTypeSpecified)
            {
                AlertTableData.UiAlertsDetails alertDetailsInputBinMediaTypeEntry =
                        new AlertTableData.UiAlertsDetails();
                alertDetailsInputBinMediaTypeEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_MEDIA_TYPE;
                // getMediaType returns the enum's zero value for types it does not list.
                alertDetailsInputBinMediaTypeEntry._alertDetailsData = getMediaType(alertEntry.AlertDetails.AlertDetailsMediaType);
                alertDetails[index] = alertDetailsInputBinMediaTypeEntry;
                ++index;
            }

            if (alertEntry.AlertDetails.AlertDetailsUserActionSpecified)
            {
                AlertTableData.UiAlertsDetails alertDetailsInputBinUserActionEntry =
                        new AlertTableData.UiAlertsDetails();
                alertDetailsInputBinUserActionEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_USER_ACTION;
                // Translated through getUserAction, which gives zero for anything other than ON or
                // OFF.
                alertDetailsInputBinUserActionEntry._alertDetailsData = getUserAction(alertEntry.AlertDetails.AlertDetailsUserAction);
                alertDetails[index] = alertDetailsInputBinUserActionEntry;
                ++index;
            }

            // Example: media size and user action flagged, media type not, gives count 3 as bin,
            // size, action at indexes 0 to 2.
            return alertDetails;
        }

        /// <summary>
        /// Single-entry array holding the raw user-action value with the USER_ACTION category.
        /// </summary>
        private AlertTableData.UiAlertsDetails[] getUserActionAlertDetails(ProductStatus.Alert alertEntry)
        {
            AlertTableData.UiAlertsDetails[] alertDetails = new AlertTableData.UiAlertsDetails[1];
            AlertTableData.UiAlertsDetails alertDetailsUserActionEntry = new AlertTableData.UiAlertsDetails();
            alertDetailsUserActionEntry._alertDetailsCategory = UiElementMapper.UiAlertDetailsCategory.UI_ALERT_DETAILS_USER_ACTION;
            alertDetailsUserActionEntry._alertDetailsData = alertEntry.AlertDetails.AlertDetailsUserAction;
            alertDetails[0] = alertDetailsUserActionEntry;

            return alertDetails;
        }

        /// <summary>
        /// Pairs each device alert ID with a UI alert ID and a fixed priority number. AlertTable
        /// copies both into the row.
        /// </summary>
        private ProductStatusAlertIDAndPriority getProductStatusAlertIDAndPriority(ProductStatus.ProductStatusAlertID alertEntryID)
        {

            ProductStatusAlertIDAndPriority productStatusAlertIDAndPriority;
            // Example: JAM gives UI ID JAM with priority 13, LOAD_TRAY gives priority 1, and many
            // IDs share priority 22.
            switch (alertEntryID)
            {
                case ProductStatus.ProductStatusAlertID.BIN_OVERFLOW:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.BIN_OVERFLOW, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.JAM:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.JAM, 13);
                    break;
                case ProductStatus.ProductStatusAlertID.LOAD_TRAY:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.LOAD_TRAY, 1);
                    break;
                case ProductStatus.ProductStatusAlertID.MARKER_SUPPLY_LOW:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.MARKER_SUPPLY_LOW, 9);
                    break;
                case ProductStatus.ProductStatusAlertID.OPEN_DOOR:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.OPEN_DOOR, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.PRINTER_MEDIA_RELOAD:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.PRINTER_MEDIA_RELOAD, 5);
                    break;
                case ProductStatus.ProductStatusAlertID.TRANSIENT_JOB_ALERT:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.TRANSIENT_JOB_ALERT, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.BIN_ALMOST_FULL:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.BIN_ALMOST_FULL, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.BIN_FULL:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.BIN_FULL, 2);
                    break;
                case ProductStatus.ProductStatusAlertID.TONER_CARTRIDGE_OUT:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_OUT, 3);
                    break;
                case ProductStatus.ProductStatusAlertID.CARTRIDGE_SKU_CONFIRM:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.CARTRIDGE_SKU_CONFIRM, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.SUPPLY_LOW:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.SUPPLY_LOW, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.WARMING_UP:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.WARMING_UP, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.IO_READY:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.IO_READY, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.INITIALIZING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.INITIALIZING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.PRINTING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.PRINTING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.MEDIA_JAM:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.MEDIA_JAM, 4);
                    break;
                case ProductStatus.ProductStatusAlertID.OFFLINE:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.OFFLINE, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.PROCESSING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.PROCESSING, 11);
                    break;
                case ProductStatus.ProductStatusAlertID.READY:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.READY, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.CANCELING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.CANCELING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.STARTING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.STARTING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.EMPTY_CLEANING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.EMPTY_CLEANING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.PRESSED_BUTTON:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.PRESSED_BUTTON, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.USER_INTERVENTION:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.USER_INTERVENTION, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.CANCELED_JOB:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.CANCELED_JOB, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.COMPLETING_JOB:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.COMPLETING_JOB, 8);
                    break;
                case ProductStatus.ProductStatusAlertID.SUPPLIES_OUT:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.SUPPLIES_OUT, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.JAM_IN_ACCESSORY:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.JAM_IN_ACCESSORY, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.CLEANING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.CLEANING, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.REPLACE_SUPPLY:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.REPLACE_SUPPLY, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.FEEDER_JAM:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.FEEDER_JAM, 22);
                    break;
                case ProductStatus.ProductStatusAlertID.REPEATED_SCANNING:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.REPEATED_SCANNING, 21);
                    break;
                case ProductStatus.ProductStatusAlertID.PAUSED:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.PAUSED, 12);
                    break;
                case ProductStatus.ProductStatusAlertID.OUTPUT_BIN_FULL:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.OUTPUT_BIN_FULL, 6);
                    break;
                case ProductStatus.ProductStatusAlertID.STACKER_JAM:
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.SCANNER_JAM, 22);
                    break;
                default:
                    // Unlisted IDs get NO_ALERT_ID and priority 23, which is larger than every
                    // priority assigned above.
                    productStatusAlertIDAndPriority = new ProductStatusAlertIDAndPriority(UiElementMapper.UiProductStatusAlertID.NO_ALERT_ID, 23);
                    break;
            }
            return productStatusAlertIDAndPriority;
        }

        /// <summary>
        /// Maps the four known device severities one-to-one onto UI severities.
        /// </summary>
        private UiElementMapper.UiAlertSeverity getAlertSeverity(ProductStatus.Severity alertEntrySeverity)
        {
            UiElementMapper.UiAlertSeverity alertSeverity = 0;
            switch(alertEntrySeverity)
            {
                case(ProductStatus.Severity.INFO):
                    alertSeverity = UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_INFO;
                    break;
                case (ProductStatus.Severity.WARNING):
                    alertSeverity = UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_WARNING;
                    break;
                case (ProductStatus.Severity.ERROR):
                    alertSeverity = UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_ERROR;
                    break;
                case (ProductStatus.Severity.GONE):
                    alertSeverity = UiElementMapper.UiAlertSeverity.UI_ALERT_SEVERITY_ALERT_GONE;
                    break;
                default:
                    // Any other value returns the enum's zero value rather than throwing.
                    alertSeverity = 0;
                    break;
            }
            return alertSeverity;
        }

        /// <summary>
        /// Converts a marker colour name to a consumable label code. getMarkerColorAlerts calls it
        /// once per colour.
        /// </summary>
        private UiElementMapper.UiConsumableLabelCodes getConsumableLabelCode(string markerColor)
        {
            UiElementMapper.UiConsumableLabelCodes consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_NONE;
            // A switch on strings compares exactly and is case-sensitive, so "black" falls to the
            // default. A null string also takes the default branch.
            switch (markerColor)
            {
                case "Black":
                    consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_BLACK;
                    break;
                case "Cyan":
                    consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_CYAN;
                    break;
                case "Magenta":
                    consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_MAGENTA;
                    break;
                case "Yellow":
                    consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_YELLOW;
                    break;
                default:
                    consumableLabelCode = UiElementMapper.UiConsumableLabelCodes.UI_NONE;
                    break;
            }
            return consumableLabelCode;
        }

        /// <summary>
        /// Translates a device door or cover location into the UI door-cover enum for
        /// getDoorCoverAlerts.
        /// </summary>
        private UiElementMapper.UiDoorCoverLocation getDoorCoverLocation(ProductStatus.AlertDetailsDoorCoverLocation doorCoverLocation)
        {
            UiElementMapper.UiDoorCoverLocation doorCoverLocationValue = 0;
            switch (doorCoverLocation)
            {
                case(ProductStatus.AlertDetailsDoorCoverLocation.BOARD):
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_OPEN;
                    break;
                case (ProductStatus.AlertDetailsDoorCoverLocation.COVER):
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_CLOSED;
                    break;
                case (ProductStatus.AlertDetailsDoorCoverLocation.DOOR):
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_JAMMED;
                    break;
                case (ProductStatus.AlertDetailsDoorCoverLocation.LEVER):
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_LEVER;
                    break;
                case (ProductStatus.AlertDetailsDoorCoverLocation.ROLLER):
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_ROLLER;
                    break;
                    default:
                    // Values not listed get the same result as BOARD, so a row's data cannot tell
                    // an unknown location from BOARD.
                    doorCoverLocationValue = UiElementMapper.UiDoorCoverLocation.UI_DOOR_COVER_OPEN;
                    break;
            }
            return doorCoverLocationValue;
        }

        private UiElementMapper.UiJamLocation getJamLocation(ProductStatus.AlertDetailsJamLocation jamLocation)
        {
            UiElementMapper.UiJamLocation jamLocationValue = 0;
            switch (jamLocation)
            {
                case(ProductStatus.AlertDetailsJamLocation.FEEDER):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_FEEDER;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.INPUT):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_INPUT;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.INPUT_GATE):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_INPUT_GATE;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.OUTPUT):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_OUTPUT;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.CARTRIDGE):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_CARTRIDGE;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.FUSER):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_FUSER;
                    break;
                case (ProductStatus.AlertDetailsJamLocation.PRINT_ENGINE):
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_PRINT_ENGINE;
                    break;
                default:
                    jamLocationValue = UiElementMapper.UiJamLocation.UI_JAM_UNKNOWN;
                    break;
            }
            return jamLocationValue;
        }

        /// <summary>
        /// Maps the listed device input bins to UI bins for getInputBinAlerts. Any other bin
        /// returns the enum's zero value.
        /// </summary>
        private UiElementMapper.UiInputBin getInputBin(ProductStatus.AlertDetailsInputBin inputBin)
        {
            UiElementMapper.UiInputBin inputBinValue = 0;
            switch (inputBin)
            {
                case ProductStatus.AlertDetailsInputBin.BIN_1:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_BIN_1;
                    break;
                case ProductStatus.AlertDetailsInputBin.BIN_2:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_BIN_2;
                    break;
                case ProductStatus.AlertDetailsInputBin.MANUAL:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_MANUAL;
                    break;
                case ProductStatus.AlertDetailsInputBin.ENVELOPE_FEEDER:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_ENVELOPE;
                    break;
                case ProductStatus.AlertDetailsInputBin.CASSETTE_3:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_CASSETTE_3;
                    break;
                case ProductStatus.AlertDetailsInputBin.CASSETTE_4:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_CASSETTE_4;
                    break;
                case ProductStatus.AlertDetailsInputBin.CASSETTE_5:
                    inputBinValue = UiElementMapper.UiInputBin.INPUT_CASSETTE_5;
                    break;
                default:
                    inputBinValue = 0;
                    break;
            }
            return inputBinValue;
        }

        /// <summary>
        /// Maps each listed device media size to its UI size. Sizes not listed return the enum's
        /// zero value and do not throw.
        /// </summary>
        private UiElementMapper.UiMediaSize getMediaSize(ProductStatus.AlertDetailsMediaSize mediaSize)
        {
            UiElementMapper.UiMediaSize mediaSizeValue = 0;
            switch (mediaSize)
            {
                case ProductStatus.AlertDetailsMediaSize.ANY:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_ANY;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_2A0_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_2A0_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A1_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A1_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A2_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A2_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A3_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A3_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A3_EXTRA_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_ISO_A3_EXTRA;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A3_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A3_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A3_WIDE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A3_WIDE_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A4_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A4;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A4_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A4_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A5_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A5;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A5_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A5_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_A6_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_A6_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B1_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B1_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B2_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B2_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B2_JIS_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B2_JIS;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B3_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B3_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B3_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B3_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B4_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_ISO_B4;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B4_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B4_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B5_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_ISO_B5;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B5_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B5_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B5_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B5_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B6_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B6;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B6_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B6_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_B6_TRANSVERSE_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_B6_TRANS_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_C3_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_C3_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_C4_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_C4_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_C5_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_C5_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_C6_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_C6_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_C6_C5_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_C6_C5_ENV_ISO;
                    break;
                case ProductStatus.AlertDetailsMediaSize.ISO_DL_ENV_MEDIA:
                    mediaSizeValue = UiElementMapper.UiMediaSize.UI_MEDIA_SIZE_DL_ENV_ISO;
                    break;
                default:
                    mediaSizeValue = 0;
                    break;
            }
            return mediaSizeValue;
        }

        /// <summary>
        /// Maps each listed device media type to its UI type. Weight-range members map to UI
        /// members whose names keep the range, and unlisted types return zero.
        /// </summary>
        private UiElementMapper.UiMediaType getMediaType(ProductStatus.AlertDetailsMediaType mediaType)
        {
            UiElementMapper.UiMediaType mediaTypeValue = 0;
            switch (mediaType)
            {
                case ProductStatus.AlertDetailsMediaType.PLAIN:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_PLAIN;
                    break;
                case ProductStatus.AlertDetailsMediaType.BOND:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_BOND;
                    break;
                case ProductStatus.AlertDetailsMediaType.SPECIAL_77_to_91_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_SPECIAL;
                    break;
                case ProductStatus.AlertDetailsMediaType.RECYCLED:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_RECYCLED;
                    break;
                case ProductStatus.AlertDetailsMediaType.BLUE_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_BLUE_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.GREEN_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_GREEN_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.RED_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_RED_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.YELLOW_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_YELLOW_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.PINK_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_PINK_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.GREEN_BAR:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_GREEN_BAR;
                    break;
                case ProductStatus.AlertDetailsMediaType.PRINTED:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_PRINTED;
                    break;
                case ProductStatus.AlertDetailsMediaType.LIGHTWEIGHT_65_to_74_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_LIGHTWEIGHT;
                    break;
                case ProductStatus.AlertDetailsMediaType.HEAVYWEIGHT_96_to_110_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_HEAVYWEIGHT;
                    break;
                case ProductStatus.AlertDetailsMediaType.LETTER_HEAD:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_LETTER_HEAD;
                    break;
                case ProductStatus.AlertDetailsMediaType.LIGHTWEIGHT_16_to_20_LB:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_LIGHTWEIGHT_16_20_LB;
                    break;
                case ProductStatus.AlertDetailsMediaType.PREPUNCHED:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_PREPUNCHED;
                    break;
                case ProductStatus.AlertDetailsMediaType.LABELS:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_LABELS;
                    break;
                case ProductStatus.AlertDetailsMediaType.HEAVYWEIGHT_106_to_130_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_HEAVY_106_130_GSM;
                    break;
                case ProductStatus.AlertDetailsMediaType.HEAVYWEIGHT_131_to_175_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_HEAVY_131_175_GSM;
                    break;
                case ProductStatus.AlertDetailsMediaType.BOND_WHITE:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_BOND_WHITE;
                    break;
                case ProductStatus.AlertDetailsMediaType.BOND_ENVELOPE:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_BOND_ENV;
                    break;
                case ProductStatus.AlertDetailsMediaType.BOND_TINT:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_BOND_TINT;
                    break;
                case ProductStatus.AlertDetailsMediaType.LABELS_COATED:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_LABELS_COATED;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_75_to_90_LB_INDEX:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_75_90_LB;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_91_to_105_LB_INDEX:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_91_105_LB;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_106_to_130_LB_INDEX:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_106_130_LB;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_NOT_MORE_THAN_60_LB_INDEX:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_NOT_MORE_THAN_60_LB;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_NOT_MORE_THAN_163_GSM:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_NOT_MORE_THAN_163_GSM;
                    break;
                case ProductStatus.AlertDetailsMediaType.CARDSTOCK_GE_THAN_221_LB_INDEX:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_CARDSTOCK_GE_THAN_221_LB;
                    break;

                case ProductStatus.AlertDetailsMediaType.TRANSPARENCY:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_TRANSPARENCY;
                    break;
                case ProductStatus.AlertDetailsMediaType.ENVELOPE:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_ENVELOPE;
                    break;
                case ProductStatus.AlertDetailsMediaType.HEAVY_ENVELOPE:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_HEAVY_ENVELOPE;
                    break;
                case ProductStatus.AlertDetailsMediaType.ROUGH:
                    mediaTypeValue = UiElementMapper.UiMediaType.UI_MEDIA_TYPE_ROUGH;
                    break;

                default:
                    mediaTypeValue = 0;
                    break;
            }
            return mediaTypeValue;
        }

        /// <summary>
        /// Only ON and OFF have UI counterparts; every other value returns the enum's zero value.
        /// </summary>
        private UiElementMapper.UiAlertDetailsUserAction getUserAction(ProductStatus.AlertDetailsUserAction userAction)
        {
            UiElementMapper.UiAlertDetailsUserAction userActionValue = 0;
            switch (userAction)
            {
                case ProductStatus.AlertDetailsUserAction.ON:
                    userActionValue = UiElementMapper.UiAlertDetailsUserAction.UI_USER_ACTION_ON;
                    break;
                case ProductStatus.AlertDetailsUserAction.OFF:
                    userActionValue = UiElementMapper.UiAlertDetailsUserAction.UI_USER_ACTION_OFF;
                    break;
                default:
                    userActionValue = 0;
                    break;
            }
            return userActionValue;
        }
    }
}
