/*
 * Read-only mapper that fetches the device's product-logs object once, in the constructor, and
 * exposes its error log text; asking for a settable instance throws InvalidOperationException
 * before anything is fetched.
 */
using System;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
	public class LedmErrorLogPageUiElementMapper : Com.HP.HPXML.Mapper.LedmUiElementMapper, Com.HP.HPXML.Mapper.ErrorLogPageElementMapper
	{
		Com.HP.HPXML.DD.LEDMObjects.hpLedmProductLogsDyn _productLogsDyn;

		public LedmErrorLogPageUiElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager, bool set)
			: base(xmlObjManager)
		{
			if(set)
			{
				throw new System.InvalidOperationException( "cannot set elements into LedmErrorLogPageUiElementMapper" );
			}

			// Loaded only in read mode; ErrorLogData reads straight from this object on each
			// access.
			_productLogsDyn = (Com.HP.HPXML.DD.LEDMObjects.hpLedmProductLogsDyn)xmlObjManager.GetTreeObject( typeof(Com.HP.HPXML.DD.LEDMObjects.hpLedmProductLogsDyn) );
		}

		public string ErrorLogData
		{	get { return _productLogsDyn.ErrorLogData; }
		}
	}
}
