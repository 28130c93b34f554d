/*
 * A settings page for one printer, found by its port name, that shows and edits whether status
 * alerts are on, which events raise them, and whether they appear as a pop-up or a tray icon. A
 * device constructor sets up the device, the string factory and the shared state manager, then
 * localizes the labels and hides the supply checkbox when the printer's state entry lacks supplies
 * alerts. The Load handler, also run by RefreshSettings, fills the controls from that printer's
 * StateDevice entry. Every later checkbox or radio change enables Apply and marks the page as
 * changed. Apply checks the choices, asks before turning alerts off, writes them through
 * UpdateAlertsSettingsForADevice, and clears that mark; SwitchToNextPage asks before leaving while
 * it is set.
 */
namespace Com.HP.App.Alerts
{
	using System;
	using System.Text;
	using System.Collections;
	using System.Xml.Serialization;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Printing;

	using Com.HP.App.HPAppTools;
	using Com.HP.App.HPTools.HPDebug;
	using Com.HP.App.HPToolkit.HPDevice;
	using Com.HP.App.HPToolkit;

	using TMGDevelopment.Windows.Forms;

	/// <summary>
	/// The public PrintPage, RefreshSettings, SupportsHelp, DisplayHelp and SwitchToNextPage
	/// members below give the page its printing, refresh, help and page-leaving behaviour.
	/// </summary>
	public class AlertsConfigControl: System.Windows.Forms.UserControl, IPrintablePage, IRefreshable, INeedsHelp, IPageSwitch
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupAlertDisplay;
		private System.Windows.Forms.CheckBox checkAlertSysTray;
		private System.Windows.Forms.CheckBox checkAlertPopup;
		private System.Windows.Forms.GroupBox groupShowAlerts;
		private System.Windows.Forms.RadioButton radioAlertsOff;
		private System.Windows.Forms.RadioButton radioAlertsOn;
		private ClientDevice _theDevice;
		private StateManager _stateManager;
		private System.Windows.Forms.PrintDialog printDialog;
		private PrintForm printForm;
		private Panel mainPanel;
		private OOVButton btnApply;
		private CheckBox checkSupplyWarning;
		private CheckBox checkPrintingError;
		private GroupBox grpAlertsOnOff;
		private StringFactory _resourceMgr;
		private Panel bottomPanel;
		private Panel alertsWhilePrintingOnlyPanel;
		private Label lblAlertsWhilePrintingOnly;
		/// <summary>
		/// True after any user edit since the last load or apply; SwitchToNextPage reads it to
		/// decide whether to ask before leaving.
		/// </summary>
		bool _isPageChanged;

		/// <summary>
		/// Builds only the designer controls; both device constructors chain here first so the
		/// controls exist before WriteStrings and the supply checkbox changes touch them.
		/// </summary>
		public AlertsConfigControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the state manager from the static InitAlerts.AlertsModule and also rewrites the UI
		/// config; the device must hold a "ViewProcessor" entry and the printer list must contain
		/// its PortName, or reading the supplies flag throws.
		/// </summary>
		public AlertsConfigControl(ClientDevice device) : this()
		{
			DebugOutput.WriteLine("AlertsConfigControl legacy constructor: {0}", 5);
			_theDevice = device;
			_isPageChanged = false;
			ViewProcessor view = (ViewProcessor)device["ViewProcessor"];
			_resourceMgr = view.StringFactory;
			// Runs after _theDevice is assigned because FixUIConfigFile reads it.
			FixUIConfigFile(view);
			_stateManager = InitAlerts.AlertsModule;
			// Needs _resourceMgr set just above, since every label text comes from it.
			WriteStrings();
			StateDevice stateInfo = (StateDevice)_stateManager.GetPrinterList[device.PortName];
			bool hasSuppliesAlerts = stateInfo.HasSuppliesAlertsFunctionality;

			// Unchecking and hiding the box keeps it out of the page; Apply also forces the supply
			// values to false for such printers.
			if (hasSuppliesAlerts == false)
			{
				checkSupplyWarning.Checked = false;
				checkSupplyWarning.Enabled = false;
				checkSupplyWarning.Visible = false;
			}

			btnApply.Text = _resourceMgr.GetString("res_Apply");
			btnApply.AccessibleName = _resourceMgr.GetString("res_Apply");
		}


