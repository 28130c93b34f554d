namespace BeldaFen
{
    using System;
    using System.Windows.Forms;
    using Com.HP.App.HPAppTools;

    public partial class PrintModesControl : UserControl, IToolBarItems, IPrintablePage, IRefreshable, INeedsHelp, IPageSwitch, IDeviceError
    {
        /// <summary>
        /// Rebuilds the page from the printer's current print modes: each supported setting's
        /// drop-down is refilled and each unsupported one is taken out of its parent control.
        /// Removed controls are never added back here, so a setting the printer lacks stays hidden
        /// for this control's lifetime. Pass refresh as false on the first load only, because the
        /// one-time panel height reductions below depend on it.
        /// </summary>
        private void ProcessUIElements(Boolean refresh)
        {
            // Must run first: every branch below reads _printModes, which this call is expected to
            // fill. A printer that does not answer leaves it null and the page keeps its error.
            GetObjects();
            // Returning early also skips the two resets at the end of the method, so
            // checkBox_Restore_Modes and button1 keep their current state. Every drop-down keeps
            // the items and selection from the last pass that got this far, and no panel height
            // changes.
            if (_printModes == null) return;

            // Plain Paper
            if (_printModes.PlainMediaTypeList != null)
            {
                // Inside a present list, each of the five settings is decided by its own Specified
                // flag, so a row can show any mix. For example, Fusing true and Transfer false
                // keeps comboBox_Fusing_Plain and drops comboBox_Transfer_Plain. PlainMediaType is
                // read here without a null check, so it has to be set whenever PlainMediaTypeList
                // is.
                if (_printModes.PlainMediaType.FusingSpecified)
                {
                    // Cleared first so that a refresh replaces the entries instead of appending a
                    // second copy.
                    comboBox_Fusing_Plain.Items.Clear();
                    // Fills the drop-down from the supported list, selects the current value, and
                    // keeps the returned mapper in a field. The last argument is true only for the
                    // Discharge rows.
                    _PlainFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Plain, _printModes.PlainMediaType.Fusing, _printModes.PlainMediaTypeList.FusingList, false);
                }
                else
                {
                    // Only the drop-down is removed; the row panel remains. Repeating this on a
                    // later refresh has no effect once the drop-down is gone.
                    this.panel_Plain_MediaType.Controls.Remove(this.comboBox_Fusing_Plain);
                }
                // Transfer repeats the Fusing steps with the Transfer value and TransferList. When
                // this flag is false, _PlainTransferMapper is not touched, so it keeps any mapper
                // stored by an earlier pass.
                if (_printModes.PlainMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Plain.Items.Clear();
                    // Each call replaces whatever mapper _PlainTransferMapper held, so after a
                    // refresh the field holds the mapper from the latest fill of this drop-down
                    // and not the one from the first load.
                    _PlainTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Plain, _printModes.PlainMediaType.Transfer, _printModes.PlainMediaTypeList.TransferList, false);
                }
                else
                {
                    // The Plain row's panel is named panel_Plain_MediaType, the reverse of the
                    // panel_MediaType_<row> pattern that every other media row uses, so a search
                    // for that pattern misses this row.
                    this.panel_Plain_MediaType.Controls.Remove(this.comboBox_Transfer_Plain);
                }
                // Toner is one of the two Plain settings whose absence also changes panel_Header,
                // as the else branch shows; the fill path itself is the same as for Fusing.
                if (_printModes.PlainMediaType.TonerSpecified)
                {
                    comboBox_Toner_Plain.Items.Clear();
                    // If the Toner flag was false on an earlier pass and is true now, this still
                    // clears and fills comboBox_Toner_Plain. The control and label_Toner1 were
                    // taken out on that earlier pass and nothing here adds them back, so the new
                    // items are not on screen.
                    _PlainTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Plain, _printModes.PlainMediaType.Toner, _printModes.PlainMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_Plain_MediaType.Controls.Remove(this.comboBox_Toner_Plain);
                    // Only the Plain section also removes a header column label. In the other
                    // sections a missing Toner or Discharge setting removes the drop-down alone.
                    this.panel_Header.Controls.Remove(this.label_Toner1);
                }
                // DuplexTransfer pairs PlainMediaType.DuplexTransfer with
                // PlainMediaTypeList.DuplexTransferList. Each ProcessComboBoxList call in this
                // method passes the current value and the list of the same setting and media type,
                // and a new column should keep that pairing.
                if (_printModes.PlainMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Plain.Items.Clear();
                    _PlainDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Plain, _printModes.PlainMediaType.DuplexTransfer, _printModes.PlainMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    // Removing this drop-down leaves an empty column slot in the Plain row. No
                    // header label is removed for the DuplexTransfer column in any branch, so
                    // panel_Header is unchanged.
                    this.panel_Plain_MediaType.Controls.Remove(this.comboBox_DuplexTransfer_Plain);
                }
                if (_printModes.PlainMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Plain.Items.Clear();
                    // Discharge is the only column filled with true as the last argument.
                    _PlainDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Plain, _printModes.PlainMediaType.Discharge, _printModes.PlainMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_Plain_MediaType.Controls.Remove(this.comboBox_Discharge_Plain);
                    // The shared Discharge header label is removed only when Plain paper lacks
                    // Discharge.
                    this.panel_Header.Controls.Remove(this.label_Discharge);
                }
            }
            else
            {
                // The whole Plain row goes when the printer reports no list for it, and the
                // per-setting checks are skipped.
                this.panel_MediaType_Content.Controls.Remove(this.panel_Plain_MediaType);
            }

            // Light Paper
            if (_printModes.LightMediaTypeList != null)
            {
                // Light paper has its own value and list objects, LightMediaType and
                // LightMediaTypeList, and its own row panel_MediaType_Light. Nothing decided in
                // the Plain block above changes which Light drop-downs stay.
                if (_printModes.LightMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Light.Items.Clear();
                    // _LightFusingMapper is a separate field from _PlainFusingMapper, even when
                    // both rows get equal lists, because each row's drop-down is cleared, filled
                    // and selected on its own.
                    _LightFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Light, _printModes.LightMediaType.Fusing, _printModes.LightMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Light.Controls.Remove(this.comboBox_Fusing_Light);
                }
                if (_printModes.LightMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Light.Items.Clear();
                    _LightTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Light, _printModes.LightMediaType.Transfer, _printModes.LightMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Light.Controls.Remove(this.comboBox_Transfer_Light);
                }
                if (_printModes.LightMediaType.TonerSpecified)
                {
                    comboBox_Toner_Light.Items.Clear();
                    _LightTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Light, _printModes.LightMediaType.Toner, _printModes.LightMediaTypeList.TonerList, false);
                }
                else
                {
                    // Light has no header side effect for Toner; label_Toner1 is decided by the
                    // Plain block alone. For example, if Plain reports Toner and Light does not,
                    // the header column stays and only the Light cell under it is empty.
                    this.panel_MediaType_Light.Controls.Remove(this.comboBox_Toner_Light);
                }
                if (_printModes.LightMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Light.Items.Clear();
                    _LightDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Light, _printModes.LightMediaType.DuplexTransfer, _printModes.LightMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Light.Controls.Remove(this.comboBox_DuplexTransfer_Light);
                }
                if (_printModes.LightMediaType.DischargeSpecified)
                {
                    this.comboBox_Discharge_Light.Items.Clear();
                    _LightDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Light, _printModes.LightMediaType.Discharge, _printModes.LightMediaTypeList.DischargeList, true);
                }
                else
                {
                    // A missing Light Discharge setting likewise leaves label_Discharge in place,
                    // so the header column can remain while this row's cell under it is empty.
                    this.panel_MediaType_Light.Controls.Remove(this.comboBox_Discharge_Light);
                }
            }
            else
            {
                // Taking panel_MediaType_Light out of the content panel takes its drop-downs with
                // it, since they are its children. The Light mapper fields are not cleared, so
                // they still hold whatever an earlier pass stored.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Light);
            }

            // Heavy Paper
            if (_printModes.HeavyMediaTypeList != null)
            {
                // Every media block from here on repeats the same five checks with its own
                // controls, row panel and mapper fields. A change to one column, such as a new
                // argument to ProcessComboBoxList, has to be made in each block separately,
                // because no block calls into another.
                if (_printModes.HeavyMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Heavy.Items.Clear();
                    _HeavyFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Heavy, _printModes.HeavyMediaType.Fusing, _printModes.HeavyMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Heavy.Controls.Remove(this.comboBox_Fusing_Heavy);
                }
                if (_printModes.HeavyMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Heavy.Items.Clear();
                    _HeavyTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Heavy, _printModes.HeavyMediaType.Transfer, _printModes.HeavyMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Heavy.Controls.Remove(this.comboBox_Transfer_Heavy);
                }
                if (_printModes.HeavyMediaType.TonerSpecified)
                {
                    comboBox_Toner_Heavy.Items.Clear();
                    _HeavyTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Heavy, _printModes.HeavyMediaType.Toner, _printModes.HeavyMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only comboBox_Toner_Heavy leaves panel_MediaType_Heavy; the Heavy row keeps
                    // its other drop-downs and its height.
                    this.panel_MediaType_Heavy.Controls.Remove(this.comboBox_Toner_Heavy);
                }
                if (_printModes.HeavyMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Heavy.Items.Clear();
                    _HeavyDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Heavy, _printModes.HeavyMediaType.DuplexTransfer, _printModes.HeavyMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Heavy.Controls.Remove(this.comboBox_DuplexTransfer_Heavy);
                }
                if (_printModes.HeavyMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Heavy.Items.Clear();
                    _HeavyDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Heavy, _printModes.HeavyMediaType.Discharge, _printModes.HeavyMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Heavy.Controls.Remove(this.comboBox_Discharge_Heavy);
                }
            }
            else
            {
                // Heavy loses its whole row here without a height change and without a refresh
                // check; repeating the removal on a later pass does nothing because the row is
                // already gone.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Heavy);
            }

            // Cardstock
            if (_printModes.CardStockMediaTypeList != null)
            {
                // The printer object spells this media CardStock (CardStockMediaType,
                // CardStockMediaTypeList), while the controls, panel and mapper fields use
                // Cardstock; both spellings belong to the same row.
                if (_printModes.CardStockMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Cardstock.Items.Clear();
                    _CardstockFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Cardstock, _printModes.CardStockMediaType.Fusing, _printModes.CardStockMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Cardstock.Controls.Remove(this.comboBox_Fusing_Cardstock);
                }
                if (_printModes.CardStockMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Cardstock.Items.Clear();
                    _CardstockTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Cardstock, _printModes.CardStockMediaType.Transfer, _printModes.CardStockMediaTypeList.TransferList, false);
                }
                else
                {
                    // For example, a printer reporting Cardstock with only Fusing and Toner
                    // specified ends with three drop-downs removed from this row: Transfer here,
                    // then DuplexTransfer and Discharge below.
                    this.panel_MediaType_Cardstock.Controls.Remove(this.comboBox_Transfer_Cardstock);
                }
                if (_printModes.CardStockMediaType.TonerSpecified)
                {
                    comboBox_Toner_Cardstock.Items.Clear();
                    _CardstockTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Cardstock, _printModes.CardStockMediaType.Toner, _printModes.CardStockMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_Cardstock.Controls.Remove(this.comboBox_Toner_Cardstock);
                }
                if (_printModes.CardStockMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Cardstock.Items.Clear();
                    _CardstockDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Cardstock, _printModes.CardStockMediaType.DuplexTransfer, _printModes.CardStockMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Cardstock.Controls.Remove(this.comboBox_DuplexTransfer_Cardstock);
                }
                if (_printModes.CardStockMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Cardstock.Items.Clear();
                    _CardstockDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Cardstock, _printModes.CardStockMediaType.Discharge, _printModes.CardStockMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Cardstock.Controls.Remove(this.comboBox_Discharge_Cardstock);
                }
            }
            else
            {
                // A null CardStockMediaTypeList removes panel_MediaType_Cardstock;
                // CardStockMediaType is not read at all in that case.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Cardstock);
            }

            // HP Premium Cover
            if (_printModes.HPPremiumCoverMediaTypeList != null)
            {
                // HPPremiumCoverMediaType and HPPremiumCoverMediaTypeList feed the controls and
                // mapper fields with the HPPC suffix and the row panel_MediaType_HPPC.
                if (_printModes.HPPremiumCoverMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPPC.Items.Clear();
                    _HPPCFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPPC, _printModes.HPPremiumCoverMediaType.Fusing, _printModes.HPPremiumCoverMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPPC.Controls.Remove(this.comboBox_Fusing_HPPC);
                }
                if (_printModes.HPPremiumCoverMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPPC.Items.Clear();
                    _HPPCTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPPC, _printModes.HPPremiumCoverMediaType.Transfer, _printModes.HPPremiumCoverMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPPC.Controls.Remove(this.comboBox_Transfer_HPPC);
                }
                if (_printModes.HPPremiumCoverMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPPC.Items.Clear();
                    _HPPCTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPPC, _printModes.HPPremiumCoverMediaType.Toner, _printModes.HPPremiumCoverMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing the Toner drop-down from panel_MediaType_HPPC does not touch
                    // _HPPCTonerMapper, which keeps the mapper from any earlier fill.
                    this.panel_MediaType_HPPC.Controls.Remove(this.comboBox_Toner_HPPC);
                }
                if (_printModes.HPPremiumCoverMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPPC.Items.Clear();
                    _HPPCDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPPC, _printModes.HPPremiumCoverMediaType.DuplexTransfer, _printModes.HPPremiumCoverMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPPC.Controls.Remove(this.comboBox_DuplexTransfer_HPPC);
                }
                if (_printModes.HPPremiumCoverMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPPC.Items.Clear();
                    _HPPCDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPPC, _printModes.HPPremiumCoverMediaType.Discharge, _printModes.HPPremiumCoverMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPPC.Controls.Remove(this.comboBox_Discharge_HPPC);
                }
            }
            else
            {
                // The HPPC row goes as a whole only when its list is null. A present list whose
                // five flags are all false instead leaves panel_MediaType_HPPC in place with no
                // drop-downs in it.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPPC);
            }

            // Bond
            if (_printModes.BondMediaTypeList != null)
            {
                // Bond uses BondMediaType and BondMediaTypeList, controls ending in _Bond, mapper
                // fields starting with _Bond, and the row panel panel_MediaType_Bond.
                if (_printModes.BondMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Bond.Items.Clear();
                    _BondFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Bond, _printModes.BondMediaType.Fusing, _printModes.BondMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Bond.Controls.Remove(this.comboBox_Fusing_Bond);
                }
                if (_printModes.BondMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Bond.Items.Clear();
                    _BondTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Bond, _printModes.BondMediaType.Transfer, _printModes.BondMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Bond.Controls.Remove(this.comboBox_Transfer_Bond);
                }
                if (_printModes.BondMediaType.TonerSpecified)
                {
                    comboBox_Toner_Bond.Items.Clear();
                    _BondTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Bond, _printModes.BondMediaType.Toner, _printModes.BondMediaTypeList.TonerList, false);
                }
                else
                {
                    // As in every row after Plain, a missing Toner setting removes only this
                    // drop-down; label_Toner1 in panel_Header is left alone.
                    this.panel_MediaType_Bond.Controls.Remove(this.comboBox_Toner_Bond);
                }
                if (_printModes.BondMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Bond.Items.Clear();
                    _BondDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Bond, _printModes.BondMediaType.DuplexTransfer, _printModes.BondMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Bond.Controls.Remove(this.comboBox_DuplexTransfer_Bond);
                }
                if (_printModes.BondMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Bond.Items.Clear();
                    _BondDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Bond, _printModes.BondMediaType.Discharge, _printModes.BondMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Bond.Controls.Remove(this.comboBox_Discharge_Bond);
                }
            }
            else
            {
                // Removing panel_MediaType_Bond from panel_MediaType_Content is the only change
                // when the Bond list is missing; the Bond mapper fields are left as they were.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Bond);
            }

            // Colored
            if (_printModes.ColoredMediaTypeList != null)
            {
                // ColoredMediaType and ColoredMediaTypeList feed the controls ending in _Color,
                // the fields starting with _Color, and the row panel_MediaType_Color.
                if (_printModes.ColoredMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Color.Items.Clear();
                    _ColorFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Color, _printModes.ColoredMediaType.Fusing, _printModes.ColoredMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Color.Controls.Remove(this.comboBox_Fusing_Color);
                }
                if (_printModes.ColoredMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Color.Items.Clear();
                    // The Transfer drop-down for Colored is cleared before the fill, so on a
                    // refresh its entries are replaced, not appended to the previous ones.
                    _ColorTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Color, _printModes.ColoredMediaType.Transfer, _printModes.ColoredMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Color.Controls.Remove(this.comboBox_Transfer_Color);
                }
                if (_printModes.ColoredMediaType.TonerSpecified)
                {
                    comboBox_Toner_Color.Items.Clear();
                    _ColorTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Color, _printModes.ColoredMediaType.Toner, _printModes.ColoredMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_Color.Controls.Remove(this.comboBox_Toner_Color);
                }
                if (_printModes.ColoredMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Color.Items.Clear();
                    _ColorDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Color, _printModes.ColoredMediaType.DuplexTransfer, _printModes.ColoredMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Color.Controls.Remove(this.comboBox_DuplexTransfer_Color);
                }
                if (_printModes.ColoredMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Color.Items.Clear();
                    _ColorDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Color, _printModes.ColoredMediaType.Discharge, _printModes.ColoredMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Color.Controls.Remove(this.comboBox_Discharge_Color);
                }
            }
            else
            {
                // A null ColoredMediaTypeList drops the Colored row entirely, whatever values
                // ColoredMediaType holds.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Color);
            }

            // Preprinted
            if (_printModes.PreprintedMediaTypeList != null)
            {
                // Preprinted keeps one name across the printer object, the _Preprinted controls,
                // the _Preprinted mapper fields and panel_MediaType_Preprinted.
                if (_printModes.PreprintedMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Preprinted.Items.Clear();
                    _PreprintedFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Preprinted, _printModes.PreprintedMediaType.Fusing, _printModes.PreprintedMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Preprinted.Controls.Remove(this.comboBox_Fusing_Preprinted);
                }
                if (_printModes.PreprintedMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Preprinted.Items.Clear();
                    _PreprintedTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Preprinted, _printModes.PreprintedMediaType.Transfer, _printModes.PreprintedMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Preprinted.Controls.Remove(this.comboBox_Transfer_Preprinted);
                }
                if (_printModes.PreprintedMediaType.TonerSpecified)
                {
                    comboBox_Toner_Preprinted.Items.Clear();
                    _PreprintedTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Preprinted, _printModes.PreprintedMediaType.Toner, _printModes.PreprintedMediaTypeList.TonerList, false);
                }
                else
                {
                    // A missing Preprinted Toner setting takes out only comboBox_Toner_Preprinted;
                    // the row's remaining drop-downs are filled as usual.
                    this.panel_MediaType_Preprinted.Controls.Remove(this.comboBox_Toner_Preprinted);
                }
                if (_printModes.PreprintedMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Preprinted.Items.Clear();
                    _PreprintedDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Preprinted, _printModes.PreprintedMediaType.DuplexTransfer, _printModes.PreprintedMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Preprinted.Controls.Remove(this.comboBox_DuplexTransfer_Preprinted);
                }
                if (_printModes.PreprintedMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Preprinted.Items.Clear();
                    _PreprintedDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Preprinted, _printModes.PreprintedMediaType.Discharge, _printModes.PreprintedMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Preprinted.Controls.Remove(this.comboBox_Discharge_Preprinted);
                }
            }
            else
            {
                // When the Preprinted list is null, panel_MediaType_Preprinted is removed and none
                // of the five flags are read.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Preprinted);
            }

            // Prepunched
            if (_printModes.PrepunchedMediaTypeList != null)
            {
                // The Prepunched drop-downs live in panel_MediaType_PrepunchedLetterhead, which
                // also holds the Letterhead drop-downs. That is why a missing list for this row is
                // handled below by removing drop-downs and shrinking the panel, not by removing
                // the panel.
                if (_printModes.PrepunchedMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Prepunched.Items.Clear();
                    _PrepunchedFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Prepunched, _printModes.PrepunchedMediaType.Fusing, _printModes.PrepunchedMediaTypeList.FusingList, false);
                }
                else
                {
                    // Only the drop-down is taken out here; the shared panel keeps its height in
                    // this branch, unlike the missing-list branch below.
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Fusing_Prepunched);
                }
                if (_printModes.PrepunchedMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Prepunched.Items.Clear();
                    _PrepunchedTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Prepunched, _printModes.PrepunchedMediaType.Transfer, _printModes.PrepunchedMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Transfer_Prepunched);
                }
                if (_printModes.PrepunchedMediaType.TonerSpecified)
                {
                    comboBox_Toner_Prepunched.Items.Clear();
                    _PrepunchedTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Prepunched, _printModes.PrepunchedMediaType.Toner, _printModes.PrepunchedMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Toner_Prepunched);
                }
                if (_printModes.PrepunchedMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Prepunched.Items.Clear();
                    // The Prepunched DuplexTransfer drop-down is filled in place inside the shared
                    // panel; the Letterhead DuplexTransfer drop-down next to it is handled only by
                    // the Letterhead block.
                    _PrepunchedDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Prepunched, _printModes.PrepunchedMediaType.DuplexTransfer, _printModes.PrepunchedMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_DuplexTransfer_Prepunched);
                }
                if (_printModes.PrepunchedMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Prepunched.Items.Clear();
                    _PrepunchedDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Prepunched, _printModes.PrepunchedMediaType.Discharge, _printModes.PrepunchedMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Discharge_Prepunched);
                }
            }
            else if (refresh == false)
            {
                // Runs only on the first load. Without the refresh check, each refresh would
                // shrink the panel by another 35 pixels; for example, a 105 pixel panel would
                // become 70, then 35. The panel itself is kept because it also holds the
                // Letterhead row, so only the Prepunched drop-downs are removed.
                this.panel_MediaType_PrepunchedLetterhead.Height = (this.panel_MediaType_PrepunchedLetterhead.Height - 35);
                // The five removals match what the per-setting branches above do when every
                // Prepunched flag is false, so on the first load a null list ends with the same
                // drop-downs gone plus the height change. When a later refresh finds the list
                // null, neither branch runs, and whatever the Prepunched drop-downs showed before
                // stays as it was.
                this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Fusing_Prepunched);
                this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Transfer_Prepunched);
                this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Toner_Prepunched);
                this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_DuplexTransfer_Prepunched);
                this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Discharge_Prepunched);
            }

            // Recycled
            if (_printModes.RecycledMediaTypeList != null)
            {
                // Recycled uses RecycledMediaType and RecycledMediaTypeList with controls ending
                // in _Recycled and the row panel panel_MediaType_Recycled.
                if (_printModes.RecycledMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Recycled.Items.Clear();
                    _RecycledFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Recycled, _printModes.RecycledMediaType.Fusing, _printModes.RecycledMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Recycled.Controls.Remove(this.comboBox_Fusing_Recycled);
                }
                if (_printModes.RecycledMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Recycled.Items.Clear();
                    _RecycledTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Recycled, _printModes.RecycledMediaType.Transfer, _printModes.RecycledMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Recycled.Controls.Remove(this.comboBox_Transfer_Recycled);
                }
                if (_printModes.RecycledMediaType.TonerSpecified)
                {
                    comboBox_Toner_Recycled.Items.Clear();
                    _RecycledTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Recycled, _printModes.RecycledMediaType.Toner, _printModes.RecycledMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing comboBox_Toner_Recycled affects only this row; other rows that
                    // report Toner keep theirs.
                    this.panel_MediaType_Recycled.Controls.Remove(this.comboBox_Toner_Recycled);
                }
                if (_printModes.RecycledMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Recycled.Items.Clear();
                    _RecycledDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Recycled, _printModes.RecycledMediaType.DuplexTransfer, _printModes.RecycledMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Recycled.Controls.Remove(this.comboBox_DuplexTransfer_Recycled);
                }
                if (_printModes.RecycledMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Recycled.Items.Clear();
                    _RecycledDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Recycled, _printModes.RecycledMediaType.Discharge, _printModes.RecycledMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Recycled.Controls.Remove(this.comboBox_Discharge_Recycled);
                }
            }
            else
            {
                // The whole Recycled row is removed when its list is null; there is no refresh
                // check, because removing the panel again does nothing.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Recycled);
            }

            // Light Glossy
            if (_printModes.LightGlossyMediaTypeList != null)
            {
                // LightGlossyMediaType and LightGlossyMediaTypeList feed the controls ending in
                // _LG and the row panel_MediaType_LG, while the mapper fields spell the name out
                // as _LightGlossy.
                if (_printModes.LightGlossyMediaType.FusingSpecified)
                {
                    comboBox_Fusing_LG.Items.Clear();
                    _LightGlossyFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_LG, _printModes.LightGlossyMediaType.Fusing, _printModes.LightGlossyMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_LG.Controls.Remove(this.comboBox_Fusing_LG);
                }
                if (_printModes.LightGlossyMediaType.TransferSpecified)
                {
                    comboBox_Transfer_LG.Items.Clear();
                    _LightGlossyTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_LG, _printModes.LightGlossyMediaType.Transfer, _printModes.LightGlossyMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_LG.Controls.Remove(this.comboBox_Transfer_LG);
                }
                if (_printModes.LightGlossyMediaType.TonerSpecified)
                {
                    comboBox_Toner_LG.Items.Clear();
                    _LightGlossyTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_LG, _printModes.LightGlossyMediaType.Toner, _printModes.LightGlossyMediaTypeList.TonerList, false);
                }
                else
                {
                    // A missing Light Glossy Toner setting removes only this drop-down from
                    // panel_MediaType_LG.
                    this.panel_MediaType_LG.Controls.Remove(this.comboBox_Toner_LG);
                }
                if (_printModes.LightGlossyMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_LG.Items.Clear();
                    _LightGlossyDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_LG, _printModes.LightGlossyMediaType.DuplexTransfer, _printModes.LightGlossyMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_LG.Controls.Remove(this.comboBox_DuplexTransfer_LG);
                }
                if (_printModes.LightGlossyMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_LG.Items.Clear();
                    _LightGlossyDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_LG, _printModes.LightGlossyMediaType.Discharge, _printModes.LightGlossyMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_LG.Controls.Remove(this.comboBox_Discharge_LG);
                }
            }
            else
            {
                // A null list removes panel_MediaType_LG and with it every _LG drop-down inside
                // it.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_LG);
            }

            // Glossy
            if (_printModes.GlossMediaTypeList != null)
            {
                // GlossMediaType and GlossMediaTypeList feed the controls ending in _Glossy and
                // panel_MediaType_Glossy, while the mapper fields start with _Gloss.
                if (_printModes.GlossMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Glossy.Items.Clear();
                    _GlossFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Glossy, _printModes.GlossMediaType.Fusing, _printModes.GlossMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Glossy.Controls.Remove(this.comboBox_Fusing_Glossy);
                }
                if (_printModes.GlossMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Glossy.Items.Clear();
                    _GlossTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Glossy, _printModes.GlossMediaType.Transfer, _printModes.GlossMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Glossy.Controls.Remove(this.comboBox_Transfer_Glossy);
                }
                if (_printModes.GlossMediaType.TonerSpecified)
                {
                    comboBox_Toner_Glossy.Items.Clear();
                    _GlossTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Glossy, _printModes.GlossMediaType.Toner, _printModes.GlossMediaTypeList.TonerList, false);
                }
                else
                {
                    // As for the other rows, this removal leaves _GlossTonerMapper holding
                    // whatever mapper it had before.
                    this.panel_MediaType_Glossy.Controls.Remove(this.comboBox_Toner_Glossy);
                }
                if (_printModes.GlossMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Glossy.Items.Clear();
                    _GlossDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Glossy, _printModes.GlossMediaType.DuplexTransfer, _printModes.GlossMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Glossy.Controls.Remove(this.comboBox_DuplexTransfer_Glossy);
                }
                if (_printModes.GlossMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Glossy.Items.Clear();
                    _GlossDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Glossy, _printModes.GlossMediaType.Discharge, _printModes.GlossMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Glossy.Controls.Remove(this.comboBox_Discharge_Glossy);
                }
            }
            else
            {
                // Without a Gloss list the row panel is removed, and GlossMediaType is not read.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Glossy);
            }

            // Heavy Glossy
            if (_printModes.HeavyGlossMediaTypeList != null)
            {
                // HeavyGlossMediaType and HeavyGlossMediaTypeList feed the controls ending in _HG
                // and the row panel_MediaType_HG, while the mapper fields use the full _HeavyGloss
                // prefix.
                if (_printModes.HeavyGlossMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HG.Items.Clear();
                    _HeavyGlossFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HG, _printModes.HeavyGlossMediaType.Fusing, _printModes.HeavyGlossMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HG.Controls.Remove(this.comboBox_Fusing_HG);
                }
                if (_printModes.HeavyGlossMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HG.Items.Clear();
                    _HeavyGlossTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HG, _printModes.HeavyGlossMediaType.Transfer, _printModes.HeavyGlossMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HG.Controls.Remove(this.comboBox_Transfer_HG);
                }
                if (_printModes.HeavyGlossMediaType.TonerSpecified)
                {
                    comboBox_Toner_HG.Items.Clear();
                    _HeavyGlossTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HG, _printModes.HeavyGlossMediaType.Toner, _printModes.HeavyGlossMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only comboBox_Toner_HG leaves the Heavy Glossy row; its other columns follow
                    // their own flags.
                    this.panel_MediaType_HG.Controls.Remove(this.comboBox_Toner_HG);
                }
                if (_printModes.HeavyGlossMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HG.Items.Clear();
                    _HeavyGlossDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HG, _printModes.HeavyGlossMediaType.DuplexTransfer, _printModes.HeavyGlossMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HG.Controls.Remove(this.comboBox_DuplexTransfer_HG);
                }
                if (_printModes.HeavyGlossMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HG.Items.Clear();
                    _HeavyGlossDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HG, _printModes.HeavyGlossMediaType.Discharge, _printModes.HeavyGlossMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HG.Controls.Remove(this.comboBox_Discharge_HG);
                }
            }
            else
            {
                // A null Heavy Gloss list removes panel_MediaType_HG from the content panel.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HG);
            }

            // HP Premium Plus Photo
            if (_printModes.HPPremiumPlusPhotoMediaTypeList != null)
            {
                // HPPremiumPlusPhotoMediaType and its list feed the controls ending in _HPPPP and
                // the row panel_MediaType_HPPPP, while the mapper fields use the full
                // _HPPremiumPlusPhoto prefix.
                if (_printModes.HPPremiumPlusPhotoMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPPPP.Items.Clear();
                    _HPPremiumPlusPhotoFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPPPP, _printModes.HPPremiumPlusPhotoMediaType.Fusing, _printModes.HPPremiumPlusPhotoMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPPPP.Controls.Remove(this.comboBox_Fusing_HPPPP);
                }
                if (_printModes.HPPremiumPlusPhotoMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPPPP.Items.Clear();
                    _HPPremiumPlusPhotoTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPPPP, _printModes.HPPremiumPlusPhotoMediaType.Transfer, _printModes.HPPremiumPlusPhotoMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPPPP.Controls.Remove(this.comboBox_Transfer_HPPPP);
                }
                if (_printModes.HPPremiumPlusPhotoMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPPPP.Items.Clear();
                    _HPPremiumPlusPhotoTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPPPP, _printModes.HPPremiumPlusPhotoMediaType.Toner, _printModes.HPPremiumPlusPhotoMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing comboBox_Toner_HPPPP leaves the rest of panel_MediaType_HPPPP as it
                    // is.
                    this.panel_MediaType_HPPPP.Controls.Remove(this.comboBox_Toner_HPPPP);
                }
                if (_printModes.HPPremiumPlusPhotoMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPPPP.Items.Clear();
                    _HPPremiumPlusPhotoDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPPPP, _printModes.HPPremiumPlusPhotoMediaType.DuplexTransfer, _printModes.HPPremiumPlusPhotoMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPPPP.Controls.Remove(this.comboBox_DuplexTransfer_HPPPP);
                }
                if (_printModes.HPPremiumPlusPhotoMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPPPP.Items.Clear();
                    _HPPremiumPlusPhotoDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPPPP, _printModes.HPPremiumPlusPhotoMediaType.Discharge, _printModes.HPPremiumPlusPhotoMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPPPP.Controls.Remove(this.comboBox_Discharge_HPPPP);
                }
            }
            else
            {
                // When the list is missing, the whole HPPPP row is removed without any height
                // change.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPPPP);
            }

            // Labels
            if (_printModes.LabelsMediaTypeList != null)
            {
                // Labels uses LabelsMediaType and LabelsMediaTypeList, controls ending in _Labels,
                // mapper fields starting with _Labels, and panel_MediaType_Labels.
                if (_printModes.LabelsMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Labels.Items.Clear();
                    _LabelsFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Labels, _printModes.LabelsMediaType.Fusing, _printModes.LabelsMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Labels.Controls.Remove(this.comboBox_Fusing_Labels);
                }
                if (_printModes.LabelsMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Labels.Items.Clear();
                    _LabelsTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Labels, _printModes.LabelsMediaType.Transfer, _printModes.LabelsMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Labels.Controls.Remove(this.comboBox_Transfer_Labels);
                }
                if (_printModes.LabelsMediaType.TonerSpecified)
                {
                    comboBox_Toner_Labels.Items.Clear();
                    _LabelsTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Labels, _printModes.LabelsMediaType.Toner, _printModes.LabelsMediaTypeList.TonerList, false);
                }
                else
                {
                    // A missing Labels Toner setting removes only this drop-down; panel_Header is
                    // not touched outside the Plain block.
                    this.panel_MediaType_Labels.Controls.Remove(this.comboBox_Toner_Labels);
                }
                if (_printModes.LabelsMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Labels.Items.Clear();
                    _LabelsDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Labels, _printModes.LabelsMediaType.DuplexTransfer, _printModes.LabelsMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Labels.Controls.Remove(this.comboBox_DuplexTransfer_Labels);
                }
                if (_printModes.LabelsMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Labels.Items.Clear();
                    _LabelsDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Labels, _printModes.LabelsMediaType.Discharge, _printModes.LabelsMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Labels.Controls.Remove(this.comboBox_Discharge_Labels);
                }
            }
            else
            {
                // A null Labels list removes panel_MediaType_Labels; the Labels mapper fields keep
                // their earlier values.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Labels);
            }

            // Envelopes
            if (_printModes.EnvelopeMediaTypeList != null)
            {
                // Envelopes reads EnvelopeMediaType and EnvelopeMediaTypeList, while the controls
                // mix suffixes: Fusing, Transfer and Toner end in _Envelopes, and DuplexTransfer
                // and Discharge end in _Envelope.
                if (_printModes.EnvelopeMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Envelopes.Items.Clear();
                    _EnvelopesFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Envelopes, _printModes.EnvelopeMediaType.Fusing, _printModes.EnvelopeMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Fusing_Envelopes);
                }
                if (_printModes.EnvelopeMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Envelopes.Items.Clear();
                    _EnvelopesTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Envelopes, _printModes.EnvelopeMediaType.Transfer, _printModes.EnvelopeMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Transfer_Envelopes);
                }
                if (_printModes.EnvelopeMediaType.TonerSpecified)
                {
                    comboBox_Toner_Envelopes.Items.Clear();
                    _EnvelopesTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Envelopes, _printModes.EnvelopeMediaType.Toner, _printModes.EnvelopeMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Toner_Envelopes);
                }
                if (_printModes.EnvelopeMediaType.DuplexTransferSpecified)
                {
                    // This is comboBox_DuplexTransfer_Envelope, with no trailing s, and its mapper
                    // goes to _EnvelopesDuplexTransferMapper.
                    comboBox_DuplexTransfer_Envelope.Items.Clear();
                    _EnvelopesDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Envelope, _printModes.EnvelopeMediaType.DuplexTransfer, _printModes.EnvelopeMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_DuplexTransfer_Envelope);
                }
                if (_printModes.EnvelopeMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Envelope.Items.Clear();
                    _EnvelopesDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Envelope, _printModes.EnvelopeMediaType.Discharge, _printModes.EnvelopeMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Discharge_Envelope);
                }
            }
            else
            {
                // Removing panel_MediaType_Envelopes also takes the Heavy Envelope drop-downs off
                // the page, since they are children of the same panel, whatever the Heavy Envelope
                // block below decides.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Envelopes);
            }

            // Heavy Envelopes
            if (_printModes.HeavyEnvelopeMediaTypeList != null)
            {
                // Heavy Envelope fills drop-downs ending in _HeavyEnvelope and stores mappers in
                // _HeavyEnvelope fields; there is no panel of its own, so its missing-list case
                // below works on panel_MediaType_Envelopes.
                if (_printModes.HeavyEnvelopeMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HeavyEnvelope.Items.Clear();
                    _HeavyEnvelopeFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HeavyEnvelope, _printModes.HeavyEnvelopeMediaType.Fusing, _printModes.HeavyEnvelopeMediaTypeList.FusingList, false);
                }
                else
                {
                    // Heavy Envelope drop-downs are children of the Envelopes panel, not of a
                    // panel of their own.
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Fusing_HeavyEnvelope);
                }
                if (_printModes.HeavyEnvelopeMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HeavyEnvelope.Items.Clear();
                    _HeavyEnvelopeTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HeavyEnvelope, _printModes.HeavyEnvelopeMediaType.Transfer, _printModes.HeavyEnvelopeMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Transfer_HeavyEnvelope);
                }
                if (_printModes.HeavyEnvelopeMediaType.TonerSpecified)
                {
                    comboBox_Toner_HeavyEnvelope.Items.Clear();
                    _HeavyEnvelopeTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HeavyEnvelope, _printModes.HeavyEnvelopeMediaType.Toner, _printModes.HeavyEnvelopeMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Toner_HeavyEnvelope);
                }
                if (_printModes.HeavyEnvelopeMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HeavyEnvelope.Items.Clear();
                    // The Heavy Envelope DuplexTransfer drop-down is filled independently of the
                    // Envelopes one above, even though both sit in the same panel.
                    _HeavyEnvelopeDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HeavyEnvelope, _printModes.HeavyEnvelopeMediaType.DuplexTransfer, _printModes.HeavyEnvelopeMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_DuplexTransfer_HeavyEnvelope);
                }
                if (_printModes.HeavyEnvelopeMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HeavyEnvelope.Items.Clear();
                    _HeavyEnvelopeDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HeavyEnvelope, _printModes.HeavyEnvelopeMediaType.Discharge, _printModes.HeavyEnvelopeMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Discharge_HeavyEnvelope);
                }
            }
            else if (refresh == false)
            {
                // Same one-time shrink as the Prepunched row. Envelopes and Heavy Envelopes share
                // panel_MediaType_Envelopes, so the panel stays and only the Heavy Envelope
                // drop-downs go.
                this.panel_MediaType_Envelopes.Height = (this.panel_MediaType_Envelopes.Height - 35);
                // As with Prepunched, the five removals mirror the per-setting branches above and
                // run only on the first load. If the Envelopes row itself was removed above, this
                // still shortens panel_MediaType_Envelopes, and the panel stays out of the content
                // panel.
                this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Fusing_HeavyEnvelope);
                this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Transfer_HeavyEnvelope);
                this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Toner_HeavyEnvelope);
                this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_DuplexTransfer_HeavyEnvelope);
                this.panel_MediaType_Envelopes.Controls.Remove(this.comboBox_Discharge_HeavyEnvelope);
            }

            // HP Tough Paper
            if (_printModes.ToughMediaTypeList != null)
            {
                // ToughMediaType and ToughMediaTypeList feed the controls ending in _HPTP and
                // panel_MediaType_HPTP, while the mapper fields start with _Tough.
                if (_printModes.ToughMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPTP.Items.Clear();
                    _ToughFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPTP, _printModes.ToughMediaType.Fusing, _printModes.ToughMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPTP.Controls.Remove(this.comboBox_Fusing_HPTP);
                }
                if (_printModes.ToughMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPTP.Items.Clear();
                    _ToughTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPTP, _printModes.ToughMediaType.Transfer, _printModes.ToughMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPTP.Controls.Remove(this.comboBox_Transfer_HPTP);
                }
                if (_printModes.ToughMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPTP.Items.Clear();
                    _ToughTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPTP, _printModes.ToughMediaType.Toner, _printModes.ToughMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing comboBox_Toner_HPTP changes only this row; the header keeps
                    // label_Toner1 unless Plain lacks Toner.
                    this.panel_MediaType_HPTP.Controls.Remove(this.comboBox_Toner_HPTP);
                }
                if (_printModes.ToughMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPTP.Items.Clear();
                    _ToughDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPTP, _printModes.ToughMediaType.DuplexTransfer, _printModes.ToughMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPTP.Controls.Remove(this.comboBox_DuplexTransfer_HPTP);
                }
                if (_printModes.ToughMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPTP.Items.Clear();
                    _ToughDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPTP, _printModes.ToughMediaType.Discharge, _printModes.ToughMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPTP.Controls.Remove(this.comboBox_Discharge_HPTP);
                }
            }
            else
            {
                // A null Tough list removes panel_MediaType_HPTP without a height change.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPTP);
            }

            // Rough
            if (_printModes.RoughMediaTypeList != null)
            {
                // Rough uses RoughMediaType and RoughMediaTypeList, controls ending in _Rough,
                // mapper fields starting with _Rough, and panel_MediaType_Rough.
                if (_printModes.RoughMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Rough.Items.Clear();
                    _RoughFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Rough, _printModes.RoughMediaType.Fusing, _printModes.RoughMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Rough.Controls.Remove(this.comboBox_Fusing_Rough);
                }
                if (_printModes.RoughMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Rough.Items.Clear();
                    _RoughTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Rough, _printModes.RoughMediaType.Transfer, _printModes.RoughMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Rough.Controls.Remove(this.comboBox_Transfer_Rough);
                }
                if (_printModes.RoughMediaType.TonerSpecified)
                {
                    comboBox_Toner_Rough.Items.Clear();
                    _RoughTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Rough, _printModes.RoughMediaType.Toner, _printModes.RoughMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only the Rough Toner drop-down is taken out; the row and its other
                    // drop-downs stay.
                    this.panel_MediaType_Rough.Controls.Remove(this.comboBox_Toner_Rough);
                }
                if (_printModes.RoughMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Rough.Items.Clear();
                    _RoughDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Rough, _printModes.RoughMediaType.DuplexTransfer, _printModes.RoughMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Rough.Controls.Remove(this.comboBox_DuplexTransfer_Rough);
                }
                if (_printModes.RoughMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Rough.Items.Clear();
                    _RoughDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Rough, _printModes.RoughMediaType.Discharge, _printModes.RoughMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Rough.Controls.Remove(this.comboBox_Discharge_Rough);
                }
            }
            else
            {
                // The Rough row leaves panel_MediaType_Content when its list is null.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Rough);
            }

            // Transparency
            if (_printModes.TransparencyMediaTypeList != null)
            {
                // This is the Transparency media row, with controls ending in _Transparency; the
                // Transparency item in the Optimize section further down is separate and uses
                // comboBox_Optimize_Transparency and its own Specified flag.
                if (_printModes.TransparencyMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Transparency.Items.Clear();
                    _TransparencyFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Transparency, _printModes.TransparencyMediaType.Fusing, _printModes.TransparencyMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Transparency.Controls.Remove(this.comboBox_Fusing_Transparency);
                }
                if (_printModes.TransparencyMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Transparency.Items.Clear();
                    _TransparencyTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Transparency, _printModes.TransparencyMediaType.Transfer, _printModes.TransparencyMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Transparency.Controls.Remove(this.comboBox_Transfer_Transparency);
                }
                if (_printModes.TransparencyMediaType.TonerSpecified)
                {
                    comboBox_Toner_Transparency.Items.Clear();
                    _TransparencyTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Transparency, _printModes.TransparencyMediaType.Toner, _printModes.TransparencyMediaTypeList.TonerList, false);
                }
                else
                {
                    // A missing Transparency Toner setting removes only this drop-down from
                    // panel_MediaType_Transparency.
                    this.panel_MediaType_Transparency.Controls.Remove(this.comboBox_Toner_Transparency);
                }
                if (_printModes.TransparencyMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Transparency.Items.Clear();
                    _TransparencyDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Transparency, _printModes.TransparencyMediaType.DuplexTransfer, _printModes.TransparencyMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Transparency.Controls.Remove(this.comboBox_DuplexTransfer_Transparency);
                }
                if (_printModes.TransparencyMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Transparency.Items.Clear();
                    _TransparencyDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Transparency, _printModes.TransparencyMediaType.Discharge, _printModes.TransparencyMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Transparency.Controls.Remove(this.comboBox_Discharge_Transparency);
                }
            }
            else
            {
                // A null Transparency list removes the media row; it has no effect on the Optimize
                // Transparency row.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Transparency);
            }

            // Letterhead
            if (_printModes.LetterheadMediaTypeList != null)
            {
                // Letterhead is handled after Prepunched although both use
                // panel_MediaType_PrepunchedLetterhead. Each Remove names its own control and only
                // the Prepunched block changes the panel height, so swapping the order of the two
                // blocks would give the same result.
                if (_printModes.LetterheadMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Letterhead.Items.Clear();
                    _LetterheadFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Letterhead, _printModes.LetterheadMediaType.Fusing, _printModes.LetterheadMediaTypeList.FusingList, false);
                }
                else
                {
                    // Letterhead drop-downs sit in the panel shared with Prepunched. This section
                    // has no branch for a missing list, so when the list is null the Letterhead
                    // drop-downs are left exactly as they were.
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Fusing_Letterhead);
                }
                if (_printModes.LetterheadMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Letterhead.Items.Clear();
                    _LetterheadTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Letterhead, _printModes.LetterheadMediaType.Transfer, _printModes.LetterheadMediaTypeList.TransferList, false);
                }
                else
                {
                    // Removing the Letterhead Transfer drop-down from the shared panel leaves
                    // comboBox_Transfer_Prepunched untouched.
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Transfer_Letterhead);
                }
                if (_printModes.LetterheadMediaType.TonerSpecified)
                {
                    comboBox_Toner_Letterhead.Items.Clear();
                    _LetterheadTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Letterhead, _printModes.LetterheadMediaType.Toner, _printModes.LetterheadMediaTypeList.TonerList, false);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Toner_Letterhead);
                }
                if (_printModes.LetterheadMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Letterhead.Items.Clear();
                    _LetterheadDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Letterhead, _printModes.LetterheadMediaType.DuplexTransfer, _printModes.LetterheadMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_DuplexTransfer_Letterhead);
                }
                if (_printModes.LetterheadMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Letterhead.Items.Clear();
                    _LetterheadDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Letterhead, _printModes.LetterheadMediaType.Discharge, _printModes.LetterheadMediaTypeList.DischargeList, true);
                }
                else
                {
                    // Because a null Letterhead list has no branch, the panel height set by the
                    // Prepunched block is the only height change this shared panel gets in this
                    // method.
                    this.panel_MediaType_PrepunchedLetterhead.Controls.Remove(this.comboBox_Discharge_Letterhead);
                }
            }

            // ExtraHeavy
            if (_printModes.ExtraHeavyMediaTypeList != null)
            {
                // ExtraHeavy uses ExtraHeavyMediaType and ExtraHeavyMediaTypeList with controls
                // ending in _ExtraHeavy and panel_MediaType_ExtraHeavy.
                if (_printModes.ExtraHeavyMediaType.FusingSpecified)
                {
                    comboBox_Fusing_ExtraHeavy.Items.Clear();
                    _ExtraHeavyFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_ExtraHeavy, _printModes.ExtraHeavyMediaType.Fusing, _printModes.ExtraHeavyMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_ExtraHeavy.Controls.Remove(this.comboBox_Fusing_ExtraHeavy);
                }
                if (_printModes.ExtraHeavyMediaType.TransferSpecified)
                {
                    comboBox_Transfer_ExtraHeavy.Items.Clear();
                    _ExtraHeavyTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_ExtraHeavy, _printModes.ExtraHeavyMediaType.Transfer, _printModes.ExtraHeavyMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_ExtraHeavy.Controls.Remove(this.comboBox_Transfer_ExtraHeavy);
                }
                if (_printModes.ExtraHeavyMediaType.TonerSpecified)
                {
                    comboBox_Toner_ExtraHeavy.Items.Clear();
                    _ExtraHeavyTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_ExtraHeavy, _printModes.ExtraHeavyMediaType.Toner, _printModes.ExtraHeavyMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only comboBox_Toner_ExtraHeavy leaves its row; the other columns follow
                    // their own flags.
                    this.panel_MediaType_ExtraHeavy.Controls.Remove(this.comboBox_Toner_ExtraHeavy);
                }
                if (_printModes.ExtraHeavyMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_ExtraHeavy.Items.Clear();
                    _ExtraHeavyDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_ExtraHeavy, _printModes.ExtraHeavyMediaType.DuplexTransfer, _printModes.ExtraHeavyMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_ExtraHeavy.Controls.Remove(this.comboBox_DuplexTransfer_ExtraHeavy);
                }
                if (_printModes.ExtraHeavyMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_ExtraHeavy.Items.Clear();
                    _ExtraHeavyDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_ExtraHeavy, _printModes.ExtraHeavyMediaType.Discharge, _printModes.ExtraHeavyMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_ExtraHeavy.Controls.Remove(this.comboBox_Discharge_ExtraHeavy);
                }
            }
            else
            {
                // A null ExtraHeavy list removes panel_MediaType_ExtraHeavy without a height
                // change.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_ExtraHeavy);
            }

            // Intermediate
            if (_printModes.IntermediateMediaTypeList != null)
            {
                // Intermediate uses IntermediateMediaType and IntermediateMediaTypeList with
                // controls ending in _Intermediate and panel_MediaType_Intermediate.
                if (_printModes.IntermediateMediaType.FusingSpecified)
                {
                    comboBox_Fusing_Intermediate.Items.Clear();
                    _IntermediateFusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_Intermediate, _printModes.IntermediateMediaType.Fusing, _printModes.IntermediateMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_Intermediate.Controls.Remove(this.comboBox_Fusing_Intermediate);
                }
                if (_printModes.IntermediateMediaType.TransferSpecified)
                {
                    comboBox_Transfer_Intermediate.Items.Clear();
                    _IntermediateTransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_Intermediate, _printModes.IntermediateMediaType.Transfer, _printModes.IntermediateMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_Intermediate.Controls.Remove(this.comboBox_Transfer_Intermediate);
                }
                if (_printModes.IntermediateMediaType.TonerSpecified)
                {
                    comboBox_Toner_Intermediate.Items.Clear();
                    _IntermediateTonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_Intermediate, _printModes.IntermediateMediaType.Toner, _printModes.IntermediateMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing the Intermediate Toner drop-down leaves _IntermediateTonerMapper
                    // holding any earlier mapper.
                    this.panel_MediaType_Intermediate.Controls.Remove(this.comboBox_Toner_Intermediate);
                }
                if (_printModes.IntermediateMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_Intermediate.Items.Clear();
                    _IntermediateDuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_Intermediate, _printModes.IntermediateMediaType.DuplexTransfer, _printModes.IntermediateMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_Intermediate.Controls.Remove(this.comboBox_DuplexTransfer_Intermediate);
                }
                if (_printModes.IntermediateMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_Intermediate.Items.Clear();
                    _IntermediateDischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_Intermediate, _printModes.IntermediateMediaType.Discharge, _printModes.IntermediateMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_Intermediate.Controls.Remove(this.comboBox_Discharge_Intermediate);
                }
            }
            else
            {
                // A null Intermediate list removes its row from panel_MediaType_Content.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_Intermediate);
            }

            // HP Matte Photo
            if (_printModes.HPMattePhotoMediaTypeList != null)
            {
                // HPMattePhotoMediaType and HPMattePhotoMediaTypeList feed the controls, mapper
                // fields and row panel that all carry the HPMatte200 name.
                if (_printModes.HPMattePhotoMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPMatte200.Items.Clear();
                    _HPMatte200FusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPMatte200, _printModes.HPMattePhotoMediaType.Fusing, _printModes.HPMattePhotoMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPMatte200.Controls.Remove(this.comboBox_Fusing_HPMatte200);
                }
                if (_printModes.HPMattePhotoMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPMatte200.Items.Clear();
                    _HPMatte200TransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPMatte200, _printModes.HPMattePhotoMediaType.Transfer, _printModes.HPMattePhotoMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPMatte200.Controls.Remove(this.comboBox_Transfer_HPMatte200);
                }
                if (_printModes.HPMattePhotoMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPMatte200.Items.Clear();
                    _HPMatte200TonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPMatte200, _printModes.HPMattePhotoMediaType.Toner, _printModes.HPMattePhotoMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only comboBox_Toner_HPMatte200 is taken out; the row keeps its other
                    // drop-downs.
                    this.panel_MediaType_HPMatte200.Controls.Remove(this.comboBox_Toner_HPMatte200);
                }
                if (_printModes.HPMattePhotoMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPMatte200.Items.Clear();
                    _HPMatte200DuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPMatte200, _printModes.HPMattePhotoMediaType.DuplexTransfer, _printModes.HPMattePhotoMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPMatte200.Controls.Remove(this.comboBox_DuplexTransfer_HPMatte200);
                }
                if (_printModes.HPMattePhotoMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPMatte200.Items.Clear();
                    _HPMatte200DischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPMatte200, _printModes.HPMattePhotoMediaType.Discharge, _printModes.HPMattePhotoMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPMatte200.Controls.Remove(this.comboBox_Discharge_HPMatte200);
                }
            }
            else
            {
                // A null HPMattePhoto list removes panel_MediaType_HPMatte200.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPMatte200);
            }

            // HP Cover 200
            if (_printModes.HPCoverMediaTypeList != null)
            {
                // HPCoverMediaType and HPCoverMediaTypeList feed the controls, mapper fields and
                // row panel named HPCover200.
                if (_printModes.HPCoverMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPCover200.Items.Clear();
                    _HPCover200FusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPCover200, _printModes.HPCoverMediaType.Fusing, _printModes.HPCoverMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPCover200.Controls.Remove(this.comboBox_Fusing_HPCover200);
                }
                if (_printModes.HPCoverMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPCover200.Items.Clear();
                    _HPCover200TransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPCover200, _printModes.HPCoverMediaType.Transfer, _printModes.HPCoverMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPCover200.Controls.Remove(this.comboBox_Transfer_HPCover200);
                }
                if (_printModes.HPCoverMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPCover200.Items.Clear();
                    _HPCover200TonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPCover200, _printModes.HPCoverMediaType.Toner, _printModes.HPCoverMediaTypeList.TonerList, false);
                }
                else
                {
                    // Removing this Toner drop-down affects only the HPCover200 row.
                    this.panel_MediaType_HPCover200.Controls.Remove(this.comboBox_Toner_HPCover200);
                }
                if (_printModes.HPCoverMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPCover200.Items.Clear();
                    _HPCover200DuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPCover200, _printModes.HPCoverMediaType.DuplexTransfer, _printModes.HPCoverMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPCover200.Controls.Remove(this.comboBox_DuplexTransfer_HPCover200);
                }
                if (_printModes.HPCoverMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPCover200.Items.Clear();
                    _HPCover200DischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPCover200, _printModes.HPCoverMediaType.Discharge, _printModes.HPCoverMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPCover200.Controls.Remove(this.comboBox_Discharge_HPCover200);
                }
            }
            else
            {
                // A null HPCover list removes panel_MediaType_HPCover200 from the content panel.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPCover200);
            }

            // HP Glossy Photo
            if (_printModes.HPGlossyPhotoMediaTypeList != null)
            {
                // HPGlossyPhotoMediaType and HPGlossyPhotoMediaTypeList feed the controls, mapper
                // fields and row panel named HPGlossy220; this is the last media block.
                if (_printModes.HPGlossyPhotoMediaType.FusingSpecified)
                {
                    comboBox_Fusing_HPGlossy220.Items.Clear();
                    _HPGlossy220FusingMapper = _mapper.ProcessComboBoxList(comboBox_Fusing_HPGlossy220, _printModes.HPGlossyPhotoMediaType.Fusing, _printModes.HPGlossyPhotoMediaTypeList.FusingList, false);
                }
                else
                {
                    this.panel_MediaType_HPGlossy220.Controls.Remove(this.comboBox_Fusing_HPGlossy220);
                }
                if (_printModes.HPGlossyPhotoMediaType.TransferSpecified)
                {
                    comboBox_Transfer_HPGlossy220.Items.Clear();
                    _HPGlossy220TransferMapper = _mapper.ProcessComboBoxList(comboBox_Transfer_HPGlossy220, _printModes.HPGlossyPhotoMediaType.Transfer, _printModes.HPGlossyPhotoMediaTypeList.TransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPGlossy220.Controls.Remove(this.comboBox_Transfer_HPGlossy220);
                }
                if (_printModes.HPGlossyPhotoMediaType.TonerSpecified)
                {
                    comboBox_Toner_HPGlossy220.Items.Clear();
                    _HPGlossy220TonerMapper = _mapper.ProcessComboBoxList(comboBox_Toner_HPGlossy220, _printModes.HPGlossyPhotoMediaType.Toner, _printModes.HPGlossyPhotoMediaTypeList.TonerList, false);
                }
                else
                {
                    // Only comboBox_Toner_HPGlossy220 leaves its row; the header is not touched
                    // here.
                    this.panel_MediaType_HPGlossy220.Controls.Remove(this.comboBox_Toner_HPGlossy220);
                }
                if (_printModes.HPGlossyPhotoMediaType.DuplexTransferSpecified)
                {
                    comboBox_DuplexTransfer_HPGlossy220.Items.Clear();
                    _HPGlossy220DuplexTransferMapper = _mapper.ProcessComboBoxList(comboBox_DuplexTransfer_HPGlossy220, _printModes.HPGlossyPhotoMediaType.DuplexTransfer, _printModes.HPGlossyPhotoMediaTypeList.DuplexTransferList, false);
                }
                else
                {
                    this.panel_MediaType_HPGlossy220.Controls.Remove(this.comboBox_DuplexTransfer_HPGlossy220);
                }
                if (_printModes.HPGlossyPhotoMediaType.DischargeSpecified)
                {
                    comboBox_Discharge_HPGlossy220.Items.Clear();
                    _HPGlossy220DischargeMapper = _mapper.ProcessComboBoxList(comboBox_Discharge_HPGlossy220, _printModes.HPGlossyPhotoMediaType.Discharge, _printModes.HPGlossyPhotoMediaTypeList.DischargeList, true);
                }
                else
                {
                    this.panel_MediaType_HPGlossy220.Controls.Remove(this.comboBox_Discharge_HPGlossy220);
                }
            }
            else
            {
                // After this removal every media row has been either filled, trimmed or taken out,
                // and the Optimize section below works on panel_Optimize only.
                this.panel_MediaType_Content.Controls.Remove(this.panel_MediaType_HPGlossy220);
            }

            // Background Toner
            if (_printModes.BackgroundTonerList != null)
            {
                // Set by every Optimize item that is present. This method never sets it back to
                // false, so the flag means that at least one Optimize item was seen.
                _OptimizeEnabled = true;
                // BackgroundTonerList only decides whether the row exists; its contents are never
                // read, and the drop-down is built from the BackgroundToner value alone.
                switch (_printModes.BackgroundToner)
                {
                    // -1 and any value other than 0 or 1 leave the drop-down untouched, so it
                    // keeps whatever items it held before. Only 0 and 1 map to Off and On.
                    case -1:
                        break;
                    case 0:
                        // The Clear sits inside the case, not before the switch, and that is what
                        // lets -1 keep the previous items; Trailing Edge Half clears first and so
                        // empties its drop-down on -1.
                        comboBox_BackgroundToner.Items.Clear();
                        // The on/off drop-down is built with the Off/On format; false selects Off.
                        _mapper.ProcessComboBoxBoolean(comboBox_BackgroundToner, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_BackgroundToner.Items.Clear();
                        // Unlike ProcessComboBoxList, the result of ProcessComboBoxBoolean is not
                        // stored, so no mapper field exists for this drop-down.
                        _mapper.ProcessComboBoxBoolean(comboBox_BackgroundToner, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The height is subtracted only on the first load, so refreshes do not shrink the
                // panel again. Removing the row is repeated on every pass, and removing a control
                // that is no longer a child has no effect. For example, a 300 pixel panel with a
                // 30 pixel row becomes 270.
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_BackgroundToner.Size.Height;
                // The whole row panel is removed from panel_Optimize, not just its drop-down, and
                // the parent is shortened by the row's height, unlike most media rows, whose
                // parent panels keep their height.
                this.panel_Optimize.Controls.Remove(this.panel_BackgroundToner);
            }
        // Extra Cleaning
            if (_printModes.ExtraCleaningList != null)
            {
                _OptimizeEnabled = true;
                // Same -1/0/1 handling as Background Toner. For example, if the first pass reads 1
                // and a refresh reads -1, the drop-down keeps the items and selection from the
                // first pass.
                switch (_printModes.ExtraCleaning)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_ExtraCleaning.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_ExtraCleaning, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_ExtraCleaning.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_ExtraCleaning, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Subtractions add up on the first load. For example, with panel_Optimize at 400
                // pixels and missing Extra Cleaning and Trailing Edge Full rows of 28 pixels each,
                // the panel ends at 344; a refresh skips both subtractions.
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_ExtraCleaning.Size.Height;
                this.panel_Optimize.Controls.Remove(this.panel_ExtraCleaning);
            }
            // Trailing Edge Full
            if (_printModes.TrailingEdgeFullList != null)
            {
                _OptimizeEnabled = true;
                // Trailing Edge Full clears inside each case; Trailing Edge Half below clears
                // before its switch, so the two rows react differently to -1.
                switch (_printModes.TrailingEdgeFull)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_TrailingEdgeFull.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_TrailingEdgeFull, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_TrailingEdgeFull.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_TrailingEdgeFull, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_TrailingEdgeFull.Size.Height;
                // Like the other Optimize rows, this is removed on every pass while its list is
                // null; only the height change is limited to the first load.
                this.panel_Optimize.Controls.Remove(this.panel_TrailingEdgeFull);
            }
            // Trailing Edge Half
            if (_printModes.TrailingEdgeHalfList != null)
            {
                _OptimizeEnabled = true;
                // Unlike the other on/off items, the list is cleared before the switch. A value of
                // -1 or any other unexpected value therefore leaves this drop-down empty rather
                // than showing the previous setting.
                comboBox_TrailingEdgeHalf.Items.Clear();
                switch (_printModes.TrailingEdgeHalf)
                {
                    case -1:
                        break;
                    case 0:
                        // Only ProcessComboBoxBoolean is needed in the cases, because the list was
                        // already emptied above the switch.
                        _mapper.ProcessComboBoxBoolean(comboBox_TrailingEdgeHalf, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        _mapper.ProcessComboBoxBoolean(comboBox_TrailingEdgeHalf, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_TrailingEdgeHalf.Size.Height;
                // A missing Trailing Edge Half list removes its row panel; the earlier Clear is
                // not reached in that case, so the drop-down inside it keeps its items.
                this.panel_Optimize.Controls.Remove(this.panel_TrailingEdgeHalf);
            }
            // Mottle Prevention
            if (_printModes.MottlePreventionList != null)
            {
                _OptimizeEnabled = true;
                // Cleared before the switch, as for Trailing Edge Half, so -1 leaves it empty.
                comboBox_Mottle_Prevention.Items.Clear();
                // For example, with 0 the drop-down is rebuilt with Off selected; with -1 or 7
                // nothing matches a filling case, so it stays empty after the Clear above.
                switch (_printModes.MottlePrevention)
                {
                    case -1:
                        break;
                    case 0:
                        _mapper.ProcessComboBoxBoolean(comboBox_Mottle_Prevention, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        _mapper.ProcessComboBoxBoolean(comboBox_Mottle_Prevention, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Mottle_Prevention.Size.Height;
                // The Mottle Prevention row is shortened out of panel_Optimize on the first load
                // only, like the rows above.
                this.panel_Optimize.Controls.Remove(this.panel_Mottle_Prevention);
            }
            // CaCO3 Paper
            if (_printModes.CaCO3PaperOptimizeSpecified)
            {
                // From here on, each Optimize item's presence is gated by a Specified flag on
                // _printModes instead of a non-null list; the -1/0/1 value is read only when that
                // flag is true.
                _OptimizeEnabled = true;
                switch (_printModes.CaCO3PaperOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        // A value of -1 differs from an unspecified item: an unspecified item
                        // loses its row, while -1 keeps the row and whatever items the drop-down
                        // held.
                        comboBox_CaCO3_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_CaCO3_Paper, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_CaCO3_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_CaCO3_Paper, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The height is taken from panel_CaCO3_Paper before it is removed; both steps act
                // on the same row.
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_CaCO3_Paper.Size.Height;
                this.panel_Optimize.Controls.Remove(this.panel_CaCO3_Paper);
            }
            // Talc Paper
            if (_printModes.TalcPaperOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // Talc Paper follows the CaCO3 pattern: 0 or 1 rebuilds the drop-down with Off or
                // On, and any other value leaves it unchanged.
                switch (_printModes.TalcPaperOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Talc_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Talc_Paper, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Talc_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Talc_Paper, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Talc_Paper.Size.Height;
                // With TalcPaperOptimizeSpecified false the row leaves panel_Optimize, and the
                // height subtraction above happens only on the first load.
                this.panel_Optimize.Controls.Remove(this.panel_Talc_Paper);
            }
            // Background 1
            if (_printModes.Background1OptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // Background 1 and Background 2 are separate items with their own flags, values,
                // drop-downs and row panels.
                switch (_printModes.Background1Optimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Background_1.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Background_1, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Background_1.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Background_1, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Background_1.Size.Height;
                // Removing panel_Background_1 leaves panel_Background_2 to be decided by its own
                // flag below.
                this.panel_Optimize.Controls.Remove(this.panel_Background_1);
            }
            // Background 2
            if (_printModes.Background2OptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // For example, Background2Optimize at 1 clears comboBox_Background_2 and builds it
                // with true.
                switch (_printModes.Background2Optimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Background_2.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Background_2, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Background_2.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Background_2, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Background_2.Size.Height;
                this.panel_Optimize.Controls.Remove(this.panel_Background_2);
            }
            // Transparency
            if (_printModes.TransparencyOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // This is the Optimize Transparency item, gated by TransparencyOptimizeSpecified;
                // it is independent of the Transparency media row, which is decided by
                // TransparencyMediaTypeList.
                switch (_printModes.TransparencyOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Optimize_Transparency.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Optimize_Transparency, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Optimize_Transparency.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Optimize_Transparency, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Optimize_Transparency.Size.Height;
                // Only panel_Optimize_Transparency is removed; panel_MediaType_Transparency in the
                // media section is unaffected.
                this.panel_Optimize.Controls.Remove(this.panel_Optimize_Transparency);
            }
            // Registration
            if (_printModes.RegistrationOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // Registration follows the same on/off handling; its drop-down is rebuilt only for
                // 0 or 1.
                switch (_printModes.RegistrationOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Registration.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Registration, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Registration.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Registration, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Registration.Size.Height;
                // The Registration row leaves panel_Optimize when its flag is false, with the
                // height subtracted on the first load only.
                this.panel_Optimize.Controls.Remove(this.panel_Registration);
            }
            // Long Paper
            if (_printModes.LongPaperOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // For Long Paper, a value of 1 clears comboBox_Long_Paper and builds it with true;
                // -1 keeps the earlier items.
                switch (_printModes.LongPaperOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Long_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Long_Paper, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Long_Paper.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Long_Paper, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Long_Paper.Size.Height;
                this.panel_Optimize.Controls.Remove(this.panel_Long_Paper);
            }
            // Pre Rotation
            if (_printModes.PreRotationOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // Pre Rotation uses comboBox_Pre_rotation and panel_Pre_rotation, with a
                // lower-case r in both names.
                switch (_printModes.PreRotationOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        this.comboBox_Pre_rotation.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Pre_rotation, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Pre_rotation.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Pre_rotation, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Pre_rotation.Size.Height;
                this.panel_Optimize.Controls.Remove(this.panel_Pre_rotation);
            }
            // Re-transfer
            if (_printModes.ReTransferOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                // Re-transfer uses comboBox_Re_transfer and panel_Re_transfer; the value switch
                // matches the other on/off items.
                switch (_printModes.ReTransferOptimize)
                {
                    case -1:
                        break;
                    case 0:
                        comboBox_Re_transfer.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Re_transfer, false, BooleanFormat.OffOn);
                        break;
                    case 1:
                        comboBox_Re_transfer.Items.Clear();
                        _mapper.ProcessComboBoxBoolean(comboBox_Re_transfer, true, BooleanFormat.OffOn);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Re_transfer.Size.Height;
                // The Re-transfer row is removed when its flag is false; this is the last on/off
                // item.
                this.panel_Optimize.Controls.Remove(this.panel_Re_transfer);
            }
            // FuserTempOptimize
            if (_printModes.FuserTempOptimizeSpecified)
            {
                // Unlike the on/off items, there is no value switch: whatever FuserTempOptimize
                // holds is passed to ProcessComboBoxList with FuserTempOptimizeList, and the
                // list's contents fill the drop-down.
                _OptimizeEnabled = true;
                // The returned mapper is kept so the chosen entry can be matched to its printer
                // value later.
                comboBox_Fuser_Temp.Items.Clear();
                _FuserTempMapper = _mapper.ProcessComboBoxList(comboBox_Fuser_Temp, _printModes.FuserTempOptimize, _printModes.FuserTempOptimizeList, false);
            }
            else
            {
                // This uses the panel's Height directly, where the rows above use Size.Height;
                // both give the same number.
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Fuser_Temp.Height;
                this.panel_Optimize.Controls.Remove(this.panel_Fuser_Temp);
            }
            // Tray1Optimize
            if (_printModes.Tray1OptimizeSpecified)
            {
                _OptimizeEnabled = true;
                comboBox_Tray_1.Items.Clear();
                // Tray 1 follows Fuser Temp: it is cleared and refilled on every pass while its
                // flag is set, and _Tray1Mapper is replaced each time.
                _Tray1Mapper = _mapper.ProcessComboBoxList(comboBox_Tray_1, _printModes.Tray1Optimize, _printModes.Tray1OptimizeList, false);
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Tray_1.Height;
                // The panel is shortened by panel_Tray_1.Height on the first load only, then the
                // row is removed on every pass while the flag stays false.
                this.panel_Optimize.Controls.Remove(this.panel_Tray_1);
            }
            // BeltContactOptimize
            if (_printModes.BeltContactOptimizeSpecified)
            {
                _OptimizeEnabled = true;
                comboBox_Belt_Contact.Items.Clear();
                // Belt Contact is the last list item and passes false as the last argument, like
                // the other non-Discharge calls; _BeltContactMapper is replaced on each fill.
                _BeltContactMapper = _mapper.ProcessComboBoxList(comboBox_Belt_Contact, _printModes.BeltContactOptimize, _printModes.BeltContactOptimizeList, false);
            }
            else
            {
                if (refresh == false)
                    this.panel_Optimize.Height = this.panel_Optimize.Height - this.panel_Belt_Contact.Height;
                // This is the last Optimize row. On the first load panel_Optimize ends at its
                // starting height minus the height of every removed row, and the checkbox and
                // button resets below run after this layout is final.
                this.panel_Optimize.Controls.Remove(this.panel_Belt_Contact);
            }

            // Clear change status
            this.checkBox_Restore_Modes.Checked = false;
            // Disabled until the user edits a value again.
            this.button1.Enabled = false;
        }
    }
}
