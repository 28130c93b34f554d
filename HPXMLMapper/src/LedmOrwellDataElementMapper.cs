/*
 * Exposes read-only device facts, usage counters, event-log tallies and per-colour consumable
 * attributes, all drawn from four LEDM data trees. The constructor fetches the four trees in one
 * request and keeps references to them; every property later reads from one of those trees when it
 * is called. Event-count properties all go through GetNumEventCodes, which matches codes by prefix
 * against an include list and an optional exclude list. Consumable properties go through private
 * helpers keyed by ConsumableLabelCodes, which return null or 0 when the supply or the needed
 * sub-element is absent. The mapper must be built with set false, or construction throws.
 */
using System;
using System.Collections;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>    
    /// This class defines the additional element that is only relevant to LEDM Orwell
    /// </summary>
    public class LedmOrwellDataElementMapper : LedmUiElementMapper,
        OrwellDataElementMapper
    {
        /// <summary>
        /// Source for the product name, serial number, service id and firmware value; it is used
        /// only by the identity properties below.
        /// </summary>
        private hpLedmProductConfigDyn _configTreeObj;
        /// <summary>
        /// Source for the impression, duplex, draft, copy and scan counters and for the per-colour
        /// page, coverage and saturation counts; those per-colour calls are keyed by colour-name
        /// strings such as "Cyan".
        /// </summary>
        private hpLedmProductUsageDyn _productUsageTreeObj;
        /// <summary>
        /// Source for the event log that GetNumEventCodes walks; every Num...Evt property scans all
        /// of its entries on each call.
        /// </summary>
        private hpLedmProductLogsDyn _productLogs;
        /// <summary>
        /// Source for per-supply details, looked up by ConsumableLabelCodes or, for the drum,
        /// through GetDrumConsumable.
        /// </summary>
        private hpLedmConsumableConfigDyn _suppliesStatus;

        /// <summary>
        /// Only read access is offered: passing set as true throws before any tree is fetched, so
        /// no half-built mapper exists.
        /// </summary>
        public LedmOrwellDataElementMapper(XmlObjectManager xmlObjManager, bool set)
            : base(xmlObjManager)
        {
           if (set)
            {
                throw new InvalidOperationException(
                    "cannot set elements into LedmOrwellDataElementMapper");
            }

           // The strings added here must match the keys read back from the returned Hashtable
           // below, so a name changed in one place must be changed in both.
           ArrayList treeNames = new ArrayList();
            treeNames.Add("hpLedmProductConfigDyn");
            treeNames.Add("hpLedmProductUsageDyn");
            treeNames.Add("hpLedmProductLogsDyn");
            treeNames.Add("hpLedmConsumableConfigDyn");

            // All four trees come from one call, and every later property depends on them being
            // present.
            Hashtable treeObjs = xmlObjManager.GetMultipleTreeObjects(treeNames);
            // A Hashtable returns null for a missing key, so an absent tree leaves its field null,
            // and the first property that uses it throws NullReferenceException. A tree of the
            // wrong type throws InvalidCastException here instead.
            _configTreeObj = (hpLedmProductConfigDyn) treeObjs["hpLedmProductConfigDyn"];
            _productUsageTreeObj = (hpLedmProductUsageDyn)treeObjs["hpLedmProductUsageDyn"];
            _productLogs = (hpLedmProductLogsDyn) treeObjs["hpLedmProductLogsDyn"];
            _suppliesStatus = (hpLedmConsumableConfigDyn)treeObjs["hpLedmConsumableConfigDyn"];
        }

        /// <summary>
        /// Reads the same FriendlyName value as PrinterName, so the two properties always agree.
        /// </summary>
        public string ProductName
        {
            get { return _configTreeObj.FriendlyName; }
        }
        
        public string ProductSerialNumber
        {
            get { return _configTreeObj.SerialNumber; }
        }

        /// <summary>
        /// Comes from ServiceId rather than from a separate printer-number field.
        /// </summary>
        public string PrinterNumber
        {
            get { return _configTreeObj.ServiceId; }
        }

        public string PrinterName
        {
            get { return _configTreeObj.FriendlyName; }
        }
        
        /// <summary>
        /// Reported from FWVersionDate, so callers get whatever string that element holds as the
        /// version.
        /// </summary>
        public string FirmwareVersion
        {
            get { return _configTreeObj.FWVersionDate; }
        }
        
        /// <summary>
        /// Claimed as supported without consulting the usage tree, unlike the other Supported flags
        /// that read a flag from it.
        /// </summary>
        public bool TotalPagesPrintedSupported
        {
            get { return true; }
        }
        
        /// <summary>
        /// Counts total impressions, so a duplex sheet can add more than one to this total while
        /// PrinterDuplexSheets counts sheets.
        /// </summary>
        public int TotalPagesPrinted
        {
            get { return _productUsageTreeObj.PrinterTotalImpressions; }
        }

      
        /// <summary>
        /// Each ...Supported property pairs with the count property after it; a caller should read
        /// the count only when the flag is true.
        /// </summary>
        public bool TotalDuplexPagesPrintedSupported
        {
            get { return _productUsageTreeObj.PrinterDuplexSheetsSupported; }
        }
        
        public int TotalDuplexPagesPrinted
        {
            get { return _productUsageTreeObj.PrinterDuplexSheets; }
        }

        public bool TotalPagesEconomodeSupported
        {
            get
            {
                return _productUsageTreeObj.PrintDraftImpressionsSupported;
            }
        }

        public int TotalPagesEconomode
        {
            get
            {
                return _productUsageTreeObj.PrintDraftImpressions;
            }
        }


        public bool TotalColorPagesPrintedSupported
        {
            get { return _productUsageTreeObj.PrinterColorImpressionsSupported; }
        }

        
        public int TotalColorPagesPrinted
        {
            get { return _productUsageTreeObj.PrinterColorImpressions; }
        }

      
        public bool TotalMonoCopyPagesSupported
        {
            get
            {
                return _productUsageTreeObj.CopyApplicationMonoImagesSupported;
            }
        }

        public int TotalMonoCopyPages
        {
            get
            {
                return _productUsageTreeObj.CopyApplicationMonoImages;
            }
        }


        public bool TotalColorCopyPagesSupported
        {
            get
            {
                return _productUsageTreeObj.CopyApplicationColorImagesSupported;
            }
        }

        public int TotalColorCopyPages
        {
            get
            {
                return _productUsageTreeObj.CopyApplicationColorImages;
            }
        }


        /// <summary>
        /// This and the following fixed pairs (ADF copy, fax received, photo colour and mono,
        /// memory card and PictBridge) always report false and 0 without reading any tree.
        /// </summary>
        public bool TotalMonoCopyPagesADFSupported
        {
            get
            {                     
                return false;  
            }
        }

        public int TotalMonoCopyPagesADF
        {
            get
            {
                return 0;
            }
        }

        public bool TotalScanADFPagesToHostSupported
        {
            get
            {
                return _productUsageTreeObj.ScanApplicationAdfImagesSupported;
            }
        }

        public int TotalScanADFPagesToHost
        {
            get
            {
                return _productUsageTreeObj.ScanApplicationAdfImages;
            }
        }

        public bool TotalScanFlatbedPagesToHostSupported
        {
            get
            {
                return _productUsageTreeObj.ScanApplicationFlatbedImagesSupported;
            }
        }

        public int TotalScanFlatbedPagesToHost
        {
            get
            {
                return _productUsageTreeObj.ScanApplicationFlatbedImages;
            }
        }


        public bool TotalFaxRecPrintedPagesSupported
        {
            get
            {
                return false;
            }
        }

        public int TotalFaxRecPrintedPages
        {
            get
            {
                return 0;
            }
        }


        public bool PhotoColorPagesSupported
        {
            get
            {
                return false;
            }
        }

        public int PhotoColorPages
        {
            get
            {
                return 0;
            }
        }


        public bool PhotoMonoPagesSupported
        {
            get
            {
                return false;
            }
        }

        public int PhotoMonoPages
        {
            get
            {
                return 0;
            }
        }


        public bool PhotoMemCardCountSupported
        {
            get
            {
                return false;
            }
        }

        public int PhotoMemCardCount
        {
            get
            {
                return 0;
            }
        }



        public bool PictBridgePrintedSupported
        {
            get
            {
                return false;
            }
        }

        public int PictBridgePrinted
        {
            get
            {
                return 0;
            }
        }



        /// <summary>
        /// Each Num...Evt property builds its own prefix lists and delegates to GetNumEventCodes,
        /// so the result is recomputed from the full log on every read.
        /// </summary>
        public int NumELErrorEvt
        {
            // General Device errors
            get
            {
                // Matching is by prefix, so this entry counts any code beginning with these
                // characters, not only an exact match.
                string[] includeCodes = { "10.00" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumELMissingEvt
        {
            // General Device errors
            get
            {
                string[] includeCodes = { "10.10" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumNonHPConsEvt
        {
            // General Device errors
            get
            {
                string[] includeCodes = { "10.30" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumClonedConsEvt
        {
            // General Device errors
            get
            {
                string[] includeCodes = { "10.31" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumUnauthorCons
        {
            // General Device errors
            get
            {
                string[] includeCodes = { "10.32" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }


        public int NumPaperJamEvt
        {// General PaperJam errors
            get
            {
                // A longer prefix narrows the match: "13.0000" counts only codes that start with
                // all seven characters.
                string[] includeCodes = { "13.0000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumMemOutEvt
        {// General MemOut errors
            get
            {
                // NumMemOutEvt and NumFaxErrorsEvt split the "20." family between them. Example:
                // for logged codes "20.0000", "20.0150" and "21.0000", this property counts 1,
                // NumFaxErrorsEvt counts 1 ("20.0150"), and "21.0000" is counted only by
                // NumPagePuntEvt.
                string[] includeCodes = { "20.0000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumPagePuntEvt
        {
            get
            {
                string[] includeCodes = { "21.0000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumBeamMalfEvt
        {// General Beam Malfunction errors
            get
            {
                string[] includeCodes = { "41.2000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumUnexpectSizeEvt
        {// General Unexpected errors
            get
            {
                string[] includeCodes = { "41.3000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumFuserErrorsEvt
        {// General Fuser errors
            get
            {
                // A family prefix ending in a dot counts every code under that leading number, for
                // example both "50.0100" and "50.8000".
                string[] includeCodes = { "50." };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumBeamLaserEvt
        {// General Beam Laser Scanner errors
            get
            {
                string[] includeCodes = { "51.0000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);                
            }
        }

        public int NumScannerErrorEvt
        {// General Scanner errors
            get
            {
                string[] includeCodes = { "52."};
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumDensSens54
        {// General Density Sensor errors
            get
            {
                // The short prefix "54.1" matches any code starting with it, so it is broader than
                // the four-digit prefixes used by NumTopSensEvt.
                string[] includeCodes = { "54.1" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumTopSensEvt
        {// General Top Sensor errors
            get
            {
                // With two include prefixes, an event is counted once for each prefix it starts
                // with. These two cannot both match one code, so each event adds at most 1.
                string[] includeCodes = { "54.2000", "54.2800" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumEngOrDCEvt
        {//General DC or Engine Controller errors
            get
            {
                string[] includeCodes = { "55."};
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }



        public int NumFanMotorEvt
        {// General Fan Motor errors
            get
            {
                string[] includeCodes = { "57.0000" };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumMotorOrClutchEvt
        {
            get
            {
                string[] includeCodes = { "59." };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumService79Evt
        {
            get
            {
                string[] includeCodes = { "79." };
                string[] excludeCodes = null;
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }

        public int NumFaxErrorsEvt
        {// General Fax errors
            get
            {
                string[] includeCodes = { "20." };
                // This exclude prefix removes exactly the codes that NumMemOutEvt counts, so no
                // event is counted by both properties.
                string[] excludeCodes = { "20.0000" };
                return GetNumEventCodes(includeCodes, excludeCodes);
            }
        }


        public string C_SerNum
        {
            get
            {
                return GetConsumablesSerialNum(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_SerNum
        {
            get
            {
                return GetConsumablesSerialNum(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_SerNum
        {
            get
            {
                return GetConsumablesSerialNum(ConsumableLabelCodes.CodeY);              
            }
        }

        public string K_SerNum
        {
            get
            {
                return GetConsumablesSerialNum(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// The serial-number, part-number, date, capacity, status and remaining helpers share one
        /// pattern: look up the supply by label, then return null (or 0 for ints) when the supply
        /// or the needed sub-element is missing.
        /// </summary>
        private string GetConsumablesSerialNum(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info = 
                _suppliesStatus.GetConsumableInfo(label);

            // A label with no matching supply gives null, and callers must handle null as well as
            // a value.
            if (info != null)
            {
                return info.SerialNumber;
            }
            return null;
        }


        public string C_PartNum
        {
            get
            {
               return GetConsumablesPartNum(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_PartNum
        {
            get
            {
               return GetConsumablesPartNum(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_PartNum
        {
            get
            {
                return GetConsumablesPartNum(ConsumableLabelCodes.CodeY);              
            }
        }

        public string K_PartNum
        {
            get
            {
                return GetConsumablesPartNum(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// Same lookup as GetConsumablesSerialNum, but it returns the ProductNumber element.
        /// </summary>
        private string GetConsumablesPartNum(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null)
            {
                return info.ProductNumber;
            }
            return null;
        }


        public string C_InstallDate
        {
            get
            {
                return GetConsumablesInstallDate(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_InstallDate
        {
            get
            {
                return GetConsumablesInstallDate(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_InstallDate
        {
            get
            {                
                return GetConsumablesInstallDate(ConsumableLabelCodes.CodeY);              
            }
        }

        public string K_InstallDate
        {
            get
            {
                return GetConsumablesInstallDate(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// The output uses ToShortDateString, so its format follows the current thread culture.
        /// </summary>
        private string GetConsumablesInstallDate(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null && info.Installation != null)
            {
                // Unlike the other date getters, this one does not check a specified flag. A
                // missing Installation gives null.
                return info.Installation.Date.ToShortDateString();
            }
            return null;
        }

        public string C_LastUsedDate
        {
            get
            {
               return GetConsumablesLastUsedDate(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_LastUsedDate
        {
            get
            {
               return GetConsumablesLastUsedDate(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_LastUsedDate
        {
            get
            {
                return GetConsumablesLastUsedDate(ConsumableLabelCodes.CodeY);              
            }
        }

        public string K_LastUsedDate
        {
            get
            {
                return GetConsumablesLastUsedDate(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// Returns null unless ConsumableLastUsedDateSpecified is true, so a default date is never
        /// reported as if it were real.
        /// </summary>
        private string GetConsumablesLastUsedDate(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null && info.ConsumableLastUsedDateSpecified)
            {
                // Taking .Date drops the time of day before formatting, so only the day part is
                // returned.
                DateTime ltime = info.ConsumableLastUsedDate.Date;
                return ltime.ToShortDateString();
            }
            return null;
        }


        public string C_ManufDate
        {
            get
            {
               return GetConsumablesManufDate(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_ManufDate
        {
            get
            {
                return GetConsumablesManufDate(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_ManufDate
        {
            get
            {
                return GetConsumablesManufDate(ConsumableLabelCodes.CodeY);              
            }
        }

        public string K_ManufDate
        {
            get
            {
                return GetConsumablesManufDate(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// Three conditions are needed: the supply exists, it has a Manufacturer element, and that
        /// element flags its date as specified.
        /// </summary>
        private string GetConsumablesManufDate(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            // The null check on Manufacturer must come before DateSpecified, and the &&
            // short-circuit keeps that order.
            if (info != null && info.Manufacturer != null && 
                info.Manufacturer.DateSpecified)
            {
                return info.Manufacturer.Date.ToShortDateString();
            }
            return null;
        }


        public int C_TotalCapacity
        {
            get
            {
               return GetConsumablesTotalCapacity(ConsumableLabelCodes.CodeC);               
            }
        }

        public int M_TotalCapacity
        {
            get
            {
               return GetConsumablesTotalCapacity(ConsumableLabelCodes.CodeM);                
            }
        }

        public int Y_TotalCapacity
        {
            get
            {
               return GetConsumablesTotalCapacity(ConsumableLabelCodes.CodeY);               
            }
        }

        public int K_TotalCapacity
        {
            get
            {
                return GetConsumablesTotalCapacity(ConsumableLabelCodes.CodeK);              
            }
        }

        /// <summary>
        /// 0 here can mean either a missing supply or missing Capacity element, or a real zero
        /// capacity; callers cannot tell these apart.
        /// </summary>
        private int GetConsumablesTotalCapacity(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null && info.Capacity != null)
            {
                // MaxCapacity is a string. int.Parse throws FormatException for text that is not
                // an integer, OverflowException for values beyond int range, and
                // ArgumentNullException if it is null. Example: "7400" gives 7400.
                return int.Parse(info.Capacity.MaxCapacity);
            }
			
            return 0;
        }

        /// <summary>
        /// Returns the unit string that goes with the number from GetConsumablesTotalCapacity, read
        /// from the same Capacity element, so both are null or 0 under the same conditions.
        /// </summary>
        private string GetConsumablesCapacityUnits(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null && info.Capacity != null)
            {
                return info.Capacity.Unit;
            }
			
            return null;
        }

        public string C_TotalCapacityUnits
        {
            get
            {
               return GetConsumablesCapacityUnits(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_TotalCapacityUnits
        {
            get
            {
               return GetConsumablesCapacityUnits(ConsumableLabelCodes.CodeM);               
                
            }
        }

        public string Y_TotalCapacityUnits
        {
            get
            {
               return GetConsumablesCapacityUnits(ConsumableLabelCodes.CodeY);               
            }
        }

        public string K_TotalCapacityUnits
        {
            get
            {
                return GetConsumablesCapacityUnits(ConsumableLabelCodes.CodeK);              
            }
        }

        public string C_SuppliesStatus
        {
            get
            {
               return GetConsumablesSuppliesStatus(ConsumableLabelCodes.CodeC);               
            }
        }

        public string M_SuppliesStatus
        {
            get
            {
                return GetConsumablesSuppliesStatus(ConsumableLabelCodes.CodeM);               
            }
        }

        public string Y_SuppliesStatus
        {
            get
            {
               return GetConsumablesSuppliesStatus(ConsumableLabelCodes.CodeY);               
            }
        }

        public string K_SuppliesStatus
        {
            get
            {
               return GetConsumablesSuppliesStatus(ConsumableLabelCodes.CodeK);               
            }
        }
        
        /// <summary>
        /// The state is returned as the enum member name from ToString(), so renaming a
        /// ConsumableState member changes the string callers receive.
        /// </summary>
        private string GetConsumablesSuppliesStatus(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            // Get the defined state value of the consumable
            if (info != null && info.ConsumableLifeState != null)
            {
                return info.ConsumableLifeState.ConsumableState.ToString();
            }
            return null;
        }

        /// <summary>
        /// The per-colour usage counters select by colour-name string rather than by label code, so
        /// these literals must match the names used in the usage tree.
        /// </summary>
        public int C_PageCount
        {
            get
            {
                return _productUsageTreeObj.ConsumableTotalImpressions(
                    "Cyan");
            }
        }

        public int M_PageCount
        {
            get
            {
                return _productUsageTreeObj.ConsumableTotalImpressions(
                    "Magenta");
            }
        }

        public int Y_PageCount
        {
            get
            {
                return _productUsageTreeObj.ConsumableTotalImpressions(
                    "Yellow");
            }
        }

        public int K_PageCount
        {
            get
            {
                return _productUsageTreeObj.ConsumableTotalImpressions(
                    "Black");
            }
        }

        /// <summary>
        /// Unlike the page counts, this value is returned as a string, taken unchanged from the
        /// usage tree.
        /// </summary>
        public string C_AvgCoverage
        {
            get
            {
                return _productUsageTreeObj.ConsumableAverageLifetimeFivePercentCoverageImpressions(
                    "Cyan");
            }
        }

        public string M_AvgCoverage
        {
            get
            {
                return _productUsageTreeObj.ConsumableAverageLifetimeFivePercentCoverageImpressions(
                    "Magenta");
            }
        }

        public string Y_AvgCoverage
        {
            get
            {
                return _productUsageTreeObj.ConsumableAverageLifetimeFivePercentCoverageImpressions(
                    "Yellow");
            }
        }

        public string K_AvgCoverage
        {
            get
            {
                return _productUsageTreeObj.ConsumableAverageLifetimeFivePercentCoverageImpressions(
                    "Black");
            }
        }


        /// <summary>
        /// Remaining level is formatted with ToString() from the percentage value, and it is null
        /// when the level is not flagged as specified.
        /// </summary>
        public string C_Remaining
        {
            get
            {
                return GetConsumablePercentLevelRemaining(ConsumableLabelCodes.CodeC);
            }
        }

        public string M_Remaining
        {
            get
            {
                return GetConsumablePercentLevelRemaining(ConsumableLabelCodes.CodeM);
            }
        }

        public string Y_Remaining
        {
            get
            {
                return GetConsumablePercentLevelRemaining(ConsumableLabelCodes.CodeY);
            }
        }

        public string K_Remaining
        {
            get
            {
                return GetConsumablePercentLevelRemaining(ConsumableLabelCodes.CodeK);
            }
        }

        /// <summary>
        /// The drum is found through GetDrumConsumable rather than by label code, but the specified
        /// check and formatting match GetConsumablePercentLevelRemaining.
        /// </summary>
        public string DrumRemaining
        {
            get
            {               
               ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetDrumConsumable();

               // Without the Specified check, a supply that reports no level would return the
               // field's default as if it were a reading.
               if (info != null && info.ConsumablePercentageLevelRemainingSpecified)
               {
                   return info.ConsumablePercentageLevelRemaining.ToString();
               }

               return null;
            }

        }

        private string GetConsumablePercentLevelRemaining(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);

            if (info != null && info.ConsumablePercentageLevelRemainingSpecified)
            {
                return info.ConsumablePercentageLevelRemaining.ToString();
            }
            return null;
        }

        /// <summary>
        /// The two saturation bands are read separately per colour; each returns the usage tree's
        /// count for that band, with no summing done here.
        /// </summary>
        public int K_GreaterThanEightToTwelvePercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanEightToTwelvePercentSaturatedImpressions(
                    "Black");
            }
        }

        public int C_GreaterThanEightToTwelvePercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanEightToTwelvePercentSaturatedImpressions(
                    "Cyan");
            }
        }

        public int M_GreaterThanEightToTwelvePercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanEightToTwelvePercentSaturatedImpressions(
                    "Magenta");
            }
        }

        public int Y_GreaterThanEightToTwelvePercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanEightToTwelvePercentSaturatedImpressions(
                    "Yellow");
            }
        }

        public int K_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanTwelveToOneHundredPercentSaturatedImpressions(
                    "Black");
            }
        }

        public int C_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanTwelveToOneHundredPercentSaturatedImpressions(
                    "Cyan");
            }
        }

        public int M_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanTwelveToOneHundredPercentSaturatedImpressions(
                    "Magenta");
            }
        }

        public int Y_GreaterThanTwelveToOneHundredPercentSaturatedImpressions
        {
            get
            {
                return _productUsageTreeObj.ConsumableGreaterThanTwelveToOneHundredPercentSaturatedImpressions(
                    "Yellow");
            }
        }

        public int K_ConsumableLifeStateClone
        {
            get
            {
                return GetConsumableLifeStateClone(ConsumableLabelCodes.CodeK);
            }
        }

        public int C_ConsumableLifeStateClone
        {
            get
            {
                return GetConsumableLifeStateClone(ConsumableLabelCodes.CodeC);
            }
        }

        public int M_ConsumableLifeStateClone
        {
            get
            {
                return GetConsumableLifeStateClone(ConsumableLabelCodes.CodeM);
            }
        }

        public int Y_ConsumableLifeStateClone
        {
            get
            {
                return GetConsumableLifeStateClone(ConsumableLabelCodes.CodeY);
            }
        }

        /// <summary>
        /// Reports 1 or 0 rather than a bool, so callers can add the results across colours to get
        /// a count of flagged supplies.
        /// </summary>
        private int GetConsumableLifeStateClone(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);
            // Starts at 0, so a missing supply or life-state element counts as not cloned.
            int cloned = 0;
            if (info != null && info.ConsumableLifeState != null)
            {
                // Get the defined state value of the consumable
                ConsumableLifeState lifeState = info.ConsumableLifeState;
                
                // Both conditions must hold: the state must be StateNON_HP_CLONED and the brand
                // must be ModifiedOriginal. Brand is compared only when BrandSpecified is true, so
                // an unspecified brand gives 0 even when the state matches.
                if (lifeState.ConsumableState.Equals(ConsumableState.StateNON_HP_CLONED) &&
                    
                    (lifeState.BrandSpecified && 
                     lifeState.Brand.Equals(BrandOptions.ModifiedOriginal)))
                {
                    cloned = 1;
                 }
            }
            return cloned;                       
        }

        public int K_ConsumableLifeStateUsedMoved
        {
            get
            {
                return GetConsumableLifeStateUsedMoved(ConsumableLabelCodes.CodeK);
            }
        }

        public int C_ConsumableLifeStateUsedMoved
        {
            get
            {
                return GetConsumableLifeStateUsedMoved(ConsumableLabelCodes.CodeC);
            }
        }

        public int M_ConsumableLifeStateUsedMoved
        {
            get
            {
                return GetConsumableLifeStateUsedMoved(ConsumableLabelCodes.CodeM);
            }
        }

        public int Y_ConsumableLifeStateUsedMoved
        {
            get
            {
                return GetConsumableLifeStateUsedMoved(ConsumableLabelCodes.CodeY);
            }
        }

        /// <summary>
        /// Same 1/0 pattern as GetConsumableLifeStateClone, but with one condition on the state and
        /// no brand check.
        /// </summary>
        private int GetConsumableLifeStateUsedMoved(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info =
                _suppliesStatus.GetConsumableInfo(label);
            int usedMoved = 0;
            if (info != null && info.ConsumableLifeState != null)
            {
                // Get the defined state value of the consumable
                ConsumableLifeState lifeState = info.ConsumableLifeState;

                // Any other state, including a missing life-state element, leaves the result at 0.
                if (lifeState.ConsumableState.Equals(ConsumableState.StateUSED_AND_MOVED))
                {
                    usedMoved = 1;
                }
            }
            return usedMoved;
        }


        //**   Util functions

        private int GetNumEventCodes(string[] includeCodes, string[] excludeCodes)
        {
            // Counts matches across the whole event log. An empty log or an empty include array
            // gives 0.
            int count = 0;

            // The log is read again on every call, and no result is cached between properties.
            foreach (ProductLogs.Event evt in _productLogs.EventLogEntries)
            {
                // The include loop has no break, so an event that starts with two listed prefixes
                // is counted twice. Example: include {"20.", "20.0"} with event "20.0100" adds 2.
                foreach (string includeCode in includeCodes)
                {
                    // string.StartsWith(string) uses a culture-sensitive comparison. A null
                    // EventCode would throw NullReferenceException here.
                    if (evt.EventCode.StartsWith(includeCode) && 
                        !IsEventCodeExcluded(evt.EventCode, excludeCodes))
                    {
                        count ++;
                    }
                }
            }

            return count;
        }


        /// <summary>
        /// An event is excluded if its code starts with any exclude prefix. A null exclude array
        /// excludes nothing, which is how most callers pass it.
        /// </summary>
        private bool IsEventCodeExcluded(string code, string[] excludeCodes)
        {
            if (excludeCodes != null)
            {
                foreach (string excludeCode in excludeCodes)
                {
                    // Returns on the first matching prefix, so the order of exclude entries does
                    // not change the result.
                    if (code.StartsWith(excludeCode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


    }
}
