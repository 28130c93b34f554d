using System;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// Maps device description fields. Setters check length against device capabilities before
	/// storing.
	/// </summary>
	public class LedmDeviceInfoPageUiElementMapper : LedmUiElementMapper, DeviceInfoPageElementMapper
	{
		// LEDM Classes that are required to retrieve/set data related to the device info page
		Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn _devInfoDyn;
		Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigCap _devInfoCap;
				
		/// <summary>
		/// Set mode fetches only the capabilities tree, which the setters need for length limits.
		/// Read mode fetches both trees in one request.
		/// </summary>
		public LedmDeviceInfoPageUiElementMapper( Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set )
            : base(xmlObjManager)
		{
			if(set)
			{
				_devInfoCap = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigCap)xmlObjManager.GetTreeObject( typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigCap) );
			}
			else
			{
				System.Collections.ArrayList typeNamesList = new System.Collections.ArrayList( 2 );
				typeNamesList.Add("hpLedmProductConfigDyn");
				typeNamesList.Add("hpLedmProductConfigCap");

				System.Collections.Hashtable map = xmlObjManager.GetMultipleTreeObjects( typeNamesList );
				_devInfoDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn)map["hpLedmProductConfigDyn"];
				_devInfoCap = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigCap)map["hpLedmProductConfigCap"];
			}
		}

		/// <summary>
		/// Nothing is written unless a property was assigned or the mapper was opened for reading.
		/// </summary>
		public void WriteSettings(Com.HP.HPXML.XmlObjectManager.SetType setMethod)
		{
            if (_devInfoDyn != null)
            {
				WriteSettings( (LowEndDataModel)_devInfoDyn, setMethod );
            }
		}
		
		/// <summary>
		/// Creates an empty settable object on first use, so only assigned fields are sent to the
		/// device.
		/// </summary>
		private Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn SetProductConfigDyn
		{	get
			{
				if(_devInfoDyn == null)
				{
					_devInfoDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn)ObjectManager.GetNewSettableLedmObject( typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmProductConfigDyn) );
				}
				return _devInfoDyn;
			}
		}

		// Returns the device description
		// Sets the device description
		public string DeviceDescription
		{	get { return _devInfoDyn.FriendlyName; }
			set
			{
				// The length limit includes the maximum itself, so a string of exactly
				// FriendlyNameStringLength characters is accepted. The value must not be null.
				if( value.Length <= _devInfoCap.FriendlyNameStringLength )
				{
					SetProductConfigDyn.FriendlyName = value;
				}
				else
				{
					// The message reports the same limit through DeviceDescriptionStringLength,
					// which reads the same capability field.
					throw new OverflowException( string.Format(
						"string length of DeviceDescription field must be less than or equal to {0}",
						this.DeviceDescriptionStringLength
					) );
				}
			}
		}

		// Returns the asset number
		// Sets the asset number
		public string AssetNumber
		{
			get { return _devInfoDyn.AssetNumber; }
			set
			{
				// Same rule: length up to and including AssetNumberStringLength is accepted, and
				// longer values throw OverflowException.
				if( value.Length <= _devInfoCap.AssetNumberStringLength )
				{
					SetProductConfigDyn.AssetNumber = value;
				}
				else
				{
					throw new OverflowException( string.Format(
						"string length of AssetNumber field must be less than or equal to {0}",
						this.AssetNumberStringLength
					) );
				}
			}
		}

		// Returns the company name
		// Sets the company name
		public string CompanyName
		{
			get { return _devInfoDyn.CompanyName; }
			set
			{
				// Accepted up to CompanyNameStringLength characters inclusive.
				if( value.Length <= _devInfoCap.CompanyNameStringLength )
				{
					SetProductConfigDyn.CompanyName = value;
				}
				else
				{
					throw new OverflowException( string.Format(
						"string length of CompanyName field must be less than or equal to {0}",
						this.CompanyNameStringLength
					) );
				}
			}
		}

		// Returns the contact person
		// Sets the contact person
		public string ContactPerson
		{
			get { return _devInfoDyn.ContactPerson; }
			set
			{
				// The contact person is limited by the company contact length capability, which is
				// also what ContactPersonStringLength returns.
				if( value.Length <= _devInfoCap.CompanyContactStringLength )
				{
					SetProductConfigDyn.ContactPerson = value;
				}
				else
				{
					throw new OverflowException( string.Format(
						"string length of ContactPerson field must be less than or equal to {0}",
						this.ContactPersonStringLength
					) );
				}
			}
		}

		// Returns the maximum string length of the device description
		public int DeviceDescriptionStringLength
		{	get { return _devInfoCap.FriendlyNameStringLength; }
		}

		// Returns the maximum string length of the asset number
		public int AssetNumberStringLength
		{	get { return _devInfoCap.AssetNumberStringLength; }
		}

		// Returns the maximum string length of the company name
		public int CompanyNameStringLength
		{	get { return _devInfoCap.CompanyNameStringLength; }
		}

		// Returns the maximum string length of the contact person
		public int ContactPersonStringLength
		{	get { return _devInfoCap.CompanyContactStringLength; }
		}
	}
}