		/// <summary>
		/// Same setup, but the state manager comes from the "Alerts" entry of startupModules
		/// through GetMasterManager, and the UI config file is left as it is.
		/// </summary>
		public AlertsConfigControl(ClientDevice device, Hashtable startupModules) : this()
		{
			_theDevice = device;
			_isPageChanged = false;
			ViewProcessor view =  (ViewProcessor)device["ViewProcessor"];
			_resourceMgr = view.StringFactory;
			InitAlerts initAlertsStartupModule = (InitAlerts)startupModules["Alerts"];
			_stateManager = initAlertsStartupModule.GetMasterManager;
			WriteStrings();
			StateDevice stateInfo = (StateDevice)_stateManager.GetPrinterList[device.PortName];
			bool hasSuppliesAlerts = stateInfo.HasSuppliesAlertsFunctionality;

			if (hasSuppliesAlerts == false)
			{
				checkSupplyWarning.Checked = false;
				checkSupplyWarning.Enabled = false;
				checkSupplyWarning.Visible = false;
			}

			btnApply.Text = _resourceMgr.GetString("res_Apply");
			btnApply.AccessibleName = _resourceMgr.GetString("res_Apply");
		}

		// Upgrade old user.config file. There could be old config files in the HPTOOLBOX customers PC with incorrect StartupModules setting
		void FixUIConfigFile(ViewProcessor view)
		{
			UIConfiguration uiConfigObj = view.GetUIConfigObject(_theDevice);
			// Only the first page named "AlertsConfig" is changed, by setting the value together
			// with its Specified companion, and the config is saved at once; if no page matches,
			// nothing is written.
			foreach (PageType pageConfig in uiConfigObj.PageList)
			{
				if (pageConfig.name.Equals("AlertsConfig"))
				{
					pageConfig.Content.needStartupModulesSpecified = true;
					pageConfig.Content.needStartupModules = true;
					view.SerializeUIConfigObject(uiConfigObj);
					return;
				}
			}
		}

		/// <summary>
		/// The Text and AccessibleName of the on/off radios use different keys, and the on/off
		/// group's Text also appends the colon string while its AccessibleName does not.
		/// </summary>
		protected void WriteStrings()
		{
			this.lblAlertsWhilePrintingOnly.Text = _resourceMgr.GetString("res_Alerts_While_Printing");
			this.lblAlertsWhilePrintingOnly.AccessibleName = _resourceMgr.GetString("res_Alerts_While_Printing");
			this.grpAlertsOnOff.Text = _resourceMgr.GetString("res_Alerts_Switch") + _resourceMgr.GetString("res_colon");
			this.grpAlertsOnOff.AccessibleName = _resourceMgr.GetString("res_Alerts_Switch");
			this.radioAlertsOn.Text = _resourceMgr.GetString("res_Turn_On_Alerts_amp_N");
			this.radioAlertsOn.AccessibleName = _resourceMgr.GetString("res_Turn_On_Alerts");
			this.radioAlertsOff.Text = _resourceMgr.GetString("res_Turn_Off_Alerts_amp_F");
			this.radioAlertsOff.AccessibleName = _resourceMgr.GetString("res_Turn_Off_Alerts");
			this.groupShowAlerts.Text = _resourceMgr.GetString("res_Show_Alert_When_Colon");
			this.groupShowAlerts.AccessibleName = _resourceMgr.GetString("res_Show_Alert_When_Colon");
			this.checkPrintingError.Text = _resourceMgr.GetString("res_Printer_Cannot_Print_amp_P");
			this.checkPrintingError.AccessibleName = _resourceMgr.GetString("res_Printer_Cannot_Print_amp_P");
			this.checkSupplyWarning.Text = _resourceMgr.GetString("res_Print_Cartridge_Is_Low_Or_Non_HP_Detected_amp_C");
			this.checkSupplyWarning.AccessibleName = _resourceMgr.GetString("res_Print_Cartridge_Is_Low_Or_Non_HP_Detected_amp_C");
			this.groupAlertDisplay.Text = _resourceMgr.GetString("res_Show_Alert_As_Colon");
			this.groupAlertDisplay.AccessibleName = _resourceMgr.GetString("res_Show_Alert_As_Colon");
			this.checkAlertPopup.Text = _resourceMgr.GetString("res_Pop_Up_Message_amp_U");
			this.checkAlertPopup.AccessibleName = _resourceMgr.GetString("res_Pop_Up_Message_amp_U");
			this.checkAlertSysTray.Text = _resourceMgr.GetString("res_Sys_Tray_Icon_amp_I");
			this.checkAlertSysTray.AccessibleName = _resourceMgr.GetString("res_Sys_Tray_Icon_amp_I");
		}

