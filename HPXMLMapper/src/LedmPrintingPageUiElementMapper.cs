/*
 * Maps a device's default print settings to the page's UI properties. In read mode the constructor
 * fetches two trees: the capability tree supplies ranges and supported-value lists, and the
 * dynamic tree supplies current values. In set mode it only creates an empty settable dynamic
 * object. All setters go through SetPrintConfigDyn, so changes collect in one dynamic object that
 * WriteSettings later sends. Enum-valued settings are shown as display strings through a string
 * map and converted back to device enums when set.
 */
using System.Collections;
using System.Collections.Specialized;

using DD = Com.HP.HPXML.DD;
using LEDMObjects = Com.HP.HPXML.DD.LEDMObjects;



namespace Com.HP.HPXML.Mapper
{
    public class LedmPrintingPageUiElementMapper : LedmUiElementMapper, PrintingPageElementMapper

    {
        private Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigCap _printConfigCapTreeObj = null;
        private Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn _printConfigDynTreeObj = null;
        private NameValueCollection _ledmStringMap = null;

        public LedmPrintingPageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
        {

            if (set == true)
            {

                // Set mode leaves the capability tree unfetched and prepares only the dynamic
                // object that setters fill.
                _printConfigDynTreeObj = (Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn)xmlObjManager.GetNewSettableLedmObject(typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn));

            }
            else
            {
                //get trees for get settings;
                ArrayList treeObjects = new ArrayList();
                treeObjects.Add("hpLedmPrintConfigCap");
                treeObjects.Add("hpLedmPrintConfigDyn");
                Hashtable retHash = xmlObjManager.GetMultipleTreeObjects(treeObjects);
                _printConfigCapTreeObj = (LEDMObjects.hpLedmPrintConfigCap)retHash["hpLedmPrintConfigCap"];
                _printConfigDynTreeObj = (LEDMObjects.hpLedmPrintConfigDyn)retHash["hpLedmPrintConfigDyn"];
            }

            _ledmStringMap = this.LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");		

        }


        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Writes only when a dynamic object exists; in set mode the constructor has already
            // created it.
            if (_printConfigDynTreeObj != null)
            {
                WriteSettings (_printConfigDynTreeObj, setMethod);
            }
        }


        private Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn SetPrintConfigDyn
        {
            get
            {
                // Creates the settable object only if the field is still null; otherwise setters
                // change the existing object in place.
                if (_printConfigDynTreeObj == null)
                {
                    _printConfigDynTreeObj = (Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmPrintConfigDyn));
                }

                return _printConfigDynTreeObj;
            }
        }


        //properties
        public int Copies
        {
            get
            {
                return _printConfigDynTreeObj.DefaultPrintCopies;
            }
            set
            {
                // Writes into the settable object, and nothing reaches the device until
                // WriteSettings is called.
                this.SetPrintConfigDyn.DefaultPrintCopies = value;
            }
        }

        public Hashtable PrintingCopiesRange
        {
            get
            {
                return _printConfigCapTreeObj.DefaultPrintCopiesRange;
            }
        }


        public bool WideA4
        {
            get
            {
                return _printConfigDynTreeObj.PrintOptionWideA4Enabled;
            }
            set
            {
                this.SetPrintConfigDyn.PrintOptionWideA4Enabled = value;
            }
        }

        public bool WideA4Supported
        {
            get
            {
                return _printConfigCapTreeObj.PrintOptionWideA4Supported;
            }
        }
        public string Courier
        {
            get
            {
                // The enum value is turned into its name, and the name is then mapped to display
                // text.
                return this.GetMappedString (_printConfigDynTreeObj.DefaultCourier.ToString (), _ledmStringMap);
            }
            set
            {
                // Reverses the getter's two steps. The display string is mapped back to the raw
                // enum name with the same map, and that name is converted to DD.DefaultCourier
                // before being stored.
                string getterValue = this.GetReverseMappedString (value, _ledmStringMap);
                this.SetPrintConfigDyn.DefaultCourier = (DD.DefaultCourier)this.GetEnumeration (getterValue, typeof (DD.DefaultCourier));
            }
        }
        public ArrayList CourierList
        {
            get
            {
                // Builds the choice list from the capability tree's supported values, translated
                // through the string map.
                return this.GetMappedEnumerationList (_printConfigCapTreeObj.DefaultCourierSupport, _ledmStringMap, true);
            }
        }

        public string Orientation
        {
            get
            {
                return this.GetMappedString(_printConfigDynTreeObj.DefaultPDLInterpreterOrientation.ToString (), _ledmStringMap);
            }
            set
            {
                string gettervalue = this.GetReverseMappedString (value, _ledmStringMap);
                // Uses the same reverse mapping as Courier, producing a
                // DD.DefaultPDLInterpreterOrientation value.
                this.SetPrintConfigDyn.DefaultPDLInterpreterOrientation = (DD.DefaultPDLInterpreterOrientation)this.GetEnumeration (gettervalue, typeof(DD.DefaultPDLInterpreterOrientation));
            }
        }
        public ArrayList OrientationList
        {
            get
            {
                return this.GetMappedEnumerationList (_printConfigCapTreeObj.DefaultPDLInterpreterOrientationSupport, _ledmStringMap, true);
            }
        }
    }



}
