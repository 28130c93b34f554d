using System;
using System.Collections;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// A concrete implementation of a OCVPageElementMapper that maps HPXML XML DOM objects (hpLedmConsumableConfigDyn and hpLedmConsumableConfigCap)
	/// into method calls defined in the declaring interface (OCVPageElementMapper) 
	/// </summary>
    public class LedmOCVPageElementMapper : LedmUiElementMapper, OCVPageElementMapper
    {
        #region Property Declarations

        private hpLedmConsumableConfigDyn _consumableConfigDyn = null;
        private hpLedmConsumableConfigCap _consumableConfigCap = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor if set is true.  This will create dynamic LEDM objects 
        /// based upon the xmlObjManager. 
        /// </summary>
        /// <param name="xmlObjManager"></param>
        public LedmOCVPageElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
        {
            // With set true only a fresh settable dynamic object is created; the capability object
            // stays null and nothing is read from the device.
            if (set)
            {
                _consumableConfigDyn =
                    (hpLedmConsumableConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof (hpLedmConsumableConfigDyn));
                return;
            }

            #region Get Tree Objects

            // Both trees are requested in one call so that the dynamic and capability objects come
            // from the same read of the device.
            ArrayList constructedSet = new ArrayList();
            constructedSet.Add("hpLedmConsumableConfigDyn");
            constructedSet.Add("hpLedmConsumableConfigCap");

            Hashtable setHashtable = xmlObjManager.GetMultipleTreeObjects(constructedSet);

            // If a tree is absent from the returned table, the field is left null and later calls
            // on it will fail.
            _consumableConfigDyn = (hpLedmConsumableConfigDyn) setHashtable["hpLedmConsumableConfigDyn"];
            _consumableConfigCap = (hpLedmConsumableConfigCap) setHashtable["hpLedmConsumableConfigCap"];

            #endregion
        }

        #endregion

        #region IOCVPageElementMapper Implementation

        /// <summary>
        /// Note: Always call a WriteSettings after one of these methods.
        /// </summary>
        public void BlackCartridgeInsertAcknowledge()
        {
            // Only NotSupportedException is caught and logged; any other failure from the set or
            // the write reaches the caller.
            try
            {
                // Marks the black cartridge as ready to print using all of its state, then writes
                // only the changed settings.
                _consumableConfigDyn.SetNewCartridgeAcknowledge(ConsumableLabelCodes.K,
                                                                ConsumableStateAction.useAll, ConsumableState.readyToPrint);
                // ExcludeUnchangedSettings sends only the acknowledged cartridge, so other
                // consumable settings on the device are not rewritten.
                WriteSettings(XmlObjectManager.SetType.ExcludeUnchangedSettings);
            }
            catch (NotSupportedException ex)
            {
                Console.WriteLine("K Cartridge Ack: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Note: Always call a WriteSettings after one of these methods.
        /// </summary>
        public void CyanCartridgeInsertAcknowledge()
        {
            try
            {
                // Same acknowledgement as for black, applied to the cyan cartridge label.
                _consumableConfigDyn.SetNewCartridgeAcknowledge(ConsumableLabelCodes.C,
                                                                ConsumableStateAction.useAll, ConsumableState.readyToPrint);
                WriteSettings(XmlObjectManager.SetType.ExcludeUnchangedSettings);
            }
            catch (NotSupportedException ex)
            {
                Console.WriteLine("C Cartridge Ack: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Note: Always call a WriteSettings after one of these methods.
        /// </summary>
        public void MagentaCartridgeInsertAcknowledge()
        {
            try
            {
                // Same acknowledgement as for black, applied to the magenta cartridge label.
                _consumableConfigDyn.SetNewCartridgeAcknowledge(ConsumableLabelCodes.M,
                                                                ConsumableStateAction.useAll, ConsumableState.readyToPrint);
                WriteSettings(XmlObjectManager.SetType.ExcludeUnchangedSettings);
            }
            catch (NotSupportedException ex)
            {
                Console.WriteLine("M Cartridge Ack: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Note: Always call a WriteSettings after one of these methods.
        /// </summary>
        public void YellowCartridgeInsertAcknowledge()
        {
            try
            {
                // Same acknowledgement as for black, applied to the yellow cartridge label.
                _consumableConfigDyn.SetNewCartridgeAcknowledge(ConsumableLabelCodes.Y,
                                                                ConsumableStateAction.useAll, ConsumableState.readyToPrint);
                WriteSettings(XmlObjectManager.SetType.ExcludeUnchangedSettings);
            }
            catch (NotSupportedException ex)
            {
                Console.WriteLine("Y Cartridge Ack: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Writes the set objects to the device.  
        /// </summary>
        /// <param name="setMethod"></param>
        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Nothing is written when no dynamic object was obtained, for example when the device
            // tree lacked it.
            if (_consumableConfigDyn == null)
            {
                return;
            }

            WriteSettings(_consumableConfigDyn, setMethod);
        }

        #endregion
    }
}
