/*
 * Handles selection changes on the per-media combo boxes of the print modes page. Each handler
 * sets the changed flag for its media type (HPMatte200, HPCover200 or HPGlossy220) and enables
 * button1. The flags and button1 are shared with the rest of the partial class. The handlers never
 * read the new selection or compare it with the old one.
 */
using System;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML.PLSXML.StaticTree;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML;


namespace BeldaFen
{
    public partial class PrintModesControl : UserControl, IToolBarItems, IPrintablePage,
        IRefreshable, INeedsHelp, IPageSwitch, IDeviceError
    {

		private void comboBox_DuplexTransfer_HPMatte200_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			// Any raised SelectedIndexChanged sets the flag, including one from setting
			// SelectedIndex in code while this handler is attached, so the flag can be true
			// without a user edit.
			_HPMatte200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPMatte200_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPMatte200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPMatte200_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPMatte200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_HPCover200_SelectedIndexChanged(object sender, EventArgs e)
		{
			// HPCover200 handlers set only their own flag, leaving the other media flags as they
			// were.
			_HPCover200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPCover200_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPCover200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HPCover200_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			_HPCover200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPCover200_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPCover200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPCover200_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			_HPCover200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_HPGlossy220_SelectedIndexChanged(object sender, EventArgs e)
		{
			// HPGlossy220 changes are tracked apart from the other media in the same way.
			_HPGlossy220Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPGlossy220_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPGlossy220Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HPGlossy220_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			_HPGlossy220Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPGlossy220_SelectedIndexChanged(object sender, EventArgs e)
		{
			_HPGlossy220Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPGlossy220_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			_HPGlossy220Changed = true;
			button1.Enabled = true;
		}
    }
}
