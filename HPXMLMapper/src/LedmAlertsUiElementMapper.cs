/*
 * Presents device alerts as a read-only view by forwarding every alerts and consumable query to a
 * device-status page mapper built in the constructor. This class holds no device data of its own:
 * each property and method returns what that inner mapper gives, so any change to how alerts or
 * supplies are read belongs there. Writing is refused both at construction and in WriteSettings.
 */
using System;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper 
{
	public class LedmAlertsUiElementMapper : LedmUiElementMapper, AlertsElementMapper
	{
        /// <summary>
        /// Created once in the constructor and never reassigned; every member below reads through
        /// it.
        /// </summary>
        private LedmDeviceStatusPageUiElementMapper _ledmDeviceStatusPageUiElementMapper;

		/// <summary>
		/// Read-only: constructing with set true throws, and all data is delegated to a
		/// device-status mapper created here.
		/// </summary>
		public LedmAlertsUiElementMapper( XmlObjectManager xmlObjManager, bool set ) : base( xmlObjManager )
		{
			if( true == set)
			{
				throw new InvalidOperationException( "cannot set elements into LedmAlertsUiElementMapper" );
			}

            // Built in read mode with the same object manager; this runs only after the set check,
            // so a set request never creates it.
            _ledmDeviceStatusPageUiElementMapper = new LedmDeviceStatusPageUiElementMapper( xmlObjManager, false );
		}

        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Always throws; alerts cannot be written.
            throw new InvalidOperationException( "Cannot set elements into LedmSuppliesStatusPageUiElementMapper" );
        }

		#region AlertsElementMapper Members

		public bool ColorSupported
		{
            get 
            {
                return _ledmDeviceStatusPageUiElementMapper.ColorSupported;
            }
		}

		public bool FaxSupported
		{
            get
            {
                return _ledmDeviceStatusPageUiElementMapper.FaxSupported;
            }
		}

		public UiElementMapper.UiStatusCategory[] StatusMessages
		{
			get
			{
                return _ledmDeviceStatusPageUiElementMapper.StatusMessages;
			}
		}

		public AlertTableData[] AlertTable
		{
			get
			{
                return _ledmDeviceStatusPageUiElementMapper.AlertTable;
			}
		}

        public SuppliesStatusData[] SuppliesStatus
        {
            get
            {
                return _ledmDeviceStatusPageUiElementMapper.SuppliesStatus;
            }
        }

		#endregion AlertsElementMapper Members

		#region PrintQualityPageElementMapper Members

		public UiElementMapper.UiConsumableLabelCodes[] getSupportedConsumableLabelCodes()
		{            
            return _ledmDeviceStatusPageUiElementMapper.getSupportedConsumableLabelCodes();
		}

		/// <summary>
		/// The code is passed unchanged to the inner mapper, and its result is returned as is.
		/// </summary>
		public SuppliesStatusData getConsumableData(UiElementMapper.UiConsumableLabelCodes consumableCode)
		{
            return _ledmDeviceStatusPageUiElementMapper.getConsumableData(consumableCode);
		}

		#endregion
	}
}
