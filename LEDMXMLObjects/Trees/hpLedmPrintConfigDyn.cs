/*
 * Models the print configuration document as an object XmlSerializer can read and write. Its
 * settings are strings, numbers, flags or enums, and each non-string setting has a public
 * ...Specified flag that its setter raises, so that setting is written out only after it has been
 * read or assigned. The ...Supported properties test whether a setting is present, through such a
 * flag or by a string being non-null, and never look at its value. Density values keep the
 * document's shape, one ColorDensity per colour with a string per kind: PrintDensitySettings
 * flattens them into one PrintDensitySetting per colour and kind, and the PrintDensitySetting
 * setter goes the other way by finding or appending the colour and writing one kind. ColorDensity
 * reaches its per-kind strings by reflection on PrintDensityType member names, so the enum names
 * and the property names must agree.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The print configuration: printing defaults, PCL, densities, quality (PrintConfigDyn).
    /// </summary>
    public class hpLedmPrintConfigDyn : LowEndDataModel
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object while
        /// reading.
        /// </summary>
        public hpLedmPrintConfigDyn()
        {
        }

        public hpLedmPrintConfigDyn(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        /// <summary>
        /// Hands the raw document, as bytes here or as a string in the next overload, to
        /// LowEndDataModel unchanged, together with the discovery tree.
        /// </summary>
        public hpLedmPrintConfigDyn(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmPrintConfigDyn(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public string BitsPerPixel { get; set; }

        [XmlIgnore]
        public bool ColorResolutionSettingSupported
        {
            // Any non-null string counts, including the empty string XmlSerializer gives for an
            // empty element.
            get { return ColorResolutionSetting != null; }
        }

        private int _defaultPrintCopies;

        public int DefaultPrintCopies
        {
            get { return _defaultPrintCopies; }
            // Any assignment raises the flag, 0 included. XmlSerializer checks
            // DefaultPrintCopiesSpecified before writing, so a value that was never assigned is
            // left out rather than written as 0.
            set { _defaultPrintCopies = value; DefaultPrintCopiesSpecified = true; }
        }

        /// <summary>
        /// This is a public field so the serializer can read and set it. Nothing here lowers it
        /// again, so leaving the value out after an assignment means setting this field to false
        /// directly.
        /// </summary>
        [XmlIgnore]
        public bool DefaultPrintCopiesSpecified;

        [XmlIgnore]
        public bool JamRecoverySupported
        {
            // True once JamRecovery has been read or assigned, whatever value it holds;
            // RETSettingSupported below works the same way.
            get { return JamRecoverySpecified; }
        }

        private int _pCL5DefaultLinesPerPage;

        public int PCL5DefaultLinesPerPage
        {
            get { return _pCL5DefaultLinesPerPage; }
            set { _pCL5DefaultLinesPerPage = value; PCL5DefaultLinesPerPageSpecified = true; }
        }

        [XmlIgnore]
        public bool PCL5DefaultLinesPerPageSpecified;

        public string PCL5DefaultPCLFontHeight { get; set; }

        private int _pCL5DefaultPCLFontNumber;

        public int PCL5DefaultPCLFontNumber
        {
            get { return _pCL5DefaultPCLFontNumber; }
            set { _pCL5DefaultPCLFontNumber = value; PCL5DefaultPCLFontNumberSpecified = true; }
        }

        [XmlIgnore]
        public bool PCL5DefaultPCLFontNumberSpecified;

        public string PCL5DefaultPCLFontSource { get; set; }

        private float _pCL5DefaultPCLFontWidth;

        public float PCL5DefaultPCLFontWidth
        {
            get { return _pCL5DefaultPCLFontWidth; }
            set { _pCL5DefaultPCLFontWidth = value; PCL5DefaultPCLFontWidthSpecified = true; }
        }

        [XmlIgnore]
        public bool PCL5DefaultPCLFontWidthSpecified;

        public string PCL5DefaultPDLInterpreterSymbolSet { get; set; }

        private bool _printOptionAutoContinueEnabled;

        public bool PrintOptionAutoContinueEnabled
        {
            get { return _printOptionAutoContinueEnabled; }
            set { _printOptionAutoContinueEnabled = value; PrintOptionAutoContinueEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionAutoContinueEnabledSpecified;

        private bool _printOptionEconomodeEnabled;

        public bool PrintOptionEconomodeEnabled
        {
            get { return _printOptionEconomodeEnabled; }
            set { _printOptionEconomodeEnabled = value; PrintOptionEconomodeEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionEconomodeEnabledSpecified;

        private bool _printOptionFastFirstPageOutEnabled;

        public bool PrintOptionFastFirstPageOutEnabled
        {
            get { return _printOptionFastFirstPageOutEnabled; }
            set { _printOptionFastFirstPageOutEnabled = value; PrintOptionFastFirstPageOutEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionFastFirstPageOutEnabledSpecified;

        private bool _printOptionPclLineTerminationEnabled;

        public bool PrintOptionPclLineTerminationEnabled
        {
            get { return _printOptionPclLineTerminationEnabled; }
            set { _printOptionPclLineTerminationEnabled = value; PrintOptionPclLineTerminationEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionPclLineTerminationEnabledSpecified;

        private bool _printOptionWideA4Enabled;

        public bool PrintOptionWideA4Enabled
        {
            get { return _printOptionWideA4Enabled; }
            set { _printOptionWideA4Enabled = value; PrintOptionWideA4EnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintOptionWideA4EnabledSpecified;

        private bool _printPostscriptErrorsEnabled;

        public bool PrintPostscriptErrorsEnabled
        {
            get { return _printPostscriptErrorsEnabled; }
            set { _printPostscriptErrorsEnabled = value; PrintPostscriptErrorsEnabledSpecified = true; }
        }

        [XmlIgnore]
        public bool PrintPostscriptErrorsEnabledSpecified;

        [XmlIgnore]
        public bool RETSettingSupported
        {
            get { return RETSettingSpecified; }
        }

        [XmlIgnore]
        public bool ResolutionSettingSupported
        {
            get { return ResolutionSetting != null; }
        }

        public const string TagName = "hpLedmPrintConfigDyn";

        private DefaultCourier _defaultCourier;

        public DefaultCourier DefaultCourier
        {
            get { return _defaultCourier; }
            set { _defaultCourier = value; DefaultCourierSpecified = true; }
        }

        [XmlIgnore]
        public bool DefaultCourierSpecified;

        private DefaultPDLInterpreterOrientation _defaultPDLInterpreterOrientation;

        public DefaultPDLInterpreterOrientation DefaultPDLInterpreterOrientation
        {
            get { return _defaultPDLInterpreterOrientation; }
            set { _defaultPDLInterpreterOrientation = value; DefaultPDLInterpreterOrientationSpecified = true; }
        }

        [XmlIgnore]
        public bool DefaultPDLInterpreterOrientationSpecified;

        private JamRecovery _jamRecovery;

        public JamRecovery JamRecovery
        {
            get { return _jamRecovery; }
            set { _jamRecovery = value; JamRecoverySpecified = true; }
        }

        [XmlIgnore]
        public bool JamRecoverySpecified;

        private RETValues _rETSetting;

        public RETValues RETSetting
        {
            get { return _rETSetting; }
            set { _rETSetting = value; RETSettingSpecified = true; }
        }

        [XmlIgnore]
        public bool RETSettingSpecified;

        public string ResolutionSetting { get; set; }

        public string ColorResolutionSetting { get; set; }

        /// <summary>
        /// The density values as the document gives them: one PrintDensity element per colour
        /// (named by its first element), with a value per kind of density.
        /// </summary>
        [XmlElement("PrintDensity")]
        public PrintConfig.ColorDensity[] ColorDensities { get; set; }

        /// <summary>
        /// The density values, one per colour and kind.
        /// </summary>
        [XmlIgnore]
        public PrintConfig.PrintDensitySetting[] PrintDensitySettings
        {
            // Builds a new array on every read, so editing its elements changes nothing that is
            // stored; writes go through the PrintDensitySetting setter.
            get
            {
                ArrayList settings = new ArrayList();
                // When there are no PrintDensity elements, the list reads as empty and the getter
                // returns an empty array rather than null.
                foreach (PrintConfig.ColorDensity color in ColorDensities ?? new PrintConfig.ColorDensity[0])
                {
                    // Enum.GetValues returns members sorted by value, so results come grouped by
                    // colour in document order, and by kind in enum order within each colour.
                    foreach (PrintDensityType type in Enum.GetValues(typeof(PrintDensityType)))
                    {
                        // Null means this colour's element did not carry that kind, and the kind
                        // is skipped. A colour with two density values gives two settings; a
                        // colour with none gives none.
                        string value = color.Get(type);
                        if (value != null)
                        {
                            PrintConfig.PrintDensitySetting setting = new PrintConfig.PrintDensitySetting();
                            setting.PrintDensityColor = color.PrintDensityColor;
                            setting.PrintDensityType = type;
                            // Enum.Parse here is case-sensitive and also accepts a numeric string.
                            // Text that is neither a member name nor a number throws
                            // ArgumentException, which fails the whole read.
                            setting.PrintDensityValue = (PrintDensityValue)Enum.Parse(typeof(PrintDensityValue), value);
                            settings.Add(setting);
                        }
                    }
                }
                return (PrintConfig.PrintDensitySetting[])settings.ToArray(typeof(PrintConfig.PrintDensitySetting));
            }
        }

        /// <summary>
        /// Sets one density value, replacing the one of the same colour and kind.
        /// </summary>
        [XmlIgnore]
        public PrintConfig.PrintDensitySetting PrintDensitySetting
        {
            // Write-only and ignored by the serializer. A null value throws at the first
            // comparison, and so does a null element in ColorDensities.
            set
            {
                PrintConfig.ColorDensity found = null;
                foreach (PrintConfig.ColorDensity color in ColorDensities ?? new PrintConfig.ColorDensity[0])
                {
                    // There is no break, so if two entries share a colour, the last one is the one
                    // updated.
                    if (color.PrintDensityColor == value.PrintDensityColor)
                    {
                        found = color;
                    }
                }
                if (found == null)
                {
                    found = new PrintConfig.ColorDensity();
                    found.PrintDensityColor = value.PrintDensityColor;
                    // Arrays cannot grow, so the entries are copied into a list, extended and
                    // turned back into a new array. The existing ColorDensity objects are kept, so
                    // references to them stay valid.
                    ArrayList colors = new ArrayList(ColorDensities ?? new PrintConfig.ColorDensity[0]);
                    colors.Add(found);
                    ColorDensities = (PrintConfig.ColorDensity[])colors.ToArray(typeof(PrintConfig.ColorDensity));
                }
                // Stores the enum member's name, which is the form the PrintDensitySettings getter
                // parses back. For a colour already present, only this kind's string changes and
                // its other kinds keep their values.
                found.Set(value.PrintDensityType, value.PrintDensityValue.ToString());
            }
        }
    }
}

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// The types of the print configuration document.
    /// </summary>
    public static class PrintConfig
    {
        /// <summary>
        /// The density values of one colour (NA: the black density of the print quality page),
        /// one element per kind of density the printer has.
        /// </summary>
        public class ColorDensity
        {
            public PrintDensityColor PrintDensityColor { get; set; }
            public string Illustration { get; set; }
            public string highlight { get; set; }
            public string midtone { get; set; }
            public string shadow { get; set; }
            public string contrast { get; set; }

            /// <summary>
            /// GetProperty matches the PrintDensityType member's name exactly, case included. A
            /// member with no same-named property here makes GetProperty return null, and the call
            /// then throws NullReferenceException.
            /// </summary>
            public string Get(PrintDensityType type)
            {
                return (string)GetType().GetProperty(type.ToString()).GetValue(this, null);
            }

            public void Set(PrintDensityType type, string value)
            {
                // Uses the same name lookup as Get and writes only that one string property.
                GetType().GetProperty(type.ToString()).SetValue(this, value, null);
            }
        }

        /// <summary>
        /// One density value: a colour, what it adjusts, and how much.
        /// </summary>
        public class PrintDensitySetting
        {
            private PrintDensityColor _printDensityColor;
            private PrintDensityType _printDensityType;
            private PrintDensityValue _printDensityValue;

            public PrintDensityColor PrintDensityColor
            {
                get { return _printDensityColor; }
                // Each setter raises its own flag, so a setting built by assigning all three
                // values, as PrintDensitySettings does, has all three flagged.
                set { _printDensityColor = value; PrintDensityColorSpecified = true; }
            }

            [XmlIgnore]
            public bool PrintDensityColorSpecified { get; set; }

            public PrintDensityType PrintDensityType
            {
                get { return _printDensityType; }
                set { _printDensityType = value; PrintDensityTypeSpecified = true; }
            }

            [XmlIgnore]
            public bool PrintDensityTypeSpecified { get; set; }

            public PrintDensityValue PrintDensityValue
            {
                get { return _printDensityValue; }
                set { _printDensityValue = value; PrintDensityValueSpecified = true; }
            }

            [XmlIgnore]
            public bool PrintDensityValueSpecified { get; set; }
        }
    }
}
