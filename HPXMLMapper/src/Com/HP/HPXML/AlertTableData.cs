/*
 * Holds one product status alert for display: an alert ID, a severity, an optional array of
 * details (each a category plus a data object), a priority and an acknowledgement flag. The
 * constructors differ only in how the details array is filled: none, one prebuilt entry, one entry
 * built from a category and a string, or a caller-supplied array. isAlertPresent,
 * isSuppliesRelated and ToString all read these fields. ToString renders them as one
 * space-separated line.
 */
using System;
using System.Text;
using UiProductStatusAlertID = Com.HP.HPXML.Mapper.UiElementMapper.UiProductStatusAlertID;
using UiAlertSeverity = Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity;
using UiAlertDetailsCategory = Com.HP.HPXML.Mapper.UiElementMapper.UiAlertDetailsCategory;

namespace Com.HP.HPXML
{
    /// <summary>
    /// The nested UiAlertsDetails class is also marked serializable, so a details array can be
    /// serialized along with this object; the enum field types need no marking.
    /// </summary>
    [Serializable()]
    public class AlertTableData
    {
        private UiProductStatusAlertID _productStatusAlertID;
        private UiAlertSeverity _alertSeverity;
        /// <summary>
        /// Null means no details. isSuppliesRelated and ToString both check for null before
        /// looping.
        /// </summary>
        private UiAlertsDetails[] _alertDetails;
        /// <summary>
        /// Every constructor sets this to false; only the needAcknowledgement setter changes it.
        /// </summary>
        private bool _acknowledge;

        /// <summary>
        /// Both ID and severity start as notSet, so a default instance gives false from
        /// isAlertPresent and an empty string from ToString. The priority starts at 22.
        /// </summary>
        public AlertTableData()
        {
            _productStatusAlertID = UiProductStatusAlertID.notSet;
            _alertSeverity = UiAlertSeverity.notSet;
            _alertDetails = null;
            Priority = 22;
            _acknowledge = false;
        }

        public AlertTableData(UiProductStatusAlertID productStatusAlertID, UiAlertSeverity alertSeverity, int priority)
        {
            _productStatusAlertID = productStatusAlertID;
            _alertSeverity = alertSeverity;
            _alertDetails = null;
            Priority = priority;
            _acknowledge = false;
        }
        
        /// <summary>
        /// The single entry is stored by reference inside a new one-element array, so later changes
        /// to the caller's object show through here.
        /// </summary>
        public AlertTableData(UiProductStatusAlertID productStatusAlertID, UiAlertSeverity alertSeverity, UiAlertsDetails alertDetails, int priority)
        {
            _productStatusAlertID = productStatusAlertID;
            _alertSeverity = alertSeverity;
            _alertDetails = new UiAlertsDetails[1];
            _alertDetails[0] = alertDetails;
            Priority = priority;
            _acknowledge = false;
        }

        /// <summary>
        /// Builds a fresh details entry, so the caller keeps no reference to it. The string is kept
        /// in the object-typed data field.
        /// </summary>
        public AlertTableData(UiProductStatusAlertID productStatusAlertID, UiAlertSeverity alertSeverity, UiAlertDetailsCategory alertDetailsCategory, string alertDetailsData, int priority)
        {
            _productStatusAlertID = productStatusAlertID;
            _alertSeverity = alertSeverity;
            UiAlertsDetails details = new UiAlertsDetails();
            details._alertDetailsCategory = alertDetailsCategory;
            details._alertDetailsData = alertDetailsData;
            _alertDetails = new UiAlertsDetails[1];
            _alertDetails[0] = details;
            Priority = priority;
            _acknowledge = false;
        }
        
        /// <summary>
        /// The caller's array is kept as is, not copied; null means no details.
        /// </summary>
        public AlertTableData(UiProductStatusAlertID productStatusAlertID, UiAlertSeverity alertSeverity, UiAlertsDetails[] alertDetails, int priority)
        {
            _productStatusAlertID = productStatusAlertID;
            _alertSeverity = alertSeverity;
            _alertDetails = alertDetails;
            Priority = priority;
            _acknowledge = false;
        }

