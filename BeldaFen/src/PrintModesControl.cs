/*
 * Defines a Windows Forms page that shows and edits a printer's print-mode settings. The page has
 * a panel of drop-down lists for each media type and single drop-downs for device-wide settings.
 * The device constructor connects the page to a ClientDevice: it stores the device, takes the
 * ViewProcessor kept on it, and uses that processor's StringFactory and a new DeviceStringMap to
 * build a ComboBoxEnumEntryMapper. It then calls ProcessUIElements(false) to fill the controls.
 * GetObjects separately fetches the device's PrintModes object into _printModes and puts any error
 * text into _error. The per-media lookup tables and change flags are instance state shared by all
 * members of this partial class.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using TMGDevelopment.Windows.Forms;

using Com.HP.App.HPAppTools;
using Com.HP.HPXML;

namespace BeldaFen
{
    public partial class PrintModesControl : UserControl, IToolBarItems, IPrintablePage, IRefreshable, INeedsHelp,IPageSwitch,IDeviceError
    {
        /// <summary>
        /// The device this page reads from. It stays null when the control is built through the
        /// parameterless constructor, so any member that uses it, GetObjects included, needs the
        /// device constructor to have run first.
        /// </summary>
        Com.HP.App.HPToolkit.HPDevice.ClientDevice _theDevice = null;
        /// <summary>
        /// Receives whatever text the out parameter of GetDynamicObject hands back in GetObjects.
        /// The device constructor resets it to null, so text found here after that point came from
        /// a later fetch.
        /// </summary>
        System.String _error = null;
        /// <summary>
        /// Device print-mode data, assigned only by GetObjects. It is null until that method runs,
        /// and casting a null result keeps it null, so readers must check for null before using it.
        /// </summary>
        Com.HP.HPXML.PLSXML.PrintModes _printModes = null;
        /// <summary>
        /// Lookup tables come five per media type: fusing, transfer, toner, duplex transfer and
        /// discharge. These match the five column labels (Label_Fusing, label_Transfer,
        /// label_Toner1, label_DuplexTransfer, label_Discharge) and each media panel's five combo
        /// boxes. All 130 of them, and the three standalone tables after the groups, start as null,
        /// so any code that reads one must first create it or check it for null. A Hashtable lookup
        /// of a missing key returns null rather than throwing.
        /// </summary>
        System.Collections.Hashtable _PlainFusingMapper = null;
        System.Collections.Hashtable _PlainTransferMapper = null;
        System.Collections.Hashtable _PlainTonerMapper = null;
        System.Collections.Hashtable _PlainDuplexTransferMapper = null;
        System.Collections.Hashtable _PlainDischargeMapper = null;

        /// <summary>
        /// Same five-table pattern for preprinted media. The group order here differs from the
        /// change-flag order below, where letterhead comes before preprinted, so pair groups with
        /// flags by name, never by position.
        /// </summary>
        System.Collections.Hashtable _PreprintedFusingMapper = null;
        System.Collections.Hashtable _PreprintedTransferMapper = null;
        System.Collections.Hashtable _PreprintedTonerMapper = null;
        System.Collections.Hashtable _PreprintedDuplexTransferMapper = null;
        System.Collections.Hashtable _PreprintedDischargeMapper = null;

        System.Collections.Hashtable _LetterheadFusingMapper = null;
        System.Collections.Hashtable _LetterheadTransferMapper = null;
        System.Collections.Hashtable _LetterheadTonerMapper = null;
        System.Collections.Hashtable _LetterheadDuplexTransferMapper = null;
        System.Collections.Hashtable _LetterheadDischargeMapper = null;

        System.Collections.Hashtable _PrepunchedFusingMapper = null;
        System.Collections.Hashtable _PrepunchedTransferMapper = null;
        System.Collections.Hashtable _PrepunchedTonerMapper = null;
        System.Collections.Hashtable _PrepunchedDuplexTransferMapper = null;
        System.Collections.Hashtable _PrepunchedDischargeMapper = null;

        System.Collections.Hashtable _LightFusingMapper = null;
        System.Collections.Hashtable _LightTransferMapper = null;
        System.Collections.Hashtable _LightTonerMapper = null;
        System.Collections.Hashtable _LightDuplexTransferMapper = null;
        System.Collections.Hashtable _LightDischargeMapper = null;

        System.Collections.Hashtable _HeavyFusingMapper = null;
        System.Collections.Hashtable _HeavyTransferMapper = null;
        System.Collections.Hashtable _HeavyTonerMapper = null;
        System.Collections.Hashtable _HeavyDuplexTransferMapper = null;
        System.Collections.Hashtable _HeavyDischargeMapper = null;

        System.Collections.Hashtable _CardstockFusingMapper = null;
        System.Collections.Hashtable _CardstockTransferMapper = null;
        System.Collections.Hashtable _CardstockTonerMapper = null;
        System.Collections.Hashtable _CardstockDuplexTransferMapper = null;
        System.Collections.Hashtable _CardstockDischargeMapper = null;

        /// <summary>
        /// HPPC is spelled the same in these tables, in its change flag and in its panel and
        /// combo-box names, so a search for it finds every piece of this media type.
        /// </summary>
        System.Collections.Hashtable _HPPCFusingMapper = null;
        System.Collections.Hashtable _HPPCTransferMapper = null;
        System.Collections.Hashtable _HPPCTonerMapper = null;
        System.Collections.Hashtable _HPPCDuplexTransferMapper = null;
        System.Collections.Hashtable _HPPCDischargeMapper = null;

        System.Collections.Hashtable _BondFusingMapper = null;
        System.Collections.Hashtable _BondTransferMapper = null;
        System.Collections.Hashtable _BondTonerMapper = null;
        System.Collections.Hashtable _BondDuplexTransferMapper = null;
        System.Collections.Hashtable _BondDischargeMapper = null;

        System.Collections.Hashtable _ColorFusingMapper = null;
        System.Collections.Hashtable _ColorTransferMapper = null;
        System.Collections.Hashtable _ColorTonerMapper = null;
        System.Collections.Hashtable _ColorDuplexTransferMapper = null;
        System.Collections.Hashtable _ColorDischargeMapper = null;

        System.Collections.Hashtable _RecycledFusingMapper = null;
        System.Collections.Hashtable _RecycledTransferMapper = null;
        System.Collections.Hashtable _RecycledTonerMapper = null;
        System.Collections.Hashtable _RecycledDuplexTransferMapper = null;
        System.Collections.Hashtable _RecycledDischargeMapper = null;

        /// <summary>
        /// No change flag below uses the exact LightGlossy spelling; the nearest is
        /// _LightGlossChanged. The controls for this row use the LG suffix instead. Renaming any of
        /// these means searching for all three spellings.
        /// </summary>
        System.Collections.Hashtable _LightGlossyFusingMapper = null;
        System.Collections.Hashtable _LightGlossyTransferMapper = null;
        System.Collections.Hashtable _LightGlossyTonerMapper = null;
        System.Collections.Hashtable _LightGlossyDuplexTransferMapper = null;
        System.Collections.Hashtable _LightGlossyDischargeMapper = null;

        /// <summary>
        /// The tables use Gloss, while this row's controls use the Glossy suffix
        /// (comboBox_Fusing_Glossy and its siblings), so the two names will not match in a plain
        /// text search.
        /// </summary>
        System.Collections.Hashtable _GlossFusingMapper = null;
        System.Collections.Hashtable _GlossTransferMapper = null;
        System.Collections.Hashtable _GlossTonerMapper = null;
        System.Collections.Hashtable _GlossDuplexTransferMapper = null;
        System.Collections.Hashtable _GlossDischargeMapper = null;

        /// <summary>
        /// The controls for this row use the short HG suffix, and its change flag is
        /// _HeavyGlossChanged.
        /// </summary>
        System.Collections.Hashtable _HeavyGlossFusingMapper = null;
        System.Collections.Hashtable _HeavyGlossTransferMapper = null;
        System.Collections.Hashtable _HeavyGlossTonerMapper = null;
        System.Collections.Hashtable _HeavyGlossDuplexTransferMapper = null;
        System.Collections.Hashtable _HeavyGlossDischargeMapper = null;

        /// <summary>
        /// The table prefix here is HPPremiumPlusPhoto, while the change flag is _HPPPPChanged and
        /// the panel and combo boxes use the HPPPP suffix.
        /// </summary>
        System.Collections.Hashtable _HPPremiumPlusPhotoFusingMapper = null;
        System.Collections.Hashtable _HPPremiumPlusPhotoTransferMapper = null;
        System.Collections.Hashtable _HPPremiumPlusPhotoTonerMapper = null;
        System.Collections.Hashtable _HPPremiumPlusPhotoDuplexTransferMapper = null;
        System.Collections.Hashtable _HPPremiumPlusPhotoDischargeMapper = null;

        System.Collections.Hashtable _LabelsFusingMapper = null;
        System.Collections.Hashtable _LabelsTransferMapper = null;
        System.Collections.Hashtable _LabelsTonerMapper = null;
        System.Collections.Hashtable _LabelsDuplexTransferMapper = null;
        System.Collections.Hashtable _LabelsDischargeMapper = null;

        /// <summary>
        /// The fusing, transfer and toner boxes for this group end in Envelopes, but the
        /// duplex-transfer and discharge boxes end in the singular Envelope, which matters when
        /// matching a table to its control by name.
        /// </summary>
        System.Collections.Hashtable _EnvelopesFusingMapper = null;
        System.Collections.Hashtable _EnvelopesTransferMapper = null;
        System.Collections.Hashtable _EnvelopesTonerMapper = null;
        System.Collections.Hashtable _EnvelopesDuplexTransferMapper = null;
        System.Collections.Hashtable _EnvelopesDischargeMapper = null;

        System.Collections.Hashtable _HeavyEnvelopeFusingMapper = null;
        System.Collections.Hashtable _HeavyEnvelopeTransferMapper = null;
        System.Collections.Hashtable _HeavyEnvelopeTonerMapper = null;
        System.Collections.Hashtable _HeavyEnvelopeDuplexTransferMapper = null;
        System.Collections.Hashtable _HeavyEnvelopeDischargeMapper = null;

        System.Collections.Hashtable _ToughFusingMapper = null;
        System.Collections.Hashtable _ToughTransferMapper = null;
        System.Collections.Hashtable _ToughTonerMapper = null;
        System.Collections.Hashtable _ToughDuplexTransferMapper = null;
        System.Collections.Hashtable _ToughDischargeMapper = null;

        System.Collections.Hashtable _RoughFusingMapper = null;
        System.Collections.Hashtable _RoughTransferMapper = null;
        System.Collections.Hashtable _RoughTonerMapper = null;
        System.Collections.Hashtable _RoughDuplexTransferMapper = null;
        System.Collections.Hashtable _RoughDischargeMapper = null;

        /// <summary>
        /// Two transparency-named control sets are declared further down: one ends in Transparency
        /// and one in HPTP. Only the Transparency name has a table group and a change flag.
        /// </summary>
        System.Collections.Hashtable _TransparencyFusingMapper = null;
        System.Collections.Hashtable _TransparencyTransferMapper = null;
        System.Collections.Hashtable _TransparencyTonerMapper = null;
        System.Collections.Hashtable _TransparencyDuplexTransferMapper = null;
        System.Collections.Hashtable _TransparencyDischargeMapper = null;

        System.Collections.Hashtable _ExtraHeavyFusingMapper = null;
        System.Collections.Hashtable _ExtraHeavyTransferMapper = null;
        System.Collections.Hashtable _ExtraHeavyTonerMapper = null;
        System.Collections.Hashtable _ExtraHeavyDuplexTransferMapper = null;
        System.Collections.Hashtable _ExtraHeavyDischargeMapper = null;

        System.Collections.Hashtable _IntermediateFusingMapper = null;
        System.Collections.Hashtable _IntermediateTransferMapper = null;
        System.Collections.Hashtable _IntermediateTonerMapper = null;
        System.Collections.Hashtable _IntermediateDuplexTransferMapper = null;
        System.Collections.Hashtable _IntermediateDischargeMapper = null;

        /// <summary>
        /// The last three groups carry weight-style numbers in their names (HPMatte200, HPCover200,
        /// HPGlossy220). The matching label for the middle one is label_HPCover200g, with a
        /// trailing g that its panel and combo boxes do not have.
        /// </summary>
        System.Collections.Hashtable _HPMatte200FusingMapper = null;
        System.Collections.Hashtable _HPMatte200TransferMapper = null;
        System.Collections.Hashtable _HPMatte200TonerMapper = null;
        System.Collections.Hashtable _HPMatte200DuplexTransferMapper = null;
        System.Collections.Hashtable _HPMatte200DischargeMapper = null;

        System.Collections.Hashtable _HPCover200FusingMapper = null;
        System.Collections.Hashtable _HPCover200TransferMapper = null;
        System.Collections.Hashtable _HPCover200TonerMapper = null;
        System.Collections.Hashtable _HPCover200DuplexTransferMapper = null;
        System.Collections.Hashtable _HPCover200DischargeMapper = null;

        System.Collections.Hashtable _HPGlossy220FusingMapper = null;
        System.Collections.Hashtable _HPGlossy220TransferMapper = null;
        System.Collections.Hashtable _HPGlossy220TonerMapper = null;
        System.Collections.Hashtable _HPGlossy220DuplexTransferMapper = null;
        System.Collections.Hashtable _HPGlossy220DischargeMapper = null;

        /// <summary>
        /// Three tables belong to standalone settings rather than to a media type. By name they
        /// line up with comboBox_Fuser_Temp, comboBox_Tray_1 and comboBox_Belt_Contact further
        /// down. No other device-wide drop-down has a table here.
        /// </summary>
        System.Collections.Hashtable _FuserTempMapper = null;
        System.Collections.Hashtable _Tray1Mapper = null;
        System.Collections.Hashtable _BeltContactMapper = null;

        /// <summary>
        /// One change flag per media type, 26 in all, the same count as the five-table groups
        /// above. Each starts false for a freshly built control, so a flag reads true only after
        /// code in this class sets it.
        /// </summary>
        Boolean _PlainChanged = false;
        Boolean _LetterheadChanged = false;
        Boolean _PreprintedChanged = false;
        Boolean _PrepunchedChanged = false;
        Boolean _LightChanged = false;
        Boolean _HeavyChanged = false;
        Boolean _CardstockChanged = false;
        Boolean _HPPCChanged = false;
        Boolean _BondChanged = false;
        Boolean _ColorChanged = false;
        Boolean _RecycledChanged = false;
        Boolean _LightGlossChanged = false;
        Boolean _GlossChanged = false;
        Boolean _HeavyGlossChanged = false;
        Boolean _HPPPPChanged = false;
        Boolean _LabelsChanged = false;
        Boolean _EnvelopesChanged = false;
        Boolean _HeavyEnvelopeChanged = false;
        Boolean _ToughChanged = false;
        Boolean _RoughChanged = false;
        Boolean _TransparencyChanged = false;
        Boolean _ExtraHeavyChanged = false;
        Boolean _IntermediateChanged = false;
        Boolean _HPMatte200Changed = false;
        Boolean _HPCover200Changed = false;
        Boolean _HPGlossy220Changed = false;

        /// <summary>
        /// Device string map created from the same device in the constructor and passed into
        /// _mapper, so the mapper and any other member using _dsm share one instance.
        /// </summary>
        DeviceStringMap _dsm = null;

        /// <summary>
        /// HPAppTools ViewProcessor object.
        /// </summary>
        ViewProcessor _view = null;

        /// <summary>
        /// Lets us know whether or not Optimize for tab is supported on the Level page.
        /// </summary>
        Boolean _OptimizeEnabled = false;

        /// <summary>
        /// String source for the page, copied from the ViewProcessor's StringFactory. It is also
        /// handed to the ComboBoxEnumEntryMapper constructor, so it has to be set before _mapper is
        /// created.
        /// </summary>
        private Com.HP.App.HPToolkit.StringFactory _resourceMgr;

        /// <summary>
        /// Instance of ComboBoxEnumEntryMapper.
        /// </summary>
        ComboBoxEnumEntryMapper _mapper = null;
        /// <summary>
        /// Control fields from here down are plain designer-style declarations. The device
        /// constructor chains to the parameterless constructor, so InitializeComponent has run
        /// before ProcessUIElements is called to fill them.
        /// </summary>
        private System.Windows.Forms.Label label_Bonds;
        private System.Windows.Forms.Label label_Plain;
        private System.Windows.Forms.Label label_Recycled;
        private System.Windows.Forms.PrintDialog printDialog;
        private TMGDevelopment.Windows.Forms.PrintForm printForm;
        private System.Windows.Forms.Panel panel_PrintMode_Header;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label label_Preprinted;
        private System.Windows.Forms.Label label_Prepunched;
        private Com.HP.App.HPAppTools.OOVButton button1;
        private System.Windows.Forms.Label label_MediaTypes;
        private System.Windows.Forms.Label label_Labels;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Cardstock;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Recycled;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Bond;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Labels;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Prepunched;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Plain;
        private System.Windows.Forms.Panel panel_MediaType_Tray;
        private System.Windows.Forms.Panel panel_MediaType_Content;
        /// <summary>
        /// Media panels are named with the same suffix as the combo boxes of their row, not with
        /// the longer table prefixes above: for example LG, HG and HPPPP rather than LightGlossy,
        /// HeavyGloss and HPPremiumPlusPhoto.
        /// </summary>
        private System.Windows.Forms.Panel panel_Plain_MediaType;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Plain;
        private System.Windows.Forms.ComboBox comboBox_Toner_Plain;
        private System.Windows.Forms.Panel panel_MediaType_Light;
        private System.Windows.Forms.Label label_Light;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Light;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Light;
        private System.Windows.Forms.ComboBox comboBox_Toner_Light;
        private System.Windows.Forms.Label label_Heavy;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Heavy;
        private System.Windows.Forms.ComboBox comboBox_Toner_Heavy;
        private System.Windows.Forms.Label label_Cardstock;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Cardstock;
        private System.Windows.Forms.ComboBox comboBox_Toner_Cardstock;
        private System.Windows.Forms.Panel panel_MediaType_HPPC;
        private System.Windows.Forms.Label label_HPPC;
        private System.Windows.Forms.ComboBox comboBox_Fusing_HPPC;
        private System.Windows.Forms.ComboBox comboBox_Transfer_HPPC;
        private System.Windows.Forms.ComboBox comboBox_Toner_HPPC;
        private System.Windows.Forms.Panel panel_MediaType_Bond;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Bond;
        private System.Windows.Forms.ComboBox comboBox_Toner_Bond;
        private System.Windows.Forms.Panel panel_MediaType_Color;
        private System.Windows.Forms.Label label_Color;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Color;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Color;
        private System.Windows.Forms.ComboBox comboBox_Toner_Color;
        private System.Windows.Forms.Panel panel_MediaType_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_Toner_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Prepunched;
        private System.Windows.Forms.ComboBox comboBox_Toner_Prepunched;
        private System.Windows.Forms.Panel panel_MediaType_Recycled;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Recycled;
        private System.Windows.Forms.ComboBox comboBox_Toner_Recycled;
        private System.Windows.Forms.Panel panel_MediaType_LG;
        private System.Windows.Forms.Label label_LG;
        private System.Windows.Forms.ComboBox comboBox_Fusing_LG;
        private System.Windows.Forms.ComboBox comboBox_Transfer_LG;
        private System.Windows.Forms.ComboBox comboBox_Toner_LG;
        private System.Windows.Forms.Panel panel_MediaType_Glossy;
        private System.Windows.Forms.Label label_Glossy;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Glossy;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Glossy;
        private System.Windows.Forms.ComboBox comboBox_Toner_Glossy;
        private System.Windows.Forms.Panel panel_MediaType_HG;
        private System.Windows.Forms.Label label_HG;
        private System.Windows.Forms.ComboBox comboBox_Fusing_HG;
        private System.Windows.Forms.ComboBox comboBox_Transfer_HG;
        private System.Windows.Forms.ComboBox comboBox_Toner_HG;
        private System.Windows.Forms.Label label_HPPPP;
        private System.Windows.Forms.ComboBox comboBox_Fusing_HPPPP;
        private System.Windows.Forms.ComboBox comboBox_Transfer_HPPPP;
        private System.Windows.Forms.ComboBox comboBox_Toner_HPPPP;
        private System.Windows.Forms.Panel panel_MediaType_Labels;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Labels;
        private System.Windows.Forms.ComboBox comboBox_Toner_Labels;
        private System.Windows.Forms.Panel panel_MediaType_Envelopes;
        private System.Windows.Forms.Label label_Envelopes;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Envelopes;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Envelopes;
        private System.Windows.Forms.ComboBox comboBox_Toner_Envelopes;
        /// <summary>
        /// HPTP has its own panel, label and full set of fusing, transfer, toner, duplex-transfer
        /// and discharge boxes, declared apart from the Transparency set that follows.
        /// </summary>
        private System.Windows.Forms.Panel panel_MediaType_HPTP;
        private System.Windows.Forms.ComboBox comboBox_Toner_Transparency;
        private System.Windows.Forms.Label label_HPTP;
        private System.Windows.Forms.ComboBox comboBox_Fusing_HPTP;
        private System.Windows.Forms.ComboBox comboBox_Transfer_HPTP;
        private System.Windows.Forms.ComboBox comboBox_Toner_HPTP;
        private System.Windows.Forms.Label label_Transparency;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Transparency;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Transparency;
        private System.Windows.Forms.CheckBox checkBox_Restore_Modes;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Heavy;
        private System.Windows.Forms.Label label_Letterhead;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Letterhead;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Letterhead;
        private System.Windows.Forms.ComboBox comboBox_Toner_Letterhead;
        /// <summary>
        /// The restore, background toner, extra cleaning and trailing edge controls are single
        /// drop-downs, each in its own panel, and they do not belong to any media row.
        /// </summary>
        private System.Windows.Forms.Panel panel_RestoreModes;
        private System.Windows.Forms.Label label_BackgroundToner;
        private System.Windows.Forms.ComboBox comboBox_BackgroundToner;
        private System.Windows.Forms.Label label_ExtraCleaning;
        private System.Windows.Forms.ComboBox comboBox_ExtraCleaning;
        private System.Windows.Forms.Label label_TrailingEdgeFull;
        private System.Windows.Forms.Label label_TrailingEdgeHalf;
        private System.Windows.Forms.ComboBox comboBox_TrailingEdgeFull;
        private System.Windows.Forms.ComboBox comboBox_TrailingEdgeHalf;
        private System.Windows.Forms.Panel panel_Header;
        private System.Windows.Forms.Label Label_Fusing;
        private System.Windows.Forms.Label label_Transfer;
        private System.Windows.Forms.Panel panel_MediaType_HPPPP;
        private System.Windows.Forms.Panel panel_Optimize;
        private System.Windows.Forms.Panel panel_OptimizeHead;
        private System.Windows.Forms.Panel panel_BackgroundToner;
        private System.Windows.Forms.Panel panel_ExtraCleaning;
        private System.Windows.Forms.Label label_Optimize;
        private System.Windows.Forms.Panel panel_TrailingEdgeFull;
        private System.Windows.Forms.Panel panel_TrailingEdgeHalf;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_HeavyEnvelope;
        private System.Windows.Forms.ComboBox comboBox_Fusing_HeavyEnvelope;
        private System.Windows.Forms.ComboBox comboBox_Transfer_HeavyEnvelope;
        private System.Windows.Forms.ComboBox comboBox_Toner_HeavyEnvelope;
        private System.Windows.Forms.Label label_Discharge;
        /// <summary>
        /// Duplex-transfer boxes come one per media suffix. The Recycled one is declared after the
        /// discharge list rather than in this run, so a scan of this block alone misses it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Plain;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Light;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Heavy;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Cardstock;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_HPPC;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Bond;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Color;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Prepunched;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_LG;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Glossy;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_HG;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_HPPPP;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Labels;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Envelope;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_HeavyEnvelope;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_HPTP;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Transparency;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Letterhead;
        /// <summary>
        /// Discharge boxes cover the same media suffixes as the duplex-transfer boxes, including
        /// the singular Envelope and both HPTP and Transparency. Keep the two lists in step when
        /// adding a media type.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Discharge_Plain;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Light;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Heavy;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Cardstock;
        private System.Windows.Forms.ComboBox comboBox_Discharge_HPPC;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Bond;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Color;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Preprinted;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Prepunched;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Recycled;
        private System.Windows.Forms.ComboBox comboBox_Discharge_LG;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Glossy;
        private System.Windows.Forms.ComboBox comboBox_Discharge_HG;
        private System.Windows.Forms.ComboBox comboBox_Discharge_HPPPP;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Labels;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Envelope;
        private System.Windows.Forms.ComboBox comboBox_Discharge_HeavyEnvelope;
        private System.Windows.Forms.ComboBox comboBox_Discharge_HPTP;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Transparency;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Letterhead;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Recycled;
        /// <summary>
        /// Each remaining device-wide setting gets one panel, one label and one combo box. These
        /// are mottle prevention, CaCO3 paper, talc paper, the two backgrounds, optimize
        /// transparency, tray 1, fuser temperature, re-transfer, pre-rotation, long paper, belt
        /// contact and registration.
        /// </summary>
        private System.Windows.Forms.Panel panel_Mottle_Prevention;
        private System.Windows.Forms.Label label_Mottle_Prevention;
        private System.Windows.Forms.ComboBox comboBox_Mottle_Prevention;
        private System.Windows.Forms.Panel panel_MediaType_PrepunchedLetterhead;
        private System.Windows.Forms.Panel panel_MediaType_Heavy;
        private System.Windows.Forms.Panel panel_MediaType_Cardstock;
        private System.Windows.Forms.Panel panel_MediaType_Transparency;
        private System.Windows.Forms.Panel panel_MediaType_Rough;
        private System.Windows.Forms.ComboBox comboBox_Discharge_Rough;
        private System.Windows.Forms.ComboBox comboBox_Toner_Rough;
        private System.Windows.Forms.ComboBox comboBox_Fusing_Rough;
        private System.Windows.Forms.ComboBox comboBox_DuplexTransfer_Rough;
        private System.Windows.Forms.ComboBox comboBox_Transfer_Rough;
        private System.Windows.Forms.Label label_Rough;
        private System.Windows.Forms.Label label_Toner1;
        private System.Windows.Forms.Label label_DuplexTransfer;
        private System.Windows.Forms.Panel panel_CaCO3_Paper;
        private System.Windows.Forms.ComboBox comboBox_CaCO3_Paper;
        private System.Windows.Forms.Label label_CaCO3_Paper;
        private System.Windows.Forms.Panel panel_Talc_Paper;
        private System.Windows.Forms.ComboBox comboBox_Talc_Paper;
        private System.Windows.Forms.Label label_Talc_Paper;
        private System.Windows.Forms.Panel panel_Background_1;
        private System.Windows.Forms.ComboBox comboBox_Background_1;
        private System.Windows.Forms.Label label_Background_1;
        private System.Windows.Forms.Panel panel_Background_2;
        private System.Windows.Forms.ComboBox comboBox_Background_2;
        private System.Windows.Forms.Label label_Background_2;
        private System.Windows.Forms.Panel panel_Optimize_Transparency;
        private System.Windows.Forms.ComboBox comboBox_Optimize_Transparency;
        private System.Windows.Forms.Label label_Optimize_Transparency;
        /// <summary>
        /// This field and the ones after it are declared with short type names, which resolve to
        /// the same System.Windows.Forms types through the using directive at the top.
        /// </summary>
        private ComboBox comboBox_Belt_Contact;
        private Panel panel_Tray_1;
        private ComboBox comboBox_Tray_1;
        private Label label_Tray_1;
        private Panel panel_Fuser_Temp;
        private ComboBox comboBox_Fuser_Temp;
        private Label label_Fuser_Temp;
        private Panel panel_Re_transfer;
        private ComboBox comboBox_Re_transfer;
        private Label label_Re_transfer;
        private Panel panel_Pre_rotation;
        private ComboBox comboBox_Pre_rotation;
        private Label label_Pre_rotation;
        private Panel panel_Long_Paper;
        private ComboBox comboBox_Long_Paper;
        private Label label_Long_Paper;
        private Panel panel_Belt_Contact;
        private Panel panel_Registration;
        private ComboBox comboBox_Registration;
        private Label label_Registration;
        private Label label_Belt_Contact;
        /// <summary>
        /// The rows for HPGlossy220, HPCover200, HPMatte200, Intermediate and ExtraHeavy each have
        /// a label, a panel and five combo boxes declared in groups by kind rather than by media
        /// type.
        /// </summary>
        private Label label_HPGlossy220;
        private Label label_HPCover200g;
        private Label label_HPMatte200;
        private Label label_Intermediate;
        private Label label_Extra_Heavy;
        private Panel panel_MediaType_HPGlossy220;
        private Panel panel_MediaType_HPCover200;
        private Panel panel_MediaType_HPMatte200;
        private Panel panel_MediaType_Intermediate;
        private Panel panel_MediaType_ExtraHeavy;
        private ComboBox comboBox_Fusing_HPGlossy220;
        private ComboBox comboBox_Fusing_HPCover200;
        private ComboBox comboBox_Fusing_HPMatte200;
        private ComboBox comboBox_Fusing_Intermediate;
        private ComboBox comboBox_Fusing_ExtraHeavy;
        private ComboBox comboBox_Transfer_HPGlossy220;
        private ComboBox comboBox_Transfer_HPCover200;
        private ComboBox comboBox_Transfer_HPMatte200;
        private ComboBox comboBox_Transfer_Intermediate;
        private ComboBox comboBox_Transfer_ExtraHeavy;
        private ComboBox comboBox_Discharge_HPGlossy220;
        private ComboBox comboBox_Toner_HPGlossy220;
        private ComboBox comboBox_DuplexTransfer_HPGlossy220;
        private ComboBox comboBox_Discharge_HPCover200;
        private ComboBox comboBox_Toner_HPCover200;
        private ComboBox comboBox_DuplexTransfer_HPCover200;
        private ComboBox comboBox_Discharge_HPMatte200;
        private ComboBox comboBox_Toner_HPMatte200;
        private ComboBox comboBox_DuplexTransfer_HPMatte200;
        private ComboBox comboBox_Discharge_Intermediate;
        private ComboBox comboBox_Toner_Intermediate;
        private ComboBox comboBox_DuplexTransfer_Intermediate;
        private ComboBox comboBox_Discharge_ExtraHeavy;
        private ComboBox comboBox_Toner_ExtraHeavy;
        private ComboBox comboBox_DuplexTransfer_ExtraHeavy;
        /// <summary>
        /// Designer component container, declared last. Nothing in the constructors assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless constructor, the form the Windows Forms designer needs. It builds the
        /// controls only and leaves _theDevice, _view, _dsm, _mapper and _resourceMgr null, so the
        /// page has no data source until the device constructor runs.
        /// </summary>
        public PrintModesControl()
        {
            // The device constructor relies on this call having finished, which its ": this()"
            // chain guarantees before its own body starts.
            InitializeComponent();
        }
        /// <summary>
        /// Get the pertinent tools objects.
        /// </summary>
        private void GetObjects()
        {
            // Fetches the object registered under the name PrintModes from the current device,
            // with the error text going straight into _error. The direct cast throws
            // InvalidCastException if the call returns any other type, while a null result just
            // leaves _printModes null. If called before _theDevice is assigned, this passes a null
            // device.
            _printModes = (Com.HP.HPXML.PLSXML.PrintModes)Com.HP.App.HPAppTools.AppUtilities.GetDynamicObject(_theDevice, "PrintModes", -1, out _error);
        } // GetObjects()
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">Device object (ClientDevice type)</param>
        public PrintModesControl(Com.HP.App.HPToolkit.HPDevice.ClientDevice device)
            : this()
        {
            // Stored first because GetObjects and other members read the device from this field
            // rather than from the constructor argument.
            _theDevice = device;
            // The error is cleared here; GetObjects sets it again from the fetch.
            _error = null;
            // The device's string indexer supplies the ViewProcessor. The explicit cast throws
            // InvalidCastException if the entry is another type. If the entry is null, the next
            // line fails with NullReferenceException when it reads StringFactory.
            _view = (ViewProcessor)device["ViewProcessor"];

            // Has to run after _view is set and before the mapper is built, because the mapper
            // takes this string factory as its third argument.
            _resourceMgr = _view.StringFactory;

            // Built before the mapper because the mapper's constructor takes it as its second
            // argument. The same instance stays in _dsm for other members.
            _dsm = new DeviceStringMap(device);

            // ComboBoxEnumEntryMapper is the class supplied to easily populate the dropdown lists and set the current value.
            _mapper = new ComboBoxEnumEntryMapper(device, _dsm, _resourceMgr);
            // call ProcessUIElements to bring value from the device and populate the UI elements in the tab.
            ProcessUIElements(false);
        } // PrintModesControl( Com.HP.App.HPToolkit.HPDevice.ClientDevice device )
    }
}
