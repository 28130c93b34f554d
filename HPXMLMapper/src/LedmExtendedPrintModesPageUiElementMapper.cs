/*
 * Adapts two LEDM media trees to the extended print modes page. The capability tree
 * (hpLedmMediaCap) backs every Supported flag and every list of allowed values. The dynamic tree
 * (hpLedmMediaDyn) holds the current values that getters read and setters change. The constructor
 * decides which trees are fetched: in set mode only capabilities are loaded, the dynamic object is
 * created on the first write through SetMediaDyn, and WriteSettings passes it on only if it
 * exists. Media-type values travel as device keywords, converted to and from UI strings through
 * _ledmStringMap, and the private helpers at the end translate UiExtendedPrintModeTypes into
 * ItemChoiceType slots. Several features report a constant false Supported flag and have accessors
 * that throw NotSupportedException.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.DD;

namespace Com.HP.HPXML.Mapper
{
	/// <summary>
	/// Implements ExtendedPrintModesPageElementMapper on LedmUiElementMapper. The inherited
	/// LoadStringMap, GetMappedString, GetReverseMappedString, GetEnumeration,
	/// GetMappedEnumerationList and ObjectManager members carry all string translation and tree
	/// access here. Every member below is one of three kinds: a capability query on
	/// _mediaCapTreeObj, a value read from _mediaDynTreeObj, or a write through SetMediaDyn.
	/// </summary>
	public class LedmExtendedPrintModesPageUiElementMapper : LedmUiElementMapper, ExtendedPrintModesPageElementMapper
	{
		/// <summary>
		/// Capability tree, assigned in both constructor branches. Every Supported flag,
		/// ExtendedMediaTypeSupported query, settings list and the reset URL is read from it
		/// without a null check, so each of those members depends on construction having produced
		/// it.
		/// </summary>
		private hpLedmMediaCap _mediaCapTreeObj;
		/// <summary>
		/// Dynamic tree holding current values. After the set-mode constructor it is null until
		/// SetMediaDyn creates it; the read-mode constructor fills it from the device. Getters
		/// dereference this field directly rather than going through SetMediaDyn, so in set mode a
		/// getter only has an object to read once a setter has run.
		/// </summary>
		private hpLedmMediaDyn _mediaDynTreeObj;
		/// <summary>
		/// String table loaded once in the constructor and used in both directions: GetMappedString
		/// turns device keywords into page strings in getters, and GetReverseMappedString turns
		/// page strings back into keywords in setters. A value read and written back therefore
		/// passes through the same table twice.
		/// </summary>
		private NameValueCollection _ledmStringMap;

		/// <summary>
		/// The set flag chooses between write mode (true) and read mode (false). Both branches
		/// assign _mediaCapTreeObj, and only the read branch fetches the dynamic tree, which
		/// decides whether getters have anything to read straight after construction.
		/// </summary>
		public LedmExtendedPrintModesPageUiElementMapper ( XmlObjectManager xmlObjManager, bool set ) : base ( xmlObjManager )
		{
			if ( set )
			{
				// Write mode fetches only the capability tree, which is enough for the Supported
				// flags and value lists. The dynamic object stays null here and is built up entry
				// by entry through SetMediaDyn as setters run.
				_mediaCapTreeObj	= (hpLedmMediaCap) xmlObjManager.GetTreeObject ( typeof(hpLedmMediaCap) );
			}
			else
			{
				// Read mode requests both trees in one GetMultipleTreeObjects call. The type names
				// added to this list are the same strings used as Hashtable keys just below, so
				// renaming one without the other would leave that field null.
				ArrayList		resources	=	new ArrayList ();
				resources.Add ( "hpLedmMediaCap" );
				resources.Add ( "hpLedmMediaDyn" );
				Hashtable		retHash		=	xmlObjManager.GetMultipleTreeObjects ( resources );
				// Indexing a Hashtable with an absent key yields null, and casting null to a class
				// type does not throw. If the manager returns no entry for a name, the field is
				// simply left null at this point.
				_mediaCapTreeObj			=	(hpLedmMediaCap) retHash [ "hpLedmMediaCap" ];
				_mediaDynTreeObj			=	(hpLedmMediaDyn) retHash [ "hpLedmMediaDyn" ];
			}
			// Runs in both modes after the trees are assigned. The resource name selects the
			// ExtendedPrintModes properties table from the LEDMMapperObjects set, and every mapped
			// getter, setter and list in this class reads from the result.
			_ledmStringMap = LoadStringMap ( "LEDMMapperObjects", "LEDMMapperObjects.LedmStringMap_ExtendedPrintModes.properties" );
		}

		#region "ExtendedPrintModesPageElementMapper IMPLEMENTATION"

		/// <summary>
		/// Hands the dynamic object and the chosen set method to the inherited two-argument
		/// WriteSettings. The null test means that in set mode, if no setter has touched
		/// SetMediaDyn, nothing is forwarded. In read mode the loaded tree, including any in-place
		/// changes, is forwarded.
		/// </summary>
		public void WriteSettings ( XmlObjectManager.SetType setMethod )
		{
			if ( _mediaDynTreeObj != null )
			{
				WriteSettings ( _mediaDynTreeObj, setMethod );
			}
		}
		
		/// <summary>
		/// Lazily provides the object every setter writes into. In set mode the first access asks
		/// ObjectManager for a new settable hpLedmMediaDyn and stores it in the field, so later
		/// setters accumulate on that same instance and WriteSettings sends them together. In read
		/// mode the field is already filled, so setters change the loaded values in place.
		/// </summary>
		private hpLedmMediaDyn SetMediaDyn
		{
			get
			{
				if ( null == _mediaDynTreeObj )
				{
					_mediaDynTreeObj = (hpLedmMediaDyn) ObjectManager.GetNewSettableLedmObject ( typeof ( hpLedmMediaDyn ) );
				}
				return _mediaDynTreeObj;
			}
		}

        /// <summary>
        /// Constant false. Neither tree is consulted, so this answer does not vary by device.
        /// </summary>
        public bool DischargeSupported
        {
            get
            {
                return false;
            }
        }
		
        /// <summary>
        /// Presence test only: a non-null FusingPrintModeSettingsSupport on the capability tree
        /// means supported, and its contents are not examined. For example, a capability tree
        /// without that member yields null here and the flag reads false.
        /// </summary>
        public bool FusingSupported
        {
            get
            {
				if ( _mediaCapTreeObj.FusingPrintModeSettingsSupport != null )
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Same presence test as FusingSupported, applied to TonerPrintModeSettingsSupport.
		/// </summary>
		public bool TonerSupported
        {
            get
            {
				if ( _mediaCapTreeObj.TonerPrintModeSettingsSupport != null )
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Same presence test, applied to DuplexTransferPrintModeSettingsSupport.
		/// </summary>
		public bool DuplexTransferSupported
        {
            get
            {
				if ( _mediaCapTreeObj.DuplexTransferPrintModeSettingsSupport != null )
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Same presence test, applied to TransferPrintModeSettingsSupport. It is independent of
		/// the duplex variant above, so a device may report one without the other.
		/// </summary>
		public bool TransferSupported
        {
            get
            {
				if ( _mediaCapTreeObj.TransferPrintModeSettingsSupport != null )
				{
					return true;
				}
				return false;
			}
		}

		#region Show/Set/Get "Tray1OptimizeSupported" / "Tray1Optimize"
		/// <summary>
		/// This will return whether or not the Tray1Optimizes feature is supported
		/// </summary>
        public bool Tray1OptimizeSupported
        {
            // Returns false for every device, so page code that checks this flag first never
            // reaches the Tray1Optimize accessors, which throw.
            get
            {
                return false;
            }
        }
		/// <summary>
		/// This will set the Tray1Optimize
		/// </summary>
        public bool Tray1Optimize
        {
			// Reading throws NotSupportedException rather than returning a default, so any caller
			// that skips the Supported check fails loudly.
			get
			{
				throw new NotSupportedException ( "Tray1Optimize not supported for LEDM products" );
			
			}
			// Writing throws as well, so nothing is recorded in the dynamic tree for this feature.
			set
			{
				throw new NotSupportedException ( "Tray1Optimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "Tray1OptimizeSupported" / "Tray1Optimize"

		#region Show/Set/Get "RegistrationOptimizeSupported" / "RegistrationOptimize"
		/// <summary>
		/// This will return whether or not the RegistrationOptimizes feature is supported
		/// </summary>
		public bool RegistrationOptimizeSupported
		{
			// Unlike the presence tests above, this flag is a bool value read straight from the
			// capability tree.
			get
			{
				return _mediaCapTreeObj.RegistrationOptimizeSupported;
			}
		}
		/// <summary>
		/// This will set the RegistrationOptimize
		/// </summary>
		public bool RegistrationOptimize
		{
			// Reads the dynamic field directly, not through SetMediaDyn. In read mode this is the
			// value loaded from the device; in set mode it is whatever an earlier setter stored.
			get
			{
				return _mediaDynTreeObj.RegistrationOptimizeEnabled;
			}
			// Writes through SetMediaDyn, so in set mode the first assignment to any feature
			// creates the dynamic object before the value is stored.
			set
			{
				SetMediaDyn.RegistrationOptimizeEnabled = value;
			}
		}
		#endregion Show/Set/Get "RegistrationOptimizeSupported" / "RegistrationOptimize"

		#region Show/Set/Get "JamReductionOptimizeSupported" / "JamReductionOptimize"
		/// <summary>
		/// This will return whether or not the JamReductionOptimizes feature is supported
		/// </summary>
		public bool JamReductionOptimizeSupported
		{
			// Bool from the capability tree, gating the JamReductionOptimize pair below.
			get
			{
				return _mediaCapTreeObj.JamReductionOptimizeSupported;
			}
		}
		/// <summary>
		/// This will set the JamReductionOptimize
		/// </summary>
		public bool JamReductionOptimize
		{
			// The current value lives in JamReductionOptimizeEnabled on the dynamic tree; the page
			// property drops the Enabled suffix.
			get
			{
				return _mediaDynTreeObj.JamReductionOptimizeEnabled;
			}
			set
			{
				SetMediaDyn.JamReductionOptimizeEnabled = value;
			}
		}
		#endregion Show/Set/Get "JamReductionOptimizeSupported" / "JamReductionOptimize"

		#region Show/Set/Get "ExtraDrumCleaningSupported" / "ExtraDrumCleaning"
		/// <summary>
		/// This will return whether or not the Extra Drum Cleaning feature is supported
		/// </summary>
		public bool ExtraDrumCleaningSupported
		{
			// Bool from the capability tree, gating both ExtraDrumCleaning here and the
			// ExtraDrumCleaningEnabled property near the end.
			get
			{
				return _mediaCapTreeObj.ExtraDrumCleaningSupported;
			}
		}
		/// <summary>
		/// This will set the Extra Drum Cleaning
		/// </summary>
		public bool ExtraDrumCleaning
		{
			// Shares ExtraDrumCleaningEnabled with the ExtraDrumCleaningEnabled property further
			// down, so a write through either one is visible through both.
			get
			{
				return _mediaDynTreeObj.ExtraDrumCleaningEnabled;
			}
			set
			{
				SetMediaDyn.ExtraDrumCleaningEnabled = value;
			}
		}
		#endregion Show/Set/Get "ExtraDrumCleaningSupported" / "ExtraDrumCleaning"

		#region Show/Set/Get "CaCO3PaperOptimizeSupported" / "CaCO3PaperOptimize"
		/// <summary>
		/// This will return whether or not the CaCO3 Paper feature is supported
		/// </summary>
		public bool CaCO3PaperOptimizeSupported
		{
			// Reads CaCO3PaperOptimizationSupported; the tree member says Optimization while this
			// property says Optimize, so searches by name need both spellings.
			get
			{
				return _mediaCapTreeObj.CaCO3PaperOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the CaCO3 Paper
		/// </summary>
		public bool CaCO3PaperOptimize
		{
			// Backed by CaCO3PaperOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.CaCO3PaperOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.CaCO3PaperOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "CaCO3PaperOptimizeSupported" / "CaCO3PaperOptimize"

		#region Show/Set/Get "ThinTransparencyOptimizationSupported" / "ThinTransparencyOptimization"
		/// <summary>
		/// This will return whether or not the Thin Transparency feature is supported
		/// </summary>
		public bool ThinTransparencyOptimizationSupported
		{
			// Bool from the capability tree for thin transparency optimisation.
			get
			{
				return _mediaCapTreeObj.ThinTransparencyOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the Thin Transparency
		/// </summary>
		public bool ThinTransparencyOptimization
		{
			// Backed by ThinTransparencyOptimizationEnabled; the setter below creates the dynamic
			// object on first use.
			get
			{
				return _mediaDynTreeObj.ThinTransparencyOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.ThinTransparencyOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "ThinTransparencyOptimizationSupported" / "ThinTransparencyOptimization"

		#region Show/Set/Get "HumidGlossFilmOptimizationSupported" / "HumidGlossFilmOptimization"
		/// <summary>
		/// This will return whether or not the Humid Gloss Film feature is supported
		/// </summary>
		public bool HumidGlossFilmOptimizationSupported
		{
			// Bool from the capability tree for humid gloss film optimisation.
			get
			{
				return _mediaCapTreeObj.HumidGlossFilmOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the Humid Gloss Film Optimization
		/// </summary>
		public bool HumidGlossFilmOptimization
		{
			// Backed by HumidGlossFilmOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.HumidGlossFilmOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.HumidGlossFilmOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "HumidGlossFilmOptimizationSupported" / "HumidGlossFilmOptimization"

		#region Show/Set/Get "HumidTransparencyOptimizationSupported" / "HumidTransparencyOptimization"
		/// <summary>
		/// This will return whether or not the Humid Transparency feature is supported
		/// </summary>
		public bool HumidTransparencyOptimizationSupported
		{
			// Bool from the capability tree for humid transparency optimisation.
			get
			{
				return _mediaCapTreeObj.HumidTransparencyOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the Humid Transparency Optimization
		/// </summary>
		public bool HumidTransparencyOptimization
		{
			// Backed by HumidTransparencyOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.HumidTransparencyOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.HumidTransparencyOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "HumidTransparencyOptimizationSupported" / "HumidTransparencyOptimization"

		#region Show/Set/Get "EnvelopeWrinkleReductionSupported" / "EnvelopeWrinkleReduction"
		/// <summary>
		/// This will return whether or not the Envelope Wrinkle Reduction feature is supported
		/// </summary>
		public bool EnvelopeWrinkleReductionSupported
		{
			// Bool from the capability tree for envelope wrinkle reduction.
			get
			{
				return _mediaCapTreeObj.EnvelopeWrinkleReductionSupported;
			}
		}
		/// <summary>
		/// This will set the Envelope Wrinkle Reduction
		/// </summary>
		public bool EnvelopeWrinkleReduction
		{
			// Backed by EnvelopeWrinkleReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.EnvelopeWrinkleReductionEnabled;
			}
			set
			{
				SetMediaDyn.EnvelopeWrinkleReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "EnvelopeWrinkleReductionSupported" / "EnvelopeWrinkleReduction"

		#region Show/Set/Get "BackgroundTonerSupported" / "BackgroundToner"
		/// <summary>
		/// This will return whether or not the BackgroundToner feature is supported
		/// </summary>
		public bool BackgroundTonerSupported
		{
			// Read from the capability tree, unlike BackgroundToner2Supported further down, which
			// is a constant false. The two features are not linked.
			get
			{
				return _mediaCapTreeObj.BackgroundTonerSupported;
			}
		}
		/// <summary>
		/// This will set the BackgroundToner
		/// </summary>
		public bool BackgroundToner
		{
			// Backed by BackgroundTonerEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.BackgroundTonerEnabled;
			}
			set
			{
				SetMediaDyn.BackgroundTonerEnabled = value;
			}
		}
		#endregion Show/Set/Get "BackgroundTonerSupported" / "BackgroundToner"
		
		#region Show/Set/Get "BackgroundFineStreakReductionSupported" / "BackgroundFineStreakReduction"
		/// <summary>
		/// This will return whether or not the BackgroundFineStreakReduction feature is supported
		/// </summary>
		public bool BackgroundFineStreakReductionSupported
		{
			// Bool from the capability tree for background fine streak reduction.
			get
			{
				return _mediaCapTreeObj.BackgroundFineStreakReductionSupported;
			}
		}
		/// <summary>
		/// This will set the BackgroundFineStreakReduction
		/// </summary>
		public bool BackgroundFineStreakReduction
		{
			// Backed by BackgroundFineStreakReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.BackgroundFineStreakReductionEnabled;
			}
			set
			{
				SetMediaDyn.BackgroundFineStreakReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "BackgroundFineStreakReductionSupported" / "BackgroundFineStreakReduction"
		
		#region Show/Set/Get "ColorRegistrationOptimizationSupported" / "ColorRegistrationOptimization"
		/// <summary>
		/// This will return whether or not the ColorRegistrationOptimization feature is supported
		/// </summary>
		public bool ColorRegistrationOptimizationSupported
		{
			// Read from the capability tree; separate from RegistrationOptimizeSupported, which
			// reads its own member.
			get
			{
				return _mediaCapTreeObj.ColorRegistrationOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the ColorRegistrationOptimization
		/// </summary>
		public bool ColorRegistrationOptimization
		{
			// Backed by ColorRegistrationOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.ColorRegistrationOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.ColorRegistrationOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "ColorRegistrationOptimizationSupported" / "ColorRegistrationOptimization"
		
		#region Show/Set/Get "DrumBandingSupported" / "DrumBanding"
		/// <summary>
		/// This will return whether or not the "DrumBanding" feature is supported
		/// </summary>
		public bool DrumBandingSupported
		{
			// Bool from the capability tree for drum banding.
			get
			{
				return _mediaCapTreeObj.DrumBandingSupported;
			}
		}
		/// <summary>
		/// This will set the "DrumBanding"
		/// </summary>
		public bool DrumBanding
		{
			// Backed by DrumBandingEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.DrumBandingEnabled;
			}
			set
			{
				SetMediaDyn.DrumBandingEnabled = value;
			}
		}
		#endregion Show/Set/Get "DrumBandingSupported" / "DrumBanding"
		
		#region Show/Set/Get "ReTransferOptimizeSupported" / "ReTransferOptimize"
		/// <summary>
		/// This will return whether or not the "ReTransferOptimize" feature is supported
		/// </summary>
		public bool ReTransferOptimizeSupported
		{
			// Bool from the capability tree for the re-transfer optimisation.
			get
			{
				return _mediaCapTreeObj.ReTransferOptimizeSupported;
			}
		}
		/// <summary>
		/// This will set the "ReTransferOptimize"
		/// </summary>
		public bool ReTransferOptimize
		{
			// Backed by ReTransferOptimizeEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.ReTransferOptimizeEnabled;
			}
			set
			{
				SetMediaDyn.ReTransferOptimizeEnabled = value;
			}
		}
		#endregion Show/Set/Get "ReTransferOptimizeSupported" / "ReTransferOptimize"
		
		#region Show/Set/Get "Tray1ContaminationReductionSupported" / "Tray1ContaminationReduction"
		/// <summary>
		/// This will return whether or not the "Tray1ContaminationReduction" feature is supported
		/// </summary>
		public bool Tray1ContaminationReductionSupported
		{
			// Read from the capability tree, unlike Tray1OptimizeSupported, which is a constant
			// false.
			get
			{
				return _mediaCapTreeObj.Tray1ContaminationReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "Tray1ContaminationReduction"
		/// </summary>
		public bool Tray1ContaminationReduction
		{
			// Backed by Tray1ContaminationReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.Tray1ContaminationReductionEnabled;
			}
			set
			{
				SetMediaDyn.Tray1ContaminationReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "Tray1ContaminationReductionSupported" / "Tray1ContaminationReduction"
		
		#region Show/Set/Get "GlossStabilityOptimizationSupported" / "GlossStabilityOptimization"
		/// <summary>
		/// This will return whether or not the "GlossStabilityOptimization" feature is supported
		/// </summary>
		public bool GlossStabilityOptimizationSupported
		{
			// Bool from the capability tree for gloss stability optimisation.
			get
			{
				return _mediaCapTreeObj.GlossStabilityOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the "GlossStabilityOptimization"
		/// </summary>
		public bool GlossStabilityOptimization
		{
			// Backed by GlossStabilityOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.GlossStabilityOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.GlossStabilityOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "GlossStabilityOptimizationSupported" / "GlossStabilityOptimization"
		
		#region Show/Set/Get "LowLineVoltageOptimizationSupported" / "LowLineVoltageOptimization"
		/// <summary>
		/// This will return whether or not the "LowLineVoltageOptimization" feature is supported
		/// </summary>
		public bool LowLineVoltageOptimizationSupported
		{
			// Bool from the capability tree for low line voltage optimisation.
			get
			{
				return _mediaCapTreeObj.LowLineVoltageOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the "LowLineVoltageOptimization"
		/// </summary>
		public bool LowLineVoltageOptimization
		{
			// Backed by LowLineVoltageOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.LowLineVoltageOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.LowLineVoltageOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "LowLineVoltageOptimizationSupported" / "LowLineVoltageOptimization"
		
		#region Show/Set/Get "LowTemperatureEnvironmentOptimizationSupported" / "LowTemperatureEnvironmentOptimization"
		/// <summary>
		/// This will return whether or not the "LowTemperatureEnvironmentOptimization" feature is supported
		/// </summary>
		public bool LowTemperatureEnvironmentOptimizationSupported
		{
			// Bool from the capability tree for low temperature environment optimisation.
			get
			{
				return _mediaCapTreeObj.LowTemperatureEnvironmentOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the "LowTemperatureEnvironmentOptimization"
		/// </summary>
		public bool LowTemperatureEnvironmentOptimization
		{
			// Backed by LowTemperatureEnvironmentOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.LowTemperatureEnvironmentOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.LowTemperatureEnvironmentOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "LowTemperatureEnvironmentOptimizationSupported" / "LowTemperatureEnvironmentOptimization"
		
		#region Show/Set/Get "LightPaperWrapJamReductionSupported" / "LightPaperWrapJamReduction"
		/// <summary>
		/// This will return whether or not the "LightPaperWrapJamReduction" feature is supported
		/// </summary>
		public bool LightPaperWrapJamReductionSupported
		{
			// Bool from the capability tree for light paper wrap jam reduction.
			get
			{
				return _mediaCapTreeObj.LightPaperWrapJamReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "LightPaperWrapJamReduction"
		/// </summary>
		public bool LightPaperWrapJamReduction
		{
			// Backed by LightPaperWrapJamReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.LightPaperWrapJamReductionEnabled;
			}
			set
			{
				SetMediaDyn.LightPaperWrapJamReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "LightPaperWrapJamReductionSupported" / "LightPaperWrapJamReduction"
		
		#region Show/Set/Get "GlossPaperOrTransparencyWrapJamReductionSupported" / "GlossPaperOrTransparencyWrapJamReduction"
		/// <summary>
		/// This will return whether or not the "GlossPaperOrTransparencyWrapJamReduction" feature is supported
		/// </summary>
		public bool GlossPaperOrTransparencyWrapJamReductionSupported
		{
			// Bool from the capability tree for gloss paper or transparency wrap jam reduction.
			get
			{
				return _mediaCapTreeObj.GlossPaperOrTransparencyWrapJamReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "GlossPaperOrTransparencyWrapJamReduction"
		/// </summary>
		public bool GlossPaperOrTransparencyWrapJamReduction
		{
			// Backed by GlossPaperOrTransparencyWrapJamReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.GlossPaperOrTransparencyWrapJamReductionEnabled;
			}
			set
			{
				SetMediaDyn.GlossPaperOrTransparencyWrapJamReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "GlossPaperOrTransparencyWrapJamReductionSupported" / "GlossPaperOrTransparencyWrapJamReduction"
		
		#region Show/Set/Get "LowCoverageDrumCleaningOptimizationSupported" / "LowCoverageDrumCleaningOptimization"
		/// <summary>
		/// This will return whether or not the "LowCoverageDrumCleaningOptimization" feature is supported
		/// </summary>
		public bool LowCoverageDrumCleaningOptimizationSupported
		{
			// Bool from the capability tree for low coverage drum cleaning optimisation.
			get
			{
				return _mediaCapTreeObj.LowCoverageDrumCleaningOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the "LowCoverageDrumCleaningOptimization"
		/// </summary>
		public bool LowCoverageDrumCleaningOptimization
		{
			// Backed by LowCoverageDrumCleaningOptimizationEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.LowCoverageDrumCleaningOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.LowCoverageDrumCleaningOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "LowCoverageDrumCleaningOptimizationSupported" / "LowCoverageDrumCleaningOptimization"
		
		#region Show/Set/Get "MonochromeBandingReductionSupported" / "MonochromeBandingReduction"
		/// <summary>
		/// This will return whether or not the "MonochromeBandingReduction" feature is supported
		/// </summary>
		public bool MonochromeBandingReductionSupported
		{
			// Bool from the capability tree for monochrome banding reduction.
			get
			{
				return _mediaCapTreeObj.MonochromeBandingReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "MonochromeBandingReduction"
		/// </summary>
		public bool MonochromeBandingReduction
		{
			// Backed by MonochromeBandingReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.MonochromeBandingReductionEnabled;
			}
			set
			{
				SetMediaDyn.MonochromeBandingReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "MonochromeBandingReductionSupported" / "MonochromeBandingReduction"
		
		#region Show/Set/Get "TransferMottleReductionSupported" / "TransferMottleReduction"
		/// <summary>
		/// This will return whether or not the "TransferMottleReduction" feature is supported
		/// </summary>
		public bool TransferMottleReductionSupported
		{
			// Bool from the capability tree for transfer mottle reduction; separate from
			// MottlePreventionSupported, which is a constant false.
			get
			{
				return _mediaCapTreeObj.TransferMottleReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "TransferMottleReduction"
		/// </summary>
		public bool TransferMottleReduction
		{
			// Backed by TransferMottleReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.TransferMottleReductionEnabled;
			}
			set
			{
				SetMediaDyn.TransferMottleReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "TransferMottleReductionSupported" / "TransferMottleReduction"
		
		#region Show/Set/Get "DuplexCondensationReductionSupported" / "DuplexCondensationReduction"
		/// <summary>
		/// This will return whether or not the "DuplexCondensationReduction" feature is supported
		/// </summary>
		public bool DuplexCondensationReductionSupported
		{
			// Bool from the capability tree for duplex condensation reduction.
			get
			{
				return _mediaCapTreeObj.DuplexCondensationReductionSupported;
			}
		}
		/// <summary>
		/// This will set the "DuplexCondensationReduction"
		/// </summary>
		public bool DuplexCondensationReduction
		{
			// Backed by DuplexCondensationReductionEnabled on the dynamic tree.
			get
			{
				return _mediaDynTreeObj.DuplexCondensationReductionEnabled;
			}
			set
			{
				SetMediaDyn.DuplexCondensationReductionEnabled = value;
			}
		}
		#endregion Show/Set/Get "DuplexCondensationReductionSupported" / "DuplexCondensationReduction"
		
		#region Show/Set/Get "HighCoverageContinousPrintOptimizationSupported" / "HighCoverageContinousPrintOptimization"
		/// <summary>
		/// This will return whether or not the "HighCoverageContinousPrintOptimization" feature is supported
		/// </summary>
		public bool HighCoverageContinousPrintOptimizationSupported
		{
			// The capability member is spelt HighCoverageContinousPrintOptimizationSupported,
			// matching this property's name.
			get
			{
				return _mediaCapTreeObj.HighCoverageContinousPrintOptimizationSupported;
			}
		}
		/// <summary>
		/// This will set the "HighCoverageContinousPrintOptimization"
		/// </summary>
		public bool HighCoverageContinousPrintOptimization
		{
			get
			{
				// The dynamic member is spelt HighCoverageContinuousPrintingOptimizationEnabled,
				// differently from the capability member, so each name has to follow its own tree
				// class when edited.
				return _mediaDynTreeObj.HighCoverageContinuousPrintingOptimizationEnabled;
			}
			set
			{
				SetMediaDyn.HighCoverageContinuousPrintingOptimizationEnabled = value;
			}
		}
		#endregion Show/Set/Get "HighCoverageContinousPrintOptimizationSupported" / "HighCoverageContinousPrintOptimization"

		#region Show/Set/Get "TalcPaperOptimizeSupported" / "TalcPaperOptimize"
		/// <summary>
		/// This will return whether or not the TalcPaperOptimizes feature is supported
		/// </summary>
        public bool TalcPaperOptimizeSupported
        {
            get
            {
                // Constant false, so the TalcPaperOptimize accessors below are never meant to be
                // reached.
                return false;
            }
        }
		/// <summary>
		/// This will set the TalcPaperOptimize
		/// </summary>
        public bool TalcPaperOptimize
        {
			get
			{
				// Throws on read; there is no dynamic-tree member behind this feature in this
				// class.
				throw new NotSupportedException ( "TalcPaperOptimize not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "TalcPaperOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "TalcPaperOptimizeSupported" / "TalcPaperOptimize"

		#region Show/Set/Get "Background1OptimizeSupported" / "Background1Optimize"
		/// <summary>
		/// This will return whether or not the Background1Optimizes feature is supported
		/// </summary>
        public bool Background1OptimizeSupported
        {
            get
            {
                // Constant false; Background1Optimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the Background1Optimize
		/// </summary>
        public bool Background1Optimize
        {
			get
			{
				throw new NotSupportedException ( "Background1Optimize not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "Background1Optimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "Background1OptimizeSupported" / "Background1Optimize"

		#region Show/Set/Get "Background2OptimizeSupported" / "Background2Optimize"
		/// <summary>
		/// This will return whether or not the Background2Optimizes feature is supported
		/// </summary>
        public bool Background2OptimizeSupported
        {
            get
            {
                // Constant false; Background2Optimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the Background2Optimize
		/// </summary>
        public bool Background2Optimize
        {
			get
			{
				throw new NotSupportedException ( "Background2Optimize not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "Background2Optimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "Background2OptimizeSupported" / "Background2Optimize"

		#region Show/Set/Get "BackgroundToner2Supported" / "BackgroundToner2"
		/// <summary>
		/// This will return whether or not the BackgroundToner2Optimizes feature is supported
		/// </summary>
        public bool BackgroundToner2Supported
        {
            get
            {
                // Constant false; BackgroundToner2 throws on both get and set, independently of
                // the supported BackgroundToner feature.
                return false;
            }
        }
		/// <summary>
		/// This will set the BackgroundToner2Optimize
		/// </summary>
        public bool BackgroundToner2
        {
			get
			{
				throw new NotSupportedException ( "BackgroundToner2 not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "BackgroundToner2 not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "BackgroundToner2Supported" / "BackgroundToner2"

		#region Show/Set/Get "BeltContactOptimizeSupported" / "BeltContactOptimize"
		/// <summary>
		/// This will return whether or not the BeltContactOptimizes feature is supported
		/// </summary>
        public bool BeltContactOptimizeSupported
        {
            get
            {
                // Constant false; BeltContactOptimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the BeltContactOptimize
		/// </summary>
        public bool BeltContactOptimize
        {
			get
			{
				throw new NotSupportedException ( "BeltContactOptimize not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "BeltContactOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "BeltContactOptimizeSupported" / "BeltContactOptimize"

		#region Show/Set/Get "ExtraCleaningSupported" / "ExtraCleaning"
		/// <summary>
		/// This will return whether or not the ExtraCleaning feature is supported
		/// </summary>
        public bool ExtraCleaningSupported
        {
            get
            {
                // Constant false; ExtraCleaning throws on both get and set and is unrelated to
                // ExtraDrumCleaning.
                return false;
            }
        }
		/// <summary>
		/// This will set the ExtraCleaning
		/// </summary>
        public bool ExtraCleaning
        {
			get
			{
				throw new NotSupportedException ( "ExtraCleaning not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "ExtraCleaning not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "ExtraCleaningSupported" / "ExtraCleaning"

		#region Show/Set/Get "FuserTempOptimizeSupported" / "FuserTempOptimize"
		/// <summary>
		/// This will return whether or not the FuserTempOptimize feature is supported
		/// </summary>
        public bool FuserTempOptimizeSupported
        {
            get
            {
                // Constant false; FuserTempOptimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the FuserTempOptimize
		/// </summary>
        public bool FuserTempOptimize
        {
			get
			{
				throw new NotSupportedException ( "FuserTempOptimize not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "FuserTempOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "FuserTempOptimizeSupported" / "FuserTempOptimize"

		#region Show/Set/Get "HeavyMediaOptimizeSupported" / "HeavyMediaOptimize"
		/// <summary>
		/// This will return whether or not the HeavyMediaOptimize feature is supported
		/// </summary>
        public bool HeavyMediaOptimizeSupported
        {
            get
            {
                // Constant false; HeavyMediaOptimize throws, though the heavy media type itself is
                // queried through HeavyMediaTypeSupported.
                return false;
            }
        }
		/// <summary>
		/// This will set the HeavyMediaOptimize
		/// </summary>
        public bool HeavyMediaOptimize
        {
			get
			{
				throw new NotSupportedException ( "HeavyMediaOptimize not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "HeavyMediaOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "HeavyMediaOptimizeSupported" / "HeavyMediaOptimize"

		#region Show/Set/Get "LongPaperOptimizeSupported" / "LongPaperOptimize"
		/// <summary>
		/// This will return whether or not the LongPaperOptimize feature is supported
		/// </summary>
        public bool LongPaperOptimizeSupported
        {
            get
            {
                // Constant false; LongPaperOptimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the LongPaperOptimize
		/// </summary>
        public bool LongPaperOptimize
        {
			get
			{
				throw new NotSupportedException ( "LongPaperOptimize not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "LongPaperOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "LongPaperOptimizeSupported" / "LongPaperOptimize"

		#region Show/Set/Get "MottlePreventionSupported" / "MottlePrevention"
		/// <summary>
		/// This will return whether or not the MottlePrevention feature is supported
		/// </summary>
        public bool MottlePreventionSupported
        {
            get
            {
                // Constant false; MottlePrevention throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the MottlePrevention
		/// </summary>
        public bool MottlePrevention
        {
			get
			{
				throw new NotSupportedException ( "MottlePrevention not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "MottlePrevention not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "MottlePreventionSupported" / "MottlePrevention"

		#region Show/Set/Get "PreRotationOptimizeSupported" / "PreRotationOptimize"
		/// <summary>
		/// This will return whether or not the PreRotationOptimize feature is supported
		/// </summary>
        public bool PreRotationOptimizeSupported
        {
            get
            {
                // Constant false; PreRotationOptimize throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the PreRotationOptimize
		/// </summary>
        public bool PreRotationOptimize
        {
			get
			{
				throw new NotSupportedException ( "PreRotationOptimize not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "PreRotationOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "PreRotationOptimizeSupported" / "PreRotationOptimize"

		#region Show/Set/Get "TrailingEdgeFullSupported" / "TrailingEdgeFull"
		/// <summary>
		/// This will return whether or not the TrailingEdgeFull feature is supported
		/// </summary>
        public bool TrailingEdgeFullSupported
        {
            get
            {
                // Constant false; TrailingEdgeFull throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the TrailingEdgeFull
		/// </summary>
        public bool TrailingEdgeFull
        {
			get
			{
				throw new NotSupportedException ( "TrailingEdgeFull not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "TrailingEdgeFull not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "TrailingEdgeFullSupported" / "TrailingEdgeFull"

		#region Show/Set/Get "TrailingEdgeHalfSupported" / "TrailingEdgeHalf"
		/// <summary>
		/// This will return whether or not the TrailingEdgeHalf feature is supported
		/// </summary>
        public bool TrailingEdgeHalfSupported
        {
            get
            {
                // Constant false; TrailingEdgeHalf throws on both get and set.
                return false;
            }
        }
		/// <summary>
		/// This will set the TrailingEdgeHalf
		/// </summary>
        public bool TrailingEdgeHalf
        {
			get
			{
				throw new NotSupportedException ( "TrailingEdgeHalf not supported for LEDM products" );
			}
			set
			{
				throw new NotSupportedException ( "TrailingEdgeHalf not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "TrailingEdgeHalfSupported" / "TrailingEdgeHalf"

		#region Show/Set/Get "TransparencyOptimizeSupported" / "TransparencyOptimize"
		/// <summary>
		/// This will return whether or not the TransparencyOptimizes feature is supported
		/// </summary>
        public bool TransparencyOptimizeSupported
        {
            get
            {
                // Constant false for the optimisation feature, while
                // TransparencyMediaTypeSupported separately asks the device about the
                // transparencyColorLaser media type.
                return false;
            }
        }
		/// <summary>
		/// This will set the TransparencyOptimize
		/// </summary>
        public bool TransparencyOptimize
        {
			get
			{
				throw new NotSupportedException ( "TransparencyOptimize not supported for LEDM products" );
			
			}
			set
			{
				throw new NotSupportedException ( "TransparencyOptimize not supported for LEDM products" );
			}
		}
		#endregion Show/Set/Get "TransparencyOptimizeSupported" / "TransparencyOptimize"
        
		#region Show/Set/Get "TransferBeltCleaningSupported" / "TransferBeltCleaning"
		/// <summary>
		/// This will return whether or not the "TransferBeltCleaning" feature is supported
		/// </summary>
		public bool TransferBeltCleaningSupported
		{
			get
			{
				// Presence test: a non-null TransferBeltCleaningSupport means supported. The same
				// member feeds TransferBeltCleaningList, so this flag being true is what gives
				// that list real input.
				if ( _mediaCapTreeObj.TransferBeltCleaningSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltCleaningSupported" / "TransferBeltCleaning"
        
		#region Show/Set/Get "TransferBeltCleaningVoltageSupported" / "TransferBeltCleaningVoltage"
		/// <summary>
		/// This will return whether or not the "TransferBeltCleaningVoltage" feature is supported
		/// </summary>
		public bool TransferBeltCleaningVoltageSupported
		{
			get
			{
				// Presence test on TransferBeltCleaningVoltageSupport, the source of
				// TransferBeltCleaningVoltageList.
				if ( _mediaCapTreeObj.TransferBeltCleaningVoltageSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltCleaningVoltageSupported" / "TransferBeltCleaningVoltage"
        
		#region Show/Set/Get "TransferBeltVoltageCSupported" / "TransferBeltVoltageC"
		/// <summary>
		/// This will return whether or not the "TransferBeltVoltageC" feature is supported
		/// </summary>
		public bool TransferBeltVoltageCSupported
		{
			get
			{
				// Presence test on TransferBeltVoltageCSupport, the source of
				// TransferBeltVoltageCList.
				if ( _mediaCapTreeObj.TransferBeltVoltageCSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltVoltageCSupported" / "TransferBeltVoltageC"
        
		#region Show/Set/Get "TransferBeltVoltageKSupported" / "TransferBeltVoltageK"
		/// <summary>
		/// This will return whether or not the "TransferBeltVoltageK" feature is supported
		/// </summary>
		public bool TransferBeltVoltageKSupported
		{
			get
			{
				// Presence test on TransferBeltVoltageKSupport, the source of
				// TransferBeltVoltageKList.
				if ( _mediaCapTreeObj.TransferBeltVoltageKSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltVoltageKSupported" / "TransferBeltVoltageK"
        
		#region Show/Set/Get "TransferBeltVoltageMSupported" / "TransferBeltVoltageM"
		/// <summary>
		/// This will return whether or not the "TransferBeltVoltageM" feature is supported
		/// </summary>
		public bool TransferBeltVoltageMSupported
		{
			get
			{
				// Presence test on TransferBeltVoltageMSupport, the source of
				// TransferBeltVoltageMList.
				if ( _mediaCapTreeObj.TransferBeltVoltageMSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltVoltageMSupported" / "TransferBeltVoltageM"
        
		#region Show/Set/Get "TransferBeltVoltageYSupported" / "TransferBeltVoltageY"
		/// <summary>
		/// This will return whether or not the "TransferBeltVoltageY" feature is supported
		/// </summary>
		public bool TransferBeltVoltageYSupported
		{
			get
			{
				// Presence test on TransferBeltVoltageYSupport, the source of
				// TransferBeltVoltageYList.
				if ( _mediaCapTreeObj.TransferBeltVoltageYSupport != null )
				{
					return true;
				}
				return false;
			}
		}
		#endregion Show/Set/Get "TransferBeltVoltageYSupported" / "TransferBeltVoltageY"
        
        /// <summary>
        /// Each media-type flag asks the capability tree about one device keyword. The keyword
        /// passed here, plain, is the same literal that GetPlainMediaTypeSetting reads and
        /// SetPlainMediaTypeSetting writes, so the three must change together.
        /// </summary>
        public bool ExtendedPlainMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "plain" );
            }
        }

        /// <summary>
        /// The device keyword differs from the property name here; lookups use BeldaFen90gsm, the
        /// same literal used by the HPMatte90g get and set methods.
        /// </summary>
        public bool HPMatte90gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "BeldaFen90gsm" );
            }
        }

        /// <summary>
        /// Uses HPColorLaser105gsm, shared with GetHPMatte105gMediaTypeSetting and
        /// SetHPMatte105gMediaTypeSetting.
        /// </summary>
        public bool HPMatte105gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPColorLaser105gsm" );
            }
        }

        /// <summary>
        /// Uses HPMatte120gsm, shared with the HPMatte120g get and set methods.
        /// </summary>
        public bool HPMatte120gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPMatte120gsm" );
            }
        }
        /// <summary>
        /// Uses HPMatte160gsm, shared with the HPMatte160g get and set methods.
        /// </summary>
        public bool HPMatte160gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPMatte160gsm" );
            }
        }

        /// <summary>
        /// Uses HPMatteCover200gsm; the matching get and set methods are named HPMatte200g, not
        /// HPCover.
        /// </summary>
        public bool HPCoverMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPMatteCover200gsm" );
            }
        }
        /// <summary>
        /// Uses HPMattePhoto, shared with the HPMattePhoto get and set methods.
        /// </summary>
        public bool HPMattePhotoMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPMattePhoto" );
            }
        }

        /// <summary>
        /// Uses HPGlossy130gsm, shared with the HPGlossy130g get and set methods.
        /// </summary>
        public bool HPGlossy130gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPGlossy130gsm" );
            }
        }

        /// <summary>
        /// Uses HPGlossy160gsm, shared with the HPGlossy160g get and set methods.
        /// </summary>
        public bool HPGlossy160gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPGlossy160gsm" );
            }
        }
        /// <summary>
        /// Uses HPTrifoldBrochureGlossy, shared with the HPTriGlossy160g get and set methods.
        /// </summary>
        public bool HPTriGlossy160gMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPTrifoldBrochureGlossy" );
            }
        }

        /// <summary>
        /// Uses HPGlossPhoto220gsm; the matching get and set methods are named HPGlossy220g.
        /// </summary>
        public bool HPGlossyPhotoMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPGlossPhoto220gsm" );
            }
        }
        /// <summary>
        /// Uses HPPhoto; the matching get and set methods are named HPPhoto220g.
        /// </summary>
        public bool HPPhotoMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPPhoto" );
            }
        }
        /// <summary>
        /// Uses HPPhotoPlus; the matching get and set methods are named HPPhotoPlus220g.
        /// </summary>
        public bool HPPhotoPlusMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPPhotoPlus" );
            }
        }
        /// <summary>
        /// Uses light; the matching get and set methods are named Light60_74g.
        /// </summary>
        public bool LightMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "light" );
            }
        }
        /// <summary>
        /// Uses intermediate, shared with the Intermediate get and set methods.
        /// </summary>
        public bool IntermediateMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "intermediate" );
            }
        }
        /// <summary>
        /// Uses midweight (lower-case w); the matching methods are named MidWeight96_110g.
        /// </summary>
        public bool MidWeightMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "midweight" );
            }
        }
        /// <summary>
        /// Uses heavy; the matching methods are named Heavy111_130g.
        /// </summary>
        public bool HeavyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "heavy" );
            }
        }
        /// <summary>
        /// Uses extraHeavy; the matching methods are named ExtraHeavy131_175g.
        /// </summary>
        public bool ExtraHeavyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "extraHeavy" );
            }
        }

        /// <summary>
        /// Uses heavyGlossy; the matching methods are named HeavyGlossy111_130g.
        /// </summary>
        public bool HeavyGlossMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "heavyGlossy" );
            }
        }
        /// <summary>
        /// Uses extraHeavyGloss; the matching methods are named XHvyGlossy131_175g.
        /// </summary>
        public bool XtraHeavyGlossyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "extraHeavyGloss" );
            }
        }
        /// <summary>
        /// Uses cardstockGlossy; the matching methods are named CardGlossy176_220g, and the keyword
        /// differs in case from cardStock used below.
        /// </summary>
        public bool CardGlossyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "cardstockGlossy" );
            }
        }
        /// <summary>
        /// Uses transparencyColorLaser, shared with the Transparency get and set methods.
        /// </summary>
        public bool TransparencyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "transparencyColorLaser" );
            }
        }
        /// <summary>
        /// Uses labels, shared with the Labels get and set methods.
        /// </summary>
        public bool LabelsMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "labels" );
            }
        }
        /// <summary>
        /// Uses stationery-letterhead, hyphen included, shared with the Letterhead get and set
        /// methods.
        /// </summary>
        public bool LetterheadMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "stationery-letterhead" );
            }
        }
        /// <summary>
        /// Uses envelope, shared with the Envelope get and set methods.
        /// </summary>
        public bool EnvelopeMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "envelope" );
            }
        }
        /// <summary>
        /// Uses heavyEnvelope, shared with the HeavyEnvelope get and set methods.
        /// </summary>
        public bool HeavyEnvelopeMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "heavyEnvelope" );
            }
        }
        /// <summary>
        /// Uses stationery-preprinted, shared with the Preprinted get and set methods.
        /// </summary>
        public bool PreprintedMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "stationery-preprinted" );
            }
        }
        /// <summary>
        /// Uses stationery-prepunched, shared with the Prepunched get and set methods.
        /// </summary>
        public bool PrepunchedMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "stationery-prepunched" );
            }
        }
        /// <summary>
        /// Uses color, shared with the Colored get and set methods.
        /// </summary>
        public bool ColoredMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "color" );
            }
        }
        /// <summary>
        /// Uses bond, shared with the Bond get and set methods.
        /// </summary>
        public bool BondMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "bond" );
            }
        }
        /// <summary>
        /// Uses recycled, shared with the Recycled get and set methods.
        /// </summary>
        public bool RecycledMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "recycled" );
            }
        }
        /// <summary>
        /// Uses rough, shared with the Rough get and set methods.
        /// </summary>
        public bool RoughMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "rough" );
            }
        }
        /// <summary>
        /// Uses heavyRough, shared with the HeavyRough get and set methods.
        /// </summary>
        public bool HeavyRoughMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "heavyRough" );
            }
        }
        /// <summary>
        /// Uses cardStock (capital S), shared with the CardStock get and set methods.
        /// </summary>
        public bool CardStockMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "cardStock" );
            }
        }
        /// <summary>
        /// Uses lightglossy. GetLightGlossyMediaTypeSetting and its list method throw
        /// NotSupportedException whatever this flag reports.
        /// </summary>
        public bool LightGlossyMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "lightglossy" );
            }
        }
        /// <summary>
        /// Uses glossy, shared with the Glossy get and set methods.
        /// </summary>
        public bool GlossMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "glossy" );
            }
        }
        /// <summary>
        /// Uses vellum, shared with the Vellum get and set methods.
        /// </summary>
        public bool VellumMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "vellum" );
            }
        }
        /// <summary>
        /// Uses toughPaper; the matching methods are named HPTough.
        /// </summary>
        public bool ToughMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "toughPaper" );
            }
        }
        /// <summary>
        /// The device may report this media type, but GetHPPremiumCoverMediaTypeSetting and its
        /// list method throw regardless; only the set method writes HPPremiumCover.
        /// </summary>
        public bool HPPremiumCoverMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPPremiumCover" );
            }
        }
        /// <summary>
        /// As with HPPremiumCover, the get and list methods throw regardless of this flag; only the
        /// set method writes HPPremiumPlusPhoto.
        /// </summary>
        public bool HPPremiumPlusPhotoMediaTypeSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPPremiumPlusPhoto" );
            }
        }
        /// <summary>
        /// Uses HPGlossy120gsm; the matching methods are named HPSoftGloss120g.
        /// </summary>
        public bool HPSoftGloss120gSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "HPGlossy120gsm" );
            }
        }
        /// <summary>
        /// Uses filmOpaque, shared with the OpaqueFilm get and set methods.
        /// </summary>
        public bool OpaqueFilmSupported
        {
            get
            {
                return _mediaCapTreeObj.ExtendedMediaTypeSupported ( "filmOpaque" );
            }
        }

        /// <summary>
        /// Every media getter works in two steps. GetPrintModeSetting picks the dynamic-tree slot
        /// for the mode and reads this media's keyword, then GetMappedString turns it into page
        /// text through _ledmStringMap. For example, Normal with filmOpaque reads slot
        /// printModeSetting for media filmOpaque. An unrecognised mode makes the first step return
        /// null, which is then passed on to the mapping call.
        /// </summary>
        public string GetOpaqueFilmMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "filmOpaque", printModeType ), _ledmStringMap );
			
        }
        /// <summary>
        /// Reads the HPGlossy120gsm entry, the keyword HPSoftGloss120gSupported checks.
        /// </summary>
        public string GetHPSoftGloss120gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPGlossy120gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Throws for every call, even when HPPremiumPlusPhotoMediaTypeSupported is true, because
        /// that flag queries the capability tree on its own.
        /// </summary>
        public string GetHPPremiumPlusPhotoMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetHPPremiumPlusPhotoMediaTypeSetting NOT Supported on LEDM" );
        }

        /// <summary>
        /// Throws for every call, independent of HPPremiumCoverMediaTypeSupported.
        /// </summary>
        public string GetHPPremiumCoverMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetHPPremiumCoverMediaTypeSetting NOT Supported on LEDM" );
        }

        /// <summary>
        /// Reads the glossy entry for the chosen mode slot and maps it for display.
        /// </summary>
        public string GetGlossyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "glossy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Throws for every call, independent of LightGlossyMediaTypeSupported.
        /// </summary>
        public string GetLightGlossyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetLightGlossyMediaTypeSetting NOT Supported on LEDM" );
        }

        /// <summary>
        /// Reads the intermediate entry.
        /// </summary>
        public string GetIntermediateMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "intermediate", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPMattePhoto entry.
        /// </summary>
        public string GetHPMattePhotoMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPMattePhoto", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the plain entry; the Walkup mode, for instance, resolves to slot
        /// walkupPrintModeSetting.
        /// </summary>
        public string GetPlainMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "plain", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the BeldaFen90gsm entry, the keyword behind HPMatte90gMediaTypeSupported.
        /// </summary>
        public string GetHPMatte90gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "BeldaFen90gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPColorLaser105gsm entry.
        /// </summary>
        public string GetHPMatte105gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPColorLaser105gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPMatte120gsm entry.
        /// </summary>
        public string GetHPMatte120gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPMatte120gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPMatte160gsm entry.
        /// </summary>
        public string GetHPMatte160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPMatte160gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPMatteCover200gsm entry, the keyword HPCoverMediaTypeSupported checks.
        /// </summary>
        public string GetHPMatte200gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPMatteCover200gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPGlossy130gsm entry.
        /// </summary>
        public string GetHPGlossy130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPGlossy130gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPGlossy160gsm entry.
        /// </summary>
        public string GetHPGlossy160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPGlossy160gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPTrifoldBrochureGlossy entry.
        /// </summary>
        public string GetHPTriGlossy160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPTrifoldBrochureGlossy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPGlossPhoto220gsm entry, the keyword HPGlossyPhotoMediaTypeSupported checks.
        /// </summary>
        public string GetHPGlossy220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPGlossPhoto220gsm", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPPhoto entry.
        /// </summary>
        public string GetHPPhoto220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPPhoto", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the HPPhotoPlus entry.
        /// </summary>
        public string GetHPPhotoPlus220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "HPPhotoPlus", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the light entry.
        /// </summary>
        public string GetLight60_74gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "light", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the midweight entry.
        /// </summary>
        public string GetMidWeight96_110gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "midweight", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the heavy entry.
        /// </summary>
        public string GetHeavy111_130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "heavy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the extraHeavy entry.
        /// </summary>
        public string GetExtraHeavy131_175gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "extraHeavy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the heavyGlossy entry.
        /// </summary>
        public string GetHeavyGlossy111_130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "heavyGlossy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the extraHeavyGloss entry.
        /// </summary>
        public string GetXHvyGlossy131_175gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "extraHeavyGloss", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the cardstockGlossy entry.
        /// </summary>
        public string GetCardGlossy176_220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "cardstockGlossy", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the transparencyColorLaser entry.
        /// </summary>
        public string GetTransparencyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "transparencyColorLaser", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the labels entry.
        /// </summary>
        public string GetLabelsMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "labels", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the stationery-letterhead entry.
        /// </summary>
        public string GetLetterheadMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "stationery-letterhead", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the envelope entry.
        /// </summary>
        public string GetEnvelopeMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "envelope", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the heavyEnvelope entry.
        /// </summary>
        public string GetHeavyEnvelopeMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "heavyEnvelope", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the stationery-preprinted entry.
        /// </summary>
        public string GetPreprintedMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "stationery-preprinted", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the stationery-prepunched entry.
        /// </summary>
        public string GetPrepunchedMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "stationery-prepunched", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the color entry.
        /// </summary>
        public string GetColoredMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "color", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the cardStock entry.
        /// </summary>
        public string GetCardStockMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "cardStock", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the bond entry.
        /// </summary>
        public string GetBondMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "bond", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the recycled entry.
        /// </summary>
        public string GetRecycledMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "recycled", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the rough entry.
        /// </summary>
        public string GetRoughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "rough", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the heavyRough entry.
        /// </summary>
        public string GetHeavyRoughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "heavyRough", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Reads the vellum entry.
        /// </summary>
        public string GetVellumMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "vellum", printModeType ), _ledmStringMap );
        }
        /// <summary>
        /// Reads the toughPaper entry.
        /// </summary>
        public string GetHPToughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedString ( GetPrintModeSetting ( "toughPaper", printModeType ), _ledmStringMap );
        }

        /// <summary>
        /// Every media setter runs the same steps. First the page string is reverse-mapped to a
        /// device keyword. Then SetPrintModeSetting stores it under the mode slot and media
        /// keyword. C# evaluates the receiver SetMediaDyn before the arguments, so the dynamic
        /// object is created even if GetPrintModeType then throws NotSupportedException for an
        /// unrecognised mode.
        /// </summary>
        public void SetPlainMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "plain", settingKeyWord );
        }

        /// <summary>
        /// Writes under BeldaFen90gsm, the keyword HPMatte90gMediaTypeSupported checks.
        /// </summary>
        public void SetHPMatte90gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "BeldaFen90gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPColorLaser105gsm.
        /// </summary>
        public void SetHPMatte105gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPColorLaser105gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPMatte120gsm.
        /// </summary>
        public void SetHPMatte120gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPMatte120gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPMatte160gsm.
        /// </summary>
        public void SetHPMatte160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPMatte160gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPMatteCover200gsm, the keyword HPCoverMediaTypeSupported checks.
        /// </summary>
        public void SetHPMatte200gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPMatteCover200gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPMattePhoto.
        /// </summary>
        public void SetHPMattePhotoMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPMattePhoto", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPGlossy130gsm.
        /// </summary>
        public void SetHPGlossy130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPGlossy130gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPGlossy160gsm.
        /// </summary>
        public void SetHPGlossy160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPGlossy160gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPTrifoldBrochureGlossy.
        /// </summary>
        public void SetHPTriGlossy160gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPTrifoldBrochureGlossy", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPGlossPhoto220gsm.
        /// </summary>
        public void SetHPGlossy220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPGlossPhoto220gsm", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPPhoto.
        /// </summary>
        public void SetHPPhoto220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPPhoto", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPPhotoPlus.
        /// </summary>
        public void SetHPPhotoPlus220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "HPPhotoPlus", settingKeyWord );
        }
        /// <summary>
        /// Writes under light.
        /// </summary>
        public void SetLight60_74gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "light", settingKeyWord );
        }
        /// <summary>
        /// Writes under intermediate.
        /// </summary>
        public void SetIntermediateMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "intermediate", settingKeyWord );
        }
        /// <summary>
        /// Writes under midweight.
        /// </summary>
        public void SetMidWeight96_110gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "midweight", settingKeyWord );
        }
        /// <summary>
        /// Writes under heavy.
        /// </summary>
        public void SetHeavy111_130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "heavy", settingKeyWord );
        }
        /// <summary>
        /// Writes under extraHeavy.
        /// </summary>
        public void SetExtraHeavy131_175gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "extraHeavy", settingKeyWord );
        }
        /// <summary>
        /// Writes under cardStock.
        /// </summary>
        public void SetCardStockMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "cardStock", settingKeyWord );
        }
        /// <summary>
        /// Writes under lightGlossy. Unlike the other light glossy members, which throw, this
        /// setter does store a value.
        /// </summary>
        public void SetLightGlossyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "lightGlossy", settingKeyWord );
        }

        /// <summary>
        /// Writes under glossy.
        /// </summary>
        public void SetGlossyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "glossy", settingKeyWord );
        }
        /// <summary>
        /// Writes under heavyGlossy.
        /// </summary>
        public void SetHeavyGlossy111_130gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "heavyGlossy", settingKeyWord );
        }

        /// <summary>
        /// Writes under extraHeavyGloss.
        /// </summary>
        public void SetXHvyGlossy131_175gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "extraHeavyGloss", settingKeyWord );
        }
        /// <summary>
        /// Writes under cardstockGlossy.
        /// </summary>
        public void SetCardGlossy176_220gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "cardstockGlossy", settingKeyWord );
        }
        /// <summary>
        /// Writes under transparencyColorLaser.
        /// </summary>
        public void SetTransparencyMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "transparencyColorLaser", settingKeyWord );
        }
        /// <summary>
        /// Writes under labels.
        /// </summary>
        public void SetLabelsMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "labels", settingKeyWord );
        }
        /// <summary>
        /// Writes under HPPremiumCover even though the matching get and list methods throw, so a
        /// value set here cannot be read back through this class.
        /// </summary>
        public void SetHPPremiumCoverMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting(GetPrintModeType ( printModeType ), "HPPremiumCover", settingKeyWord );        
        }
        /// <summary>
        /// Writes under HPPremiumPlusPhoto; as with HPPremiumCover, the matching get and list
        /// methods throw.
        /// </summary>
        public void SetHPPremiumPlusPhotoMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting(GetPrintModeType ( printModeType ), "HPPremiumPlusPhoto", settingKeyWord );        
        }
        /// <summary>
        /// Writes under HPGlossy120gsm.
        /// </summary>
        public void SetHPSoftGloss120gMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting(GetPrintModeType ( printModeType ), "HPGlossy120gsm", settingKeyWord );        
        }
        /// <summary>
        /// Writes under filmOpaque.
        /// </summary>
        public void SetOpaqueFilmMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "filmOpaque", settingKeyWord );
        }
        /// <summary>
        /// Writes under stationery-letterhead.
        /// </summary>
        public void SetLetterheadMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "stationery-letterhead", settingKeyWord );
        }

        /// <summary>
        /// Writes under envelope.
        /// </summary>
        public void SetEnvelopeMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "envelope", settingKeyWord );
        }

        /// <summary>
        /// Writes under heavyEnvelope.
        /// </summary>
        public void SetHeavyEnvelopeMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "heavyEnvelope", settingKeyWord );
        }

        /// <summary>
        /// Writes under stationery-preprinted.
        /// </summary>
        public void SetPreprintedMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "stationery-preprinted", settingKeyWord );
        }

        /// <summary>
        /// Writes under stationery-prepunched.
        /// </summary>
        public void SetPrepunchedMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "stationery-prepunched", settingKeyWord );
        }

        /// <summary>
        /// Writes under color.
        /// </summary>
        public void SetColoredMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "color", settingKeyWord );
        }

        /// <summary>
        /// Writes under bond.
        /// </summary>
        public void SetBondMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "bond", settingKeyWord );
        }

        /// <summary>
        /// Writes under recycled.
        /// </summary>
        public void SetRecycledMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "recycled", settingKeyWord );
        }

        /// <summary>
        /// Writes under rough.
        /// </summary>
        public void SetRoughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "rough", settingKeyWord );
        }

        /// <summary>
        /// Writes under vellum.
        /// </summary>
        public void SetVellumMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "vellum", settingKeyWord );
        }

        /// <summary>
        /// Writes under heavyRough.
        /// </summary>
        public void SetHeavyRoughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "heavyRough", settingKeyWord );
        }

        /// <summary>
        /// Writes under toughPaper.
        /// </summary>
        public void SetHPToughMediaTypeSetting ( UiExtendedPrintModeTypes printModeType, string value )
        {
			string settingKeyWord	= GetReverseMappedString ( value, _ledmStringMap );

            SetMediaDyn.SetPrintModeSetting ( GetPrintModeType ( printModeType ), "toughPaper", settingKeyWord );
        }
		
        /// <summary>
        /// The offered values depend only on the print mode: ExtendedPrintModeSettings returns the
        /// capability tree's array for that mode slot, and GetMappedEnumerationList converts it
        /// with _ledmStringMap. Every non-throwing media list method below makes this same call, so
        /// for a given mode they all return the same list whatever the media type.
        /// </summary>
        public ArrayList GetOpaqueFilmMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        /// <summary>
        /// Same list as every other media type for this mode.
        /// </summary>
        public ArrayList GetHPSoftGloss120gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        /// <summary>
        /// Throws for every call, matching GetHPPremiumPlusPhotoMediaTypeSetting.
        /// </summary>
        public ArrayList GetHPPremiumPlusPhotoMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetHPPremiumPlusPhotoMediaTypeSettingsList Not supported on LEDM" );
        }

        /// <summary>
        /// Throws for every call, matching GetHPPremiumCoverMediaTypeSetting.
        /// </summary>
        public ArrayList GetHPPremiumCoverMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetHPPremiumCoverMediaTypeSettingsList Not supported on LEDM" );
        }

        /// <summary>
        /// Same mode-only list as the other media types.
        /// </summary>
        public ArrayList GetVellumMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetGlossyMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        /// <summary>
        /// Throws for every call; the exception message names GetLightGlossyMediaTypeList rather
        /// than the method's own name.
        /// </summary>
        public ArrayList GetLightGlossyMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
            throw new NotSupportedException ( "GetLightGlossyMediaTypeList Not supported on LEDM" );
        }

        public ArrayList GetIntermediateMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMattePhotoMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        /// <summary>
        /// For Normal this reads the capability array for slot printModeSetting; for an
        /// unrecognised mode ExtendedPrintModeSettings returns null and that null is passed to the
        /// mapping call.
        /// </summary>
        public ArrayList GetPlainMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMatte90gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMatte105gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMatte120gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMatte160gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPMatte200gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPGlossy130gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPGlossy160gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPTriGlossy160gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPGlossy220gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPPhoto220gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPPhotoPlus220gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetLight60_74gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetMidWeight96_110gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHeavy111_130gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetExtraHeavy131_175gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHeavyGlossy111_130gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetCardStockMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetXHvyGlossy131_175gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetCardGlossy176_220gMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetTransparencyMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetLabelsMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetLetterheadMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetEnvelopeMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHeavyEnvelopeMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetPreprintedMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetPrepunchedMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetColoredMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetBondMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetRecycledMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetRoughMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHeavyRoughMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        public ArrayList GetHPToughPaperMediaTypeSettingsList ( UiExtendedPrintModeTypes printModeType )
        {
			return GetMappedEnumerationList ( ExtendedPrintModeSettings ( printModeType ), _ledmStringMap, true );
        }

        /// <summary>
        /// Asks the manager to reset the resource at ResetExtendedPrintModeSettingsUrl from the
        /// capability tree. The explicit cast throws InvalidCastException if ObjectManager is not
        /// an LedmXmlObjectManager. The dynamic object held here is not cleared, so values read
        /// earlier may no longer match the device after the reset.
        /// </summary>
        public void RestoreExtendedPrintModes ()
        {
			( (LedmXmlObjectManager) ObjectManager ).ResetResource ( _mediaCapTreeObj.ResetExtendedPrintModeSettingsUrl );
        }
        /// <summary>
        /// This will get/set whether or not the extra drum cleaning print mode setting is enabled
        /// </summary>
        public bool ExtraDrumCleaningEnabled
        {
            // Reads the same dynamic member as ExtraDrumCleaning above, so the two properties
            // always agree.
            get
            {
                return _mediaDynTreeObj.ExtraDrumCleaningEnabled;
            }

            // Goes through SetMediaDyn like the other setters, so it creates the dynamic object on
            // first use in set mode.
            set
            {
				SetMediaDyn.ExtraDrumCleaningEnabled = value;
            }
        }
		/// <summary>
		/// This will set/get the "TransferBeltCleaning" print mode setting 
		/// </summary>
		public string TransferBeltCleaning
		{
			// The enum value's ToString gives its member name, which is then looked up in
			// _ledmStringMap for display.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltCleaningPrintModeSetting.ToString(), _ledmStringMap );
			}
			// Reverse-maps the page string to a keyword, then GetEnumeration turns it into a value
			// of TransferBeltCleaningPrintModeSetting. The cast assumes GetEnumeration returned
			// that type for the keyword.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltCleaningPrintModeSetting	=	(TransferBeltCleaningPrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltCleaningPrintModeSetting) );
			}
		}
		/// <summary>
		/// This will set/get the "TransferBeltCleaningVoltage" print mode setting 
		/// </summary>
		public string TransferBeltCleaningVoltage
		{
			// Same enum-name-to-page-string path as TransferBeltCleaning, on
			// TransferBeltCleaningVoltagePrintModeSetting.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltCleaningVoltagePrintModeSetting.ToString(), _ledmStringMap );
			}
			// Parses into TransferBeltVoltagePrintModeSetting, the enum also used by the Y, M, C
			// and K voltages, so all five voltage properties accept the same set of keywords.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltCleaningVoltagePrintModeSetting	=	(TransferBeltVoltagePrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltVoltagePrintModeSetting) );
			}
		}
		/// <summary>
		/// This will set/get the "TransferBeltVoltageY" print mode setting 
		/// </summary>
		public string TransferBeltVoltageY
		{
			// Reads TransferBeltVoltageY and maps its enum member name for display.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltVoltageY.ToString(), _ledmStringMap );
			}
			// Reverse-maps, parses into TransferBeltVoltagePrintModeSetting and stores the result
			// on the dynamic object.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltVoltageY	=	(TransferBeltVoltagePrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltVoltagePrintModeSetting) );
			}
		}
		/// <summary>
		/// This will set/get the "TransferBeltVoltageM" print mode setting 
		/// </summary>
		public string TransferBeltVoltageM
		{
			// Reads TransferBeltVoltageM and maps its enum member name for display.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltVoltageM.ToString(), _ledmStringMap );
			}
			// Same reverse-map and parse path as TransferBeltVoltageY, stored on the M voltage.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltVoltageM	=	(TransferBeltVoltagePrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltVoltagePrintModeSetting) );
			}
		}
		/// <summary>
		/// This will set/get the "TransferBeltVoltageC" print mode setting 
		/// </summary>
		public string TransferBeltVoltageC
		{
			// Reads TransferBeltVoltageC and maps its enum member name for display.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltVoltageC.ToString(), _ledmStringMap );
			}
			// Same reverse-map and parse path, stored on the C voltage.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltVoltageC	=	(TransferBeltVoltagePrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltVoltagePrintModeSetting) );
			}
		}
		/// <summary>
		/// This will set/get the "TransferBeltVoltageK" print mode setting 
		/// </summary>
		public string TransferBeltVoltageK
		{
			// Reads TransferBeltVoltageK and maps its enum member name for display.
			get
			{
				return GetMappedString ( _mediaDynTreeObj.TransferBeltVoltageK.ToString(), _ledmStringMap );
			}
			// Same reverse-map and parse path, stored on the K voltage.
			set
			{
				string	tempVal					=	GetReverseMappedString ( value, _ledmStringMap );
				SetMediaDyn.TransferBeltVoltageK	=	(TransferBeltVoltagePrintModeSetting)GetEnumeration ( tempVal, typeof (TransferBeltVoltagePrintModeSetting) );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltCleaning" Supported settings
		/// </summary>
		public ArrayList TransferBeltCleaningList
		{
			// Built from TransferBeltCleaningSupport, the member whose non-null value makes
			// TransferBeltCleaningSupported true.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltCleaningSupport, _ledmStringMap, true );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltCleaningVoltage" Supported settings
		/// </summary>
		public ArrayList TransferBeltCleaningVoltageList
		{
			// Built from TransferBeltCleaningVoltageSupport, the member behind
			// TransferBeltCleaningVoltageSupported.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltCleaningVoltageSupport, _ledmStringMap, true );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltVoltageY" Supported settings
		/// </summary>
		public ArrayList TransferBeltVoltageYList
		{
			// Built from TransferBeltVoltageYSupport, the member behind
			// TransferBeltVoltageYSupported.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltVoltageYSupport, _ledmStringMap, true );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltVoltageM" Supported settings
		/// </summary>
		public ArrayList TransferBeltVoltageMList
		{
			// Built from TransferBeltVoltageMSupport, the member behind
			// TransferBeltVoltageMSupported.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltVoltageMSupport, _ledmStringMap, true );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltVoltageC" Supported settings
		/// </summary>
		public ArrayList TransferBeltVoltageCList
		{
			// Built from TransferBeltVoltageCSupport, the member behind
			// TransferBeltVoltageCSupported.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltVoltageCSupport, _ledmStringMap, true );
			}
		}
		/// <summary>
		/// This will return a list of the "TransferBeltVoltageK" Supported settings
		/// </summary>
		public ArrayList TransferBeltVoltageKList
		{
			// Built from TransferBeltVoltageKSupport, the member behind
			// TransferBeltVoltageKSupported.
			get
			{
				return GetMappedEnumerationList ( _mediaCapTreeObj.TransferBeltVoltageKSupport, _ledmStringMap, true );
			}
		}
        #endregion "EXTENDED PRINT MODES PAGE IMPLEMENTATION"
        /// <summary>
        /// Reads one media keyword from the dynamic tree, picking the slot by mode: Camera, Normal,
        /// UnAttended and Walkup each select their own ItemChoiceType. Any other mode falls through
        /// to return null rather than throwing, which differs from GetPrintModeType used by the
        /// setters. It dereferences _mediaDynTreeObj directly, so the dynamic object has to exist
        /// already.
        /// </summary>
        private string GetPrintModeSetting ( string mediaType, UiExtendedPrintModeTypes printModeType )
        {
            switch ( printModeType )
            {
                case UiExtendedPrintModeTypes.Camera:
                    // Camera values are read from the cameraPrintModeSetting slot.
                    return _mediaDynTreeObj.GetPrintModeSetting ( ItemChoiceType.cameraPrintModeSetting, mediaType );
                case UiExtendedPrintModeTypes.Normal:
                    // Normal maps to the slot named plainly printModeSetting, with no prefix.
                    return _mediaDynTreeObj.GetPrintModeSetting ( ItemChoiceType.printModeSetting, mediaType );
                case UiExtendedPrintModeTypes.UnAttended:
                    // UnAttended reads the unattendedPrintModeSetting slot.
                    return _mediaDynTreeObj.GetPrintModeSetting ( ItemChoiceType.unattendedPrintModeSetting, mediaType );
                case UiExtendedPrintModeTypes.Walkup:
                    // Walkup reads the walkupPrintModeSetting slot.
                    return _mediaDynTreeObj.GetPrintModeSetting ( ItemChoiceType.walkupPrintModeSetting, mediaType );
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// The same four-way mapping as GetPrintModeSetting, but returning the slot itself for
        /// setters. An unrecognised mode throws NotSupportedException, whose message includes the
        /// enum value's name.
        /// </summary>
        private ItemChoiceType GetPrintModeType ( UiExtendedPrintModeTypes printModeType )
        {
            switch ( printModeType )
            {
                case UiExtendedPrintModeTypes.Camera:
                    return ItemChoiceType.cameraPrintModeSetting;
                case UiExtendedPrintModeTypes.Normal:
                    return ItemChoiceType.printModeSetting;
                case UiExtendedPrintModeTypes.UnAttended:
                    return ItemChoiceType.unattendedPrintModeSetting;
                case UiExtendedPrintModeTypes.Walkup:
                    return ItemChoiceType.walkupPrintModeSetting;
                default:
                    // The string.Format call puts printModeType.ToString() into the message, so
                    // the exception text names the mode that was rejected.
                    throw new NotSupportedException ( string.Format ("UiElementMapper.UiExtendedPrintModeTypes type {0} not supported." , printModeType.ToString()));
            }
        }
        
        /// <summary>
        /// Returns the capability tree's array of allowed values for one mode slot, feeding every
        /// media settings list. Unrecognised modes fall through and return null, like
        /// GetPrintModeSetting.
        /// </summary>
        private Array ExtendedPrintModeSettings ( UiExtendedPrintModeTypes printModeType )
        {
            switch ( printModeType )
            {
                case UiExtendedPrintModeTypes.Camera:
                    // Camera uses the cameraPrintModeSetting slot, the same one GetPrintModeType
                    // picks for Camera writes.
                    return _mediaCapTreeObj.ExtendedPrintModeSettings ( ItemChoiceType.cameraPrintModeSetting );
                case UiExtendedPrintModeTypes.Normal:
                    // Normal uses printModeSetting, so the Normal list and the Normal values share
                    // one slot.
                    return _mediaCapTreeObj.ExtendedPrintModeSettings ( ItemChoiceType.printModeSetting );
                case UiExtendedPrintModeTypes.UnAttended:
                    // UnAttended uses unattendedPrintModeSetting.
                    return _mediaCapTreeObj.ExtendedPrintModeSettings ( ItemChoiceType.unattendedPrintModeSetting );
                case UiExtendedPrintModeTypes.Walkup:
                    // Walkup uses walkupPrintModeSetting.
                    return _mediaCapTreeObj.ExtendedPrintModeSettings ( ItemChoiceType.walkupPrintModeSetting );
                default:
					break;
			}
            return null;
        }

    }
}
