/*
 * Answers feature queries for an LEDM device from device tree objects that are fetched once in the
 * constructor. The product config object is always read. The fax upload object is requested only
 * when fax is both supported and enabled, so otherwise _faxUploadDyn stays null. The set flag is
 * not consulted.
 */
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	/// <summary> Supported features element mapper for LEDM devices.</summary>
	public class LedmSupportedFeaturesUiElementMapper : LedmUiElementMapper, Com.HP.HPXML.Mapper.SupportedFeaturesElementMapper
	{
		private hpLedmProductConfigDyn _productConfigDynTreeObj;
		private hpLedmFaxUploadDyn _faxUploadDyn;

		public LedmSupportedFeaturesUiElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager)
		{
			_productConfigDynTreeObj = (hpLedmProductConfigDyn) xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigDyn));
			if (_productConfigDynTreeObj.FaxSupported && _productConfigDynTreeObj.FaxEnabled)
			{
				System.Collections.ArrayList treeObjs = new System.Collections.ArrayList();
				treeObjs.Add(typeof(hpLedmFaxUploadDyn).Name);
				System.Collections.Hashtable treeObjTable = xmlObjManager.GetMultipleTreeObjects(treeObjs, 120000);
				_faxUploadDyn = (hpLedmFaxUploadDyn) treeObjTable[typeof(hpLedmFaxUploadDyn).Name];
			}
		}

		public bool IsFaxSupported
		{
			get { return _productConfigDynTreeObj.FaxEnabled; }
		}

		public bool IsReceiveFaxToPcSupported
		{
			get
			{
				// The null check covers mappers whose constructor skipped the fax upload fetch, so
				// those report false instead of throwing.
				if (_faxUploadDyn != null && _faxUploadDyn.Supported)
				{
					return true;
				}
				return false;
			}
		}

		public bool IsScanSupported { get { return false; } }

		public bool IsColorPrintingSupported	{	get { throw new System.Exception("The method or operation is not implemented."); } }

		public bool IsNetworkSupported { get { throw new System.Exception("The method or operation is not implemented."); } }

		public bool IsPhotoCardSupported { get { throw new System.Exception("The method or operation is not implemented."); } }

		public bool IsPictBridgeSupported { get { throw new System.Exception("The method or operation is not implemented."); } }
		
		public bool IsDuplexSupported { get { throw new System.Exception("The method or operation is not implemented."); } }

	}
}
