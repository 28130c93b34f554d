using System;
using System.Globalization;
using System.Collections;
using System.Collections.Specialized;
using Com.HP.HPXML;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper {
    /// <summary>
    /// <p>
    ///	 Description: Responsible for providing control objects
    ///  for configuring the PCL5 page settings.
    /// </p>
    /// </summary>
    public class LedmPCL5PageUiElementMapper: LedmUiElementMapper, PCL5PageElementMapper {
        #region Constants
        /// <summary>
        ///	Maximum length when the control needing the length
        /// is a form lines text field
        /// </summary>
        private const int maxFormLineLength = 3;

        /// <summary>
        ///	Maximum length when the control needing the length
        /// is a symbol set list
        /// </summary>
        private const int maxSymbolSetLength = 30;

        /// <summary>
        ///	Maximum length when the control needing the length
        /// is a Font point size(number) list
        /// </summary>
        private const int maxFontPointSizeLength = 5;

        /// <summary>
        ///	Maximum length when the control needing the length
        /// is a Font pitch(number) list
        /// </summary>
        private const int maxFontPitchLength = 5;
        #endregion

        #region LedmPCL5PageUiElementMapper Members

        #region Instance Fields
        /// <summary>
        ///	ledmPrintConfigCap tree
        /// </summary>
        private hpLedmPrintConfigCap _printConfigCapTreeObj;

        /// <summary>
        ///	ledmPrintConfigDyn tree
        /// </summary>
        private hpLedmPrintConfigDyn _printConfigDynTreeObj;

        /// <summary>
        /// A name value collection of all the string keys.
        /// </summary>
        private NameValueCollection _ledmStringMap;
        #endregion

        #region Constructors
        /// <summary>
        ///	Creates an instance of LedmPCL5PageUiElementMapper.
        /// </summary>
        /// <param name="xmlObjManager">
        /// Xml Object Manager.
        /// </param>
        /// <param name="set">
        /// Boolean value that indicates the Settable Or Only Get.
        /// </param>
        public LedmPCL5PageUiElementMapper(XmlObjectManager xmlObjManager, bool set) : base(xmlObjManager) {
            //Get or GetSet

            if (set)
            {
                // When settable, only the capability tree is read up front; the dynamic tree is
                // created empty on the first property set, so the getters that read it must not be
                // used on such an instance.
                _printConfigCapTreeObj = (hpLedmPrintConfigCap)xmlObjManager.GetTreeObject(typeof(hpLedmPrintConfigCap));
            }
            else
            {
                // Both trees are fetched in one request for read use, so current values and their
                // allowed ranges come from the same read.
                ArrayList treeNames = new ArrayList();

                treeNames.Add("hpLedmPrintConfigCap");
                treeNames.Add("hpLedmPrintConfigDyn");

                Hashtable trees = xmlObjManager.GetMultipleTreeObjects(treeNames);

                // The keys used here must match the names added to the list above, or the lookup
                // yields null and the cast gives a null tree.
                _printConfigCapTreeObj = (hpLedmPrintConfigCap)trees["hpLedmPrintConfigCap"];
                _printConfigDynTreeObj = (hpLedmPrintConfigDyn)trees["hpLedmPrintConfigDyn"];
            }

            // The map translates device symbol set values to display strings and back; SymbolSet
            // and SymbolSetList both depend on it.
            _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap.properties");
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        ///	Gets the SetPrintConfigDyn tree.
        /// </summary>
        private hpLedmPrintConfigDyn SetPrintConfigDyn
        {
            get
            {
                // Lazily creates a fresh settable tree only when none exists, so values set on an
                // instance built for reading are written into the tree that was read from the
                // device.
                if (_printConfigDynTreeObj == null)
                {
                    _printConfigDynTreeObj = (hpLedmPrintConfigDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmPrintConfigDyn));
                }
                return _printConfigDynTreeObj;
            }
        }
        #endregion
        #endregion LedmPCL5PageUiElementMapper Members

        #region PCL5PageElementMapper Members

        #region  Agent specific implementation
        #region Write Methods

        /// <summary>
        ///	Commits the PCL5 page values to the printer.
        ///	The SetPrintConfigDyn tree will contain the new settings
        ///	which will then be submitted to the printer.
        /// </summary>
        /// <param name="setMethod"> set method </param>
        public void WriteSettings(XmlObjectManager.SetType setMethod)
        {
            // Nothing is written unless a value was set (or the tree was read), so calling this
            // with no changes sends no request.
            if (_printConfigDynTreeObj != null)
            {
                WriteSettings((LowEndDataModel)_printConfigDynTreeObj, setMethod);
            }
        }
        #endregion

        /// <summary>
        ///	Gets or sets FontNumber.
        /// </summary>
        public int FontNumber
        {
            get
            {
                return _printConfigDynTreeObj.PCL5DefaultPCLFontNumber;
            }
            set
            {
                SetPrintConfigDyn.PCL5DefaultPCLFontNumber = value;
            }
        }

        /// <summary>
        ///	Gets or sets LineTermination.
        /// </summary>
        public bool LineTermination
        {
            get
            {
                return _printConfigDynTreeObj.PrintOptionPclLineTerminationEnabled;
            }
            set
            {
                SetPrintConfigDyn.PrintOptionPclLineTerminationEnabled = value;
            }
        }

        /// <summary>
        ///	Gets LineTerminationSupported.
        /// </summary>
        public bool LineTerminationSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///	Gets or sets FontPitch.
        /// </summary>
        public string FontPitch
        {
            get
            {
                // Invariant culture keeps the decimal point a dot whatever the UI locale; for
                // example 10 is shown as "10.00" and 8.5 as "8.50".
                return _printConfigDynTreeObj.PCL5DefaultPCLFontWidth.ToString("#0.00", CultureInfo.InvariantCulture);
            }
            set
            {
                // Parses with invariant culture to match the getter; a value using a comma
                // separator or non-numeric text throws a FormatException and leaves the tree
                // unchanged.
                SetPrintConfigDyn.PCL5DefaultPCLFontWidth = float.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        ///	Gets max string length of string FontPitch.
        /// </summary>
        public int FontPitchStringLength
        {
            get
            {
                return maxFontPitchLength;
            }
        }

        /// <summary>
        ///	Gets or sets FontPointSize.
        /// </summary>
        public string FontPointSize
        {
            get
            {
                // The point size is passed through as the device's string, unlike pitch, which is
                // formatted.
                return _printConfigDynTreeObj.PCL5DefaultPCLFontHeight;
            }
            set
            {
                SetPrintConfigDyn.PCL5DefaultPCLFontHeight = value;
            }
        }

        /// <summary>
        ///	Gets max string length of string FontPointSize.
        /// </summary>
        public int FontPointSizeStringLength
        {
            get
            {
                return maxFontPointSizeLength;
            }
        }

        /// <summary>
        ///	Gets the FontNumber range.
        /// </summary>
        public Hashtable FontNumberRange
        {
            get
            {
                return _printConfigCapTreeObj.PCL5DefaultPCLFontNumberRange;
            }
        }

        /// <summary>
        ///	Gets the FontPitch range.
        /// </summary>
        public Hashtable FontPitchRange
        {
            get
            {
                return _printConfigCapTreeObj.PCL5DefaultPCLFontWidthRange;
            }
        }

        /// <summary>
        ///	Gets the FontPointSize range.
        /// </summary>
        public Hashtable FontPointSizeRange
        {
            get
            {
                return _printConfigCapTreeObj.PCLDefaultPCLFontHeightRange;
            }
        }

        /// <summary>
        ///	Gets or sets the SymbolSet.
        /// </summary>
        public string SymbolSet
        {
            get
            {
                return GetMappedString(_printConfigDynTreeObj.PCL5DefaultPDLInterpreterSymbolSet, _ledmStringMap);
            }
            set
            {
                // The display string is turned back into the device value before storing, so the
                // value stored is the mapped form, not the text shown.
                string temp = GetReverseMappedString(value, _ledmStringMap);

                SetPrintConfigDyn.PCL5DefaultPDLInterpreterSymbolSet = temp;
            }
        }

        /// <summary>
        ///	Gets max string length of string SymbolSet.
        /// </summary>
        public int SymbolSetStringLength
        {
            get
            {
                return maxSymbolSetLength;
            }
        }

        /// <summary>
        ///	Gets or sets FormLines.
        /// </summary>
        public string FormLines
        {
            get
            {
                // Formatted with the current culture, unlike FontPitch; Convert.ToInt32 in the
                // setter also uses the current culture.
                return _printConfigDynTreeObj.PCL5DefaultLinesPerPage.ToString();
            }
            set
            {
                // A null value converts to 0; text that is not an integer throws a
                // FormatException.
                SetPrintConfigDyn.PCL5DefaultLinesPerPage = Convert.ToInt32(value);
            }
        }

        /// <summary>
        ///	Gets max string length of string FormLines.
        /// </summary>
        public int FormLinesStringLength
        {
            get
            {
                // Three characters, so the text field allows form line counts up to 999.
                return maxFormLineLength;
            }
        }

        /// <summary>
        ///	Gets the FormLines range.
        /// </summary>
        public Hashtable FormLinesRange
        {
            get
            {
                return _printConfigCapTreeObj.PCL5DefaultLinesPerPageRange;
            }
        }

        /// <summary>
        ///	Gets the SymbolSet list.
        /// </summary>
        public ArrayList SymbolSetList
        {
            get
            {
                // The supported values are mapped through the same string map as SymbolSet, so
                // entries in this list can be passed back to the SymbolSet setter.
                return GetMappedEnumerationList(_printConfigCapTreeObj.PCL5DefaultPDLInterpreterSymbolSetSupport, _ledmStringMap, false);
            }
        }
        #endregion
        #endregion PCL5PageElementMapper Members
    }
}
