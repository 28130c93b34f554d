/*
 * Sends the print mode edits on this page to the device when the Apply button is clicked. If the
 * restore box is ticked, it sends a single restore flag and reloads the page, and none of the
 * edits are sent. Otherwise it visits each media type whose changed flag is set. For each one it
 * turns the chosen combo items into SByte codes through per-setting mapper tables, stores those
 * codes in the shared _printModes object, and copies five values per media type into a name/value
 * collection. Optimize choices are written only into _printModes. The collection is sent first
 * through SetDynamicElements, then _printModes through SetDynamicXMLElements, and the checkbox and
 * Apply button are reset last.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Collections.Generic;
using Com.HP.App.HPAppTools;

namespace BeldaFen
{
    /// <summary>
    /// PrintModesControl uses the DynamicPrintModes XML object to enable the user to configure
    /// all the different print mode settings.  Print modes that don’t apply to a device won’t 
    /// be displayed.  The Restore option allows the user to restore the previous print modes
    /// defined by the device.
    /// </summary>
    public partial class PrintModesControl : UserControl, IPrintablePage, IRefreshable,
        IDeviceError, INeedsHelp, IToolBarItems, IPageSwitch
    {
        /// <summary>
        /// Click handler for the Apply button, with two exclusive paths. On the restore path it
        /// sends only RestoreExtendedPrintModes and then calls RefreshSettings. On the apply path
        /// it fills pmDict from each media block whose flag is set and updates _printModes in
        /// place. It then calls SetDynamicElements with pmDict and SetDynamicXMLElements with
        /// _printModes, in that order. Both calls write _error, so when the handler returns, _error
        /// holds what the second call reported. Both paths end by unticking the restore box and
        /// disabling button1, but the per-media changed flags keep their values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Setup print modes with a NameValueCollection for static type of settings
            NameValueCollection pmDict = new NameValueCollection();
            // Both branches post to this same relative path. The restore request and the
            // static-settings request therefore reach the same page. Only the XML call on the
            // apply path takes no path argument here.
            string uriStr="/hp/device/set_config.html";

            // The restore branch takes priority over every pending edit. When it is ticked, no
            // mapper is read, no _printModes field is changed and pmDict stays unused. Changes the
            // user made in the combos are simply not sent.
            if (checkBox_Restore_Modes.Checked)
            {
                // A separate, short-lived collection holds the restore request, so it carries
                // exactly one key. The apply branch never sees it, and pmDict is never sent on
                // this path.
                NameValueCollection tmpPmDict = new NameValueCollection();
                // The flag is sent as the string "1". NameValueCollection stores strings, so the
                // device side receives text rather than a number. Setting the key through the
                // indexer replaces any earlier value rather than adding a second one.
                tmpPmDict["RestoreExtendedPrintModes"] = "1";

                // The -1 and the out error are passed exactly as in the apply path below, so
                // failures are reported the same way.
                AppUtilities.SetDynamicElements(_theDevice, tmpPmDict,uriStr, -1, out _error);

                // RefreshSettings is called only after SetDynamicElements has returned. Whatever
                // it loads is therefore read after the restore request has already gone out. It
                // runs whether or not _error reports a failure from that call.
                RefreshSettings();
            }
            else
            {
#region Plain
                // A media block runs only when its own changed flag is set. If a media type was
                // not touched, none of its five keys are added to pmDict, and its part of
                // _printModes keeps the values it already had. Those values still travel later
                // inside the whole object passed to SetDynamicXMLElements.
                if (_PlainChanged)
                {
                    // The same selectedValue variable is reused for each combo in the block. The
                    // combo's SelectedItem object is the lookup key, so the mapper must have been
                    // filled with the very objects placed in that combo.
                    object selectedValue = comboBox_Fusing_Plain.SelectedItem;
                    // The Contains check stops an unknown key from reaching the indexer. If the
                    // selected item is not in the mapper, Fusing is left unchanged, and the value
                    // already in _printModes is the one sent below.
                    if (_PlainFusingMapper.Contains(selectedValue))
                    {
                        // The mapper value is cast to SByte before it is stored. If the mapper
                        // returns it as object, the cast is an unboxing conversion, so each stored
                        // value must be a boxed SByte and not some other numeric type. Example: if
                        // the chosen item maps to 3, Fusing becomes 3.
                        _printModes.PlainMediaType.Fusing = ((SByte)_PlainFusingMapper[selectedValue]);
                    }

                    // Transfer is read with the same lookup-then-assign pattern, from its own
                    // mapper. Each setting of each media type has its own mapper, so a code for
                    // one setting is never looked up in another's table.
                    selectedValue = comboBox_Transfer_Plain.SelectedItem;
                    if (_PlainTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PlainMediaType.Transfer = ((SByte)_PlainTransferMapper[selectedValue]);
                    }

                    // The Toner combo is read only when TonerSpecified is true on the Plain entry.
                    // When it is false, the combo is ignored, and whatever Toner value the object
                    // already holds is still written into pmDict below.
                    if (_printModes.PlainMediaType.TonerSpecified == true)
                    {
                        selectedValue = comboBox_Toner_Plain.SelectedItem;
                        if (_PlainTonerMapper.Contains(selectedValue))
                        {
                            _printModes.PlainMediaType.Toner = ((SByte)_PlainTonerMapper[selectedValue]);
                        }
                    }

                    // DuplexTransfer is not gated by a Specified flag. Like Fusing and Transfer,
                    // it is read from its combo whenever the Plain block runs.
                    selectedValue = comboBox_DuplexTransfer_Plain.SelectedItem;
                    if (_PlainDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PlainMediaType.DuplexTransfer = ((SByte)_PlainDuplexTransferMapper[selectedValue]);
                    }

                    // Discharge is gated by DischargeSpecified in the same way Toner is gated by
                    // TonerSpecified. Only these two of the five settings are optional on a media
                    // entry.
                    if (_printModes.PlainMediaType.DischargeSpecified == true)
                    {
                        selectedValue = comboBox_Discharge_Plain.SelectedItem;
                        if (_PlainDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.PlainMediaType.Discharge = ((SByte)_PlainDischargeMapper[selectedValue]);
                        }
                    }

                    // All five values are copied into pmDict whether or not their combo was read,
                    // and their keys are the _printModes property name plus the setting name.
                    // Example: with Fusing 3 and Transfer -1, PlainMediaTypeFusing becomes "3" and
                    // PlainMediaTypeTransfer becomes "-1", since SByte.ToString writes the sign.
                    pmDict["PlainMediaTypeFusing"] = _printModes.PlainMediaType.Fusing.ToString();
                    pmDict["PlainMediaTypeTransfer"] = _printModes.PlainMediaType.Transfer.ToString();
                    pmDict["PlainMediaTypeDuplexTransfer"] = _printModes.PlainMediaType.DuplexTransfer.ToString();
                    // Toner and Discharge are written unconditionally here, even when their
                    // Specified flag is false. The device therefore receives five Plain keys every
                    // time this block runs, not three.
                    pmDict["PlainMediaTypeToner"] = _printModes.PlainMediaType.Toner.ToString();
                    pmDict["PlainMediaTypeDischarge"] = _printModes.PlainMediaType.Discharge.ToString();
                }
#endregion

#region Light
                // The Light block repeats the Plain pattern: three settings are read every time,
                // and Toner and Discharge are read only when specified. It targets LightMediaType
                // and the keys prefixed LightMediaType.
                if (_LightChanged)
                {
                    object selectedValue = comboBox_Fusing_Light.SelectedItem;
                    if (_LightFusingMapper.Contains(selectedValue))
                    {
                        _printModes.LightMediaType.Fusing = ((SByte)_LightFusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_Light.SelectedItem;
                    if (_LightTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LightMediaType.Transfer = ((SByte)_LightTransferMapper[selectedValue]);
                    }

                    // This Specified check is a bare bool test, unlike the Plain block's
                    // comparison with true. The two forms behave the same for a bool property.
                    if (_printModes.LightMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Light.SelectedItem;
                        if (_LightTonerMapper.Contains(selectedValue))
                        {
                            _printModes.LightMediaType.Toner = ((SByte)_LightTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Light.SelectedItem;
                    if (_LightDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LightMediaType.DuplexTransfer = ((SByte)_LightDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.LightMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Light.SelectedItem;
                        if (_LightDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.LightMediaType.Discharge = ((SByte)_LightDischargeMapper[selectedValue]);
                        }
                    }

                    // The Light keys are added next to any Plain keys already in pmDict. Several
                    // media types changed together go out in one SetDynamicElements call, with
                    // each media type's keys kept apart by their prefix.
                    pmDict["LightMediaTypeFusing"] = _printModes.LightMediaType.Fusing.ToString();
                    pmDict["LightMediaTypeTransfer"] = _printModes.LightMediaType.Transfer.ToString();
                    pmDict["LightMediaTypeDuplexTransfer"] = _printModes.LightMediaType.DuplexTransfer.ToString();
                    pmDict["LightMediaTypeToner"] = _printModes.LightMediaType.Toner.ToString();
                    pmDict["LightMediaTypeDischarge"] = _printModes.LightMediaType.Discharge.ToString();
                }
#endregion

#region Heavy
                // The Heavy block follows the same five-setting pattern. Example: if only
                // Transfer's selected item is found in _HeavyTransferMapper, only Transfer
                // changes, but all five Heavy keys are still added to pmDict.
                if (_HeavyChanged)
                {
                    object selectedValue = comboBox_Fusing_Heavy.SelectedItem;
                    if (_HeavyFusingMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyMediaType.Fusing = ((SByte)_HeavyFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Heavy.SelectedItem;
                    if (_HeavyTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyMediaType.Transfer = ((SByte)_HeavyTransferMapper[selectedValue]);
                    }

                    // If TonerSpecified is false for Heavy, comboBox_Toner_Heavy is never read.
                    // Any choice in it is dropped, and the current Toner value is sent instead.
                    if (_printModes.HeavyMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Heavy.SelectedItem;
                        if (_HeavyTonerMapper.Contains(selectedValue))
                        {
                            _printModes.HeavyMediaType.Toner = ((SByte)_HeavyTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Heavy.SelectedItem;
                    if (_HeavyDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyMediaType.DuplexTransfer = ((SByte)_HeavyDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HeavyMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Heavy.SelectedItem;
                        if (_HeavyDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HeavyMediaType.Discharge = ((SByte)_HeavyDischargeMapper[selectedValue]);
                        }
                    }

                    // The Heavy key prefix matches the HeavyMediaType property. These key strings
                    // are built by hand, so renaming a property does not update them.
                    pmDict["HeavyMediaTypeFusing"] = _printModes.HeavyMediaType.Fusing.ToString();
                    pmDict["HeavyMediaTypeTransfer"] = _printModes.HeavyMediaType.Transfer.ToString();
                    pmDict["HeavyMediaTypeDuplexTransfer"] = _printModes.HeavyMediaType.DuplexTransfer.ToString();
                    pmDict["HeavyMediaTypeToner"] = _printModes.HeavyMediaType.Toner.ToString();
                    pmDict["HeavyMediaTypeDischarge"] = _printModes.HeavyMediaType.Discharge.ToString();
                }
#endregion

#region Cardstock
                // The Cardstock controls and mappers use a lowercase s, but the object property is
                // CardStockMediaType. The pmDict keys follow the property, so they read
                // CardStockMediaTypeFusing and so on, not CardstockMediaType.
                if (_CardstockChanged)
                {
                    object selectedValue = comboBox_Fusing_Cardstock.SelectedItem;
                    if (_CardstockFusingMapper.Contains(selectedValue))
                    {
                        _printModes.CardStockMediaType.Fusing = ((SByte)_CardstockFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Cardstock.SelectedItem;
                    if (_CardstockTransferMapper.Contains(selectedValue))
                    {
                        _printModes.CardStockMediaType.Transfer = ((SByte)_CardstockTransferMapper[selectedValue]);
                    }

                    if (_printModes.CardStockMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Cardstock.SelectedItem;
                        if (_CardstockTonerMapper.Contains(selectedValue))
                        {
                            _printModes.CardStockMediaType.Toner = ((SByte)_CardstockTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Cardstock.SelectedItem;
                    if (_CardstockDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.CardStockMediaType.DuplexTransfer = ((SByte)_CardstockDuplexTransferMapper[selectedValue]);
                    }

                    // Discharge for Cardstock is optional, like every other media type here. When
                    // DischargeSpecified is false, neither comboBox_Discharge_Cardstock nor its
                    // mapper is read.
                    if (_printModes.CardStockMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Cardstock.SelectedItem;
                        if (_CardstockDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.CardStockMediaType.Discharge = ((SByte)_CardstockDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["CardStockMediaTypeFusing"] = _printModes.CardStockMediaType.Fusing.ToString();
                    pmDict["CardStockMediaTypeTransfer"] = _printModes.CardStockMediaType.Transfer.ToString();
                    pmDict["CardStockMediaTypeDuplexTransfer"] = _printModes.CardStockMediaType.DuplexTransfer.ToString();
                    pmDict["CardStockMediaTypeToner"] = _printModes.CardStockMediaType.Toner.ToString();
                    pmDict["CardStockMediaTypeDischarge"] = _printModes.CardStockMediaType.Discharge.ToString();
                }
#endregion

#region HPPremiumCover
                // The HPPC combos and mappers feed HPPremiumCoverMediaType. Their pmDict keys use
                // that property name as the prefix, not HPPC.
                if (_HPPCChanged)
                {
                    object selectedValue = comboBox_Fusing_HPPC.SelectedItem;
                    if (_HPPCFusingMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumCoverMediaType.Fusing = ((SByte)_HPPCFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_HPPC.SelectedItem;
                    if (_HPPCTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumCoverMediaType.Transfer = ((SByte)_HPPCTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPPremiumCoverMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPPC.SelectedItem;
                        if (_HPPCTonerMapper.Contains(selectedValue))
                        {
                            _printModes.HPPremiumCoverMediaType.Toner = ((SByte)_HPPCTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPPC.SelectedItem;
                    if (_HPPCDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumCoverMediaType.DuplexTransfer = ((SByte)_HPPCDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPPremiumCoverMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPPC.SelectedItem;
                        if (_HPPCDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HPPremiumCoverMediaType.Discharge = ((SByte)_HPPCDischargeMapper[selectedValue]);
                        }
                    }

                    // Five HPPremiumCoverMediaType keys are added whenever _HPPCChanged is set,
                    // including Toner and Discharge values that were not read from the combos.
                    pmDict["HPPremiumCoverMediaTypeFusing"] = _printModes.HPPremiumCoverMediaType.Fusing.ToString();
                    pmDict["HPPremiumCoverMediaTypeTransfer"] = _printModes.HPPremiumCoverMediaType.Transfer.ToString();
                    pmDict["HPPremiumCoverMediaTypeDuplexTransfer"] = _printModes.HPPremiumCoverMediaType.DuplexTransfer.ToString();
                    pmDict["HPPremiumCoverMediaTypeToner"] = _printModes.HPPremiumCoverMediaType.Toner.ToString();
                    pmDict["HPPremiumCoverMediaTypeDischarge"] = _printModes.HPPremiumCoverMediaType.Discharge.ToString();
                }
#endregion

#region Bond
                // The Bond block uses matching names throughout: comboBox_*_Bond, _Bond*Mapper,
                // BondMediaType and Bond-prefixed keys.
                if (_BondChanged)
                {
                    object selectedValue = comboBox_Fusing_Bond.SelectedItem;
                    if (_BondFusingMapper.Contains(selectedValue))
                    {
                        _printModes.BondMediaType.Fusing = ((SByte)_BondFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Bond.SelectedItem;
                    if (_BondTransferMapper.Contains(selectedValue))
                    {
                        _printModes.BondMediaType.Transfer = ((SByte)_BondTransferMapper[selectedValue]);
                    }

                    if (_printModes.BondMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Bond.SelectedItem;
                        if (_BondTonerMapper.Contains(selectedValue))
                        {
                            _printModes.BondMediaType.Toner = ((SByte)_BondTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Bond.SelectedItem;
                    if (_BondDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.BondMediaType.DuplexTransfer = ((SByte)_BondDuplexTransferMapper[selectedValue]);
                    }

                    // This block follows the usual gating: Bond Discharge is read only when
                    // DischargeSpecified is true, and its value is sent either way.
                    if (_printModes.BondMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Bond.SelectedItem;
                        if (_BondDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.BondMediaType.Discharge = ((SByte)_BondDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["BondMediaTypeFusing"] = _printModes.BondMediaType.Fusing.ToString();
                    pmDict["BondMediaTypeTransfer"] = _printModes.BondMediaType.Transfer.ToString();
                    pmDict["BondMediaTypeDuplexTransfer"] = _printModes.BondMediaType.DuplexTransfer.ToString();
                    pmDict["BondMediaTypeToner"] = _printModes.BondMediaType.Toner.ToString();
                    pmDict["BondMediaTypeDischarge"] = _printModes.BondMediaType.Discharge.ToString();
                }
#endregion

#region Color
                // The Color controls and mappers write into ColoredMediaType. The pmDict keys are
                // therefore prefixed ColoredMediaType, not Color.
                if (_ColorChanged)
                {
                    object selectedValue = comboBox_Fusing_Color.SelectedItem;
                    if (_ColorFusingMapper.Contains(selectedValue))
                    {
                        _printModes.ColoredMediaType.Fusing = ((SByte)_ColorFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Color.SelectedItem;
                    if (_ColorTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ColoredMediaType.Transfer = ((SByte)_ColorTransferMapper[selectedValue]);
                    }

                    if (_printModes.ColoredMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Color.SelectedItem;
                        if (_ColorTonerMapper.Contains(selectedValue))
                        {
                            _printModes.ColoredMediaType.Toner = ((SByte)_ColorTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Color.SelectedItem;
                    if (_ColorDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ColoredMediaType.DuplexTransfer = ((SByte)_ColorDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.ColoredMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Color.SelectedItem;
                        if (_ColorDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.ColoredMediaType.Discharge = ((SByte)_ColorDischargeMapper[selectedValue]);
                        }
                    }

                    // The Colored keys are added here. An earlier key with the same name would be
                    // overwritten, because setting a NameValueCollection entry through the indexer
                    // replaces its value. Every prefix used in this method is distinct, so no
                    // block overwrites another's keys.
                    pmDict["ColoredMediaTypeFusing"] = _printModes.ColoredMediaType.Fusing.ToString();
                    pmDict["ColoredMediaTypeTransfer"] = _printModes.ColoredMediaType.Transfer.ToString();
                    pmDict["ColoredMediaTypeDuplexTransfer"] = _printModes.ColoredMediaType.DuplexTransfer.ToString();
                    pmDict["ColoredMediaTypeToner"] = _printModes.ColoredMediaType.Toner.ToString();
                    pmDict["ColoredMediaTypeDischarge"] = _printModes.ColoredMediaType.Discharge.ToString();
                }
#endregion

#region Preprinted
                // The Preprinted block keeps the same pattern and reads its own five mappers.
                // Example: an item mapped to 0 in _PreprintedFusingMapper sets Fusing to 0, and
                // PreprintedMediaTypeFusing becomes "0".
                if (_PreprintedChanged)
                {
                    object selectedValue = comboBox_Fusing_Preprinted.SelectedItem;
                    if (_PreprintedFusingMapper.Contains(selectedValue))
                    {
                        _printModes.PreprintedMediaType.Fusing = ((SByte)_PreprintedFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Preprinted.SelectedItem;
                    if (_PreprintedTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PreprintedMediaType.Transfer = ((SByte)_PreprintedTransferMapper[selectedValue]);
                    }

                    // The Preprinted Toner combo is skipped entirely when TonerSpecified is false.
                    // Its Contains check is never reached in that case.
                    if (_printModes.PreprintedMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Preprinted.SelectedItem;
                        if (_PreprintedTonerMapper.Contains(selectedValue))
                        {
                            _printModes.PreprintedMediaType.Toner = ((SByte)_PreprintedTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Preprinted.SelectedItem;
                    if (_PreprintedDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PreprintedMediaType.DuplexTransfer = ((SByte)_PreprintedDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.PreprintedMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Preprinted.SelectedItem;
                        if (_PreprintedDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.PreprintedMediaType.Discharge = ((SByte)_PreprintedDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["PreprintedMediaTypeFusing"] = _printModes.PreprintedMediaType.Fusing.ToString();
                    pmDict["PreprintedMediaTypeTransfer"] = _printModes.PreprintedMediaType.Transfer.ToString();
                    pmDict["PreprintedMediaTypeDuplexTransfer"] = _printModes.PreprintedMediaType.DuplexTransfer.ToString();
                    pmDict["PreprintedMediaTypeToner"] = _printModes.PreprintedMediaType.Toner.ToString();
                    pmDict["PreprintedMediaTypeDischarge"] = _printModes.PreprintedMediaType.Discharge.ToString();
                }
#endregion

#region Prepunched
                // The Prepunched block mirrors Preprinted but uses its own changed flag. Either
                // block can run without the other.
                if (_PrepunchedChanged)
                {
                    object selectedValue = comboBox_Fusing_Prepunched.SelectedItem;
                    if (_PrepunchedFusingMapper.Contains(selectedValue))
                    {
                        _printModes.PrepunchedMediaType.Fusing = ((SByte)_PrepunchedFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Prepunched.SelectedItem;
                    if (_PrepunchedTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PrepunchedMediaType.Transfer = ((SByte)_PrepunchedTransferMapper[selectedValue]);
                    }

                    if (_printModes.PrepunchedMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Prepunched.SelectedItem;
                        if (_PrepunchedTonerMapper.Contains(selectedValue))
                        {
                            _printModes.PrepunchedMediaType.Toner = ((SByte)_PrepunchedTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Prepunched.SelectedItem;
                    if (_PrepunchedDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.PrepunchedMediaType.DuplexTransfer = ((SByte)_PrepunchedDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.PrepunchedMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Prepunched.SelectedItem;
                        if (_PrepunchedDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.PrepunchedMediaType.Discharge = ((SByte)_PrepunchedDischargeMapper[selectedValue]);
                        }
                    }

                    // All five Prepunched values go into pmDict as strings built from the SByte
                    // fields, after the lookups above have updated them.
                    pmDict["PrepunchedMediaTypeFusing"] = _printModes.PrepunchedMediaType.Fusing.ToString();
                    pmDict["PrepunchedMediaTypeTransfer"] = _printModes.PrepunchedMediaType.Transfer.ToString();
                    pmDict["PrepunchedMediaTypeDuplexTransfer"] = _printModes.PrepunchedMediaType.DuplexTransfer.ToString();
                    pmDict["PrepunchedMediaTypeToner"] = _printModes.PrepunchedMediaType.Toner.ToString();
                    pmDict["PrepunchedMediaTypeDischarge"] = _printModes.PrepunchedMediaType.Discharge.ToString();
                }
#endregion

#region Recycled
                // The Recycled block reads comboBox_*_Recycled through _Recycled*Mapper into
                // RecycledMediaType. It sends Recycled-prefixed keys only when _RecycledChanged is
                // set.
                if (_RecycledChanged)
                {
                    object selectedValue = comboBox_Fusing_Recycled.SelectedItem;
                    if (_RecycledFusingMapper.Contains(selectedValue))
                    {
                        _printModes.RecycledMediaType.Fusing = ((SByte)_RecycledFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Recycled.SelectedItem;
                    if (_RecycledTransferMapper.Contains(selectedValue))
                    {
                        _printModes.RecycledMediaType.Transfer = ((SByte)_RecycledTransferMapper[selectedValue]);
                    }

                    if (_printModes.RecycledMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Recycled.SelectedItem;
                        if (_RecycledTonerMapper.Contains(selectedValue))
                        {
                            _printModes.RecycledMediaType.Toner = ((SByte)_RecycledTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Recycled.SelectedItem;
                    if (_RecycledDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.RecycledMediaType.DuplexTransfer = ((SByte)_RecycledDuplexTransferMapper[selectedValue]);
                    }

                    // The optional Recycled Discharge setting is handled like the other optional
                    // ones. An unmatched or skipped selection leaves the stored value in place.
                    if (_printModes.RecycledMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Recycled.SelectedItem;
                        if (_RecycledDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.RecycledMediaType.Discharge = ((SByte)_RecycledDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["RecycledMediaTypeFusing"] = _printModes.RecycledMediaType.Fusing.ToString();
                    pmDict["RecycledMediaTypeTransfer"] = _printModes.RecycledMediaType.Transfer.ToString();
                    pmDict["RecycledMediaTypeDuplexTransfer"] = _printModes.RecycledMediaType.DuplexTransfer.ToString();
                    pmDict["RecycledMediaTypeToner"] = _printModes.RecycledMediaType.Toner.ToString();
                    pmDict["RecycledMediaTypeDischarge"] = _printModes.RecycledMediaType.Discharge.ToString();
                }
#endregion

#region Light Glossy
                // The controls suffixed LG and the _LightGlossy mappers write
                // LightGlossyMediaType. The block is gated by _LightGlossChanged, whose name
                // differs from the mapper names.
                if (_LightGlossChanged)
                {
                    object selectedValue = comboBox_Fusing_LG.SelectedItem;
                    if (_LightGlossyFusingMapper.Contains(selectedValue))
                    {
                        _printModes.LightGlossyMediaType.Fusing = ((SByte)_LightGlossyFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_LG.SelectedItem;
                    if (_LightGlossyTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LightGlossyMediaType.Transfer = ((SByte)_LightGlossyTransferMapper[selectedValue]);
                    }

                    if (_printModes.LightGlossyMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_LG.SelectedItem;
                        if (_LightGlossyTonerMapper.Contains(selectedValue))
                        {
                            _printModes.LightGlossyMediaType.Toner = ((SByte)_LightGlossyTonerMapper[selectedValue]);
                        }
                    }
     
                    selectedValue = comboBox_DuplexTransfer_LG.SelectedItem;
                    if (_LightGlossyDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LightGlossyMediaType.DuplexTransfer = ((SByte)_LightGlossyDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.LightGlossyMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_LG.SelectedItem;
                        if (_LightGlossyDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.LightGlossyMediaType.Discharge = ((SByte)_LightGlossyDischargeMapper[selectedValue]);
                        }
                    }

                    // The LightGlossyMediaType keys are sent with the batch. Because the block is
                    // gated by _LightGlossChanged, leaving that flag unset stops these five keys
                    // from being sent even if the combos were edited.
                    pmDict["LightGlossyMediaTypeFusing"] = _printModes.LightGlossyMediaType.Fusing.ToString();
                    pmDict["LightGlossyMediaTypeTransfer"] = _printModes.LightGlossyMediaType.Transfer.ToString();
                    pmDict["LightGlossyMediaTypeDuplexTransfer"] = _printModes.LightGlossyMediaType.DuplexTransfer.ToString();
                    pmDict["LightGlossyMediaTypeToner"] = _printModes.LightGlossyMediaType.Toner.ToString();
                    pmDict["LightGlossyMediaTypeDischarge"] = _printModes.LightGlossyMediaType.Discharge.ToString();
                }
#endregion

#region Gloss
                // The Gloss block reads the controls suffixed Glossy through the _Gloss mappers
                // into GlossMediaType, and sends keys prefixed GlossMediaType.
                if (_GlossChanged)
                {
                    object selectedValue = comboBox_Fusing_Glossy.SelectedItem;
                    if (_GlossFusingMapper.Contains(selectedValue))
                    {
                        _printModes.GlossMediaType.Fusing = ((SByte)_GlossFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Glossy.SelectedItem;
                    if (_GlossTransferMapper.Contains(selectedValue))
                    {
                        _printModes.GlossMediaType.Transfer = ((SByte)_GlossTransferMapper[selectedValue]);
                    }

                    if (_printModes.GlossMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Glossy.SelectedItem;
                        if (_GlossTonerMapper.Contains(selectedValue))
                        {
                            _printModes.GlossMediaType.Toner = ((SByte)_GlossTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Glossy.SelectedItem;
                    if (_GlossDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.GlossMediaType.DuplexTransfer = ((SByte)_GlossDuplexTransferMapper[selectedValue]);
                    }

                    // Discharge for GlossMediaType depends on DischargeSpecified, as in every
                    // other media block.
                    if (_printModes.GlossMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Glossy.SelectedItem;
                        if (_GlossDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.GlossMediaType.Discharge = ((SByte)_GlossDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["GlossMediaTypeFusing"] = _printModes.GlossMediaType.Fusing.ToString();
                    pmDict["GlossMediaTypeTransfer"] = _printModes.GlossMediaType.Transfer.ToString();
                    pmDict["GlossMediaTypeDuplexTransfer"] = _printModes.GlossMediaType.DuplexTransfer.ToString();
                    pmDict["GlossMediaTypeToner"] = _printModes.GlossMediaType.Toner.ToString();
                    pmDict["GlossMediaTypeDischarge"] = _printModes.GlossMediaType.Discharge.ToString();
                }
#endregion

#region Heavy Gloss
                // The controls suffixed HG, with the _HeavyGloss mappers, feed HeavyGlossMediaType
                // under the _HeavyGlossChanged flag.
                if (_HeavyGlossChanged)
                {
                    object selectedValue = comboBox_Fusing_HG.SelectedItem;
                    if (_HeavyGlossFusingMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyGlossMediaType.Fusing = ((SByte)_HeavyGlossFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_HG.SelectedItem;
                    if (_HeavyGlossTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyGlossMediaType.Transfer = ((SByte)_HeavyGlossTransferMapper[selectedValue]);
                    }

                    // The Toner lookup for HeavyGloss sits inside the TonerSpecified check, so the
                    // inner Contains test and assignment run only when that flag is true.
                    if (_printModes.HeavyGlossMediaType.TonerSpecified)
                    {

                        selectedValue = comboBox_Toner_HG.SelectedItem;
                        if (_HeavyGlossTonerMapper.Contains(selectedValue))
                    {
                            _printModes.HeavyGlossMediaType.Toner = ((SByte)_HeavyGlossTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HG.SelectedItem;
                    if (_HeavyGlossDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyGlossMediaType.DuplexTransfer = ((SByte)_HeavyGlossDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HeavyGlossMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HG.SelectedItem;
                        if (_HeavyGlossDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HeavyGlossMediaType.Discharge = ((SByte)_HeavyGlossDischargeMapper[selectedValue]);
                        }
                    }

                    // The HeavyGloss keys use the HeavyGlossMediaType prefix. This line's extra
                    // semicolon is an empty statement and changes nothing.
                    pmDict["HeavyGlossMediaTypeFusing"] = _printModes.HeavyGlossMediaType.Fusing.ToString(); ;
                    pmDict["HeavyGlossMediaTypeTransfer"] = _printModes.HeavyGlossMediaType.Transfer.ToString();
                    pmDict["HeavyGlossMediaTypeDuplexTransfer"] = _printModes.HeavyGlossMediaType.DuplexTransfer.ToString();
                    pmDict["HeavyGlossMediaTypeToner"] = _printModes.HeavyGlossMediaType.Toner.ToString();
                    pmDict["HeavyGlossMediaTypeDischarge"] = _printModes.HeavyGlossMediaType.Discharge.ToString();
                }
#endregion

#region HPPPP
                // The HPPPP controls use the _HPPremiumPlusPhoto mappers and write
                // HPPremiumPlusPhotoMediaType. The keys take that long property name, not HPPPP.
                if (_HPPPPChanged)
                {
                    object selectedValue = comboBox_Fusing_HPPPP.SelectedItem;
                    if (_HPPremiumPlusPhotoFusingMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumPlusPhotoMediaType.Fusing = ((SByte)_HPPremiumPlusPhotoFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_HPPPP.SelectedItem;
                    if (_HPPremiumPlusPhotoTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumPlusPhotoMediaType.Transfer = ((SByte)_HPPremiumPlusPhotoTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPPremiumPlusPhotoMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPPPP.SelectedItem;
                        if (_HPPremiumPlusPhotoTonerMapper.Contains(selectedValue))
                        {
                            _printModes.HPPremiumPlusPhotoMediaType.Toner = ((SByte)_HPPremiumPlusPhotoTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPPPP.SelectedItem;
                    if (_HPPremiumPlusPhotoDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPPremiumPlusPhotoMediaType.DuplexTransfer = ((SByte)_HPPremiumPlusPhotoDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPPremiumPlusPhotoMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPPPP.SelectedItem;
                        if (_HPPremiumPlusPhotoDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HPPremiumPlusPhotoMediaType.Discharge = ((SByte)_HPPremiumPlusPhotoDischargeMapper[selectedValue]);
                        }
                    }

                    // The HPPremiumPlusPhotoMediaType keys are written after all lookups for this
                    // block, so each key reflects the final value chosen above.
                    pmDict["HPPremiumPlusPhotoMediaTypeFusing"] = _printModes.HPPremiumPlusPhotoMediaType.Fusing.ToString();
                    pmDict["HPPremiumPlusPhotoMediaTypeTransfer"] = _printModes.HPPremiumPlusPhotoMediaType.Transfer.ToString();
                    pmDict["HPPremiumPlusPhotoMediaTypeDuplexTransfer"] = _printModes.HPPremiumPlusPhotoMediaType.DuplexTransfer.ToString();
                    pmDict["HPPremiumPlusPhotoMediaTypeToner"] = _printModes.HPPremiumPlusPhotoMediaType.Toner.ToString();
                    pmDict["HPPremiumPlusPhotoMediaTypeDischarge"] = _printModes.HPPremiumPlusPhotoMediaType.Discharge.ToString();
                }
#endregion

#region Labels

                // The Labels block has the same shape. Example: if the Labels Fusing selection is
                // not in _LabelsFusingMapper, LabelsMediaTypeFusing is still sent, carrying the
                // object's existing Fusing value.
                if (_LabelsChanged)
                {
                    object selectedValue = comboBox_Fusing_Labels.SelectedItem;
                    if (_LabelsFusingMapper.Contains(selectedValue))
                    {
                        _printModes.LabelsMediaType.Fusing = ((SByte)_LabelsFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Labels.SelectedItem;
                    if (_LabelsTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LabelsMediaType.Transfer = ((SByte)_LabelsTransferMapper[selectedValue]);
                    }

                    if (_printModes.LabelsMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Labels.SelectedItem;
                        if (_LabelsTonerMapper.Contains(selectedValue))
                        {
                            _printModes.LabelsMediaType.Toner = ((SByte)_LabelsTonerMapper[selectedValue]);
                        }
                    }
                    // DuplexTransfer for Labels is read every time the block runs. Only Toner and
                    // Discharge are conditional.
                    selectedValue = comboBox_DuplexTransfer_Labels.SelectedItem;
                    if (_LabelsDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LabelsMediaType.DuplexTransfer = ((SByte)_LabelsDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.LabelsMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Labels.SelectedItem;
                        if (_LabelsDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.LabelsMediaType.Discharge = ((SByte)_LabelsDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["LabelsMediaTypeFusing"] = _printModes.LabelsMediaType.Fusing.ToString();
                    pmDict["LabelsMediaTypeTransfer"] = _printModes.LabelsMediaType.Transfer.ToString();
                    pmDict["LabelsMediaTypeDuplexTransfer"] = _printModes.LabelsMediaType.DuplexTransfer.ToString();
                    pmDict["LabelsMediaTypeToner"] = _printModes.LabelsMediaType.Toner.ToString();
                    pmDict["LabelsMediaTypeDischarge"] = _printModes.LabelsMediaType.Discharge.ToString();
                }
#endregion

#region Envelope

                // The Envelopes controls and mappers, plus the singular-named DuplexTransfer and
                // Discharge combos, all write EnvelopeMediaType. Its keys are prefixed
                // EnvelopeMediaType.
                if (_EnvelopesChanged)
                {
                    object selectedValue = comboBox_Fusing_Envelopes.SelectedItem;
                    if (_EnvelopesFusingMapper.Contains(selectedValue))
                    {
                        _printModes.EnvelopeMediaType.Fusing = ((SByte)_EnvelopesFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Envelopes.SelectedItem;
                    if (_EnvelopesTransferMapper.Contains(selectedValue))
                    {
                        _printModes.EnvelopeMediaType.Transfer = ((SByte)_EnvelopesTransferMapper[selectedValue]);
                    }

                    if (_printModes.EnvelopeMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Envelopes.SelectedItem;
                        if (_EnvelopesTonerMapper.Contains(selectedValue))
                        {
                            _printModes.EnvelopeMediaType.Toner = ((SByte)_EnvelopesTonerMapper[selectedValue]);
                        }

                    }

                    // This combo is named with the singular Envelope while the mapper uses
                    // Envelopes. Both names must be kept as they are for this lookup to pair the
                    // right control with the right mapper.
                    selectedValue = comboBox_DuplexTransfer_Envelope.SelectedItem;
                    if (_EnvelopesDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.EnvelopeMediaType.DuplexTransfer = ((SByte)_EnvelopesDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.EnvelopeMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Envelope.SelectedItem;
                        if (_EnvelopesDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.EnvelopeMediaType.Discharge = ((SByte)_EnvelopesDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["EnvelopeMediaTypeFusing"] = _printModes.EnvelopeMediaType.Fusing.ToString();
                    pmDict["EnvelopeMediaTypeTransfer"] = _printModes.EnvelopeMediaType.Transfer.ToString();
                    pmDict["EnvelopeMediaTypeDuplexTransfer"] = _printModes.EnvelopeMediaType.DuplexTransfer.ToString();
                    pmDict["EnvelopeMediaTypeToner"] = _printModes.EnvelopeMediaType.Toner.ToString();
                    pmDict["EnvelopeMediaTypeDischarge"] = _printModes.EnvelopeMediaType.Discharge.ToString();
                }
#endregion

#region Heavy Envelope
                // The HeavyEnvelope block writes HeavyEnvelopeMediaType under
                // _HeavyEnvelopeChanged, independent of the Envelope block above.
                if (_HeavyEnvelopeChanged)
                {
                    object selectedValue = comboBox_Fusing_HeavyEnvelope.SelectedItem;
                    if (_HeavyEnvelopeFusingMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyEnvelopeMediaType.Fusing = ((SByte)_HeavyEnvelopeFusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_HeavyEnvelope.SelectedItem;
                    if (_HeavyEnvelopeTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyEnvelopeMediaType.Transfer = ((SByte)_HeavyEnvelopeTransferMapper[selectedValue]);
                    }

                    if (_printModes.HeavyEnvelopeMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HeavyEnvelope.SelectedItem;
                        if (_HeavyEnvelopeTonerMapper.Contains(selectedValue))
                        {
                            _printModes.HeavyEnvelopeMediaType.Toner = ((SByte)_HeavyEnvelopeTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HeavyEnvelope.SelectedItem;
                    if (_HeavyEnvelopeDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HeavyEnvelopeMediaType.DuplexTransfer = ((SByte)_HeavyEnvelopeDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HeavyEnvelopeMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HeavyEnvelope.SelectedItem;
                        if (_HeavyEnvelopeDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HeavyEnvelopeMediaType.Discharge = ((SByte)_HeavyEnvelopeDischargeMapper[selectedValue]);
                        }
                    }

                    // The HeavyEnvelopeMediaType keys are distinct from the EnvelopeMediaType
                    // keys. Both media types can be sent in one request without either overwriting
                    // the other.
                    pmDict["HeavyEnvelopeMediaTypeFusing"] = _printModes.HeavyEnvelopeMediaType.Fusing.ToString();
                    pmDict["HeavyEnvelopeMediaTypeTransfer"] = _printModes.HeavyEnvelopeMediaType.Transfer.ToString();
                    pmDict["HeavyEnvelopeMediaTypeDuplexTransfer"] = _printModes.HeavyEnvelopeMediaType.DuplexTransfer.ToString();
                    pmDict["HeavyEnvelopeMediaTypeToner"] = _printModes.HeavyEnvelopeMediaType.Toner.ToString();
                    pmDict["HeavyEnvelopeMediaTypeDischarge"] = _printModes.HeavyEnvelopeMediaType.Discharge.ToString();
                }
#endregion

#region Tough
                // The controls suffixed HPTP are read through the _Tough mappers into
                // ToughMediaType, and the keys use the ToughMediaType prefix.
                if (_ToughChanged)
                {
                    object selectedValue = comboBox_Fusing_HPTP.SelectedItem;
                    if (_ToughFusingMapper.Contains(selectedValue))
                    {
                        _printModes.ToughMediaType.Fusing = ((SByte)_ToughFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_HPTP.SelectedItem;
                    if (_ToughTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ToughMediaType.Transfer = ((SByte)_ToughTransferMapper[selectedValue]);
                    }

                    if (_printModes.ToughMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPTP.SelectedItem;
                        if (_ToughTonerMapper.Contains(selectedValue))
                        {
                            _printModes.ToughMediaType.Toner = ((SByte)_ToughTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPTP.SelectedItem;
                    if (_ToughDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ToughMediaType.DuplexTransfer = ((SByte)_ToughDuplexTransferMapper[selectedValue]);
                    }

                    // The HPTP Discharge combo is read only when ToughMediaType reports Discharge
                    // as specified.
                    if (_printModes.ToughMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPTP.SelectedItem;
                        if (_ToughDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.ToughMediaType.Discharge = ((SByte)_ToughDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["ToughMediaTypeFusing"] = _printModes.ToughMediaType.Fusing.ToString();
                    pmDict["ToughMediaTypeTransfer"] = _printModes.ToughMediaType.Transfer.ToString();
                    pmDict["ToughMediaTypeDuplexTransfer"] = _printModes.ToughMediaType.DuplexTransfer.ToString();
                    pmDict["ToughMediaTypeToner"] = _printModes.ToughMediaType.Toner.ToString();
                    pmDict["ToughMediaTypeDischarge"] = _printModes.ToughMediaType.Discharge.ToString();
                }
#endregion

#region Rough
                // The Rough block reads comboBox_*_Rough into RoughMediaType. It runs only when
                // _RoughChanged is set.
                if (_RoughChanged)
                {
                    object selectedValue = comboBox_Fusing_Rough.SelectedItem;
                    if (_RoughFusingMapper.Contains(selectedValue))
                    {
                        _printModes.RoughMediaType.Fusing = ((SByte)_RoughFusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_Rough.SelectedItem;
                    if (_RoughTransferMapper.Contains(selectedValue))
                    {
                        _printModes.RoughMediaType.Transfer = ((SByte)_RoughTransferMapper[selectedValue]);
                    }

                    if (_printModes.RoughMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Rough.SelectedItem;
                        if (_RoughTonerMapper.Contains(selectedValue))
                        {
                            _printModes.RoughMediaType.Toner = ((SByte)_RoughTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Rough.SelectedItem;
                    if (_RoughDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.RoughMediaType.DuplexTransfer = ((SByte)_RoughDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.RoughMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Rough.SelectedItem;
                        if (_RoughDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.RoughMediaType.Discharge = ((SByte)_RoughDischargeMapper[selectedValue]);
                        }
                    }

                    // The five Rough values are sent as strings. A negative SByte such as -2
                    // becomes "-2", so the receiving side must accept signed text.
                    pmDict["RoughMediaTypeFusing"] = _printModes.RoughMediaType.Fusing.ToString();
                    pmDict["RoughMediaTypeTransfer"] = _printModes.RoughMediaType.Transfer.ToString();
                    pmDict["RoughMediaTypeDuplexTransfer"] = _printModes.RoughMediaType.DuplexTransfer.ToString();
                    pmDict["RoughMediaTypeToner"] = _printModes.RoughMediaType.Toner.ToString();
                    pmDict["RoughMediaTypeDischarge"] = _printModes.RoughMediaType.Discharge.ToString();
                }
#endregion

#region Transparency
                // This Transparency block covers the Transparency media type. It is separate from
                // the TransparencyOptimize setting set later from comboBox_Optimize_Transparency
                // in the optimize section.
                if (_TransparencyChanged)
                {
                    object selectedValue = comboBox_Fusing_Transparency.SelectedItem;
                    if (_TransparencyFusingMapper.Contains(selectedValue))
                    {
                        _printModes.TransparencyMediaType.Fusing = ((SByte)_TransparencyFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Transparency.SelectedItem;
                    if (_TransparencyTransferMapper.Contains(selectedValue))
                    {
                        _printModes.TransparencyMediaType.Transfer = ((SByte)_TransparencyTransferMapper[selectedValue]);
                    }

                    if (_printModes.TransparencyMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Transparency.SelectedItem;
                        if (_TransparencyTonerMapper.Contains(selectedValue))
                        {
                            _printModes.TransparencyMediaType.Toner = ((SByte)_TransparencyTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Transparency.SelectedItem;
                    if (_TransparencyDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.TransparencyMediaType.DuplexTransfer = ((SByte)_TransparencyDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.TransparencyMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Transparency.SelectedItem;
                        if (_TransparencyDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.TransparencyMediaType.Discharge = ((SByte)_TransparencyDischargeMapper[selectedValue]);
                        }
                    }

                    // The TransparencyMediaType keys go into pmDict. TransparencyOptimize does
                    // not, since optimize values only reach the device through _printModes.
                    pmDict["TransparencyMediaTypeFusing"] = _printModes.TransparencyMediaType.Fusing.ToString();
                    pmDict["TransparencyMediaTypeTransfer"] = _printModes.TransparencyMediaType.Transfer.ToString();
                    pmDict["TransparencyMediaTypeDuplexTransfer"] = _printModes.TransparencyMediaType.DuplexTransfer.ToString();
                    pmDict["TransparencyMediaTypeToner"] = _printModes.TransparencyMediaType.Toner.ToString();
                    pmDict["TransparencyMediaTypeDischarge"] = _printModes.TransparencyMediaType.Discharge.ToString();
                }
#endregion

#region Letterhead
                // The Letterhead block reads its five mappers into LetterheadMediaType, gated by
                // _LetterheadChanged.
                if (_LetterheadChanged)
                {
                    object selectedValue = comboBox_Fusing_Letterhead.SelectedItem;
                    if (_LetterheadFusingMapper.Contains(selectedValue))
                    {
                        _printModes.LetterheadMediaType.Fusing = ((SByte)_LetterheadFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_Letterhead.SelectedItem;
                    if (_LetterheadTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LetterheadMediaType.Transfer = ((SByte)_LetterheadTransferMapper[selectedValue]);
                    }

                    if (_printModes.LetterheadMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Letterhead.SelectedItem;
                        if (_LetterheadTonerMapper.Contains(selectedValue))
                        {
                            _printModes.LetterheadMediaType.Toner = ((SByte)_LetterheadTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Letterhead.SelectedItem;
                    if (_LetterheadDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.LetterheadMediaType.DuplexTransfer = ((SByte)_LetterheadDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.LetterheadMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Letterhead.SelectedItem;
                        if (_LetterheadDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.LetterheadMediaType.Discharge = ((SByte)_LetterheadDischargeMapper[selectedValue]);
                        }
                    }

                    // The Letterhead keys are built from LetterheadMediaType after the conditional
                    // Toner and Discharge reads above.
                    pmDict["LetterheadMediaTypeFusing"] = _printModes.LetterheadMediaType.Fusing.ToString();
                    pmDict["LetterheadMediaTypeTransfer"] = _printModes.LetterheadMediaType.Transfer.ToString();
                    pmDict["LetterheadMediaTypeDuplexTransfer"] = _printModes.LetterheadMediaType.DuplexTransfer.ToString();
                    pmDict["LetterheadMediaTypeToner"] = _printModes.LetterheadMediaType.Toner.ToString();
                    pmDict["LetterheadMediaTypeDischarge"] = _printModes.LetterheadMediaType.Discharge.ToString();
                }
#endregion

#region Extra Heavy
                // The ExtraHeavy block has the same pattern and is independent of the Heavy block.
                // Both can be sent together under their own prefixes.
                if (_ExtraHeavyChanged)
                {
                    object selectedValue = comboBox_Fusing_ExtraHeavy.SelectedItem;
                    if (_ExtraHeavyFusingMapper.Contains(selectedValue))
                    {
                        _printModes.ExtraHeavyMediaType.Fusing = ((SByte)_ExtraHeavyFusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_ExtraHeavy.SelectedItem;
                    if (_ExtraHeavyTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ExtraHeavyMediaType.Transfer = ((SByte)_ExtraHeavyTransferMapper[selectedValue]);
                    }

                    // The ExtraHeavy Toner lookup runs only when TonerSpecified is true. The inner
                    // assignment still needs the selected item to be present in
                    // _ExtraHeavyTonerMapper.
                    if (_printModes.ExtraHeavyMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_ExtraHeavy.SelectedItem;
                        if (_ExtraHeavyTonerMapper.Contains(selectedValue))
                    {
                            _printModes.ExtraHeavyMediaType.Toner = ((SByte)_ExtraHeavyTonerMapper[selectedValue]);
                    }
                    }

                    selectedValue = comboBox_DuplexTransfer_ExtraHeavy.SelectedItem;
                    if (_ExtraHeavyDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.ExtraHeavyMediaType.DuplexTransfer = ((SByte)_ExtraHeavyDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.ExtraHeavyMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_ExtraHeavy.SelectedItem;
                        if (_ExtraHeavyDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.ExtraHeavyMediaType.Discharge = ((SByte)_ExtraHeavyDischargeMapper[selectedValue]);
                        }
                    }

                    pmDict["ExtraHeavyMediaTypeFusing"] = _printModes.ExtraHeavyMediaType.Fusing.ToString();
                    pmDict["ExtraHeavyMediaTypeTransfer"] = _printModes.ExtraHeavyMediaType.Transfer.ToString();
                    pmDict["ExtraHeavyMediaTypeDuplexTransfer"] = _printModes.ExtraHeavyMediaType.DuplexTransfer.ToString();
                    pmDict["ExtraHeavyMediaTypeToner"] = _printModes.ExtraHeavyMediaType.Toner.ToString();
                    pmDict["ExtraHeavyMediaTypeDischarge"] = _printModes.ExtraHeavyMediaType.Discharge.ToString();
                }
#endregion

#region Intermediate
                // The Intermediate block writes IntermediateMediaType from comboBox_*_Intermediate
                // through the _Intermediate mappers.
                if (_IntermediateChanged)
                {
                    object selectedValue = comboBox_Fusing_Intermediate.SelectedItem;
                    if (_IntermediateFusingMapper.Contains(selectedValue))
                    {
                        _printModes.IntermediateMediaType.Fusing = ((SByte)_IntermediateFusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_Intermediate.SelectedItem;
                    if (_IntermediateTransferMapper.Contains(selectedValue))
                    {
                        _printModes.IntermediateMediaType.Transfer = ((SByte)_IntermediateTransferMapper[selectedValue]);
                    }

                    if (_printModes.IntermediateMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_Intermediate.SelectedItem;
                        if (_IntermediateTonerMapper.Contains(selectedValue))
                        {
                            _printModes.IntermediateMediaType.Toner = ((SByte)_IntermediateTonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_Intermediate.SelectedItem;
                    if (_IntermediateDuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.IntermediateMediaType.DuplexTransfer = ((SByte)_IntermediateDuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.IntermediateMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_Intermediate.SelectedItem;
                        if (_IntermediateDischargeMapper.Contains(selectedValue))
                        {
                            _printModes.IntermediateMediaType.Discharge = ((SByte)_IntermediateDischargeMapper[selectedValue]);
                        }
                    }

                    // The Intermediate keys are added as five more entries to the same pmDict,
                    // which is sent once at the end.
                    pmDict["IntermediateMediaTypeFusing"] = _printModes.IntermediateMediaType.Fusing.ToString();
                    pmDict["IntermediateMediaTypeTransfer"] = _printModes.IntermediateMediaType.Transfer.ToString();
                    pmDict["IntermediateMediaTypeDuplexTransfer"] = _printModes.IntermediateMediaType.DuplexTransfer.ToString();
                    pmDict["IntermediateMediaTypeToner"] = _printModes.IntermediateMediaType.Toner.ToString();
                    pmDict["IntermediateMediaTypeDischarge"] = _printModes.IntermediateMediaType.Discharge.ToString();
                }
#endregion

#region HPCover200
                // The HPCover200 controls and mappers write HPCoverMediaType. The keys use the
                // HPCoverMediaType prefix without the 200.
                if (_HPCover200Changed)
                {
                    object selectedValue = comboBox_Fusing_HPCover200.SelectedItem;
                    if (_HPCover200FusingMapper.Contains(selectedValue))
                    {
                        _printModes.HPCoverMediaType.Fusing = ((SByte)_HPCover200FusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_HPCover200.SelectedItem;
                    if (_HPCover200TransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPCoverMediaType.Transfer = ((SByte)_HPCover200TransferMapper[selectedValue]);
                    }

                    if (_printModes.HPCoverMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPCover200.SelectedItem;
                        if (_HPCover200TonerMapper.Contains(selectedValue))
                        {
                            _printModes.HPCoverMediaType.Toner = ((SByte)_HPCover200TonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPCover200.SelectedItem;
                    if (_HPCover200DuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPCoverMediaType.DuplexTransfer = ((SByte)_HPCover200DuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPCoverMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPCover200.SelectedItem;
                        if (_HPCover200DischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HPCoverMediaType.Discharge = ((SByte)_HPCover200DischargeMapper[selectedValue]);
                        }
                    }

                    // These HPCoverMediaType keys carry the values resolved above. Any value whose
                    // lookup failed is sent as it already stood in the object.
                    pmDict["HPCoverMediaTypeFusing"] = _printModes.HPCoverMediaType.Fusing.ToString();
                    pmDict["HPCoverMediaTypeTransfer"] = _printModes.HPCoverMediaType.Transfer.ToString();
                    pmDict["HPCoverMediaTypeDuplexTransfer"] = _printModes.HPCoverMediaType.DuplexTransfer.ToString();
                    pmDict["HPCoverMediaTypeToner"] = _printModes.HPCoverMediaType.Toner.ToString();
                    pmDict["HPCoverMediaTypeDischarge"] = _printModes.HPCoverMediaType.Discharge.ToString();
                }
#endregion

#region HPMatte200
                // The HPMatte200 controls and mappers feed HPMattePhotoMediaType. Its keys are
                // prefixed HPMattePhotoMediaType.
                if (_HPMatte200Changed)
                {
                    object selectedValue = comboBox_Fusing_HPMatte200.SelectedItem;
                    if (_HPMatte200FusingMapper.Contains(selectedValue))
                    {
                        _printModes.HPMattePhotoMediaType.Fusing = ((SByte)_HPMatte200FusingMapper[selectedValue]);
                    }
                    selectedValue = comboBox_Transfer_HPMatte200.SelectedItem;
                    if (_HPMatte200TransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPMattePhotoMediaType.Transfer = ((SByte)_HPMatte200TransferMapper[selectedValue]);
                    }

                    if (_printModes.HPMattePhotoMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPMatte200.SelectedItem;
                        if (_HPMatte200TonerMapper.Contains(selectedValue))
                        {
                            _printModes.HPMattePhotoMediaType.Toner = ((SByte)_HPMatte200TonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPMatte200.SelectedItem;
                    if (_HPMatte200DuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPMattePhotoMediaType.DuplexTransfer = ((SByte)_HPMatte200DuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPMattePhotoMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPMatte200.SelectedItem;
                        if (_HPMatte200DischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HPMattePhotoMediaType.Discharge = ((SByte)_HPMatte200DischargeMapper[selectedValue]);
                        }
                    }

                    // The HPMattePhotoMediaType values are copied out as strings in the same
                    // five-key layout as every other media type.
                    pmDict["HPMattePhotoMediaTypeFusing"] = _printModes.HPMattePhotoMediaType.Fusing.ToString();
                    pmDict["HPMattePhotoMediaTypeTransfer"] = _printModes.HPMattePhotoMediaType.Transfer.ToString();
                    pmDict["HPMattePhotoMediaTypeDuplexTransfer"] = _printModes.HPMattePhotoMediaType.DuplexTransfer.ToString();
                    pmDict["HPMattePhotoMediaTypeToner"] = _printModes.HPMattePhotoMediaType.Toner.ToString();
                    pmDict["HPMattePhotoMediaTypeDischarge"] = _printModes.HPMattePhotoMediaType.Discharge.ToString();
                }
#endregion

#region HPGlossy220
                // The HPGlossy220 controls and mappers feed HPGlossyPhotoMediaType. This is the
                // last media block, and its keys are prefixed HPGlossyPhotoMediaType.
                if (_HPGlossy220Changed)
                {
                    object selectedValue = comboBox_Fusing_HPGlossy220.SelectedItem;
                    if (_HPGlossy220FusingMapper.Contains(selectedValue))
                    {
                        _printModes.HPGlossyPhotoMediaType.Fusing = ((SByte)_HPGlossy220FusingMapper[selectedValue]);
                    }

                    selectedValue = comboBox_Transfer_HPGlossy220.SelectedItem;
                    if (_HPGlossy220TransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPGlossyPhotoMediaType.Transfer = ((SByte)_HPGlossy220TransferMapper[selectedValue]);
                    }

                    if (_printModes.HPGlossyPhotoMediaType.TonerSpecified)
                    {
                        selectedValue = comboBox_Toner_HPGlossy220.SelectedItem;
                    if (_HPGlossy220TonerMapper.Contains(selectedValue))
                    {
                            _printModes.HPGlossyPhotoMediaType.Toner = ((SByte)_HPGlossy220TonerMapper[selectedValue]);
                        }
                    }

                    selectedValue = comboBox_DuplexTransfer_HPGlossy220.SelectedItem;
                    if (_HPGlossy220DuplexTransferMapper.Contains(selectedValue))
                    {
                        _printModes.HPGlossyPhotoMediaType.DuplexTransfer = ((SByte)_HPGlossy220DuplexTransferMapper[selectedValue]);
                    }

                    if (_printModes.HPGlossyPhotoMediaType.DischargeSpecified)
                    {
                        selectedValue = comboBox_Discharge_HPGlossy220.SelectedItem;
                        if (_HPGlossy220DischargeMapper.Contains(selectedValue))
                        {
                            _printModes.HPGlossyPhotoMediaType.Discharge = ((SByte)_HPGlossy220DischargeMapper[selectedValue]);
                        }
                    }

                    // After this block, pmDict holds five keys for each media type whose flag was
                    // set. Example: if Plain and Bond changed, it holds 10 entries. It holds none
                    // if no media flag was set, and it is sent even when empty.
                    pmDict["HPGlossyPhotoMediaTypeFusing"] = _printModes.HPGlossyPhotoMediaType.Fusing.ToString();
                    pmDict["HPGlossyPhotoMediaTypeTransfer"] = _printModes.HPGlossyPhotoMediaType.Transfer.ToString();
                    pmDict["HPGlossyPhotoMediaTypeDuplexTransfer"] = _printModes.HPGlossyPhotoMediaType.DuplexTransfer.ToString();
                    pmDict["HPGlossyPhotoMediaTypeToner"] = _printModes.HPGlossyPhotoMediaType.Toner.ToString();
                    pmDict["HPGlossyPhotoMediaTypeDischarge"] = _printModes.HPGlossyPhotoMediaType.Discharge.ToString();
                }
#endregion

#region Optimize Settings
                // Optimize settings are applied only when _OptimizeEnabled is set. They are
                // written into _printModes and never into pmDict, so they reach the device only
                // through SetDynamicXMLElements.
                if (_OptimizeEnabled)
                {
                    // A non-null BackgroundTonerList means the object offers this setting, and the
                    // combo is read as an on/off choice. When the list is null, the setting is
                    // left alone and its panel is taken off the page instead.
                    if (_printModes.BackgroundTonerList != null)
                    { 
                        // Only index 1 counts as on. Index 0, any index of 2 or more, and -1 (no
                        // selection) all set BackgroundToner to 0. The combo's second entry must
                        // therefore be the on choice.
                        int value = comboBox_BackgroundToner.SelectedIndex;
                        bool optimizeBGToner = (value == 1);
                        if (optimizeBGToner)
                        {
                            _printModes.BackgroundToner = 1;
                        }
                        else
                        {
                            _printModes.BackgroundToner = 0;
                        }
                    }
                    else
                    {
                        // Removing the panel from panel_Optimize takes the unused control off
                        // screen. Because this happens during Apply, the panel stays removed for
                        // the rest of the page's life unless other code adds it back.
                        panel_Optimize.Controls.Remove(panel_BackgroundToner);
                    }
                    // ExtraCleaning follows the BackgroundToner rule: if its list exists, index 1
                    // sets 1 and any other index sets 0; if it is null, its panel is removed.
                    if (_printModes.ExtraCleaningList != null)
                    {
                        int value = comboBox_ExtraCleaning.SelectedIndex;
                        bool optimizeExtraClean = (value == 1);
                        if (optimizeExtraClean)
                        {
                            _printModes.ExtraCleaning = 1;
                        }
                        else
                        {
                            _printModes.ExtraCleaning = 0;
                        }
                    }
                    else
                    {
                        panel_Optimize.Controls.Remove(panel_ExtraCleaning);
                    }
                    // TrailingEdgeFull uses the same two-state mapping. Example: with
                    // SelectedIndex 1 it sets 1, and with 0 it sets 0.
                    if (_printModes.TrailingEdgeFullList != null)
                    {
                        int value = comboBox_TrailingEdgeFull.SelectedIndex;
                        bool optimizeTrailingEdgeFull = (value == 1);
                        if (optimizeTrailingEdgeFull)
                        {
                            _printModes.TrailingEdgeFull = 1;
                        }
                        else
                        {
                            _printModes.TrailingEdgeFull = 0;
                        }
                    }
                    else
                    {
                        panel_Optimize.Controls.Remove(panel_TrailingEdgeFull);
                    }
                    // TrailingEdgeHalf uses the same pattern and is handled separately from
                    // TrailingEdgeFull. One list can be null while the other is present.
                    if (_printModes.TrailingEdgeHalfList != null)
                    {
                        int value = comboBox_TrailingEdgeHalf.SelectedIndex;
                        bool optimizeTrailingEdgeHalf = (value == 1);
                        if (optimizeTrailingEdgeHalf)
                        {
                            _printModes.TrailingEdgeHalf = 1;
                        }
                        else
                        {
                            _printModes.TrailingEdgeHalf = 0;
                        }
                    }
                    else
                    {
                        panel_Optimize.Controls.Remove(panel_TrailingEdgeHalf);
                    }
                    // MottlePrevention ends the list-gated settings. Its panel,
                    // panel_Mottle_Prevention, is removed when MottlePreventionList is null.
                    if (_printModes.MottlePreventionList != null)
                    {
                        int value = comboBox_Mottle_Prevention.SelectedIndex;
                        bool optimizeMottlePrevention = (value == 1);
                        if (optimizeMottlePrevention)
                        {
                            _printModes.MottlePrevention = 1;
                        }
                        else
                        {
                            _printModes.MottlePrevention = 0;
                        }
                    }
                    else
                    {
                        panel_Optimize.Controls.Remove(panel_Mottle_Prevention);
                    }
                    // From here on, the settings are gated by Specified flags instead of lists,
                    // and each stores the combo's SelectedIndex directly instead of collapsing it
                    // to 0 or 1.
                    if (_printModes.CaCO3PaperOptimizeSpecified)
                    {
                        // The int index is narrowed to SByte by an explicit conversion, which is
                        // unchecked by default and keeps the low 8 bits. Indexes 0 to 127 pass
                        // through unchanged, and -1 (no selection) is stored as -1.
                        _printModes.CaCO3PaperOptimize = ((SByte)comboBox_CaCO3_Paper.SelectedIndex);
                    }
                    // TalcPaperOptimize stores comboBox_Talc_Paper's index. The combo's item order
                    // therefore sets the values sent: the first item sends 0, the second 1, and so
                    // on.
                    if (_printModes.TalcPaperOptimizeSpecified)
                {
                        _printModes.TalcPaperOptimize = ((SByte)comboBox_Talc_Paper.SelectedIndex);
                }
                    // Background1Optimize and Background2Optimize each have their own Specified
                    // flag and combo, so either one can be present without the other.
                    if (_printModes.Background1OptimizeSpecified)
                {
                        _printModes.Background1Optimize = ((SByte)comboBox_Background_1.SelectedIndex);
                    }
                    if (_printModes.Background2OptimizeSpecified)
                {
                        _printModes.Background2Optimize = ((SByte)comboBox_Background_2.SelectedIndex);
                    }
                    // TransparencyOptimize reads comboBox_Optimize_Transparency, not the
                    // Transparency media combos, and is set only when
                    // TransparencyOptimizeSpecified is true.
                    if (_printModes.TransparencyOptimizeSpecified)
                {
                        _printModes.TransparencyOptimize = ((SByte)comboBox_Optimize_Transparency.SelectedIndex);
                    }
                    // RegistrationOptimize stores the comboBox_Registration index. If the flag is
                    // false, the field keeps whatever value _printModes already held.
                    if (_printModes.RegistrationOptimizeSpecified)
                {
                        _printModes.RegistrationOptimize = ((SByte)comboBox_Registration.SelectedIndex);
                    }
                    // LongPaperOptimize uses the index-as-value rule. Example: the third item in
                    // comboBox_Long_Paper stores 2.
                    if (_printModes.LongPaperOptimizeSpecified)
                {
                        _printModes.LongPaperOptimize = ((SByte)comboBox_Long_Paper.SelectedIndex);
                }
                    // PreRotationOptimize is set from comboBox_Pre_rotation only when its
                    // Specified flag is set.
                    if (_printModes.PreRotationOptimizeSpecified)
                {
                        _printModes.PreRotationOptimize = ((SByte)comboBox_Pre_rotation.SelectedIndex);
                    }
                    // ReTransferOptimize takes comboBox_Re_transfer's index under its own
                    // Specified flag.
                    if (_printModes.ReTransferOptimizeSpecified)
                {
                        _printModes.ReTransferOptimize = ((SByte)comboBox_Re_transfer.SelectedIndex);
                }
                    // FuserTempOptimize reads comboBox_Fuser_Temp. It is unrelated to the
                    // per-media Fusing values stored above.
                    if (_printModes.FuserTempOptimizeSpecified)
                {
                        _printModes.FuserTempOptimize = ((SByte)comboBox_Fuser_Temp.SelectedIndex);
                    }
                    // Tray1Optimize reads comboBox_Tray_1 only when Tray1OptimizeSpecified is
                    // true.
                    if (_printModes.Tray1OptimizeSpecified)
                {
                        _printModes.Tray1Optimize = ((SByte)comboBox_Tray_1.SelectedIndex);
                }
                    // BeltContactOptimize is the last optimize setting read. Once it is set,
                    // _printModes holds every optimize choice before the two send calls that
                    // follow.
                    if (_printModes.BeltContactOptimizeSpecified)
                {
                        _printModes.BeltContactOptimize = ((SByte)comboBox_Belt_Contact.SelectedIndex);
                }
                }
#endregion

                // Set the dynamic elements that are static type settings
                AppUtilities.SetDynamicElements(_theDevice, pmDict, uriStr, -1, out _error);

                // Set the dynamic elements that are dynamic mode settings
                AppUtilities.SetDynamicXMLElements(_theDevice, _printModes, -1, out _error);
            }

            // Reset the check box to false
            this.checkBox_Restore_Modes.Checked = false;

            // Disable the Apply Button
            this.button1.Enabled = false;
        }
    }
}