        /// <summary>
        /// Get the alert priority value.
        /// </summary>
        /// <return>int - alert priority value</return>
        public int Priority { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating the product status alert ID
        ///
        /// The alerts correspond to messages that
        /// may be seen while reading the product's front panel.
        /// </summary>
        /// <returns> Integer corresponding to the LocalizationIDs
        /// enumerated constants table.</returns>
        public UiProductStatusAlertID productStatusAlertID
        {
            get
            {
                return _productStatusAlertID;
            }
            set
            {
                _productStatusAlertID = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the highest priority alert severity for an alert category
        ///
        /// The alerts correspond to messages that
        /// may be seen while reading the product's front panel.
        /// </summary>
        /// <returns> Integer corresponding to the LocalizationIDs
        /// enumerated constants table.</returns>
        public UiAlertSeverity alertSeverity
        {
            get
            {
                return _alertSeverity;
            }
            set
            {
                _alertSeverity = value;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating the highest priority alert details for alert states.
        ///
        /// The alerts details corresponds to additional message text that
        /// may be seen while reading the web page.
        /// </summary>
        /// <returns> alert details corresponding to the defined alert details enumerated constants</returns>
        public UiAlertsDetails[] alertDetails
        {
            get
            {
                return _alertDetails;
            }
            set
            {
                _alertDetails = value;
            }
        }

        /// <summary>
        /// Both fields must be set. For example, cartridgeLow with severity notSet gives false.
        /// </summary>
        public bool isAlertPresent()
        {
            if (_productStatusAlertID != UiProductStatusAlertID.notSet &&
                _alertSeverity != UiAlertSeverity.notSet)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only exposes the flag; nothing in this class reads it.
        /// </summary>
        public bool needAcknowledgement
        {
            get
            {
                return _acknowledge;
            }
            set
            {
                _acknowledge = value;
            }
        }

        /// <summary>
        /// Two tests must both pass. The ID must be one of the 13 supply alerts listed, and at
        /// least one detail must have the markerColor category. Enum Equals compares values, so
        /// aliases such as MarkerSupplyLow (equal to cartridgeLow) or ConsumableName (equal to
        /// markerColor) match too. For example, cartridgeLow with details [errorCode, markerColor]
        /// gives true, while jamInPrinter with a markerColor detail gives false.
        /// </summary>
        public bool isSuppliesRelated()
        {
            bool isSupplyMarkerColor = false;

            if (_productStatusAlertID.Equals(UiProductStatusAlertID.cartridgeLow) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.cartridgeMissing) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.genuineHP) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.incompatibleConsumable) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.incorrectCartridge) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.missingMemory) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.defectiveMemory) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.usedConsumable) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.cartridgeVeryLow) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.replaceCartridgeOut) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.mpaccoActive) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.tonerSealInPlace) ||
                _productStatusAlertID.Equals(UiProductStatusAlertID.unsupportedCartridge))
            {
                // A supply alert with no details array still gives false.
                if (_alertDetails != null)
                {
                    foreach (UiAlertsDetails alertDetail in _alertDetails)
                    {
                        if (alertDetail._alertDetailsCategory.Equals(UiAlertDetailsCategory.markerColor))
                        {
                            isSupplyMarkerColor = true;
                            // The first markerColor entry decides the result, so the rest are
                            // skipped.
                            break;
                        }
                    }
                }
            }

            return isSupplyMarkerColor;
        }

        /// <summary>
        /// Returns an empty string when the ID is notSet, even if the severity is set. Otherwise it
        /// writes the ID and the severity, then each detail's category and its data if not null,
        /// all separated by single spaces. For example, inPowerSave with severity Critical and no
        /// details gives "inPowerSave Critical". For enum values shared by several names, the name
        /// printed may be any of them.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringValue = new StringBuilder();

            if(!_productStatusAlertID.Equals(UiProductStatusAlertID.notSet))
            {
                stringValue.Append(_productStatusAlertID.ToString()).Append(" ").Append(_alertSeverity.ToString());

                // An empty array adds nothing, just like a null one.
                if(_alertDetails != null && _alertDetails.Length > 0)
                {
                    foreach(UiAlertsDetails alertDetail in _alertDetails)
                    {
                        stringValue.Append(" ").Append(alertDetail._alertDetailsCategory.ToString());
                        // A null data value is skipped entirely, so no trailing space is added.
                        // Non-null data is printed through its own ToString, whatever its type.
                        if(alertDetail._alertDetailsData != null)
                        {
                            stringValue.Append(" ").Append(alertDetail._alertDetailsData.ToString());
                        }
                    }
                }
            }

            return stringValue.ToString();
        }

        /// <summary>
        /// Public fields with no constructor logic. The four-argument alert constructor sets them
        /// directly, and isSuppliesRelated and ToString read them.
        /// </summary>
        [Serializable()]
        public class UiAlertsDetails
        {
            public UiAlertDetailsCategory _alertDetailsCategory;
            public object _alertDetailsData;
        }
    }
}
