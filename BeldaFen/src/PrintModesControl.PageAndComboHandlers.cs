/*
 * Holds the page-level actions and change tracking for the print modes page of PrintModesControl.
 * Every combo box handler and the restore checkbox handler enable button1, and most also set a
 * per-media flag such as _PlainChanged or _GlossChanged. The fusing, transfer, toner,
 * duplex-transfer and discharge combos for one media type all set the same flag, so a flag records
 * only that some setting for that media changed, not which one. SwitchToNextPage reads
 * button1.Enabled as the unsaved-changes signal and asks before the page is left, while
 * RefreshSettings clears that signal. Printing runs through printDialog and printForm, help runs
 * through DocumentationList and Help.ShowHelp, and _error, assigned elsewhere, is shown on refresh
 * and returned by RetrieveError.
 */
using System;
using System.Windows.Forms;
using System.Resources;

// Reference to HP Toolkit
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using HPDebug = Com.HP.App.HPTools.HPDebug;

namespace BeldaFen
{
	/// <summary>
	/// Summary description for "PrintModesControl.cs".
	/// </summary>
	public partial class PrintModesControl : System.Windows.Forms.UserControl, IToolBarItems, IPrintablePage, IRefreshable, INeedsHelp, IPageSwitch, IDeviceError
	{
		#region MyRegion
		/// <summary>
		/// Prints the page through printForm after the user confirms printDialog. The controller,
		/// header and printer settings are all assigned before Print is called, so each print uses
		/// the printer the user just picked and the localized "res_Print_Modes" title as its
		/// header. StandardPrintController from System.Drawing.Printing prints without the status
		/// dialog that the default controller shows.
		/// </summary>
		private void PrintPrintModesControl()
		{
			// Any result other than OK, such as Cancel or closing the dialog, returns before
			// printForm is touched, so no settings change and nothing is sent to a printer.
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// set the Print Form's print controller
			printForm.PrintController = new System.Drawing.Printing.StandardPrintController();

			// set a print form's header
			printForm.HeaderContainer = new PrintHeader( _resourceMgr.GetString("res_Print_Modes") );

			// give it the printer info
			printForm.PrinterSettings = printDialog.PrinterSettings;		

			// try to print the form
			try
			{
				// Print runs inside the try so a printer or driver failure cannot escape to the
				// caller, which is the PrintPage interface method.
				printForm.Print();
			}
			catch(Exception e)
			{
				// The exception is only written to HPDebug output with its message and is not
				// rethrown, so a failed print gives the user no visible error and PrintPage
				// returns normally.
				HPDebug.DebugOutput.WriteLine("PrintModesControl.PrintPrintModesControl(): {0}", 3, e.Message);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Brings the page back to an unchanged state after its values are reloaded: UI processing
		/// first, then the restore checkbox is cleared, then button1 is disabled, then any stored
		/// device error is reported. The per-media _XChanged flags are not touched in this method.
		/// </summary>
		public void RefreshSettings()
		{
			//Call process UI Element so that the user does not double update combos (which cause more
			//printer trafic that required.
			ProcessUIElements(true);
			// If the box was checked, clearing it raises checkBox_Restore_Modes_CheckedChanged,
			// which enables button1. That is why button1 is disabled on the next line and not
			// before; swapping the two lines would leave the page marked as changed after every
			// refresh.
			checkBox_Restore_Modes.Checked = false;

			// With button1 disabled, SwitchToNextPage lets the user leave without a prompt until a
			// combo or the checkbox changes again.
			button1.Enabled=false;

			// A null _error means no error. A non-null value is parsed as an integer error code;
			// int.Parse throws if _error is not a whole number, and that exception leaves
			// RefreshSettings after the reset above has already happened.
			if (_error != null)
			{
				ErrorManager.ShowAndLogError(int.Parse(_error), _theDevice.ModelName);
			}
		}


		/// <summary>
		/// Reports help as supported unless the device's ViewProcessor says otherwise. It returns
		/// false only when ValueList has a "SupportsHelp" key whose value is false; a missing key
		/// gives true. For example, a device with no "SupportsHelp" entry gets true, and one with
		/// "SupportsHelp" set to false gets false.
		/// </summary>
		public bool SupportsHelp
		{
			// The getter looks up "ViewProcessor" on _theDevice on every read, so the answer
			// follows the device's current value list. The (bool) cast throws if the stored value
			// is not a bool.
			get
			{
				// check to see whether the device supports Help
				ViewProcessor deviceViewProcessor = (ViewProcessor)_theDevice["ViewProcessor"];

				// make sure the value in the processor is what I'm looking for then return it
				if( deviceViewProcessor.ValueList.ContainsKey("SupportsHelp")
					&& (bool)deviceViewProcessor.ValueList["SupportsHelp"] == false)
				{
					// This is reached only when both conditions hold; because && stops early, the
					// cast is never tried on a missing key.
					return false;
				}

				// Every other case, including a missing key or a true value, counts as help
				// supported.
				return true;	
			}
		}
		
		/// <summary>
		/// Opens the device's help file at the "PrintModes" topic. DocumentationList supplies both
		/// the file name and the topic link for _theDevice. If either one is null, the method does
		/// nothing and shows no message.
		/// </summary>
		public void DisplayHelp()
		{
			// A new DocumentationList is built on each call, so the file and topic always come
			// from the current _theDevice.
			DocumentationList deviceDocList = new DocumentationList(_theDevice);
			string helpFile = deviceDocList.GetDocumentFileName();
			// The topic link is looked up by the fixed key "PrintModes", the same word used for
			// this page's resource title.
			string topicLink = deviceDocList.GetTopicLink("PrintModes");

			// Both values must be present; a device without documentation or without this topic
			// opens no help window.
			if(helpFile != null && topicLink != null)
			{
				// Parsing and then calling ToString makes the topic text a plain integer;
				// int.Parse accepts surrounding white space and a sign, so a topic link of " 042"
				// is passed on as "42". A non-numeric link throws a FormatException here, before
				// ShowHelp is called.
				int i = int.Parse(topicLink); 
				// The topic goes as text: Mono's ShowHelp with a HelpNavigator shows nothing.
				Help.ShowHelp(this, helpFile, i.ToString());
			}
		}
		
		/// <summary>
		/// The IPrintablePage entry point; all dialog handling, header setup and error logging
		/// happen in PrintPrintModesControl.
		/// </summary>
		public void PrintPage()
		{
			PrintPrintModesControl();
		}

		/// <summary>
		/// Decides whether the host may move away from this page. An enabled button1 means the page
		/// has changes that have not been applied, so the user is asked Yes/No; a disabled button1
		/// returns true at once with no prompt.
		/// </summary>
		public bool SwitchToNextPage()
		{
			if(button1.Enabled)
			{
				// The localized "res_HP_ToolboxFX" string is the box caption and
				// "res_page_changes_not_saved" is the message. The return value of
				// OOVMessageBox.Show is cast to DialogResult so it can be compared with the
				// WinForms values.
				DialogResult dlgResult = (DialogResult)OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"), _resourceMgr.GetString("res_page_changes_not_saved"), OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Information); 
				// Only an explicit No keeps the user on the page. Yes, or any other result, falls
				// through to true, and this method itself applies nothing before the switch.
				if( dlgResult == DialogResult.No)
				{
					return false;
				}
			}
			// Reached either with no pending changes or after the user answered anything but No.
			return true;

		}


		/// <summary>
		/// Each combo handler below follows one pattern: it marks its media type's flag and enables
		/// button1. The Plain flag is shared by comboBox_Plain, comboBox_Transfer_Plain,
		/// comboBox_Toner_Plain, comboBox_DuplexTransfer_Plain and comboBox_Discharge_Plain, so a
		/// change in any one of the five sets _PlainChanged.
		/// </summary>
		private void comboBox_Plain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PlainChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Returns _error as stored, without parsing it; null means no error, the same test
		/// RefreshSettings uses before it reports one.
		/// </summary>
		public string RetrieveError()
		{
			return _error;
		}

		private void comboBox_Transfer_Plain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PlainChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Plain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PlainChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The Light flag is set by the fusing, transfer and toner handlers here and also by the
		/// duplex-transfer and discharge Light handlers further down.
		/// </summary>
		private void comboBox_Fusing_Light_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Light_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Light_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Heavy follows the same five-control sharing, so once _HeavyChanged is set it stays set
		/// no matter how many Heavy combos are changed afterwards.
		/// </summary>
		private void comboBox_Fusing_Heavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Heavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Heavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// This handler sets _CardstockChanged and enables the apply button, like the
		/// other cardstock combos.
		/// </summary>
		private void comboBox_Cardstock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_CardstockChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Cardstock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_CardstockChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Cardstock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_CardstockChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_HPPC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPCChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPPC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPCChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPPC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPCChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// This handler sets _BondChanged and enables the apply button, like the other
		/// bond combos.
		/// </summary>
		private void comboBox_Bond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_BondChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Bond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_BondChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Bond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_BondChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ColorChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ColorChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ColorChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// This handler sets _PreprintedChanged and enables the apply button, like the
		/// other preprinted combos.
		/// </summary>
		private void comboBox_Preprinted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PreprintedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Preprinted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PreprintedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Preprinted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PreprintedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Prepunched_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PrepunchedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Prepunched_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PrepunchedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Prepunched_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PrepunchedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Recycled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RecycledChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Recycled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RecycledChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Recycled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RecycledChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The LG combos set _LightGlossChanged, the Glossy combos set _GlossChanged and the HG
		/// combos set _HeavyGlossChanged; these are three separate flags.
		/// </summary>
		private void comboBox_Fusing_LG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_LG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_LG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_Glossy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_GlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Glossy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_GlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Glossy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_GlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_HG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_HPPPP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPPPChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPPPP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPPPChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPPPP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPPPChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Labels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LabelsChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Labels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LabelsChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Labels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LabelsChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_Envelopes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_EnvelopesChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Envelopes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_EnvelopesChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Envelopes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_EnvelopesChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The HPTP combos set _ToughChanged, a flag whose name differs from the combo names, so a
		/// search for HPTP will not find the flag.
		/// </summary>
		private void comboBox_Fusing_HPTP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ToughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPTP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ToughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HPTP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ToughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_TransparencyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_TransparencyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_TransparencyChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Letterhead has six handlers setting _LetterheadChanged: comboBox_Fusing_Letterhead and
		/// comboBox_Letterhead here, plus the transfer, toner, duplex-transfer and discharge ones.
		/// </summary>
		private void comboBox_Fusing_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// This handler and the ExtraCleaning, TrailingEdge and Duplex handlers after it set no
		/// media flag. A change to these settings is recorded only by button1.Enabled, which
		/// RefreshSettings clears.
		/// </summary>
		private void comboBox_BackgroundToner_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_ExtraCleaning_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_TrailingEdgeFull_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_TrailingEdgeHalf_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_LessDuplex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_MoreDuplex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}
	
		/// <summary>
		/// HeavyEnvelope uses its own _HeavyEnvelopeChanged flag, separate from _EnvelopesChanged.
		/// </summary>
		private void comboBox_Fusing_HeavyEnvelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyEnvelopeChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HeavyEnvelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyEnvelopeChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_HeavyEnvelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyEnvelopeChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The DuplexTransfer handlers reuse the same media flags as the fusing, transfer and toner
		/// handlers above rather than having flags of their own.
		/// </summary>
		private void comboBox_DuplexTransfer_Plain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PlainChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Light_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Heavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Cardstock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_CardstockChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HPPC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPCChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Bond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_BondChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ColorChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Preprinted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PreprintedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Prepunched_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PrepunchedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Recycled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RecycledChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_LG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Glossy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_GlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HPPPP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPPPChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Labels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LabelsChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The combo name uses the singular Envelope, but the flag it sets is the same
		/// _EnvelopesChanged as the Fusing_Envelopes combos.
		/// </summary>
		private void comboBox_DuplexTransfer_Envelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_EnvelopesChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HeavyEnvelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyEnvelopeChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_HPTP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ToughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_TransparencyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// The Discharge handlers also reuse the shared media flags, completing the five combos per
		/// media type.
		/// </summary>
		private void comboBox_Discharge_Plain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PlainChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Light_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Heavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Cardstock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_CardstockChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPPC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPCChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Bond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_BondChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ColorChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Preprinted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PreprintedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Prepunched_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_PrepunchedChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Recycled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RecycledChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_LG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LightGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Glossy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_GlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyGlossChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPPPP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPPPPChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Labels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LabelsChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Envelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_EnvelopesChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HeavyEnvelope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HeavyEnvelopeChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_HPTP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ToughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_TransparencyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Letterhead_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_LetterheadChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Mottle prevention is a device-wide setting here; it only enables button1 and sets no
		/// media flag.
		/// </summary>
		private void comboBox_Mottle_Prevention_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		/// <summary>
		/// Rough has five handlers, for discharge, duplex transfer, toner, transfer and fusing, and
		/// all of them set _RoughChanged.
		/// </summary>
		private void comboBox_Discharge_Rough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RoughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Rough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RoughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Rough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RoughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Rough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RoughChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Fusing_Rough_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_RoughChanged = true;
			button1.Enabled = true;
		}
		
