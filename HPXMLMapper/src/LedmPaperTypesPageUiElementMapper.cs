/*
 * Connects a paper-types settings page to the printer's LEDM media resources: a media-capabilities
 * tree and a dynamic media-settings tree, both taken from the shared XmlObjectManager. Each paper
 * type has a string property that reads or writes the print-mode setting stored under the intent
 * choice for a fixed media key, translating values through a string map loaded from a properties
 * resource. Each type also has a list property that maps the capability tree's allowed settings
 * for the same key. Writes go into a dynamic tree that is created on the first set, and
 * WriteSettings later passes that tree to the base class with the caller's set method.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using Com.HP.HPXML;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
  /// <summary>
  /// Implements PaperTypesPageElementMapper on top of the LedmUiElementMapper helpers. Every paper
  /// type follows the same key-based pattern, so adding a type means one value property and one
  /// list property that use the same key string.
  /// </summary>
  public class LedmPaperTypesPageUiElementMapper : LedmUiElementMapper, PaperTypesPageElementMapper
  {
    /// <summary>
    /// Capability tree, loaded in both constructor modes; it supplies the allowed-value lists and
    /// the reset URL.
    /// </summary>
    private hpLedmMediaCap _mediaCapTreeObj;
    /// <summary>
    /// Dynamic settings tree, read by every value getter and written through SetMediaDyn. After
    /// construction with set true it stays null until a setter runs.
    /// </summary>
    private hpLedmMediaDyn _mediaDynTreeObj;

    /// <summary>
    /// Two-way lookup between LEDM print-mode values and page strings, shared by all getters,
    /// setters and list properties.
    /// </summary>
    private NameValueCollection _ledmStringMap;

    /// <summary>
    /// The set flag picks the loading mode. True fetches only the capability tree and leaves the
    /// dynamic settings to be built from scratch. False fetches both trees in one request so
    /// current values can be read.
    /// </summary>
    public LedmPaperTypesPageUiElementMapper(XmlObjectManager xmlObjManager, bool set)
      : base(xmlObjManager)
    {
      if (set)
      {
        // Set mode needs only the capabilities up front; the dynamic tree is created later by
        // SetMediaDyn.
        _mediaCapTreeObj = (hpLedmMediaCap)xmlObjManager.GetTreeObject(typeof(hpLedmMediaCap));
      }
      else
      {
        ArrayList objectNameList = new ArrayList();
        objectNameList.Add("hpLedmMediaCap");
        objectNameList.Add("hpLedmMediaDyn");
        // Both objects are requested together and taken out of the returned table by the same
        // names used in the request list, so those strings must match.
        Hashtable xmlObjectTable = xmlObjManager.GetMultipleTreeObjects(objectNameList);
        _mediaCapTreeObj = (hpLedmMediaCap)xmlObjectTable["hpLedmMediaCap"];
        _mediaDynTreeObj = (hpLedmMediaDyn)xmlObjectTable["hpLedmMediaDyn"];
      }
      // Loaded after the trees in either mode; every property below depends on it.
      _ledmStringMap = LoadStringMap("LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_ExtendedPrintModes.properties");
    }

    /// <summary>
    /// Sends the dynamic tree only when one exists. A set-mode instance on which no setter was
    /// called therefore sends nothing; otherwise the base class writes the tree using setMethod.
    /// </summary>
    public void WriteSettings(XmlObjectManager.SetType setMethod)
    {
      if (_mediaDynTreeObj != null)
      {
        base.WriteSettings(_mediaDynTreeObj, setMethod);
      }
    }

    /// <summary>
    /// Creates a new settable dynamic tree from the manager on first use and returns that same
    /// instance afterwards. Several setters therefore build up changes in one object before
    /// WriteSettings sends it.
    /// </summary>
    private hpLedmMediaDyn SetMediaDyn
    {
      get
      {
        if (_mediaDynTreeObj == null)
        {
          _mediaDynTreeObj = (hpLedmMediaDyn)ObjectManager.GetNewSettableLedmObject(typeof(hpLedmMediaDyn));
        }
        return _mediaDynTreeObj;
      }
    }

    /**
	  * Getter and setter methods for all paper types values
	  */
    public string PlainMediaType
    {
      get
      {
        // Reads the current setting for media key "plain" from the loaded dynamic tree and maps it
        // to its page string. It uses the field directly rather than SetMediaDyn, so it expects a
        // tree read in with set false.
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "plain"), _ledmStringMap);
        return value;
      }
      set
      {
        // Converts the page string back to its LEDM value before storing it, so the tree holds the
        // device form, not the display form.
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        // Goes through SetMediaDyn so that, in set mode, the first setter call creates the tree.
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "plain", valueToSet);
      }
    }

    public string LightMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "light"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "light", valueToSet);
      }
    }

    public string HeavyMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "heavy"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "heavy", valueToSet);
      }
    }

    public string CardStockMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "cardStock"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "cardStock", valueToSet);
      }
    }

    public string ColoredMediaType
    {
      get
      {
        // Colored paper uses the LEDM key "color"; the getter, setter and list property must keep
        // the same key.
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "color"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "color", valueToSet);
      }
    }

    public string BondMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "bond"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "bond", valueToSet);
      }
    }

    public string LetterheadMediaType
    {
      get
      {
        // Letterhead, prepunched and preprinted keys all carry the "stationery-" prefix, which the
        // property names drop.
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "stationery-letterhead"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "stationery-letterhead", valueToSet);
      }
    }

    public string PrepunchedMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "stationery-prepunched"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "stationery-prepunched", valueToSet);
      }
    }

    public string PreprintedMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "stationery-preprinted"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "stationery-preprinted", valueToSet);
      }
    }

    public string RecycledMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "recycled"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "recycled", valueToSet);
      }
    }

    public string LabelsMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "labels"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "labels", valueToSet);
      }
    }

    public string EnvelopeMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "envelope"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "envelope", valueToSet);
      }
    }

    public string RoughMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "rough"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "rough", valueToSet);
      }
    }

    public string TransparencyMediaType
    {
      get
      {
        // Transparency maps to the LEDM key "transparencyColorLaser", not a plain "transparency"
        // key.
        string value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "transparencyColorLaser"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "transparencyColorLaser", valueToSet);
      }
    }

    public string IntermediateMediaType
    {
      get
      {
        string value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "intermediate"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "intermediate", valueToSet);
      }
    }

    public string HeavyRoughMediaType
    {
      get
      {
        string value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "heavyRough"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "heavyRough", valueToSet);
      }
    }

    public string ExtraHeavyMediaType
    {
      get
      {
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "extraHeavy"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "extraHeavy", valueToSet);
      }
    }

    public string MidWeightMediaType
    {
      get
      {
        // The key "midweight" is all lowercase, unlike the property name.
        String value = GetMappedString(_mediaDynTreeObj.GetPrintModeSetting(ItemChoiceType.intent, "midweight"), _ledmStringMap);
        return value;
      }
      set
      {
        String valueToSet = GetReverseMappedString(value, _ledmStringMap);
        SetMediaDyn.SetPrintModeSetting(ItemChoiceType.intent, "midweight", valueToSet);
      }
    }

    /**
	  * Getter methods for paper types list
	  */
    public ArrayList PlainMediaTypeList
    {
      get
      {
        // Maps the allowed settings that the capability tree lists for "plain" into a list of page
        // strings. Each list property uses the same key as its value property, so the offered
        // choices and the current value refer to the same setting.
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("plain"), _ledmStringMap, true);
      }
    }

    public ArrayList LightMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("light"), _ledmStringMap, true);
      }
    }

    public ArrayList HeavyMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("heavy"), _ledmStringMap, true);
      }
    }

    public ArrayList CardStockMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("cardStock"), _ledmStringMap, true);
      }
    }

    public ArrayList ColoredMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("color"), _ledmStringMap, true);
      }
    }

    public ArrayList BondMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("bond"), _ledmStringMap, true);
      }
    }

    public ArrayList LetterheadMediaTypeList
    {
      get
      {
        // The list key must stay identical to the one used by LetterheadMediaType, including the
        // "stationery-" prefix.
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("stationery-letterhead"), _ledmStringMap, true);
      }
    }

    public ArrayList PrepunchedMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("stationery-prepunched"), _ledmStringMap, true);
      }
    }

    public ArrayList PreprintedMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("stationery-preprinted"), _ledmStringMap, true);
      }
    }

    public ArrayList RecycledMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("recycled"), _ledmStringMap, true);
      }
    }

    public ArrayList LabelsMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("labels"), _ledmStringMap, true);
      }
    }

    public ArrayList EnvelopeMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("envelope"), _ledmStringMap, true);
      }
    }

    public ArrayList RoughMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("rough"), _ledmStringMap, true);
      }
    }

    public ArrayList TransparencyMediaTypeList
    {
      get
      {
        // Uses the same "transparencyColorLaser" key as TransparencyMediaType.
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("transparencyColorLaser"), _ledmStringMap, true);
      }
    }

    public ArrayList IntermediateMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("intermediate"), _ledmStringMap, true);
      }
    }

    public ArrayList HeavyRoughMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("heavyRough"), _ledmStringMap, true);
      }
    }

    public ArrayList ExtraHeavyMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("extraHeavy"), _ledmStringMap, true);
      }
    }

    public ArrayList MidWeightMediaTypeList
    {
      get
      {
        return GetMappedEnumerationList(_mediaCapTreeObj.BasicPrintModeSettings("midweight"), _ledmStringMap, true);
      }
    }

    /// <summary>
    /// Resets the print-mode settings through the URL given by the capability tree. The cast means
    /// ObjectManager must be a LedmXmlObjectManager. _mediaDynTreeObj is not reassigned here, so
    /// values read earlier are not refreshed by this call.
    /// </summary>
    public void RestorePrintModes()
    {
      ((LedmXmlObjectManager)ObjectManager).ResetResource(_mediaCapTreeObj.ResetBasicPrintModeSettingsUrl);
    }
  }
}
