/*
 * Maps the SNMP settings page onto the device's LEDM I/O configuration. The capabilities object
 * says what is supported and how long community names may be, and the dynamic object holds whether
 * SNMP is enabled, its access option and its community names. In read mode both objects are
 * fetched together. In set mode only the capabilities are fetched, and property setters fill a
 * settable dynamic object created on first use, which WriteSettings then sends. The access option
 * getter reports NONE, and the community getters report false or null, while SNMP is disabled.
 */
using System;
using System.Resources;
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML;
using Com.HP.App.HPTools;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.Mapper
{
    public class LedmSNMPPageUiElementMapper : LedmUiElementMapper, SNMPPageElementMapper
    {
        #region Fields
        private hpLedmIoConfigCap _IoConfigCapTreeObj;
        private hpLedmIoConfigDyn _IoConfigDynTreeObj;
        private NameValueCollection _ledmStringMap;
        #endregion

        #region Public methods

        /*
         * The LedmSNMPPage Construction.
         *
         * @param xmlObjManager the class obtained that gets Ledm Objects from the device.
         * @param set true if this will be used for setting data on the device.
         */
        public LedmSNMPPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
        {
            // Set mode leaves the dynamic object null until a setter needs it.
            if (set)
            {
                _IoConfigCapTreeObj = (hpLedmIoConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmIoConfigCap));
            }
            else
            {
                ArrayList ledmObjectsToReturn = new ArrayList();
                ledmObjectsToReturn.Add("hpLedmIoConfigCap");
                ledmObjectsToReturn.Add("hpLedmIoConfigDyn");

                Hashtable ledmObjects = xmlObjManager.GetMultipleTreeObjects(ledmObjectsToReturn);
                _IoConfigCapTreeObj = (hpLedmIoConfigCap)ledmObjects["hpLedmIoConfigCap"];
                _IoConfigDynTreeObj = (hpLedmIoConfigDyn)ledmObjects["hpLedmIoConfigDyn"];
            }

            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
        }

        /*
         * Writes all the settings in the SNMP functionality.
         * 
         * @param setMethod how the Set Request is to be routed to the device.
         */
        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // A set-mode mapper with no property assigned has nothing to send, so the call returns
            // without a request.
            if (_IoConfigDynTreeObj == null) return;
            WriteSettings(_IoConfigDynTreeObj, setMethod);
        }

        private hpLedmIoConfigDyn SetIoConfigDyn
        {
            get
            {
                // All setters share the one object created here, so several changes go out
                // together in a single WriteSettings call.
                if (_IoConfigDynTreeObj == null)
                {
                    _IoConfigDynTreeObj = (hpLedmIoConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmIoConfigDyn));
                }

                return _IoConfigDynTreeObj;
            }
        }

        public Boolean SNMPSupported
        {
            get
            {
                return _IoConfigCapTreeObj.SNMPSupported;
            }
        }

        public UiElementMapper.UiAccessOption SNMPAccessOption
        {
            get
            {
                // Disabled SNMP reads as NONE whatever access option is stored; otherwise the
                // device value is converted to the UI enum by its name.
                if (_IoConfigDynTreeObj.SnmpEnabled)
                {
                    return (UiElementMapper.UiAccessOption)GetEnumeration(_IoConfigDynTreeObj.SnmpAccessOption.ToString(), typeof(UiElementMapper.UiAccessOption));
                }
                return UiElementMapper.UiAccessOption.NONE;
            }
            set
            {
                // NONE is expressed only by disabling SNMP; other values enable it and are
                // converted to the device enum by name through GetEnumeration.
                if (value == UiElementMapper.UiAccessOption.NONE)
                {
                    SetIoConfigDyn.SnmpEnabled = false;
                }
                else
                {
                    SetIoConfigDyn.SnmpEnabled = true;
                    SetIoConfigDyn.SnmpAccessOption = (AccessOption)GetEnumeration(value.ToString(), typeof(AccessOption));
                }
            }
        }

        public bool SNMPDefaultGetPublicSupported
        {
            get
            {
                if (_IoConfigDynTreeObj.SnmpEnabled)
                {
                    // True only when SNMP is enabled and the capabilities report a get community
                    // configuration at all.
                    if (_IoConfigCapTreeObj.SnmpGetCommunityNameConfigSupport != null)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        public Boolean SNMPDefaultGetPublic
        {
            get
            {
                if (_IoConfigDynTreeObj.SnmpEnabled)
                {
                    // Only DEFAULT_COMMUNITY counts as true; any other configuration, or disabled
                    // SNMP, gives false.
                    if (((CommunityNameConfig)_IoConfigDynTreeObj.SnmpGetCommunityNameConfig).Equals(CommunityNameConfig.DEFAULT_COMMUNITY))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    // The setter does not check SnmpEnabled; it only records the choice in the
                    // settable object.
                    SetIoConfigDyn.SnmpGetCommunityNameConfig = CommunityNameConfig.DEFAULT_COMMUNITY;
                }
                else
                {
                    SetIoConfigDyn.SnmpGetCommunityNameConfig = CommunityNameConfig.CUSTOM_COMMUNITY;
                }
            }
        }

        public string SNMPSetCommunityName
        {
            get
            {
                if (_IoConfigDynTreeObj.SnmpEnabled)
                {
                    return _IoConfigDynTreeObj.SnmpSetCommunityName;
                }
                // Null, not an empty string, marks SNMP as disabled.
                return null;
            }
            set
            {
                // Setting a name does not itself enable SNMP; only SNMPAccessOption changes
                // SnmpEnabled.
                SetIoConfigDyn.SnmpSetCommunityName = value;
            }
        }

        public string SNMPGetCommunityName
        {
            get
            {
                if (_IoConfigDynTreeObj.SnmpEnabled)
                {
                    return _IoConfigDynTreeObj.SnmpGetCommunityName;
                }
                return null;
            }
            set
            {
                SetIoConfigDyn.SnmpGetCommunityName = value;
            }
        }

        public int SNMPGetCommunityNameStringLength
        {
            get
            {
                // These limits come from the capabilities object, which both constructor paths
                // load.
                return _IoConfigCapTreeObj.SnmpGetCommunityNameStringLength;
            }
        }

        public int SNMPSetCommunityNameStringLength
        {
            get
            {
                return _IoConfigCapTreeObj.SnmpSetCommunityNameStringLength;
            }
        }

        #endregion
    }
}