		/// <summary>
		/// Only the components container is disposed here; the base call disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Every checkbox and the On radio start checked; these defaults show only until the Load
		/// handler overwrites them, and printForm's body is mainPanel, so printing renders that
		/// panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com.HP.App.Alerts.AlertsConfigControl));
			this.mainPanel = new System.Windows.Forms.Panel();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.btnApply = new Com.HP.App.HPAppTools.OOVButton();
			this.groupAlertDisplay = new System.Windows.Forms.GroupBox();
			this.checkAlertSysTray = new System.Windows.Forms.CheckBox();
			this.checkAlertPopup = new System.Windows.Forms.CheckBox();
			this.groupShowAlerts = new System.Windows.Forms.GroupBox();
			this.checkSupplyWarning = new System.Windows.Forms.CheckBox();
			this.checkPrintingError = new System.Windows.Forms.CheckBox();
			this.grpAlertsOnOff = new System.Windows.Forms.GroupBox();
			this.radioAlertsOff = new System.Windows.Forms.RadioButton();
			this.radioAlertsOn = new System.Windows.Forms.RadioButton();
			this.alertsWhilePrintingOnlyPanel = new System.Windows.Forms.Panel();
			this.lblAlertsWhilePrintingOnly = new System.Windows.Forms.Label();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
			this.mainPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.groupAlertDisplay.SuspendLayout();
			this.groupShowAlerts.SuspendLayout();
			this.grpAlertsOnOff.SuspendLayout();
			this.alertsWhilePrintingOnlyPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			resources.ApplyResources(this.mainPanel, "mainPanel");
			this.mainPanel.BackColor = System.Drawing.Color.White;
			this.mainPanel.Controls.Add(this.groupAlertDisplay);
			this.mainPanel.Controls.Add(this.bottomPanel);
			this.mainPanel.Controls.Add(this.groupShowAlerts);
			this.mainPanel.Controls.Add(this.grpAlertsOnOff);
			this.mainPanel.Controls.Add(this.alertsWhilePrintingOnlyPanel);
			this.mainPanel.Name = "mainPanel";
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.btnApply);
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Name = "bottomPanel";
			// 
			// btnApply
			// 
			this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.BackColor = System.Drawing.Color.White;
			this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnApply.ForeColor = System.Drawing.Color.White;
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = false;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// groupAlertDisplay
			// 
			this.groupAlertDisplay.BackColor = System.Drawing.Color.White;
			this.groupAlertDisplay.Controls.Add(this.checkAlertSysTray);
			this.groupAlertDisplay.Controls.Add(this.checkAlertPopup);
			resources.ApplyResources(this.groupAlertDisplay, "groupAlertDisplay");
			this.groupAlertDisplay.Name = "groupAlertDisplay";
			this.groupAlertDisplay.TabStop = false;
			// 
			// checkAlertSysTray
			// 
			this.checkAlertSysTray.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
			this.checkAlertSysTray.Checked = true;
			this.checkAlertSysTray.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkAlertSysTray, "checkAlertSysTray");
			this.checkAlertSysTray.Name = "checkAlertSysTray";
			this.checkAlertSysTray.CheckedChanged += new System.EventHandler(this.checkAlertSysTray_CheckedChanged);
			// 
			// checkAlertPopup
			// 
			this.checkAlertPopup.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
			this.checkAlertPopup.Checked = true;
			this.checkAlertPopup.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkAlertPopup, "checkAlertPopup");
			this.checkAlertPopup.Name = "checkAlertPopup";
			this.checkAlertPopup.CheckedChanged += new System.EventHandler(this.checkAlertPopup_CheckedChanged);
			// 
			// groupShowAlerts
			// 
			this.groupShowAlerts.BackColor = System.Drawing.Color.White;
			this.groupShowAlerts.Controls.Add(this.checkSupplyWarning);
			this.groupShowAlerts.Controls.Add(this.checkPrintingError);
			resources.ApplyResources(this.groupShowAlerts, "groupShowAlerts");
			this.groupShowAlerts.Name = "groupShowAlerts";
			this.groupShowAlerts.TabStop = false;
			// 
			// checkSupplyWarning
			// 
			this.checkSupplyWarning.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
			this.checkSupplyWarning.Checked = true;
			this.checkSupplyWarning.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkSupplyWarning, "checkSupplyWarning");
			this.checkSupplyWarning.Name = "checkSupplyWarning";
			this.checkSupplyWarning.CheckedChanged += new System.EventHandler(this.checkSupplyWarning_CheckedChanged);
			// 
			// checkPrintingError
			// 
			this.checkPrintingError.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
			this.checkPrintingError.Checked = true;
			this.checkPrintingError.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkPrintingError, "checkPrintingError");
			this.checkPrintingError.Name = "checkPrintingError";
			this.checkPrintingError.CheckedChanged += new System.EventHandler(this.checkPrintingError_CheckedChanged);
			// 
			// grpAlertsOnOff
			// 
			this.grpAlertsOnOff.BackColor = System.Drawing.Color.White;
			this.grpAlertsOnOff.Controls.Add(this.radioAlertsOff);
			this.grpAlertsOnOff.Controls.Add(this.radioAlertsOn);
			resources.ApplyResources(this.grpAlertsOnOff, "grpAlertsOnOff");
			this.grpAlertsOnOff.Name = "grpAlertsOnOff";
			this.grpAlertsOnOff.TabStop = false;
			// 
			// radioAlertsOff
			// 
			this.radioAlertsOff.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
			resources.ApplyResources(this.radioAlertsOff, "radioAlertsOff");
			this.radioAlertsOff.Name = "radioAlertsOff";
			this.radioAlertsOff.CheckedChanged += new System.EventHandler(this.radioAlertsOff_CheckedChanged);
			// 
			// radioAlertsOn
			// 
			this.radioAlertsOn.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
			this.radioAlertsOn.Checked = true;
			resources.ApplyResources(this.radioAlertsOn, "radioAlertsOn");
			this.radioAlertsOn.Name = "radioAlertsOn";
			this.radioAlertsOn.TabStop = true;
			this.radioAlertsOn.CheckedChanged += new System.EventHandler(this.radioAlertsOn_CheckedChanged);
			// 
			// alertsWhilePrintingOnlyPanel
			// 
			this.alertsWhilePrintingOnlyPanel.Controls.Add(this.lblAlertsWhilePrintingOnly);
			resources.ApplyResources(this.alertsWhilePrintingOnlyPanel, "alertsWhilePrintingOnlyPanel");
			this.alertsWhilePrintingOnlyPanel.Name = "alertsWhilePrintingOnlyPanel";
			// 
			// lblAlertsWhilePrintingOnly
			// 
			this.lblAlertsWhilePrintingOnly.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			this.lblAlertsWhilePrintingOnly.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(150)), ((System.Byte)(143)), ((System.Byte)(137)));
			resources.ApplyResources(this.lblAlertsWhilePrintingOnly, "lblAlertsWhilePrintingOnly");
			this.lblAlertsWhilePrintingOnly.ForeColor = System.Drawing.Color.White;
			this.lblAlertsWhilePrintingOnly.Name = "lblAlertsWhilePrintingOnly";
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printForm;
			// 
			// printForm
			// 
			this.printForm.BodyContainer = this.mainPanel;
			// 
			// AlertsConfigControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.Controls.Add(this.mainPanel);
			this.Name = "AlertsConfigControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.AlertsConfigControl_Load);
			this.mainPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.groupAlertDisplay.ResumeLayout(false);
			this.groupShowAlerts.ResumeLayout(false);
			this.grpAlertsOnOff.ResumeLayout(false);
			this.alertsWhilePrintingOnlyPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void setupAlertsLabel_Paint(object sender, PaintEventArgs e)
		{

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// StandardPrintController prints without a progress dialog; cancelling the print dialog
		/// prints nothing.
		/// </summary>
		private void PrintAlertsConfigControl()
		{
			printForm.PrintController = new StandardPrintController();
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				printForm.HeaderContainer = new PrintHeader();
				printForm.HeaderContainer = new PrintHeader(_resourceMgr.GetString("res_Setup_Status_Alerts"));
				printForm.PrinterSettings = printDialog.PrinterSettings;

				try
				{
					printForm.Print();
				}
				catch(Exception e)
				{
					// Print failures are only logged and never shown to the user.
					DebugOutput.WriteLine("AlertsConfigControl.PrintAlertsConfigControl(): {0}", 3, new object[] {e.Message});
				}
			}
		}

		public void PrintPage()
		{
			PrintAlertsConfigControl();
		}

		/// <summary>
		/// Reruns the Load handler, so unapplied edits are replaced by the stored state and the
		/// changed mark is cleared.
		/// </summary>
		public void RefreshSettings()
		{
			AlertsConfigControl_Load(this, new EventArgs());
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			DebugOutput.WriteLine("btnApply_Click >>", 3);
			Hashtable printerList = _stateManager.GetPrinterList;
			// The entry may be missing for this port; then nothing is saved, but Apply is still
			// disabled and the changed mark cleared at the end.
			StateDevice stateInfo = (StateDevice)printerList[_theDevice.PortName];

			if (stateInfo != null)
			{
				// Check if the On/Off switch is on the OFF position
				if (radioAlertsOn.Checked == false)
				{
					// Answering No returns before anything is saved, leaving Apply enabled and the
					// page marked as changed.
					DialogResult result = OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"),
						_resourceMgr.GetString("res_popup_alert_turn_off_confirm"),
						OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Confirmation);

					if (result == DialogResult.No)
					{
						DebugOutput.WriteLine("btnApply_Click <<", 3);
						return;
					}
				}

				bool isPopup = checkAlertPopup.Checked;
				bool isSystray = checkAlertSysTray.Checked;
				DebugOutput.WriteLine("Current settings - PopUp = {0} - Systray = {1}", 3,
					new object[] { isPopup.ToString(), isSystray.ToString() });

				// if switch is ON, force user to select at least one alert to show alerts
				if (radioAlertsOn.Checked == true && isPopup == false && isSystray == false)
				{
					OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"), 
						_resourceMgr.GetString("res_Select_Show_Alert_As"), 
						OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Warning);

					AppUtilities.RefreshMemory();
					DebugOutput.WriteLine("btnApply_Click <<", 3);
					return;
				}

				bool isPrintingError = checkPrintingError.Checked;
				bool isSuppliesOutOfSupport = false, isSupplyWarning = false;

				// For printers without supplies alerts both supply values stay false, so the
				// hidden checkbox's state never reaches the saved settings.
				if (stateInfo.HasSuppliesAlertsFunctionality == true)
				{
					isSuppliesOutOfSupport = checkPrintingError.Checked;
					isSupplyWarning = checkSupplyWarning.Checked;
				}
				else
				{
					isSuppliesOutOfSupport = false;
					isSupplyWarning = false;
				}

				// if switch is ON, force user to at least select one checkbox
				if (radioAlertsOn.Checked == true && isPrintingError == false 
					&& isSuppliesOutOfSupport == false && isSupplyWarning == false)
				{
					OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"), 
						_resourceMgr.GetString("res_No_Alerts_Selected"), 
						OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Warning);

					AppUtilities.RefreshMemory();
					DebugOutput.WriteLine("btnApply_Click <<", 3);
					return;
				}

				// The first argument carries the switch state, and the two literal false arguments
				// are passed unchanged whatever the UI shows.
				_stateManager.UpdateAlertsSettingsForADevice(stateInfo.DevPort, radioAlertsOn.Checked,
															isPopup, isSystray, false, isSupplyWarning, 
															isSuppliesOutOfSupport, isPrintingError, false);

				// Greys out the checkboxes to match the saved Off state.
				if (radioAlertsOn.Checked == false)
				{
					DisableCheckBoxes(true);
				}
			}
			else {
				DebugOutput.WriteLine("The alertsSettingsInfo object is null for device address - {0}.", 1, new object[] { _theDevice.PortName });
			}

			// Reached after a save or a missing entry, but not after the early returns above.
			btnApply.Enabled = false;
			_isPageChanged = false;
			DebugOutput.WriteLine("btnApply_Click <<", 3);
		}

		/// <summary>
		/// Fires both when On becomes checked and when selecting Off unchecks it, so this one
		/// handler keeps the checkboxes' enabled state in step with the switch.
		/// </summary>
		private void radioAlertsOn_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton)
			{
				// Enable/Disable controls of General Alert Display Settings - .NET Handle Radio Button mutual exlusion automatically.
				RadioButton currRadioButton = (RadioButton)sender;
				if (currRadioButton.Checked == true)
				{
					DisableCheckBoxes(false);
				}
				else {
					DisableCheckBoxes(true);
				}

				btnApply.Enabled = true;
				_isPageChanged = true;
			}
		}

		/// <summary>
		/// The switch shows On only when the alert system is on and at least one of printing
		/// alerts, supply errors or supply warnings is set; for example, system on with all three
		/// false shows Off.
		/// </summary>
		private void AlertsConfigControl_Load(object sender, EventArgs e)
		{

			// Get the Alerts On/Off switch and Alert checkboxes state for this printer
			Hashtable printerList = _stateManager.GetPrinterList;
			StateDevice stateInfo = (StateDevice)printerList[_theDevice.PortName];

			if (stateInfo != null)
			{
				bool isSwitchOn = false;
				if (stateInfo.IsAlertSystemOn == true)
				{
					// show the state if its applicable
					if (stateInfo.IsPrintingAlerts == true 
						|| stateInfo.IsSuppliesAlertsErrors == true 
						|| stateInfo.IsSuppliesAlertsWarnings == true)
					{
						isSwitchOn = true;
					}
				}
				radioAlertsOn.Checked = isSwitchOn;
				// Off is set explicitly because unchecking On does not check its sibling.
				radioAlertsOff.Checked = !radioAlertsOn.Checked;

				checkPrintingError.Checked = stateInfo.IsPrintingAlerts;
				checkSupplyWarning.Checked = stateInfo.IsSuppliesAlertsWarnings;
				checkAlertPopup.Checked = stateInfo.IsPopup;
				checkAlertSysTray.Checked = stateInfo.IsSystray;
			}

			// The Checked assignments above fire the CheckedChanged handlers, which enable Apply
			// and set the changed mark; these lines undo that so a freshly loaded page counts as
			// unchanged.
			btnApply.Enabled = false;
			_isPageChanged = false;
		}

		/// <summary>
		/// Returns true to allow leaving; Yes lets the switch go ahead without saving and leaves
		/// the mark set, while No returns false to stay on the page.
		/// </summary>
		public bool SwitchToNextPage()
		{
			// If nothing has changed, we don't need to ask the user to apply the changes.
			if (_isPageChanged == false)
			{
				return true;
			}

			// Before switching, need to see whether the user wants to apply the changes or not
			DialogResult result = DialogResult.None;

			result = OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"),
				_resourceMgr.GetString("res_page_changes_not_saved"),
				OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Confirmation);

			if (result == DialogResult.Yes)
			{
				 return true;
			}

			return false;
		}

		// Enable or disable all the check-boxes
		private void DisableCheckBoxes(bool onOff)
		{
			// True disables all four checkboxes and false enables them; Visible is never touched,
			// so a hidden supply checkbox stays hidden.
			if (onOff == true)
			{
				// disable the check-boxes
				checkAlertPopup.Enabled = false;
				checkAlertSysTray.Enabled = false;

				checkPrintingError.Enabled = false;
				checkSupplyWarning.Enabled = false;
			}
			else {
				// enable the check-boxes
				checkAlertPopup.Enabled = true;
				checkAlertSysTray.Enabled = true;

				checkPrintingError.Enabled = true;
				checkSupplyWarning.Enabled = true;
			}
		}

		#region INeedsHelp Members

		public bool SupportsHelp
		{
			get
			{
				ViewProcessor view =  (ViewProcessor)_theDevice["ViewProcessor"];

				// A missing "SupportsHelp" key counts as supported; only a stored false turns help
				// off.
				if (view.ValueList.ContainsKey("SupportsHelp") && !((bool) view.ValueList["SupportsHelp"]))
				{
					return false;
				}

				return true;
			}
		}

		public void DisplayHelp()
		{
			DocumentationList docList = new DocumentationList(_theDevice);

			string helpFileName = docList.GetDocumentFileName();
			string helpTopicLink = docList.GetTopicLink ("SetupAlerts");

			// Nothing is shown if either the help file or the topic link is null.
			if (helpFileName != null && helpTopicLink != null)
			{
				// The topic link must be decimal integer text, or Int32.Parse throws.
				int helpTopicID = Int32.Parse(helpTopicLink);
				// The topic goes as text: Mono's ShowHelp with a HelpNavigator shows nothing.
				System.Windows.Forms.Help.ShowHelp(this, helpFileName, helpTopicID.ToString());
			}
		}

		#endregion

		// Enable Apply Button when a checkbox state changes
		private void checkPrintingError_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}

		private void checkSupplyWarning_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}
		
		private void checkAlertPopup_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}

		private void checkAlertSysTray_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}

		private void checkAlertDesktop_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}

		/// <summary>
		/// Only marks the page as changed; enabling or disabling the checkboxes is left to the On
		/// radio's handler, whose state flips at the same time.
		/// </summary>
		private void radioAlertsOff_CheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			_isPageChanged = true;
		}
	}
}
