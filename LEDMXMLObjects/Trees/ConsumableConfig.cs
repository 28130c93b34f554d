using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD
{
    /// <summary>
    /// A cartridge's colour, or the imaging drum. The parts of the program name the four colours
    /// in three spellings (Black, K, CodeK, ...); the data objects take any of them for the same
    /// cartridge, and a document names the colours Black, Cyan, Magenta and Yellow.
    /// </summary>
    public enum ConsumableLabelCodes
    {
        Black,
        Cyan,
        Magenta,
        Yellow,
        K,
        C,
        M,
        Y,
        CodeK,
        CodeC,
        CodeM,
        CodeY,
        Drum
    }

    /// <summary>
    /// Whether a cartridge may be used.
    /// </summary>
    public enum ConsumableState
    {
        Authorized,
        NotAuthorized,
        OutOfoAuthorized,
        InvalidForPrintCartridgeType,
        AdvisoryOnly,
        OkFailingEndOfLifeOutOfRegionExhausted,
        NotAuthorizedFailingEndOfLifeOutOfRegionExhausted,
        InvalidForPrintCartridgeTypeFailingEndOfLifeOutOfRegionExhausted,
        BadSeal,
        StateNON_HP_CLONED,
        StateUSED_AND_MOVED,
        readyToPrint
    }

    /// <summary>
    /// What the printer does about a cartridge's state.
    /// </summary>
    public enum ConsumableStateAction
    {
        None,
        Add,
        Clear,
        Set,
        Unavailable,
        useAll
    }

    /// <summary>
    /// How much is left in a cartridge.
    /// </summary>
    public enum MeasuredQuantityState
    {
        Ok,
        Low,
        VeryLow,
        Empty,
        AdvisoryOnly
    }

    /// <summary>
    /// Who made a cartridge.
    /// </summary>
    public enum BrandOptions
    {
        Hp,
        NonHp,
        BrandProtection,
        ModifiedOriginal
    }

    /// <summary>
    /// The colours as the documents name them, and the spellings that mean each.
    /// </summary>
    public static class ConsumableLabels
    {
        /// <summary>
        /// The document's name of a colour: Black, Cyan, Magenta or Yellow (Drum stays Drum).
        /// </summary>
        public static ConsumableLabelCodes Normalize(ConsumableLabelCodes label)
        {
            return label == ConsumableLabelCodes.Drum ? label : (ConsumableLabelCodes)((int)label % 4);
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The state of a cartridge.
    /// </summary>
    public class ConsumableLifeState
    {
        private ConsumableStateAction _consumableStateAction;
        private MeasuredQuantityState _measuredQuantityState;
        private BrandOptions _brand;

        public ConsumableState ConsumableState { get; set; }

        public ConsumableStateAction ConsumableStateAction
        {
            get { return _consumableStateAction; }
            set { _consumableStateAction = value; ConsumableStateActionSpecified = true; }
        }

        [XmlIgnore]
        public bool ConsumableStateActionSpecified { get; set; }

        public MeasuredQuantityState MeasuredQuantityState
        {
            get { return _measuredQuantityState; }
            set { _measuredQuantityState = value; MeasuredQuantityStateSpecified = true; }
        }

        [XmlIgnore]
        public bool MeasuredQuantityStateSpecified { get; set; }

        public BrandOptions Brand
        {
            get { return _brand; }
            set { _brand = value; BrandSpecified = true; }
        }

        [XmlIgnore]
        public bool BrandSpecified { get; set; }
    }

    /// <summary>
    /// The pages a cartridge is estimated to print.
    /// </summary>
    public class ConsumableEstimatedPages
    {
        public string ValueInt { get; set; }
    }

    /// <summary>
    /// The types of the cartridge configuration document.
    /// </summary>
    public static class ConsumableConfig
    {
        /// <summary>
        /// One cartridge. Its colour comes first: a document written with only some values of a
        /// cartridge names the cartridge by it.
        /// </summary>
        public class ConsumableInfo
        {
            private decimal _consumablePercentageLevelRemaining;
            private DateTime _consumableLastUsedDate;
            private int _consumableLowThreshold;

            public ConsumableLabelCodes ConsumableLabelCode { get; set; }
            public string ProductNumber { get; set; }
            public string SerialNumber { get; set; }
            public string CartridgeModelInformation { get; set; }
            public string CartridgeModelLife { get; set; }
            public string ConsumableSelectibilityNumber { get; set; }
            public byte[] CartridgeMemoryTagData1 { get; set; }
            public byte[] CartridgeMemoryTagData2 { get; set; }

            public decimal ConsumablePercentageLevelRemaining
            {
                get { return _consumablePercentageLevelRemaining; }
                set { _consumablePercentageLevelRemaining = value; ConsumablePercentageLevelRemainingSpecified = true; }
            }

            [XmlIgnore]
            public bool ConsumablePercentageLevelRemainingSpecified { get; set; }

            [XmlElement(DataType = "date")]
            public DateTime ConsumableLastUsedDate
            {
                get { return _consumableLastUsedDate; }
                set { _consumableLastUsedDate = value; ConsumableLastUsedDateSpecified = true; }
            }

            [XmlIgnore]
            public bool ConsumableLastUsedDateSpecified { get; set; }

            public int ConsumableLowThreshold
            {
                get { return _consumableLowThreshold; }
                set { _consumableLowThreshold = value; ConsumableLowThresholdSpecified = true; }
            }

            [XmlIgnore]
            public bool ConsumableLowThresholdSpecified { get; set; }

            public ConsumableEstimatedPages ConsumableEstimatedPages { get; set; }
            public ConsumableLifeState ConsumableLifeState { get; set; }
            public StateAvailableActions ConsumableStateAvailableActions { get; set; }
            public Capacity Capacity { get; set; }
            public DatedEvent Installation { get; set; }
            public DatedEvent Manufacturer { get; set; }
        }

        /// <summary>
        /// What the printer offers to do about a cartridge's state.
        /// </summary>
        public class StateAvailableActions
        {
            public ConsumableStateAction DefaultAction { get; set; }
        }

        /// <summary>
        /// How much a cartridge holds.
        /// </summary>
        public class Capacity
        {
            public string MaxCapacity { get; set; }
            public string Unit { get; set; }
        }

        /// <summary>
        /// When something happened to a cartridge (installed, made).
        /// </summary>
        public class DatedEvent
        {
            private DateTime _date;

            [XmlElement(DataType = "date")]
            public DateTime Date
            {
                get { return _date; }
                set { _date = value; DateSpecified = true; }
            }

            [XmlIgnore]
            public bool DateSpecified { get; set; }
        }
    }

    /// <summary>
    /// The cartridge configuration document: one ConsumableInfo for each cartridge, and the
    /// default low-cartridge threshold.
    /// </summary>
    public class hpLedmConsumableConfigDyn : LowEndDataModel
    {
        private int _defaultConsumableLowThreshold;

        public hpLedmConsumableConfigDyn()
        {
        }

        public hpLedmConsumableConfigDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmConsumableConfigDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmConsumableConfigDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        [XmlElement("ConsumableInfo")]
        public ConsumableConfig.ConsumableInfo[] Consumables { get; set; }

        public int DefaultConsumableLowThreshold
        {
            get { return _defaultConsumableLowThreshold; }
            set { _defaultConsumableLowThreshold = value; DefaultConsumableLowThresholdSpecified = true; }
        }

        [XmlIgnore]
        public bool DefaultConsumableLowThresholdSpecified { get; set; }

        /// <summary>
        /// The cartridge of a colour; null when the printer has none.
        /// </summary>
        public ConsumableConfig.ConsumableInfo GetConsumableInfo(ConsumableLabelCodes label)
        {
            label = ConsumableLabels.Normalize(label);
            foreach (ConsumableConfig.ConsumableInfo info in Consumables ?? new ConsumableConfig.ConsumableInfo[0])
            {
                if (ConsumableLabels.Normalize(info.ConsumableLabelCode) == label)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// The imaging drum; null when the printer has none.
        /// </summary>
        public ConsumableConfig.ConsumableInfo GetDrumConsumable()
        {
            return GetConsumableInfo(ConsumableLabelCodes.Drum);
        }

        /// <summary>
        /// The pages a cartridge is estimated to print; null when not known.
        /// </summary>
        public ConsumableEstimatedPages ConsumableEstimatedPages(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info = GetConsumableInfo(label);
            return info == null ? null : info.ConsumableEstimatedPages;
        }

        /// <summary>
        /// The level (percent) at which a cartridge counts as low; NotSupportedException when the
        /// printer has no such cartridge or no threshold of its own for it.
        /// </summary>
        public int ConsumableLowThreshold(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info = GetConsumableInfo(label);
            if (info == null || !info.ConsumableLowThresholdSpecified)
            {
                throw new NotSupportedException("No low threshold for the " + ConsumableLabels.Normalize(label) + " cartridge");
            }
            return info.ConsumableLowThreshold;
        }

        public void SetConsumableLowThreshold(ConsumableLabelCodes label, int threshold)
        {
            Consumable(label).ConsumableLowThreshold = threshold;
        }

        /// <summary>
        /// Acknowledges a newly inserted cartridge: sets the action and state of its life state.
        /// </summary>
        public void SetNewCartridgeAcknowledge(ConsumableLabelCodes label, ConsumableStateAction action, ConsumableState state)
        {
            ConsumableConfig.ConsumableInfo info = Consumable(label);
            if (info.ConsumableLifeState == null)
            {
                info.ConsumableLifeState = new ConsumableLifeState();
            }
            info.ConsumableLifeState.ConsumableStateAction = action;
            info.ConsumableLifeState.ConsumableState = state;
        }

        /// <summary>
        /// The cartridge of a colour, added (with only its colour) when the object has none.
        /// </summary>
        private ConsumableConfig.ConsumableInfo Consumable(ConsumableLabelCodes label)
        {
            ConsumableConfig.ConsumableInfo info = GetConsumableInfo(label);
            if (info == null)
            {
                info = new ConsumableConfig.ConsumableInfo();
                info.ConsumableLabelCode = ConsumableLabels.Normalize(label);
                ArrayList consumables = new ArrayList(Consumables ?? new ConsumableConfig.ConsumableInfo[0]);
                consumables.Add(info);
                Consumables = (ConsumableConfig.ConsumableInfo[])consumables.ToArray(typeof(ConsumableConfig.ConsumableInfo));
            }
            return info;
        }
    }

    /// <summary>
    /// The cartridge configuration capabilities: the colours the printer takes and the ranges of
    /// the low-cartridge thresholds.
    /// </summary>
    public class hpLedmConsumableConfigCap : LowEndDataModel
    {
        public hpLedmConsumableConfigCap()
        {
        }

        public hpLedmConsumableConfigCap(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmConsumableConfigCap(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmConsumableConfigCap(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        [XmlArrayItem("ConsumableLabelCode")]
        public ConsumableLabelCodes[] ConsumableLabelCodeSupport { get; set; }

        /// <summary>
        /// The range of every cartridge's low threshold.
        /// </summary>
        [XmlElement("ConsumableLowThresholdRange")]
        public Range ConsumableLowThresholdRangeValue { get; set; }

        [XmlElement("DefaultConsumableLowThresholdRange")]
        public Range DefaultConsumableLowThresholdRangeValue { get; set; }

        [XmlIgnore]
        public Hashtable DefaultConsumableLowThresholdRange
        {
            get { return Range.ToHashtable(DefaultConsumableLowThresholdRangeValue); }
        }

        public Hashtable ConsumableLowThresholdRange(ConsumableLabelCodes label)
        {
            return Range.ToHashtable(ConsumableLowThresholdRangeValue);
        }
    }
}
