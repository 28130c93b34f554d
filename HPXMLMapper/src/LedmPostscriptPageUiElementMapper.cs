/*
 * Maps one PostScript option, whether PostScript errors are printed, onto the device's print
 * config objects. In set mode the constructor loads only the capability object, and the dynamic
 * object is created on the first assignment through SetPrintConfigDyn. In read mode both objects
 * are fetched together. WriteSettings sends the dynamic object only when one exists, so a set-mode
 * mapper with nothing assigned sends nothing.
 */
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;
using System.Collections;

namespace Com.HP.HPXML.Mapper
{
    public class LedmPostscriptPageUiElementMapper : LedmUiElementMapper, PostscriptPageElementMapper
    {
        hpLedmPrintConfigDyn _devPostscriptDyn;
        hpLedmPrintConfigCap _devPostscriptCap;
        public LedmPostscriptPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
            if (set)
            {
                _devPostscriptCap = (hpLedmPrintConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmPrintConfigCap));
            }
            else
            {
                ArrayList list = new ArrayList();
                list.Add("hpLedmPrintConfigDyn");
                list.Add("hpLedmPrintConfigCap");

                Hashtable objs = xmlObjManager.GetMultipleTreeObjects(list);
                _devPostscriptCap = (hpLedmPrintConfigCap)objs["hpLedmPrintConfigCap"];
                _devPostscriptDyn = (hpLedmPrintConfigDyn)objs["hpLedmPrintConfigDyn"];
            }
        }

        #region PostscriptPageElementMapper Members

        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            if (_devPostscriptDyn != null)
            {
                base.WriteSettings(_devPostscriptDyn, setMethod);
            }
        }

        private hpLedmPrintConfigDyn SetPrintConfigDyn
        {
            get
            {
                if (_devPostscriptDyn == null)
                {
                    _devPostscriptDyn = this.ObjectManager.GetNewSettableLedmObject(typeof(hpLedmPrintConfigDyn)) as hpLedmPrintConfigDyn;
                }
                return _devPostscriptDyn;
            }
        }

        public bool PS_PrintError
        {
            get
            {
                // Reads the field directly, so a value is present after read-mode construction, or
                // in set mode only once the setter has created the object.
                return _devPostscriptDyn.PrintPostscriptErrorsEnabled;
            }
            set
            {
                this.SetPrintConfigDyn.PrintPostscriptErrorsEnabled = value;           
            }
        }

        public bool PS_PrintErrorSupported
        {
            get
            {
                // The capability object is loaded in both modes, so this works either way.
                return _devPostscriptCap.PrintPostscriptErrorsSupported;
            }
        }

        #endregion
    }
}
