/*
 * Maps the Networking/Advanced tab settings onto LEDM tree objects held by the object manager.
 * Capability objects answer the "Supported" queries, the speed/duplex option lists and the reset
 * URL, while dynamic objects supply current values. Setters write into the dynamic objects through
 * SetIoConfigDyn and SetProductConfigDyn, which create a new settable object when none was loaded,
 * and WriteSettings then sends both dynamic objects. Speed and duplex are held as one enumeration
 * name of the form speed_duplex, translated to and from UI strings through the netSpeed string
 * map.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using LowEndDataModel = Com.HP.HPXML.DD.LEDMObjects.LowEndDataModel;
using hpLedmIoConfigCap = Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigCap;
using hpLedmIoConfigDyn = Com.HP.HPXML.DD.LEDMObjects.hpLedmIoConfigDyn;
using hpLedmProductConfigCap = Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigCap;
using hpLedmProductConfigDyn = Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn;
using LedmXmlObjectManager = Com.HP.HPXML.DD.LEDMObjects.LedmXmlObjectManager;
using XmlObjectManager = Com.HP.HPXML.XmlObjectManager;
using System.Resources;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    ///  LEDM specific Implementation for Networking/Advanced tab pages
    /// </summary>
    public class LedmNetworkAdvancedPageUiElementMapper : LedmUiElementMapper,
            NetworkAdvancedPageElementMapper
    {
        /// <summary>
        /// IO capability object, fetched in both constructor modes; source of the Supported flags,
        /// the supported speed/duplex modes and the reset URL.
        /// </summary>
        hpLedmIoConfigCap _IoConfigCapTreeObj = null;
        /// <summary>
        /// Current IO settings; stays null in set mode until a setter creates it through
        /// SetIoConfigDyn.
        /// </summary>
        private hpLedmIoConfigDyn _IoConfigDynTreeObj = null;
        /// <summary>
        /// Current product settings; lazily created by SetProductConfigDyn when a setter runs and
        /// nothing was loaded.
        /// </summary>
        private hpLedmProductConfigDyn _productConfigDynTreeObj = null;
        private hpLedmProductConfigCap _productConfigCapTreeObj = null;

        private NameValueCollection _ledmStringMap = null;
        /// <summary>
        /// Translates LEDM speed and duplex tokens to UI strings through GetMappedString, and back
        /// through GetReverseMappedString.
        /// </summary>
        private NameValueCollection _ledmStringMap_netSpeed = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public LedmNetworkAdvancedPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            // In set mode only the capability object is fetched, so the dynamic objects start null
            // and are created on the first write.
            if ( set )
            {
                _IoConfigCapTreeObj = (hpLedmIoConfigCap) xmlObjManager.GetTreeObject(typeof(hpLedmIoConfigCap));
            }
            else
            {
                // The type names double as keys into the returned table, so each string here must
                // match the key used in the cast below.
                ArrayList typeList = new ArrayList();
                typeList.Add("hpLedmIoConfigCap");
                typeList.Add("hpLedmIoConfigDyn");
                typeList.Add("hpLedmProductConfigDyn");
                typeList.Add("hpLedmProductConfigCap");
                Hashtable ledmTreeObjTable = xmlObjManager.GetMultipleTreeObjects(typeList);
                _IoConfigCapTreeObj = (hpLedmIoConfigCap)ledmTreeObjTable["hpLedmIoConfigCap"];
                _IoConfigDynTreeObj = (hpLedmIoConfigDyn)ledmTreeObjTable["hpLedmIoConfigDyn"];
                _productConfigDynTreeObj = (hpLedmProductConfigDyn)ledmTreeObjTable["hpLedmProductConfigDyn"];
                _productConfigCapTreeObj = (hpLedmProductConfigCap)ledmTreeObjTable["hpLedmProductConfigCap"];
            }

            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
            _ledmStringMap_netSpeed = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_netSpeed.properties");
        }

        /// <summary>
        /// Returns without writing when neither dynamic object exists; otherwise both references,
        /// one of which may still be null, go to the base overload with the given set method.
        /// </summary>
        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            if ( _productConfigDynTreeObj == null && _IoConfigDynTreeObj == null )
            {
                return;
            }

            LowEndDataModel[] objectsToUpdate = { _productConfigDynTreeObj, _IoConfigDynTreeObj };

            WriteSettings(objectsToUpdate, setMethod);
        }
        /// <summary>
        /// Rebuilds the combined enumeration name: if the speed string reverse-maps to "x" and the
        /// duplex string to "y", the name "x_y" is parsed into a PortConfiguration value.
        /// </summary>
        public void SetSpeedDuplexNegotiationMode(string speed, string duplex)
        {
            string negotiationMode = GetReverseMappedString(speed, _ledmStringMap_netSpeed) + "_"
                + GetReverseMappedString(duplex, _ledmStringMap_netSpeed);
            SetIoConfigDyn.SpeedDuplexNegotiationMode = (Com.HP.HPXML.DD.PortConfiguration)GetEnumeration(negotiationMode, typeof(Com.HP.HPXML.DD.PortConfiguration));
        }
        /// <summary>
        /// Reported as unsupported even though the manual speed and duplex lists below are built
        /// from the capability object.
        /// </summary>
        public bool SpeedDuplexNegotiationSupported
        {
            get { return false; }
        }
        public bool NetworkManualSpeedSupported
        {
            get { return false; }
        }
        public String NetworkManualSpeed
        {
            get {
                    // Splits the current enumeration name on the underscore; the first part is the
                    // speed token, which is mapped to its UI string.
                    string ledmValue = _IoConfigDynTreeObj.SpeedDuplexNegotiationMode.ToString();
                    string[] arrayString = ledmValue.Split('_');
                    return GetMappedString(arrayString[0], _ledmStringMap_netSpeed);
            }
        }
        public bool NetworkManualDuplexSupported
        {
            get { return false; }
        }
        public String NetworkManualDuplex
        {
            get {
                string ledmValue = _IoConfigDynTreeObj.SpeedDuplexNegotiationMode.ToString();
                string[] arrayString = ledmValue.Split('_');
                // Same split as NetworkManualSpeed, but the second part, the duplex token, is the
                // one mapped.
                return GetMappedString(arrayString[1], _ledmStringMap_netSpeed);
            }
        }
        public bool AutomaticCrossoverSupported
        {
            get { return false; }
        }

        public bool AutomaticCrossoverEnabled
        {
            get 
            {
                // Only the enabled value yields true; any other value of the mode reads as false.
                if (_IoConfigDynTreeObj.AutomaticCrossOverMode.Equals(Com.HP.HPXML.DD.EnableDisable.enabled))
                    return true;
                else
                    return false;
            }

            set
            {
                // Writes go through SetIoConfigDyn so a dynamic object exists even when none was
                // loaded, and WriteSettings will include it.
                if (value)
                    SetIoConfigDyn.AutomaticCrossOverMode = Com.HP.HPXML.DD.EnableDisable.enabled;
                else
                    SetIoConfigDyn.AutomaticCrossOverMode = Com.HP.HPXML.DD.EnableDisable.disabled;
            }
        }

        public bool IPv4Supported
        {
            // Each Supported flag below reads the capability object; each Enabled getter reads the
            // loaded dynamic object directly, while its setter goes through SetIoConfigDyn.
            get { return _IoConfigCapTreeObj.Ipv4Supported; }
        }
        public bool IPv4Enabled
        {
            get
            {
                return _IoConfigDynTreeObj.Ipv4Enabled; 
            }

            set
            {
                SetIoConfigDyn.Ipv4Enabled = value;        
            }
        }

        public bool IPv6Supported
        {
            get { return _IoConfigCapTreeObj.Ipv6Supported; }
        }
        public bool IPv6Enabled
        {
            get
            {
                return _IoConfigDynTreeObj.Ipv6Enabled;
            }

            set
            {
                SetIoConfigDyn.Ipv6Enabled = value;
            }
        }

        public bool WSDiscoverySupported
        {
            get { return _IoConfigCapTreeObj.WsDiscoverySupported; }
        }
        public bool WSDiscoveryEnabled
        {
            get 
            {   
                return _IoConfigDynTreeObj.WsDiscoveryEnabled; 
            }
            set 
            {     
                SetIoConfigDyn.WsDiscoveryEnabled = value;
            }
        }

        public bool SLPConfigSupported
        {
            get { return _IoConfigCapTreeObj.SLPSupported; }
        }
        public bool SLPConfigEnabled
        {
            get 
            {    
                return _IoConfigDynTreeObj.SlpEnabled;
            }
            set 
            {     
                SetIoConfigDyn.SlpEnabled= value;
            }
        }

        public bool BonjourSupported
        {
            get { return _IoConfigCapTreeObj.BonjourSupported; }
        }
        public bool BonjourEnabled
        {
            get 
            {      
                return _IoConfigDynTreeObj.BonjourEnabled; 
            }
            set
            {
                SetIoConfigDyn.BonjourEnabled = value;
            }
        }

        public bool LPDPrintingSupported
        {
            get { return _IoConfigCapTreeObj.LPDSupported; }
        }
        public bool LPDPrintingEnabled
        {
            get 
            {    
                return _IoConfigDynTreeObj.LpdEnabled; 
            }
            set 
            {  
                SetIoConfigDyn.LpdEnabled= value;
            }
        }

        public bool DHCPv6Supported
        {
            get
            {
                return _IoConfigCapTreeObj.DHCPv6Supported;
            }
        }

        public bool DHCPv6Enabled
        {
            get
            {
                return _IoConfigDynTreeObj.Dhcpv6Enabled;
            }

            set
            {
                SetIoConfigDyn.Dhcpv6Enabled = value;
            }
        }

        public bool LLMNRSupported
        {
            get
            {
                return _IoConfigCapTreeObj.LLMNRSupported;
            }
        }

        public bool LLMNREnabled
        {
            get
            {
                return _IoConfigDynTreeObj.LlmnrEnabled;
            }

            set
            {
                SetIoConfigDyn.LlmnrEnabled = value;
            }
        }



        public ArrayList NetworkManualSpeedList
        {
            get 
            {
                // Collects the distinct speed parts of every supported mode in first-seen order:
                // modes "a_b", "a_c" and "d_b" give one item for the mapped "a" and one for the
                // mapped "d".
                System.Array speedDuplexArray = _IoConfigCapTreeObj.SpeedDuplexNegotiationModeSupport;
                ArrayList returnList = new ArrayList ();
                foreach (Object obj in speedDuplexArray)
                {
                    String ledmValue = obj.ToString();
                    String[] arrayString = ledmValue.Split('_');
                    Boolean isDuplicate = false;
                    String str = GetMappedString(arrayString[0], _ledmStringMap_netSpeed);
                    // Scans the items already added, from last to first, comparing mapped strings,
                    // so duplicates are detected after mapping rather than on the raw tokens.
                    for (int i = returnList.Count; i > 0; i--)
                    {
                        if (((EnumerationListItem)returnList[i - 1]).itemString.Equals(str))
                        {
                            isDuplicate = true;
                            break;
                        }
                    }
                    if (!isDuplicate)
                    {
                        // The mapped string serves as both item fields, and every item is marked
                        // true.
                        EnumerationListItem item = new EnumerationListItem(str, str, true);
                        returnList.Add(item);
                    }
                }
                return returnList;
            }
        }
        public ArrayList NetworkManualDuplexList
        {
            get
            {
                // Same as NetworkManualSpeedList but on the duplex part: modes "a_b", "a_c" and
                // "d_b" give items for the mapped "b" and "c".
                System.Array speedDuplexArray = _IoConfigCapTreeObj.SpeedDuplexNegotiationModeSupport;
                ArrayList returnList = new ArrayList();
                foreach (Object obj in speedDuplexArray)
                {
                    String ledmValue = obj.ToString();
                    String[] arrayString = ledmValue.Split('_');
                    Boolean isDuplicate = false;
                    String str = GetMappedString(arrayString[1], _ledmStringMap_netSpeed);
                    for (int i = returnList.Count; i > 0; i--)
                    {
                        if (((EnumerationListItem)returnList[i - 1]).itemString.Equals(str))
                        {
                            isDuplicate = true;
                            break;
                        }
                    }
                    if (!isDuplicate)
                    {
                        EnumerationListItem item = new EnumerationListItem(str, str, true);
                        returnList.Add(item);
                    }
                }
                return returnList;
            }
        }

        /// <summary>
        /// Returns null and ignores writes; speed and duplex are set together through
        /// SetSpeedDuplexNegotiationMode instead.
        /// </summary>
        public string SpeedDuplexNegotiation
        {
            get { return null; }
            set { }
        }

        #region LEDM ProductConfigDyn
        public bool ShowIPOnCPSupported
        {
            // The ShowIPOnCP flag comes from the product capability object; its current value
            // comes from the product dynamic object.
            get { return _productConfigCapTreeObj.ShowIPOnCPSupported; }
        }

        public bool ShowIPOnCPEnabled
        {
            get
            {
                return _productConfigDynTreeObj.ShowIPOnCPEnabled;
            }

            set
            {
                // Goes through SetProductConfigDyn so the product dynamic object is created if
                // missing and then included by WriteSettings.
                SetProductConfigDyn.ShowIPOnCPEnabled = value;
            }
        }
        #endregion

        //LEDM Does not support yet
        public bool CIFSSupported
        {
            // These properties report a constant false and their setters discard the value, so
            // nothing from them reaches the device.
            get { return false; }
        }
        public bool CIFSEnabled
        {
            get { return false; }
            set { }
        }


        //LEDM Does not support yet
        public bool Printing9100Supported
        {
            get { return false; }
        }
        public bool Printing9100Enabled
        {
            get { return false; }
            set { }
        }

        // No LEDM Support Yet
        public bool ReleaseRenewDHCPv4AddressSupported
        {
            // Reports unsupported; the paired property always reads false and drops writes.
            get { return false; }
        }
        public bool ReleaseRenewDHCPv4Address
        {
            get { return false; }
            set { }
        }

        // LEDM Supports Reset All Network Setting
        public bool RestoreNetworkSettingsSupported
        {
            get
            {
                // Support is inferred solely from whether the capability object carries a reset
                // URL.
                return (_IoConfigCapTreeObj.ResetNetworkSettingsUrl == null) ? false : true;
            }
        }

        /// <summary>
        /// Casts the object manager to LedmXmlObjectManager and resets the resource at the
        /// capability object's reset URL; callers check RestoreNetworkSettingsSupported first so
        /// the URL is present.
        /// </summary>
        public void RestoreNetworkSettings()
        {
            ((LedmXmlObjectManager)this.ObjectManager).ResetResource(_IoConfigCapTreeObj.ResetNetworkSettingsUrl);            
        }

        /// <summary>
        /// Creates a new ledmIoConfigDyn if one does not exist
        /// </summary>
        private hpLedmIoConfigDyn SetIoConfigDyn
        {
            get
            {
                // Lazily creates a settable IO object on first write; later writes reuse it, so
                // all changes accumulate in one object until WriteSettings.
                if ( _IoConfigDynTreeObj == null )
                {
                    _IoConfigDynTreeObj = (hpLedmIoConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmIoConfigDyn));
                }
                return _IoConfigDynTreeObj;
            }
        }

        /// <summary>
        /// Creates a new hpLedmProductConfig if one does not exist
        /// </summary>
        private hpLedmProductConfigDyn SetProductConfigDyn
        {
            get
            {
                // Lazily creates a settable product object on first write so ShowIPOnCPEnabled can
                // be set even when nothing was loaded in set mode.
                if (_productConfigDynTreeObj == null)
                {
                    _productConfigDynTreeObj = (hpLedmProductConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn));
                }
                return _productConfigDynTreeObj;
            }
        }
    }
}
