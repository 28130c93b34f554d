using System;
using System.Collections;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{

	/// <summary>LedmFaxReceiveElementMapper Content Element Mapper.</summary>
	/// <seealso cref="Com.HP.HPXML.Mapper.FaxReceiveElementMapper">Com.HP.HPXML.Mapper.FaxReceiveElementMapper
	/// 	</seealso>
	public class LedmFaxReceiveElementMapper : Com.HP.HPXML.Mapper.LedmUiElementMapper, Com.HP.HPXML.Mapper.FaxReceiveElementMapper
	{

		private hpLedmProductConfigDyn _productConfigDyn;
		private hpLedmFaxUploadDyn _faxUploadDyn;
		private hpLedmFaxConfigDyn _faxConfigDyn;


		/// <summary>
		/// Getting is the only mode: passing set as true throws before any tree object is read.
		/// </summary>
		public LedmFaxReceiveElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set)
			: base(xmlObjManager)
		{
			if (set)
			{
				throw new System.InvalidOperationException("cannot set elements into LedmFaxReceiveElementMapper");
			}
			_productConfigDyn = (hpLedmProductConfigDyn)xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
			// Fax upload and fax config objects are fetched only when fax is enabled, so both stay
			// null otherwise.
			if (_productConfigDyn.FaxEnabled)
			{
				ArrayList treeObjs = new ArrayList();
				treeObjs.Add(typeof(hpLedmFaxUploadDyn).Name);
				treeObjs.Add(typeof(hpLedmFaxConfigDyn).Name);
				// Both objects are requested together with a 120000 timeout, the same value the
				// supported-features mapper uses.
				Hashtable treeObjTable = xmlObjManager.GetMultipleTreeObjects(treeObjs, 120000);
				_faxUploadDyn = (hpLedmFaxUploadDyn)treeObjTable[typeof(hpLedmFaxUploadDyn).Name];
				_faxConfigDyn = (hpLedmFaxConfigDyn)treeObjTable[typeof(hpLedmFaxConfigDyn).Name];
			}
		}

		public bool IsFaxSupported { get { return _productConfigDyn.FaxSupported; } }

		public bool IsFaxEnabled { get { return _productConfigDyn.FaxEnabled; } }

		public bool IsFaxUploadSupported
		{
			get
			{
				if ((null != _faxUploadDyn) && _faxUploadDyn.Supported)
				{
					return true;
				}
				return false;
			}
		}

		public bool IsFaxUploadEnabled
		{
			get
			{
				if ((null != _faxUploadDyn) && _faxUploadDyn.IsFaxUploadEnabled)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Returns false, writing nothing, when the hostname is null or empty or receive to PC is
		/// already on; true means a write was sent.
		/// </summary>
		public bool SetFaxUploadEnabled(string hostname)
		{
			// When fax is disabled _faxUploadDyn is null and this check throws.
			if (string.IsNullOrEmpty(hostname) || _faxUploadDyn.IsFaxUploadEnabled)
			{
				// If hostname is null or empty we CANNOT set receive to PC
				// If receive to PC is already enabled we don't need to write it or the hostname
				// Return and signal "no action taken"
				return false;
			}
			// The read object is replaced by a fresh settable one, so later reads of this mapper
			// see only the values set here.
			_faxUploadDyn = (hpLedmFaxUploadDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxUploadDyn));
			_faxUploadDyn.IsFaxUploadEnabled = true;
			_faxUploadDyn.FaxMasterHostname = hostname;
			WriteSettings(_faxUploadDyn, Com.HP.HPXML.XmlObjectManager.SetType.PASSWORD);
			return true;
		}
		/// <summary>
		/// Null-dereferences when fax is disabled, since _faxUploadDyn is then null.
		/// </summary>
		public string FaxMasterHostname { get { return _faxUploadDyn.FaxMasterHostname; } }


		/// <summary>
		/// Throws when fax is disabled because _faxConfigDyn is never loaded.
		/// </summary>
		public bool IsFaxForwardEnabled
		{
			get { return _faxConfigDyn.ReceiveForwardEnabled; }
		}

		public string FaxForwardNumber
		{
			get { return _faxConfigDyn.FaxForwardingNumber; }
			set
			{
				// Each set starts from a new settable object, so only the forwarding number is
				// written.
				_faxConfigDyn = (hpLedmFaxConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxConfigDyn));
				_faxConfigDyn.FaxForwardingNumber = value;
				WriteSettings(_faxConfigDyn, Com.HP.HPXML.XmlObjectManager.SetType.PASSWORD);
			}
		}


		/// <summary>Turns on Fax Forwarding and sets forwarding number.</summary>
		/// <returns>true if successful, false if error occurred.</returns>
		public bool SetFaxForwardEnabled(string forwardNumber)
		{
			// A null number writes nothing and returns false; an empty string is still written.
			if (forwardNumber != null)
			{
				_faxConfigDyn = (hpLedmFaxConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxConfigDyn));
				_faxConfigDyn.ReceiveForwardEnabled = true;
				_faxConfigDyn.FaxForwardingNumber = forwardNumber;
				WriteSettings(_faxConfigDyn, Com.HP.HPXML.XmlObjectManager.SetType.PASSWORD);
				return true;
			}
			return false;
		}

		/// <summary>Turns off Fax Forwarding AND Fax Receipt to PC ("PRINT FAXES ON DEVICE") setting.
		/// </summary>
		public void SetFaxToPrint()
		{
			// Forwarding is switched off, and receive to PC too when it is currently on.
			_faxConfigDyn = (hpLedmFaxConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxConfigDyn));
			_faxConfigDyn.ReceiveForwardEnabled = false;
			WriteSettings(_faxConfigDyn, Com.HP.HPXML.XmlObjectManager.SetType.PASSWORD);
			if (IsFaxUploadEnabled)
			{
				_faxUploadDyn = (hpLedmFaxUploadDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmFaxUploadDyn));
				_faxUploadDyn.IsFaxUploadEnabled = false;
				WriteSettings(_faxUploadDyn, Com.HP.HPXML.XmlObjectManager.SetType.PASSWORD);
			}
		}

	}
}