		private void panel14_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		/// <summary>
		/// This handler and the ones through comboBox_Belt_Contact only enable button1; none of
		/// them sets a media flag.
		/// </summary>
		private void comboBox_CaCO3_Paper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Talc_Paper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Background_1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Background_2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Optimize_Transparency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Registration_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Long_Paper_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Pre_rotation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Re_transfer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Fuser_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Tray_1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		private void comboBox_Belt_Contact_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		/// <summary>
		/// Checking or unchecking the restore box marks the page as changed. RefreshSettings
		/// unchecks the box, which runs this handler, and only then disables button1.
		/// </summary>
		private void checkBox_Restore_Modes_CheckedChanged(object sender, System.EventArgs e)
		{
			button1.Enabled = true;
		}

		/// <summary>
		/// ExtraHeavy has five handlers, for fusing, transfer, duplex transfer, toner and
		/// discharge, and all of them set _ExtraHeavyChanged.
		/// </summary>
		private void comboBox_Fusing_ExtraHeavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ExtraHeavyChanged = true;
			button1.Enabled = true;

		}

		private void comboBox_Transfer_ExtraHeavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ExtraHeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_ExtraHeavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ExtraHeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_ExtraHeavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ExtraHeavyChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_ExtraHeavy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_ExtraHeavyChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Intermediate has the same five handlers, each setting _IntermediateChanged.
		/// </summary>
		private void comboBox_Fusing_Intermediate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_IntermediateChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_Intermediate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_IntermediateChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_DuplexTransfer_Intermediate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_IntermediateChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Toner_Intermediate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_IntermediateChanged = true;
			button1.Enabled = true;
		}

		private void comboBox_Discharge_Intermediate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_IntermediateChanged = true;
			button1.Enabled = true;
		}

		/// <summary>
		/// Here only the fusing and transfer HPMatte200 handlers set _HPMatte200Changed.
		/// </summary>
		private void comboBox_Fusing_HPMatte200_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPMatte200Changed = true;
			button1.Enabled = true;
		}

		private void comboBox_Transfer_HPMatte200_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_HPMatte200Changed = true;
			button1.Enabled = true;
		}
		#endregion Methods
	}
}
