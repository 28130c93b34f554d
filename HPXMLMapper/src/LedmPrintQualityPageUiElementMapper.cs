/*
 * Maps print-quality settings (resolution, RET, economode, black print density and engine
 * calibration) between device data trees and display strings. The constructor has two modes. Get
 * mode batch-loads the print and product configuration trees, both capabilities and dynamic. Set
 * mode loads only the capability trees and the internal print capability and leaves the dynamic
 * trees null. In set mode, the setters fill lazily created settable objects through
 * SetPrintConfigDyn and SetProductConfigDyn, and WriteSettings then sends whatever they hold.
 * Values are translated in both directions through a string map loaded from a properties resource.
 */
using System;
using System.Collections;

using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper {
	public class LedmPrintQualityPageUiElementMapper:LedmUiElementMapper, PrintQualityPageElementMapper {
		private hpLedmPrintConfigCap _printConfigCapTreeObj;
		private hpLedmPrintConfigDyn _printConfigDynTreeObj;
		private hpLedmProductConfigDyn _productConfigDynTreeObj;
		private hpLedmProductConfigCap _productConfigCapTreeObj;
		/// <summary>
		/// Lookup table used by GetMappedString and GetReverseMappedString in both directions,
		/// loaded once per instance.
		/// </summary>
		private System.Collections.Specialized.NameValueCollection _ledmStringMap;
		/// <summary>
		/// Used only by CalibrateNow, for the URL of the internal job.
		/// </summary>
		private hpLedmInternalPrintCap _internalPrintCap;
		
		public LedmPrintQualityPageUiElementMapper(XmlObjectManager xmlObjManager, bool set):base(xmlObjManager) {
            if (set) {
                _printConfigCapTreeObj = (hpLedmPrintConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmPrintConfigCap));
                _productConfigCapTreeObj = (hpLedmProductConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmProductConfigCap));
				// The internal print capability is loaded up front only in set mode; otherwise
				// CalibrateNow fetches it on first use.
				_internalPrintCap = (hpLedmInternalPrintCap) xmlObjManager.GetTreeObject(hpLedmInternalPrintCap.TagName);
            } else {
                ArrayList treeObjNameList = new ArrayList();
                treeObjNameList.Add(hpLedmPrintConfigCap.TagName);
                treeObjNameList.Add(hpLedmPrintConfigDyn.TagName);
                treeObjNameList.Add(hpLedmProductConfigDyn.TagName);
                treeObjNameList.Add(hpLedmProductConfigCap.TagName);

                // No response codes are checked on this path. A tag missing from the returned
                // Hashtable gives null, which leaves its field null.
                Hashtable treetObjHash = xmlObjManager.GetMultipleTreeObjects(treeObjNameList);

                _printConfigCapTreeObj = (hpLedmPrintConfigCap)treetObjHash[hpLedmPrintConfigCap.TagName];
                _printConfigDynTreeObj = (hpLedmPrintConfigDyn)treetObjHash[hpLedmPrintConfigDyn.TagName];
                _productConfigDynTreeObj = (hpLedmProductConfigDyn)treetObjHash[hpLedmProductConfigDyn.TagName];
                _productConfigCapTreeObj = (hpLedmProductConfigCap)treetObjHash[hpLedmProductConfigCap.TagName];
            }
            // Loaded in both modes because the getters and the setters both go through the map.
            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
		}

        /// <summary>
        /// Does nothing when neither dynamic object exists, for example in set mode before any
        /// product or print setter has run. Otherwise it passes both objects in a fixed order to
        /// the base overload, and one of them may still be null.
        /// </summary>
        public void WriteSettings(XmlObjectManager.SetType setMethod) {
            if (_printConfigDynTreeObj == null && _productConfigDynTreeObj == null) {
                return;
            }

            LowEndDataModel[] list = { _printConfigDynTreeObj, _productConfigDynTreeObj };
            WriteSettings(list, setMethod);
        }

        #region ## LedmPrintQualityUiElementMapper Implementation

        /// <summary>
        /// Creates a settable object on first use and then reuses it, so several setters accumulate
        /// into the one object that WriteSettings sends. In get mode it returns the fetched tree,
        /// so setters change that tree instead.
        /// </summary>
        private hpLedmProductConfigDyn SetProductConfigDyn {
            get {
                if (_productConfigDynTreeObj == null) {
                    _productConfigDynTreeObj = (hpLedmProductConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmProductConfigDyn));
                }
                return _productConfigDynTreeObj;
            }
        }

        private hpLedmPrintConfigDyn SetPrintConfigDyn {
            get {
                if (_printConfigDynTreeObj == null) {
                    _printConfigDynTreeObj = (hpLedmPrintConfigDyn) ObjectManager.GetNewSettableLedmObject(typeof(hpLedmPrintConfigDyn));
                }
                return _printConfigDynTreeObj;
            }
        }

        public bool IsColorPrintingProduct {
            get {
                return _productConfigCapTreeObj.ColorPrintingSupported;
            }
        }

        public bool ResolutionSupported {
            get {
                return _printConfigDynTreeObj.ResolutionSettingSupported;
            }
        }

        /// <summary>
        /// The getter returns null when the device reports the setting as unsupported. The setter
        /// reverse-maps the display string and stores it without checking support.
        /// </summary>
        public string Resolution {
            get {
                if (_printConfigDynTreeObj.ResolutionSettingSupported) {
                    return GetMappedString(_printConfigDynTreeObj.ResolutionSetting, _ledmStringMap);
                }
                return null;
            }
            set {
                SetPrintConfigDyn.ResolutionSetting = GetReverseMappedString(value, _ledmStringMap);
            }
        }

        public bool RetSupported {
            get {
                return _printConfigDynTreeObj.RETSettingSupported;
            }
        }

        /// <summary>
        /// Reads true for any device RET level other than Off, so a device at Light or at another
        /// non-Off level both show as enabled. Writing true always stores Light, and false stores
        /// Off.
        /// </summary>
        public bool Ret {
            get {
                if (_printConfigDynTreeObj.RETSettingSupported && (_printConfigDynTreeObj.RETSetting != RETValues.Off)) {
                    return true;
                }
                return false;
            }
            set {
                if (value) {
                    SetPrintConfigDyn.RETSetting = RETValues.Light;
                }
                else {
                    SetPrintConfigDyn.RETSetting = RETValues.Off;
                }
            }
        }

        public bool EconomodeSupported {
            get {
                return _printConfigCapTreeObj.PrintOptionEconomodeSupported;
            }
        }

        public bool EconomodeEnabled {
            get {
                return _printConfigDynTreeObj.PrintOptionEconomodeEnabled;
            }
            set {
                SetPrintConfigDyn.PrintOptionEconomodeEnabled = value;
            }
        }

        /// <summary>
        /// Supported only when the dynamic density list holds an entry with color NA and type
        /// Illustration. A null list gives false.
        /// </summary>
        public bool BlackPrintDensitySupported {
            get {
                return IsPrintDensityValueSupported(PrintDensityColor.NA, PrintDensityType.Illustration, _printConfigDynTreeObj.PrintDensitySettings);
            }
        }

        /// <summary>
        /// The getter throws NotSupportedException when no NA/Illustration entry exists. The setter
        /// reverse-maps the display string, converts it to the density enum, and assigns one newly
        /// built NA/Illustration setting.
        /// </summary>
        public string BlackPrintDensity {
            get {
                PrintDensityValue printDensityValue = GetPrintDensityValue(PrintDensityColor.NA, PrintDensityType.Illustration, _printConfigDynTreeObj.PrintDensitySettings);
                return GetMappedString(printDensityValue.ToString(), _ledmStringMap);
            }
            set {
                string printDensityValue = GetReverseMappedString(value, _ledmStringMap);
                PrintDensityValue enumValue = (PrintDensityValue) GetEnumeration(printDensityValue, typeof(PrintDensityValue));
                SetPrintConfigDyn.PrintDensitySetting = GetNewPrintDensitySetting(PrintDensityColor.NA, PrintDensityType.Illustration, enumValue);
            }
        }

        #endregion LedmPrintQualityUiElementMapper Implementation

        /// <summary>
        /// Support is inferred from whether the device's dynamic tree carried a power-on
        /// calibration value.
        /// </summary>
        public bool CalibrationSupported {
            get {
                return _productConfigDynTreeObj.PowerOnCalibrationSpecified;
            }
        }

        /// <summary>
        /// The enum is turned into its name before mapping, and the setter takes the reverse path:
        /// display string, then device name, then enum.
        /// </summary>
        public string CalibratePowerOn {
            get {
                if (_productConfigDynTreeObj.PowerOnCalibrationSpecified) {
                    return GetMappedString(_productConfigDynTreeObj.PowerOnCalibration.ToString(), _ledmStringMap);
                }
                return null;
            }
            set {
                string calPowerStr = GetReverseMappedString(value, _ledmStringMap);
                SetProductConfigDyn.PowerOnCalibration = (PowerOnCalibration) GetEnumeration(calPowerStr, typeof(PowerOnCalibration));
            }
        }

        public bool CalibrationTimerSupported {
            get {
                return _productConfigDynTreeObj.EngineCalibrationTimerSpecified;
            }
        }

        public string CalibrateTimer {
            get {
                if (_productConfigDynTreeObj.EngineCalibrationTimerSpecified) {
                    return GetMappedString(_productConfigDynTreeObj.EngineCalibrationTimer.ToString(), _ledmStringMap);
                }
                return null;
            }
            set {
                string calTimerStr = GetReverseMappedString(value, _ledmStringMap);
                SetProductConfigDyn.EngineCalibrationTimer = (EngineCalibrationTimer) GetEnumeration(calTimerStr, typeof(EngineCalibrationTimer));
            }
        }

        /// <summary>
        /// The choices come from the capabilities tree, but the list is offered only when the
        /// dynamic tree says the setting is supported, and otherwise it is null.
        /// </summary>
        public ArrayList ResolutionList {
            get {
                if (_printConfigDynTreeObj.ResolutionSettingSupported) {
                    return GetMappedEnumerationList(_printConfigCapTreeObj.ResolutionSettingSupport, _ledmStringMap, false);
                }
                return null;
            }
        }

        public ArrayList CalibrateTimerList {
            get {
                if (_productConfigDynTreeObj.EngineCalibrationTimerSpecified) {
                    return GetMappedEnumerationList(_productConfigCapTreeObj.EngineCalibrationTimerSupport, _ledmStringMap, true);
                }
                return null;
            }
        }

        public ArrayList CalibratePowerOnList {
            get {
                if (_productConfigDynTreeObj.PowerOnCalibrationSpecified) {
                    return GetMappedEnumerationList(_productConfigCapTreeObj.PowerOnCalibrationSupport, _ledmStringMap, true);
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike the other lists, this one has no support gate and always reads the capabilities
        /// tree.
        /// </summary>
        public ArrayList BlackPrintDensityList {
            get {
                return GetMappedEnumerationList(_printConfigCapTreeObj.PrintDensityValueSupport, _ledmStringMap, false);
            }
        }

        /// <summary>
        /// Always false for this mapper, and the CalibrateMode members below throw
        /// NotSupportedException, so callers must check this first.
        /// </summary>
        public bool CalibrateModeSupported {
            get {
                return false;
            }
        }

        public string CalibrateMode {
            get {
                throw (new NotSupportedException("CalibrateMode is not supported by LEDM products"));
            }
            set {
                throw (new NotSupportedException("CalibrateMode is not supported by LEDM products"));
            }
        }

        public ArrayList CalibrateModeList {
            get {
                throw (new NotSupportedException("CalibrateModeList is not supported by LEDM products"));
            }
        }

        /// <summary>
        /// In get mode the internal print capability was not loaded, so it is fetched on the first
        /// call and kept for later calls. The job is started as a Startup internal page at the
        /// capability's job URL, which needs an LedmXmlObjectManager.
        /// </summary>
        public void CalibrateNow() {
			if (_internalPrintCap == null) {
				_internalPrintCap = (hpLedmInternalPrintCap) this.ObjectManager.GetTreeObject(hpLedmInternalPrintCap.TagName);
			}
			((LedmXmlObjectManager) this.ObjectManager).PrintInternalPage(InternalPrint.JobType.Startup, _internalPrintCap.JobUrl);
		}

        /// <summary>
        /// Linear scan for an entry matching both color and type, and a null settings array counts
        /// as unsupported.
        /// </summary>
        private bool IsPrintDensityValueSupported(PrintDensityColor color, PrintDensityType type, Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting[] printDensitySettings) {
            if (printDensitySettings != null) {
                foreach (Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting printDensity in printDensitySettings) {
                    if ((printDensity.PrintDensityColor == color) && (printDensity.PrintDensityType == type)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the value of the first matching entry. Unlike the check above it does not accept
        /// a null array, and it throws NotSupportedException when nothing matches.
        /// </summary>
        private PrintDensityValue GetPrintDensityValue(PrintDensityColor color, PrintDensityType type, Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting[] printDensitySettings) {
            foreach (Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting printDenstiy in printDensitySettings) {
                if ((printDenstiy.PrintDensityColor == color) && (printDenstiy.PrintDensityType == type)) {
                    return printDenstiy.PrintDensityValue;
                }
            }
            throw (new NotSupportedException(String.Format("Color: {0}, Type: {1} are not supported by this product.", color.ToString(), type.ToString())));
        }

        /// <summary>
        /// Each field is paired with its Specified flag set to true so that all three are marked
        /// present. Under the XmlSerializer Specified convention, a false flag would leave that
        /// value out.
        /// </summary>
        private Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting GetNewPrintDensitySetting(PrintDensityColor color, PrintDensityType type, PrintDensityValue value) {
            Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting doc = new Com.HP.HPXML.DD.LEDMObjects.PrintConfig.PrintDensitySetting();
            doc.PrintDensityColor = color;
            doc.PrintDensityColorSpecified = true;
            doc.PrintDensityType = type;
            doc.PrintDensityTypeSpecified = true;
            doc.PrintDensityValue = value;
            doc.PrintDensityValueSpecified = true;
            return doc;
        }
    }
}
