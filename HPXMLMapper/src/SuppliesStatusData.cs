using System;
using System.Text;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// This class is used to create objects that contain all the data gathered for a single SNMP walk "page" or section of a single consumable element. For B/W and CLJ3500 style SNMP walks these come from the consumable labels.
    /// The information currently stored in this object is for a single statsus "page"
    /// </summary>
	public class SuppliesStatusData
    {
        private UiElementMapper.UiConsumableLabelCodes _labelCode;
        private UiElementMapper.UiConsumablesAuthorizationState _state;
        private UiElementMapper.UiConsumablesMeasuredQuantityState _measuredQuantityState;
        private UiElementMapper.UiConsumablesBrandOptions _brandOption;
        private UiElementMapper.UiConsumableStateAction _stateAction;
        private String _partNumber;
        private bool _percentRemainingSupported;
        private Decimal _percentRemaining; 
        private bool _pagesRemainingSupported;
        private int _pagesRemaining;
        private bool _consumableEstimatedPagesSupported;
        private int _consumableEstimatedPages;
        private String _serialNumber;
        private bool _pagesPrintedSupported;
        private int _pagesPrinted;
        private bool _installDateSupported;
        private DateTime _installDate;
        private bool _lastUseDateSupported;
        private DateTime _lastUseDate;
        private String _selectibilityNumber;
        private String _cmi;
        private String _cl;
        private String _cSignature;
        private DateTime _cmd;
        private bool _needHPGenuineAck;
       
        /// <summary>
        /// Constructor to create an instance of this object
        /// </summary>
        /// <param name="labelCode"></param>
        /// <param name="state"></param>
        /// <param name="measuredQuantityState"></param>
        /// <param name="brandOption"></param>
        /// <param name="stateAction"></param>
        /// <param name="cartridgeModelInfomation"></param>
        /// <param name="cartridgeLife"></param>
        /// <param name="cartridgeManufacturingDate"></param>
        /// <param name="cartridgeMemoryTag1"></param>
        /// <param name="cartridgeMemoryTag2"></param>
        /// <param name="cartridgeSerialNumber"></param>
        /// <param name="needAck"></param>
        public SuppliesStatusData(UiElementMapper.UiConsumableLabelCodes labelCode, 
                                   UiElementMapper.UiConsumablesAuthorizationState state, 
                                   UiElementMapper.UiConsumablesMeasuredQuantityState measuredQuantityState,
                                   UiElementMapper.UiConsumablesBrandOptions brandOption,
                                   UiElementMapper.UiConsumableStateAction stateAction,
                                   String cartridgeModelInfomation,
                                   String cartridgeLife,
                                   DateTime cartridgeManufacturingDate,
                                   Byte[] cartridgeMemoryTag1,
                                   Byte[] cartridgeMemoryTag2,
                                   String cartridgeSerialNumber,
                                   bool needAck)
        {
            _labelCode = labelCode;
            _state = state;
            _measuredQuantityState = measuredQuantityState;
            _brandOption = brandOption;
            _stateAction = stateAction;
            // Part and selectibility numbers start as null. Callers fill them in through the
            // setters after construction.
            _partNumber = null;
            _selectibilityNumber = null;


            // Every "Supported" flag starts false and only becomes true when the matching setter
            // runs. Until then the paired value is just the type default, such as 0 or
            // DateTime.MinValue, and is not real data.
            _percentRemainingSupported = false;
            _pagesRemainingSupported = false;
            _consumableEstimatedPagesSupported = false;
            _pagesPrintedSupported = false;
            _installDateSupported = false;
            _lastUseDateSupported = false;

            _cmi = cartridgeModelInfomation;
            _cl = cartridgeLife;
            _cmd = cartridgeManufacturingDate;

            //Signature - the last 4 hex digits of each of the 2 memory tags, joined into one hex string
            string hex;
            // The last four hex digits of each memory tag are taken. A tag shorter than two
            // bytes contributes all the hex digits it has, and an empty tag contributes none.
            hex = convertToHexString(cartridgeMemoryTag1) ?? "";
            // For example, bytes 0x01, 0xAB, 0x3C give "01AB3C", and the last four digits are
            // "AB3C".
            hex = hex.Substring(Math.Max(0, hex.Length - 4));
            string hex2;
            hex2 = convertToHexString(cartridgeMemoryTag2) ?? "";
            hex2 = hex2.Substring(Math.Max(0, hex2.Length - 4));
            // The signature is at most eight hex digits: up to four from the first tag followed
            // by up to four from the second.
            this._cSignature = hex + hex2;
            
            this._serialNumber = cartridgeSerialNumber;

            _needHPGenuineAck = needAck;
        }
        public UiElementMapper.UiConsumableLabelCodes labelCode
        {
            get { return _labelCode; }
        }

        public String cartridgeModelInformation
        {
            get { return _cmi; }
        }

        public DateTime cartridgeManufacturerDate
        {
            get { return _cmd; }
        }

        public String cartridgeLife
        {
            get { return _cl; }
        }

        public String cartridgeSignature
        {
            get { return _cSignature; }
        }

        public bool NeedHPGenuineAck
        {
            get { return _needHPGenuineAck; }
        }

        public UiElementMapper.UiConsumablesAuthorizationState state
        {
            get { return _state; }
        }

        public UiElementMapper.UiConsumablesMeasuredQuantityState measuredQuantityState
        {
            get { return _measuredQuantityState; }
        }

        public UiElementMapper.UiConsumableStateAction stateAction
        {
            get { return _stateAction; }
        }

        public UiElementMapper.UiConsumablesBrandOptions brandOption
        {
            get { return _brandOption; }
        }

        public bool percentRemainingSupported
        {
            get { return _percentRemainingSupported; }
        }

        public bool pagesRemainingSupported
        {
            get { return _pagesRemainingSupported; }
        }

        public bool consumableEstimatedPagesSupported
        {
            get { return _consumableEstimatedPagesSupported; }
        }

        public bool pagesPrintedSupported
        {
            get { return _pagesPrintedSupported; }
        }

        public bool installDateSupported
        {
            get { return _installDateSupported; }
        }

        public bool lastUseDateSupported
        {
            get { return _lastUseDateSupported; }
        }

        /// <summary>
        /// HP Part Number for the supply. Most often extracted from the entity ID field
        /// </summary>
        public String partNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; }
        }

        /// <summary>
        /// Selectibillity number specifically used to decipher what data is stored in the Barcode class of PL/TL consumables
        /// </summary>
        public String selectibilityNumber
        {
            get { return _selectibilityNumber; }
            set { _selectibilityNumber = value; }
        }

        /// <summary>
        /// Percent remianing often converted when dealing with this object. Note very carefully if the unts are "mono equivalent pages" or "color equivalent pages". THis would have been added previously.
        /// 
        /// Automatically sets the percentRemainingSupported flag.
        /// 
        /// </summary>
        public Decimal percentRemaining
        {
            get { return _percentRemaining; }
            // Assigning any value, even 0, marks the percentage as supported. So DetailsToString
            // will print it from then on, and no setter clears the flag again.
            set { _percentRemaining = value; _percentRemainingSupported = true; }
        }

        /// <summary>
        /// Pages Remaining supply value. Automatically sets the "pagesRemainingSupported" flag.
        /// </summary>
        public int pagesRemaining
        {
            get { return _pagesRemaining; }
            // Like percentRemaining, any assignment turns on the supported flag permanently.
            set { _pagesRemaining = value; _pagesRemainingSupported = true; }
        }

        /// <summary>
        /// Estimated total pages remaining. Automaticall sets the consumableEstimatedPagesSupported flag.
        /// </summary>
        public int consumableEstimatedPages
        {
            get { return _consumableEstimatedPages; }
            set { _consumableEstimatedPages = value; _consumableEstimatedPagesSupported = true; }
        }

        /// <summary>
        /// Serial number for the supply, if available.
        /// </summary>
        public String serialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Pages printed with this supply/consumable, if available.
        /// 
        /// Sets the pagesPrintedSupported flag.
        /// </summary>
        public int pagesPrinted
        {
            get { return _pagesPrinted; }
            // Assigning 0 still marks pages printed as supported, so 0 is reported rather than
            // left out.
            set { _pagesPrinted = value; _pagesPrintedSupported = true; }
        }

        /// <summary>
        /// Installation date of the supply in the engine, if available. CLJ3500 only.
        /// 
        /// Sets the istallDateSupported flag.
        /// </summary>
        public DateTime installDate
        {
            get { return _installDate; }
            // Setting the date marks it as supported, and DetailsToString will then print it.
            set { _installDate = value; _installDateSupported = true; }
        }

        /// <summary>
        /// Last use of this particular supply, if available.
        /// 
        /// Also sets the lastUseDateSupported flag.
        /// </summary>
        public DateTime lastUseDate
        {
            get { return _lastUseDate; }
            set { _lastUseDate = value; _lastUseDateSupported = true; }
        }

        /// <summary>
        /// Method overrdding the ToString method to produce a summary of the information processed and stored within this object
        /// </summary>
        /// <returns>String containing useful key information processed from the SNMP walk</returns>
        public override String ToString()
        {
            StringBuilder outputText = new StringBuilder();
            outputText.Append(_labelCode).Append(": ");
            outputText.Append("State: ").Append(_state);
            outputText.Append(", Measured qty: ").Append(_measuredQuantityState);
            outputText.Append(", Brand: ").Append(_brandOption);
            outputText.Append(", Action: ").Append(_stateAction);
            return outputText.ToString();
        }

        /// <summary>
        /// Builds two uppercase hex digits per byte. Because it starts from null, an empty array
        /// returns null rather than an empty string.
        /// </summary>
        private string convertToHexString(Byte[] bytes)
        {
            string hex = null;
            for (int i = 0; i < bytes.Length; i++)
            {
                // "X2" keeps a leading zero, so each byte always adds exactly two characters. For
                // example, 0x0A becomes "0A".
                string temp = bytes[i].ToString("X2");
                hex = hex + temp;
            }
            return hex;
        }

        /// <summary>
        /// Lists only the values whose supported flag is set, so values that were never assigned
        /// are left out. The part number is always written, even when it is null.
        /// </summary>
        public String DetailsToString()
        {
            StringBuilder outputText = new StringBuilder();
            outputText.Append(_labelCode).Append(" details: Part number: ").Append(_partNumber);

            if (_percentRemainingSupported)
            {
                outputText.Append(", Percent remaining: ").Append(_percentRemaining.ToString());
            }

            if (_consumableEstimatedPagesSupported)
            {
                outputText.Append(", Consumable Estimated Pages: ").Append(_consumableEstimatedPages.ToString());
            }

            if (_pagesRemainingSupported)
            {
                outputText.Append(", Pages remaining: ").Append(_pagesRemaining.ToString());
            }

            if (_pagesPrintedSupported)
            {
                outputText.Append(", Pages printed: ").Append(_pagesPrinted.ToString());
            }

            // A failure here is written to the console and does not propagate. The method still
            // returns whatever text was built before the failure.
            try
            {
                if (_installDateSupported)
                {
                    outputText.Append(", Install date: ").Append(_installDate.ToShortDateString());
                }

                if (_lastUseDateSupported)
                {
                    outputText.Append(", Last used date: ").Append(_lastUseDate.ToShortDateString());
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Could not output date string: {0}", e.Message);
            }
            return outputText.ToString();
        }
    }
}
