/*
 * A settings page that lets the user turn alerts for one device on or off, choose how they appear
 * (popup, system tray) and when (only while printing or anytime, on errors or supply warnings),
 * and save those choices through a shared state manager. The device constructor takes the string
 * factory and the alerts master manager from the device and the startup module table, localizes
 * all texts, then loads the saved settings for the device's port; the Load event repeats that
 * load. Every checkbox and radio handler marks the page dirty and enables Apply. Apply writes the
 * control values back and clears the flag, which SwitchToNextPage reads before letting the user
 * leave. For Arabic or Hebrew cultures the child controls are mirrored horizontally when the
 * control is built.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using TMGDevelopment.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Globalization;
using Com.HP.App.HPToolkit;
using System.Drawing;

namespace Com.HP.App.Alerts
{
    public class AlertsConfigControlAbstractModel : UserControl, IPrintablePage, IRefreshable, INeedsHelp, IPageSwitch
    {
        #region Private variables
        /// <summary>
        /// Device whose indexer supplies the view processor and configuration flags, and whose
        /// PortName keys the state manager's printer list; only the two-argument constructor sets
        /// it, so methods that read it need that constructor to have run.
        /// </summary>
        private ClientDevice _theDevice;
        /// <summary>
        /// Alerts master manager from the startup modules; its printer list is read on load and its
        /// update method is called on Apply.
        /// </summary>
        private StateManager _stateManager;
        /// <summary>
        /// Source of every display and accessible text, and of the print header and message box
        /// texts.
        /// </summary>
        private StringFactory _resourceMgr;
        /// <summary>
        /// Dirty flag: set by each change handler, cleared on load and after Apply;
        /// SwitchToNextPage prompts only while it is true.
        /// </summary>
        bool _isPageChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the designer controls and mirrors them for right-to-left languages; with no
        /// device or state manager attached, strings and persisted data are not loaded here.
        /// </summary>
        public AlertsConfigControlAbstractModel()
        {
            // Must run before SetRightToLeft, because the mirroring walks the created child
            // controls and reads their Location and Size.
            InitializeComponent();
            SetRightToLeft();
        }

        /// <summary>
        /// startupModules must map "Alerts" to an InitAlerts, and the device must hold a
        /// "ViewProcessor" entry; otherwise the first member access on the null result throws.
        /// </summary>
        public AlertsConfigControlAbstractModel(ClientDevice device, System.Collections.Hashtable startupModules)
            : this()
        {
            // The fields are assigned before WriteStrings and GetPersistedData, which read
            // _resourceMgr, _stateManager and _theDevice.
            _theDevice = device;
            _isPageChanged = false;
            // get the viewProcessor from the client device
            ViewProcessor viewProcessor = (ViewProcessor)_theDevice["ViewProcessor"];
            // get the StringFactory
            _resourceMgr = viewProcessor.StringFactory;
            InitAlerts initAlerts;
            
            /*
             * Get the master manager from the state manager.
            */
            initAlerts = (InitAlerts) startupModules["Alerts"];
            _stateManager = initAlerts.GetMasterManager;
            // Setting Checked in GetPersistedData fires the wired change handlers, which can leave
            // _isPageChanged true and Apply enabled; the Load handler later reloads and resets
            // both.
            WriteStrings();
            GetPersistedData();
        }
        #endregion
        
        #region RTL Code
        /// <summary>  
        /// Look for RightToLeft enabled languages
        /// </summary>  
        private void SetRightToLeft()
        {
            // For example, both "ar-SA" and "ar-EG" give "ar", so any region of the two languages
            // is matched.
            string twoLetterISOLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            DebugOutput.WriteLine("AlertsConfigControlAbstractModel:SetRightToLeft().  CurrentCulture.Name = " + twoLetterISOLanguageName, 3);

            //arabic locales
            if (twoLetterISOLanguageName.ToLower().Equals("ar") || twoLetterISOLanguageName.ToLower().Equals("he"))
            {
                // Positions are mirrored first; the anchors below then switch to the right edge so
                // that resizing keeps the mirrored controls aligned on that side.
                SetRTL(true);
                chkEnableAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
                grpShowAlertsAs.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
                grpShowAlertsWhen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
                grpShowAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
                btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            }
        }
        
        /// <summary>  
        /// Calculates the x coordinate that will produce RightToLeft layout for a child control in a parent container
        /// </summary>  
        /// <param name="currentPoint">current Location of the child control</param>
        /// <param name="parentSize">Size of the parent container</param>
        /// <param name="currentSize">Size of the child container</param>
        private Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            // Example: parent width 400, child width 100 at X = 20 gives 400 - 100 - 20 = 280, so
            // the 20-pixel gap moves to the right edge; Y is unchanged.
            return new Point(parentSize.Width - currentSize.Width - currentPoint.X, currentPoint.Y);
        }
        
        /// <summary>  
        /// Goes through a control's child controls to recalculate the RTL coordinates
        /// </summary>  
        /// <param name="yes"> boolean to determine if the controls should be modified for RTL</param>
        /// <param name="startControl">control to start with when calculating the change</param>
        private void ApplyRTL(bool yes, Control startControl)
        {
            // Only the direct children of a Panel or GroupBox are moved, but the loop below still
            // descends into every child, so nested panels and group boxes are reached at any
            // depth.
            if (startControl is Panel || startControl is GroupBox)
            {
                foreach (Control child in startControl.Controls)
                {
                    // Uses the container's current Size; applying it twice restores the original
                    // X, e.g. 400 - 100 - 280 = 20.
                    child.Location = CalculateRTL(child.Location, startControl.Size, child.Size);
                }
            }

            // Runs after the move, so each mirrored child's own contents are then mirrored inside
            // it.
            foreach (Control control in startControl.Controls)
            {
                ApplyRTL(yes, control);
            }
        }
        
        /// <summary>  
        /// Applies the RightToLeft layout to all child controls
        /// </summary>  
        /// <param name="setRTL">boolen to determine if RTL needs to be set</param>
        protected void SetRTL(bool setRTL)
        {
            // Starts at the control itself, which is neither Panel nor GroupBox, so mainPanel
            // keeps its place and only its contents and deeper controls move.
            ApplyRTL(setRTL, this);
        }
        #endregion

        #region Private helper methods
        /// <summary>
        /// Write the strings from resource manager
        /// </summary>
        protected void WriteStrings()
        {
            // Each control gets a display Text and an AccessibleName; the res_508_ keys give
            // separate accessible wording for checkboxes, radio buttons and Apply, while the label
            // and group boxes reuse their display text.
            lblAlertsWhilePrintingOnly.Text = _resourceMgr.GetString("res_Setup_Status_Alerts_Header_Text");
            lblAlertsWhilePrintingOnly.AccessibleName = _resourceMgr.GetString("res_Setup_Status_Alerts_Header_Text");
            chkEnableAlerts.Text = _resourceMgr.GetString("res_Enable_Alert_Messages");
            chkEnableAlerts.AccessibleName = _resourceMgr.GetString("res_508_Enable_Alert_Messages");

            grpShowAlerts.Text = _resourceMgr.GetString("res_Show_Alerts_Colon");
            grpShowAlerts.AccessibleName = _resourceMgr.GetString("res_Show_Alerts_Colon");
            rdoShowAlertWhenPrinting.Text = _resourceMgr.GetString("res_Show_Alerts_When_Printing");
            rdoShowAlertWhenPrinting.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_When_Printing");
            rdoShowAlertAnytime.Text = _resourceMgr.GetString("res_Show_Alerts_Anytime");
            rdoShowAlertAnytime.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_Anytime");

            grpShowAlertsAs.Text = _resourceMgr.GetString("res_Show_Alerts_As_Colon");
            grpShowAlertsAs.AccessibleName = _resourceMgr.GetString("res_Show_Alerts_As_Colon");
            chkShowAlertsAsPopup.Text = _resourceMgr.GetString("res_Show_Alerts_As_Popup");
            chkShowAlertsAsPopup.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_As_Popup");
            chkShowAlertsInSystray.Text = _resourceMgr.GetString("res_Show_Alerts_In_Systray");
            chkShowAlertsInSystray.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_In_Systray");

            grpShowAlertsWhen.Text = _resourceMgr.GetString("res_Show_Alerts_When_Colon");
            grpShowAlertsWhen.AccessibleName = _resourceMgr.GetString("res_Show_Alerts_When_Colon");
            chkShowAlertsWhenCannotPrint.Text = _resourceMgr.GetString("res_Show_Alerts_When_Cannot_Print");
            chkShowAlertsWhenCannotPrint.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_When_Cannot_Print");
            chkShowAlertsWhenWarning.Text = _resourceMgr.GetString("res_Show_Alerts_When_Warning");
            chkShowAlertsWhenWarning.AccessibleName = _resourceMgr.GetString("res_508_Show_Alerts_When_Warning");

            btnApply.Text = _resourceMgr.GetString("res_Apply");
            btnApply.AccessibleName = _resourceMgr.GetString("res_508_Apply");
        }

        /// <summary>
        /// Gets the persisted data from alerts master manager
        /// </summary>
        private void GetPersistedData()
        {
            /*Get the state device object.*/
            System.Collections.Hashtable parentPrinterList = _stateManager.GetPrinterList;
            // An unknown port gives null, and the method then leaves every control as it is.
            StateDevice currentDevice = (StateDevice)parentPrinterList[_theDevice.PortName];

            if (currentDevice != null)
            {
                // Enable alerts persistance
                Boolean bChkEnable = false;

                // Example: the alert system on but printing, supplies error and supplies warning
                // alerts all off still shows the enable box unchecked.
                if (currentDevice.IsAlertSystemOn)
                {
                    if (currentDevice.IsPrintingAlerts
                        || currentDevice.IsSuppliesAlertsErrors
                        || currentDevice.IsSuppliesAlertsWarnings)
                    {
                        bChkEnable = true;
                    }
                }
                // Set before the other boxes: when this turns on, its handler calls
                // EnableCheckBoxes, which forces default checks, so the persisted values assigned
                // below must come after it to win.
                chkEnableAlerts.Checked = bChkEnable;
                
                // Interface handling
                if (currentDevice.IsShowAlertsAnytime)
                {
                    // Both radio buttons are set explicitly, so the pair is consistent even before
                    // the group's own exclusive checking takes effect.
                    rdoShowAlertWhenPrinting.Checked = false;
                    rdoShowAlertAnytime.Checked = true;
                }
                else
                {
                    rdoShowAlertWhenPrinting.Checked = true;
                    rdoShowAlertAnytime.Checked = false;
                }
                chkShowAlertsAsPopup.Checked = currentDevice.IsPopup;
                chkShowAlertsInSystray.Checked = currentDevice.IsSystray;

                // This box reflects IsPrintingAlerts only; IsSuppliesAlertsErrors has no box of
                // its own and is rewritten from this same box on Apply.
                chkShowAlertsWhenCannotPrint.Checked = currentDevice.IsPrintingAlerts;
                chkShowAlertsWhenWarning.Checked = currentDevice.IsSuppliesAlertsWarnings;

                // Systray checkbox is disabled when the device configuration asks for it
                bool disableFlag = (bool)_theDevice["disableSystrayCheckbox"];
                // The box is only ever disabled here, never re-enabled, so once the flag is true
                // it stays disabled for the life of the control.
                if (disableFlag == true)
                {
                    chkShowAlertsInSystray.Enabled = false;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Event fired when Apply button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DebugOutput.WriteLine("btnApply_Click >>", 3);
            
            // Retrieve the state object from the state manager.
            System.Collections.Hashtable parentPrinterList;
            StateDevice stateDevice;
            parentPrinterList = _stateManager.GetPrinterList;
            // Same port lookup as GetPersistedData; when it yields null nothing is saved, yet the
            // page is still marked clean below.
            stateDevice = (StateDevice)parentPrinterList[_theDevice.PortName];
            if (stateDevice != null)
            {
                bool isAlertSystemOn = chkEnableAlerts.Checked;
                bool isPopup = chkShowAlertsAsPopup.Checked;
                bool isSystray = chkShowAlertsInSystray.Checked;
                DebugOutput.WriteLine("Current settings - PopUp = {0} - Systray = {1}", 3
                    , isPopup.ToString(), isSystray.ToString());
                
                /*
                 * Flag to determine if the show alerts is anytime or
                 * during printing.
                */
                bool isShowAlertsAnytime = rdoShowAlertAnytime.Checked;

                /*
                 * Flag to determine if the popup is to be shown
                 * when the printing has an error.
                */
                bool isPrintingAlerts = chkShowAlertsWhenCannotPrint.Checked;

                bool isSuppliesAlertsErrors = false;
                bool isSuppliesAlertsWarnings = false;

                // Devices without supplies alerts get both supplies flags false; otherwise
                // supplies errors follow the same "cannot print" box as printing alerts, and
                // warnings follow the warning box.
                if (stateDevice.HasSuppliesAlertsFunctionality)
                {
                    isSuppliesAlertsErrors = chkShowAlertsWhenCannotPrint.Checked;
                    isSuppliesAlertsWarnings = chkShowAlertsWhenWarning.Checked;
                }
                else
                {
                    isSuppliesAlertsErrors = false;
                    isSuppliesAlertsWarnings = false;
                }
                // Arguments go in this order: port, enable, popup, systray, a fixed false,
                // supplies warnings, supplies errors, printing alerts, anytime.
                _stateManager.UpdateAlertsSettingsForADevice(stateDevice.DevPort, isAlertSystemOn,
                    isPopup, isSystray, false, isSuppliesAlertsWarnings, isSuppliesAlertsErrors, isPrintingAlerts, isShowAlertsAnytime);
            }
            else
            {
                DebugOutput.WriteLine("The alertsSettingsInfo object is null for device address - {0}.", 
                    1, _theDevice.PortName);
            }

            // Done even when no device was found, so SwitchToNextPage will not prompt afterwards.
            btnApply.Enabled = false;
            _isPageChanged = false;
            DebugOutput.WriteLine("btnApply_Click <<", 3);
        }

        /// <summary>
        /// Checkbox for enable alerts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAlertsEnabled(object sender, EventArgs e)
        {
            // Turning alerts on overwrites the sub-options with defaults; turning them off only
            // greys out the groups and keeps their values, which Apply still saves.
            if (chkEnableAlerts.Checked)
            {
                EnableCheckBoxes();
            }
            else
            {
                DisableCheckBoxes();
            }            
            // Marks the page dirty even when the change came from code, such as CheckConditions or
            // GetPersistedData unchecking the box.
            btnApply.Enabled = true;
            _isPageChanged = true;
        }

        /// <summary>
        /// Page Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertsConfigControl_Load(object sender, EventArgs e)
        {
            // Reloads the saved values, then resets Apply and the flag, because the reload's
            // Checked assignments fire handlers that set them.
            GetPersistedData();
            btnApply.Enabled = false;
            _isPageChanged = false;
        }

        /// <summary>
        /// Disables all the check boxes
        /// </summary>
        private void DisableCheckBoxes()
        {
            // Disabling a group box also disables the checkboxes and radio buttons inside it,
            // without changing their checked state.
            grpShowAlertsAs.Enabled = false;
            grpShowAlerts.Enabled = false;
            grpShowAlertsWhen.Enabled = false;
        }

        /// <summary>
        /// Enables all the check boxes 
        /// </summary>
        private void EnableCheckBoxes()
        {
            grpShowAlertsAs.Enabled = true;
            grpShowAlerts.Enabled = true;
            grpShowAlertsWhen.Enabled = true;
            // Each assignment that changes a value fires its handler, which runs CheckConditions
            // against the states of the boxes at that moment.
            chkShowAlertsAsPopup.Checked = true;

            // read from the device configuration to determine if the systray is turned on
            if ((bool)_theDevice["isSystrayOn"] == true)
            {
                // The systray default comes from the device's "isSystrayOn" entry rather than from
                // saved settings.
                chkShowAlertsInSystray.Checked = true;
            }
            else
            {
                chkShowAlertsInSystray.Checked = false;
            }

            chkShowAlertsWhenCannotPrint.Checked = true;
            chkShowAlertsWhenWarning.Checked = true;
            
        }

        /// <summary>
        /// The four checkbox handlers share one body: mark dirty, enable Apply, then
        /// CheckConditions; the radio handlers skip the check.
        /// </summary>
        private void checkPrintingError_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            _isPageChanged = true;
            // CheckConditions may uncheck chkEnableAlerts, whose handler then greys out all three
            // groups.
            CheckConditions();
        }

        private void checkSupplyWarning_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            _isPageChanged = true;
            CheckConditions();
        }
        
        private void checkAlertPopup_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            _isPageChanged = true;
            CheckConditions();
        }

        private void checkAlertSysTray_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            _isPageChanged = true;
            CheckConditions();
        }

        /// <summary>
        /// Enables the apply button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoShowAlertWhenPrinting_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both radio buttons, so switching the choice fires it twice, once for each
            // button, with the same effect.
            btnApply.Enabled = true;
            _isPageChanged = true;
        }

        /// <summary>
        /// Unchecks the enable alerts option unless at least one display option and one alert type are selected
        /// </summary>
        /// <returns>Returns false if a display option and an alert type are selected, true otherwise</returns>
        private bool CheckConditions()
        {
            // Example: popup off, systray on, cannot-print off, warning on makes both halves true,
            // so it returns false and changes nothing; with both popup and systray off, alerts are
            // switched off.
            if ((chkShowAlertsAsPopup.Checked || chkShowAlertsInSystray.Checked) &&
                (chkShowAlertsWhenCannotPrint.Checked || chkShowAlertsWhenWarning.Checked))
            {
                return false;
            }

            // Uncheck the enable show alerts message
            chkEnableAlerts.Checked = false;
            return true;
        }
        private void radioAlertsOff_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            _isPageChanged = true;
        }

        #endregion

        #region Printing Methods
        /// <summary>
        /// Print the page
        /// </summary>
        public void PrintPage()
        {
            PrintAlertsConfigControl();
        }

        /// <summary>
        /// Print the Preferences Page
        /// </summary>
        private void PrintAlertsConfigControl()
        {
            // StandardPrintController prints without showing a progress dialog.
            printForm.PrintController = new StandardPrintController();
            // printDialog.Document is printForm, so the chosen printer settings apply to it;
            // nothing is printed unless the user confirms with OK.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printForm.HeaderContainer = new PrintHeader();
                // The localized page title becomes the printed header above the mainPanel body.
                printForm.HeaderContainer = new PrintHeader(_resourceMgr.GetString("res_Setup_Status_Alerts"));
                printForm.PrinterSettings = printDialog.PrinterSettings;

                // Print failures are only written to debug output; no message reaches the user.
                try
                {
                    printForm.Print();
                }
                catch (Exception e)
                {
                    DebugOutput.WriteLine("AlertsConfigControl.PrintAlertsConfigControl(): {0}", 3, e.Message);
                }
            }
        }

        /// <summary>
        /// checks if there is some add not saved. If there is some add not saved then displays a message box
        /// </summary>
        /// <returns>true if no add is not saved else false</returns>
        public bool SwitchToNextPage()
        {
            // A clean page allows navigation with no prompt.
            if (!_isPageChanged)
            {
                return true;
            }

            /*
             * Display popup to the user.
            */
            System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.None;
            // Yes lets the user leave and drops the unsaved changes; No keeps them on the page
            // with the edits still in the controls.
            dlgResult = HPAppTools.OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"), _resourceMgr.GetString("res_page_changes_not_saved"),
                HPAppTools.OOVMessageBoxButtons.YesNo, HPAppTools.OOVMessageBoxImageType.Informational);

            if (dlgResult == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Refreshes the setting 
        /// </summary>
        public void RefreshSettings()
        {
            // Reuses the load handler, so a refresh reloads saved values and drops unsaved edits
            // in the controls.
            AlertsConfigControl_Load(this, new EventArgs());
        }
        /// <summary>
        /// Checks whether help page is supported
        /// </summary>
        public bool SupportsHelp
        {
            get {
                    // Help counts as supported unless ValueList holds "SupportsHelp" set to false;
                    // a missing key means supported.
                    ViewProcessor viewProcessor = (ViewProcessor)_theDevice["ViewProcessor"];

                    if (viewProcessor.ValueList.ContainsKey("SupportsHelp") && (bool)viewProcessor.ValueList["SupportsHelp"] == false)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }            
        }
        /// <summary>
        /// Displays Help
        /// </summary>
        public void DisplayHelp()
        {
            // Help is shown only when both a file name and a "SetupAlerts" topic link are found;
            // the link must be numeric text for int.Parse to accept it.
            DocumentationList DL = new DocumentationList(_theDevice);
            string helpfile = DL.GetDocumentFileName();
            string helpTopic = DL.GetTopicLink("SetupAlerts");
            
            if (!(helpfile == null) && !(helpTopic == null))
            {
                int helptopic = int.Parse(helpTopic);
                // The topic goes as text: Mono's ShowHelp with a HelpNavigator shows nothing.
                Help.ShowHelp(this, helpfile, helptopic.ToString());
            }
        }
        #endregion

        #region Code added by Autogenerated code removed by designer.
        /// <summary>
        /// Disposes the designer's components container, which holds printForm, only on explicit
        /// disposal, before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }          
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertsConfigControlAbstractModel));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.chkEnableAlerts = new System.Windows.Forms.CheckBox();
            this.grpShowAlertsWhen = new System.Windows.Forms.GroupBox();
            this.chkShowAlertsWhenWarning = new System.Windows.Forms.CheckBox();
            this.chkShowAlertsWhenCannotPrint = new System.Windows.Forms.CheckBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.btnApply = new Com.HP.App.HPAppTools.OOVButton();
            this.grpShowAlertsAs = new System.Windows.Forms.GroupBox();
            this.chkShowAlertsInSystray = new System.Windows.Forms.CheckBox();
            this.chkShowAlertsAsPopup = new System.Windows.Forms.CheckBox();
            this.grpShowAlerts = new System.Windows.Forms.GroupBox();
            this.rdoShowAlertWhenPrinting = new System.Windows.Forms.RadioButton();
            this.rdoShowAlertAnytime = new System.Windows.Forms.RadioButton();
            this.alertsWhilePrintingOnlyPanel = new System.Windows.Forms.Panel();
            this.lblAlertsWhilePrintingOnly = new System.Windows.Forms.Label();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
            this.mainPanel.SuspendLayout();
            this.grpShowAlertsWhen.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.grpShowAlertsAs.SuspendLayout();
            this.grpShowAlerts.SuspendLayout();
            this.alertsWhilePrintingOnlyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.chkEnableAlerts);
            this.mainPanel.Controls.Add(this.grpShowAlertsWhen);
            this.mainPanel.Controls.Add(this.bottomPanel);
            this.mainPanel.Controls.Add(this.grpShowAlertsAs);
            this.mainPanel.Controls.Add(this.grpShowAlerts);
            this.mainPanel.Controls.Add(this.alertsWhilePrintingOnlyPanel);
            this.mainPanel.Name = "mainPanel";
            // 
            // chkEnableAlerts
            // 
            this.chkEnableAlerts.Checked = true;
            this.chkEnableAlerts.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkEnableAlerts, "chkEnableAlerts");
            this.chkEnableAlerts.Name = "chkEnableAlerts";
            this.chkEnableAlerts.UseVisualStyleBackColor = true;
            this.chkEnableAlerts.CheckedChanged += new System.EventHandler(this.OnAlertsEnabled);
            // 
            // grpShowAlertsWhen
            // 
            this.grpShowAlertsWhen.BackColor = System.Drawing.Color.White;
            this.grpShowAlertsWhen.Controls.Add(this.chkShowAlertsWhenWarning);
            this.grpShowAlertsWhen.Controls.Add(this.chkShowAlertsWhenCannotPrint);
            resources.ApplyResources(this.grpShowAlertsWhen, "grpShowAlertsWhen");
            this.grpShowAlertsWhen.Name = "grpShowAlertsWhen";
            this.grpShowAlertsWhen.TabStop = false;
            // 
            // chkShowAlertsWhenWarning
            // 
            this.chkShowAlertsWhenWarning.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkShowAlertsWhenWarning.Checked = true;
            this.chkShowAlertsWhenWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkShowAlertsWhenWarning, "chkShowAlertsWhenWarning");
            this.chkShowAlertsWhenWarning.Name = "chkShowAlertsWhenWarning";
            this.chkShowAlertsWhenWarning.CheckedChanged += new System.EventHandler(this.checkSupplyWarning_CheckedChanged);
            // 
            // chkShowAlertsWhenCannotPrint
            // 
            this.chkShowAlertsWhenCannotPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            resources.ApplyResources(this.chkShowAlertsWhenCannotPrint, "chkShowAlertsWhenCannotPrint");
            this.chkShowAlertsWhenCannotPrint.Checked = true;
            this.chkShowAlertsWhenCannotPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAlertsWhenCannotPrint.Name = "chkShowAlertsWhenCannotPrint";
            this.chkShowAlertsWhenCannotPrint.CheckedChanged += new System.EventHandler(this.checkPrintingError_CheckedChanged);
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
            // grpShowAlertsAs
            // 
            this.grpShowAlertsAs.BackColor = System.Drawing.Color.White;
            this.grpShowAlertsAs.Controls.Add(this.chkShowAlertsInSystray);
            this.grpShowAlertsAs.Controls.Add(this.chkShowAlertsAsPopup);
            resources.ApplyResources(this.grpShowAlertsAs, "grpShowAlertsAs");
            this.grpShowAlertsAs.Name = "grpShowAlertsAs";
            this.grpShowAlertsAs.TabStop = false;
            // 
            // chkShowAlertsInSystray
            // 
            this.chkShowAlertsInSystray.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkShowAlertsInSystray.Checked = true;
            this.chkShowAlertsInSystray.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkShowAlertsInSystray, "chkShowAlertsInSystray");
            this.chkShowAlertsInSystray.Name = "chkShowAlertsInSystray";
            this.chkShowAlertsInSystray.CheckedChanged += new System.EventHandler(this.checkAlertSysTray_CheckedChanged);
            // 
            // chkShowAlertsAsPopup
            // 
            this.chkShowAlertsAsPopup.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.chkShowAlertsAsPopup.Checked = true;
            this.chkShowAlertsAsPopup.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkShowAlertsAsPopup, "chkShowAlertsAsPopup");
            this.chkShowAlertsAsPopup.Name = "chkShowAlertsAsPopup";
            this.chkShowAlertsAsPopup.CheckedChanged += new System.EventHandler(this.checkAlertPopup_CheckedChanged);
            // 
            // grpShowAlerts
            // 
            this.grpShowAlerts.BackColor = System.Drawing.Color.White;
            this.grpShowAlerts.Controls.Add(this.rdoShowAlertWhenPrinting);
            this.grpShowAlerts.Controls.Add(this.rdoShowAlertAnytime);
            resources.ApplyResources(this.grpShowAlerts, "grpShowAlerts");
            this.grpShowAlerts.Name = "grpShowAlerts";
            this.grpShowAlerts.TabStop = false;
            // 
            // rdoShowAlertWhenPrinting
            // 
            this.rdoShowAlertWhenPrinting.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rdoShowAlertWhenPrinting.Checked = true;
            resources.ApplyResources(this.rdoShowAlertWhenPrinting, "rdoShowAlertWhenPrinting");
            this.rdoShowAlertWhenPrinting.Name = "rdoShowAlertWhenPrinting";
            this.rdoShowAlertWhenPrinting.TabStop = true;
            this.rdoShowAlertWhenPrinting.UseVisualStyleBackColor = true;
            this.rdoShowAlertWhenPrinting.CheckedChanged += new System.EventHandler(this.rdoShowAlertWhenPrinting_CheckedChanged);
            // 
            // rdoShowAlertAnytime
            // 
            this.rdoShowAlertAnytime.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            resources.ApplyResources(this.rdoShowAlertAnytime, "rdoShowAlertAnytime");
            this.rdoShowAlertAnytime.Name = "rdoShowAlertAnytime";
            this.rdoShowAlertAnytime.CheckedChanged += new System.EventHandler(this.rdoShowAlertWhenPrinting_CheckedChanged);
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
            this.lblAlertsWhilePrintingOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(143)))), ((int)(((byte)(137)))));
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
            // AlertsConfigControlAbstractModel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.mainPanel);
            this.Name = "AlertsConfigControlAbstractModel";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.AlertsConfigControl_Load);
            this.mainPanel.ResumeLayout(false);
            this.grpShowAlertsWhen.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.grpShowAlertsAs.ResumeLayout(false);
            this.grpShowAlerts.ResumeLayout(false);
            this.alertsWhilePrintingOnlyPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Container created in InitializeComponent and passed to printForm; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpShowAlertsWhen;
        private System.Windows.Forms.CheckBox chkShowAlertsWhenWarning;
        private System.Windows.Forms.CheckBox chkShowAlertsWhenCannotPrint;
        private System.Windows.Forms.GroupBox grpShowAlertsAs;
        private System.Windows.Forms.RadioButton rdoShowAlertAnytime;
        private System.Windows.Forms.PrintDialog printDialog;
        private TMGDevelopment.Windows.Forms.PrintForm printForm;
        private System.Windows.Forms.Panel mainPanel;
        private OOVButton btnApply;
        private System.Windows.Forms.CheckBox chkShowAlertsInSystray;
        private System.Windows.Forms.CheckBox chkShowAlertsAsPopup;
        private System.Windows.Forms.GroupBox grpShowAlerts;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel alertsWhilePrintingOnlyPanel;
        private System.Windows.Forms.CheckBox chkEnableAlerts;
        private System.Windows.Forms.Label lblAlertsWhilePrintingOnly;
        private System.Windows.Forms.RadioButton rdoShowAlertWhenPrinting;
        #endregion
    }
}
