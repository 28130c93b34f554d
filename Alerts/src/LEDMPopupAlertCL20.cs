/*
 * Builds and runs a non-modal alert window for one device alert. The full constructor takes the
 * alert, the device and its supply status, fills labels and buttons from the device's string
 * factory, and picks one of two layouts. Supply alerts of Error, Informational or Notification
 * severity get a four-row supply table from PopulateTonerInformation, with per-color icons, part
 * numbers, pages-remaining text and measured column widths. Every other alert shows the device
 * picture, plus the colorLok note for three paper-handling help keys. OnLoad then fills the snooze
 * list, the title and the recycle and shop buttons, and the shop check stores the path its click
 * handler later uses. The button handlers open help, start a new copy of the running program on a
 * device page, or open a browser, and SnoozeDelayTime turns the chosen list entry into hours.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Net.NetworkInformation;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using System;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;

using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using HPDebug = Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
/// <summary>
/// Popup Alert is one of the two main user interfaces of Access Control, the other being Setup Alerts.
/// This one (Popup Alert) is a non-modal dialog box that is a message window containing messages generated
/// by devices.
/// </summary>
public class LEDMPopupAlertCL20 : LEDMPopupAlert
{
    /// <summary>
    /// Enumerates the minimum width allocated to the columns of table displaying the supply information about each tonner
    /// </summary>
    private enum TonerInformationColumnFillWeight
    {
        /// <summary>
        /// These values are used as FillWeight values for the grid columns in
        /// PopulateTonerInformation, not as pixel widths. In Fill mode the four columns share the
        /// width in the ratio 10:10:100:40, so the description column gets 100/160 of it. Default
        /// covers any column past the fourth.
        /// </summary>
        WarningSign=10,
        TonerIcon=10,
        TonerDescription=100,
        TonerInkLevel=40,
        Default=10
    }

    #region Private Fields
    /// <summary>
    /// The alert being shown. It is set once in the constructor and read by every later step,
    /// including OnLoad and the click handlers, so it must be set before InitializeDynamicControls
    /// runs.
    /// </summary>
    private AlertInfo m_info;
    /// <summary>
    /// The device picture passed to the constructor. It is assigned to PrinterPicture in both
    /// layouts, but that box stays visible only in the non-table layout.
    /// </summary>
    private System.Drawing.Image m_deviceImg = null;
    
    //Toolbox FX Engine: Added in order to use the LUM
    private ClientDevice _device;
    
    //Toolbox FX Engine - StringFactory: Declares a reference to StringFactory
    private StringFactory _resourceMgr;
    
    /// <summary>
    /// Created in the constructor before InitializeDynamicControls, which uses it to attach the
    /// severity text to the status icon.
    /// </summary>
    private System.Windows.Forms.ToolTip toolTips;
    
    // for getting url to SuppliesOrdering from registry; used in response to tap on ShopForSupplies button
    private string _sfsURLPathValue;
    /// <summary>
    /// Care-pack service. It helps decide whether the online-offers button shows, and it looks up
    /// offers when that button is clicked; the click handler checks it for null.
    /// </summary>
    private TMCarePack _carePack;
    
    //-->Toolbox FX v2.2: Updated for the ChooseTopicHelp element
    private DocumentationList _docList;
    /// <summary>
    /// Fallback help source, created only when the alert has a help URL and no documentation list
    /// could be built. Its KeyExists, Path and Args decide whether the help button shows and what
    /// it launches.
    /// </summary>
    private Com.HP.App.Alerts.HelpAndLearnCenter.HelpAndLearnCenter _hlc;
    #endregion

    #region Components-related Declaration
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.Splitter topSplitter;
    private System.Windows.Forms.ColumnHeader Status;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel deviceListPanel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label ApproxWarningLabel;
    private System.Windows.Forms.PictureBox PrinterPicture;
    private System.Windows.Forms.Label LongDescLabel;
    private System.Windows.Forms.Label SnoozeLabel;
    private System.Windows.Forms.ComboBox SnoozeDropDown;
    private System.Windows.Forms.ColumnHeader Model;
    private System.Windows.Forms.ImageList _imgList;
    private System.Windows.Forms.ImageList _imgList32;
    private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
    private System.Windows.Forms.ToolBarButton toolBarButtonSpacer1;
    private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
    private System.Windows.Forms.Splitter leftPanelSplitter;
    private System.Windows.Forms.Button btnViewOnlineOffers;
    private System.Windows.Forms.Button AlertsSettingsButton;
    private System.Windows.Forms.Button ReturnAndRecycleButton;
    private System.Windows.Forms.Button AlertHelpButton;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button ShopForSuppliesButton;
    private OOVButton okButton;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.DataGridViewImageColumn ErrorIndicatorImage;
    private System.Windows.Forms.DataGridViewImageColumn ColorImage;
    private System.Windows.Forms.DataGridViewTextBoxColumn PartNumber;
    private System.Windows.Forms.DataGridViewTextBoxColumn PagesRemaining;
    private System.Windows.Forms.PictureBox hpLogoPictureBox;
    private System.Windows.Forms.Label toolboxFXLabel;
    private System.Windows.Forms.Panel panelShortDescription;
    private System.Windows.Forms.Label m_shortDescription;
    private System.Windows.Forms.PictureBox m_messageImageBox;
    private TableLayoutPanel colorLokLayoutPanel;
    private Label colorLokLabel;
    private PictureBox colorLokBitmap;
    #endregion

    #region Constructor(s)
    /// <summary>
    /// Constructor.
    /// </summary>
    public LEDMPopupAlertCL20()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    /// <summary>
    /// Order matters here. The string factory and device are taken first because every label below
    /// reads them, and the tool tip exists before InitializeDynamicControls uses it. The layout
    /// branch at the end depends on the alert's severity and on specialImage. SSAP is read only in
    /// the supply-table layout, and clientDevice must hold a ViewProcessor entry for the cast
    /// below.
    /// </summary>
    public LEDMPopupAlertCL20(AlertInfo info, System.Drawing.Image deviceImage, bool specialImage, bool suppliesalert, System.Drawing.Image messageImage, TMCarePack carePack, ClientDevice clientDevice, SuppliesStatusArrayProcessor SSAP) : this()
    {
        //Toolbox FX Engine: SR document: PIE
        ViewProcessor cntrl = (ViewProcessor)clientDevice["ViewProcessor"];
        //Toolbox FX Engine - StringFactory: Initializes a reference to the device's StringFactory instance
        _resourceMgr = cntrl.StringFactory;
        //Toolbox FX Engine: Gets a reference to device being alerted
        this._device = clientDevice;
        this._carePack = carePack;

        m_info = info;
        m_deviceImg = deviceImage;
        toolTips = new System.Windows.Forms.ToolTip();

        // Both help sources start null. The block below sets at most one of them, and the help
        // button and AlertHelpButton_Click check them in the same order, documentation list first.
        _docList = null;
        _hlc     = null;

        // 16673 - Allow for RTL display
        SetRightToLeft();

        ////-->Toolbox FX v2.2: Updated for the ChooseTopicHelp element
        if (!string.IsNullOrEmpty(info.HelpURL))
        {
            // If the DocumentationList constructor throws ArgumentNullException, _docList stays
            // null and the link-file lookup below is used instead.
            try
            {
                _docList = new DocumentationList(_device);
            }
            catch (System.ArgumentNullException)
            {
                // no-op
            }

            if (_docList == null)
            {
                // The path is <Program Files>\IXVEVO\AlertHelpLinks\<device model
                // name>\AlertHelpLinks.xml, looked up with this alert's help URL and location.
                string file = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                file = Path.Combine(file, @"HP\AlertHelpLinks");
                file = Path.Combine(file, _device.ModelName);
                file = Path.Combine(file, "AlertHelpLinks.xml");

                _hlc = new Com.HP.App.Alerts.HelpAndLearnCenter.HelpAndLearnCenter();
                // LoadLinks looks up this alert's help URL and location in that file. Whether a
                // matching entry was found is read back through KeyExists right after.
                _hlc.LoadLinks(file, m_info.HelpURL, m_info.HelpLocation);
            }
        }

        // The help button shows only when a help source can answer: either a documentation list,
        // or a link file that held an entry for this alert. An alert with a null or empty HelpURL
        // builds neither source, so its help button is always hidden.
        if ((_docList == null) && ((_hlc == null) || !_hlc.KeyExists))
        {
        this.AlertHelpButton.Visible = false;
        }
        else
        {
        //Toolbox FX Engine: From the string table, updates the Help Button
        AlertHelpButton.Text = _resourceMgr.GetString("res_help_btn");
        //Toolbox FX Engine: From the string table, updates the Help Button (508)
        AlertHelpButton.AccessibleName = _resourceMgr.GetString("res_help");
        this.AlertHelpButton.Tag = "help";
        }
        
        //Toolbox FX Engine: From the string table, updates the Supplies Button
        ShopForSuppliesButton.Text = _resourceMgr.GetString("res_supplies_ordering");
        //Toolbox FX Engine: From the string table, updates the Supplies Button (508)
        ShopForSuppliesButton.AccessibleName = _resourceMgr.GetString("res_508_supplies_ordering");
        this.ShopForSuppliesButton.Tag = "ordersupply";

        //Toolbox FX Engine: From the string table, updates the return and recycling button
        this.ReturnAndRecycleButton.Text = _resourceMgr.GetString("res_Recycle_Alert_Link_Text2");
        //Toolbox FX Engine: From the string table, updates the return and recycling button
        this.ReturnAndRecycleButton.AccessibleName = _resourceMgr.GetString("res_Recycle_Alert_Link_Text");
        this.ReturnAndRecycleButton.Tag = "returnrecycle";

        //Toolbox FX Engine: From the string table, updates the alerts settings button
        AlertsSettingsButton.Text = _resourceMgr.GetString("res_alerts_settings");
        //Toolbox FX Engine: From the string table, updates the alerts settings button (508)
        AlertsSettingsButton.AccessibleName = _resourceMgr.GetString("res_508_alerts_settings");

        // Needs m_info and toolTips, both set above, to fill the description labels and the status
        // icon.
        InitializeDynamicControls(deviceImage, messageImage);

        //Toolbox FX Engine: Sets up content as needed
        bool isNotification = info.Severity == "Notification";
        // Assigned in both layouts; the branch below decides whether PrinterPicture is visible.
        this.PrinterPicture.Image = this.m_deviceImg;

        // Picks the layout. A supply alert of Informational, Error or Notification severity gets
        // the supply table, unless specialImage asks for the device picture. Any other alert,
        // including a supply alert of another severity, takes the else branch. The snooze controls
        // stay visible in the table branch, and PopulateTonerInformation hides them for Error
        // severity, so snoozing is offered only for Informational and Notification supply alerts.
        if (info.IsSupplyAlert &&
            (info.LedmSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Informational ||
             info.LedmSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error ||
             info.LedmSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Notification) &&
            !specialImage)
        {
            PrinterPicture.Visible = false;
            // DropDownList makes the snooze box pick-only, so the user can choose only listed
            // entries, which SnoozeDelayTime maps by index.
            this.SnoozeDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            PopulateTonerInformation(SSAP);
        }
        else
        {
            // This layout hides snoozing and the supply grid and shows the device picture.
            // SnoozeDelayTime still reads the default entry selected in OnLoad and returns -1.
            SnoozeDropDown.Enabled = false;
            SnoozeDropDown.Visible = false;
            SnoozeLabel.Enabled = false;
            SnoozeLabel.Visible = false;
            dataGridView1.Enabled = false;
            this.dataGridView1.Visible = false;
            ApproxWarningLabel.Visible = false;
            PrinterPicture.Visible = true;

            // HelpURL serves as a key here, not an address: the three paper-handling keys below
            // show the colorLok picture and label. The null check is needed because Equals is
            // called on HelpURL itself.
            if (info.HelpURL != null)
            {
                if (info.HelpURL.Equals("paperPrompt") || 
                    info.HelpURL.Equals("trayEmptyOrOpen") || 
                    info.HelpURL.Equals("manuallyFeed"))
                {
                    colorLokBitmap.Visible = true;
                    colorLokLabel.Text = _resourceMgr.GetString("res_ColorLok_Label");
                    colorLokLabel.Visible = true;
                }
            }
        }
        // Runs last and outside the layout branch, so the offers button depends only on the alert
        // flag, device support and care-pack settings.
        HandleSuppliesOffersButton(info);
    }

    // 16673 - Determine if the RFE option should be set to allow texts in right to left (RTL) languages.  This need
    //         is due to the .NET's setting of menus and titles and how the SetRightToLeft works.
    private void SetRightToLeft()
    {
        // Only the two-letter language code decides RTL, so any Arabic or Hebrew region, for
        // example ar-EG or he-IL, gives "ar" or "he" here.
        String twoLetterISOLanguageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("LEDMPopupAlertCL20:SetRightToLeft().  CurrentCulture.Name = " + twoLetterISOLanguageName, 3);

        // Set for right to left (RTL) scripts.  Trouble is that the Language_RFE value seems
        // to be RTL for all languages because its a direct mapping of the UI.languageinfo property.
        if ((twoLetterISOLanguageName.ToLower().Equals("ar")) ||    // Arabic
            (twoLetterISOLanguageName.ToLower().Equals("he")) )     // Hebrew
        {
            // RightToLeft plus RightToLeftLayout mirrors the form. The logo and status icon are
            // redocked to the right, and the left panel splitter is switched off while the form is
            // mirrored.
            RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            hpLogoPictureBox.Dock = DockStyle.Right;
            m_messageImageBox.Dock = DockStyle.Right;
            leftPanelSplitter.Enabled = false;
        }
        // else no-op - Abide with the default behavior for non RTL
    }

    private void InitializeDynamicControls(System.Drawing.Image deviceImage, System.Drawing.Image messageImage)
    {
        // Short Description
        m_shortDescription.Text = (m_info.ShortDescription == null) ? string.Empty : m_info.ShortDescription;
        // LongDescription
        LongDescLabel.Text = m_info.LongDescription;
        // if available use DetailConditionBody
        if (m_info.DetailConditionBody != null)
        {
            // When DetailConditionBody is not null it replaces LongDescription, so the long label
            // shows LongDescription only when there is no detail body.
            LongDescLabel.Text = m_info.DetailConditionBody;
        }

        // SAI
        m_shortDescription.AccessibleName = m_shortDescription.Text;

        // the status icon image
        m_messageImageBox.Image = messageImage;

        // Screen readers get the severity text as the icon's name, and the same text becomes its
        // tool tip below.
        m_messageImageBox.AccessibleName = m_info.SeverityText;

        // tooltip for the wanring/severity imaghe.
        toolTips.SetToolTip(m_messageImageBox, m_info.SeverityText);
    }

    /// <summary>
    /// Shows the offers button only when the alert asks for the link, the device reports
    /// supportsTMCarePack as true, and the care pack has notifications enabled. The button texts
    /// are loaded only in that case; in every other case the button is hidden. The &amp;&amp; stops
    /// before EnableNotifications when the device lacks support.
    /// </summary>
    private void HandleSuppliesOffersButton(AlertInfo info)
    {
        bool enable = false;
        if (info.ShowSuppliesOffersLink)
        {
            bool supportsTMCarePack = (bool)_device["supportsTMCarePack"];
            if (supportsTMCarePack && _carePack.EnableNotifications())
            {
                enable = true;
                btnViewOnlineOffers.Text = _resourceMgr.GetString("res_view_online_hp_offers");
                btnViewOnlineOffers.AccessibleName = _resourceMgr.GetString("res_508_view_online_hp_offers");
            }
        }

        if (enable)
        {
            btnViewOnlineOffers.Show();
        }
        else
        {
            btnViewOnlineOffers.Hide();
        }
    }

    #endregion Constructor(s)

    #region Event Handling
    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void okButton_Click(object sender, System.EventArgs e)
    {
        DebugOutput.WriteLine("LEDMPopupAlertCL20() okButton_Click >>", 3);
        // The callback receives this form before it hides, and hiding neither closes nor disposes
        // it. The designer makes okButton both AcceptButton and CancelButton, so Enter and Esc
        // also end up here.
        FirePopupCallBackEvent(this);
        this.Hide();
        DebugOutput.WriteLine("LEDMPopupAlertCL20() okButton_Click <<", 3);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public override int SnoozeDelayTime()
    {
        // Maps the snooze list position to hours, in the order OnLoad adds the entries: 1 is one
        // hour, 2 is four hours, 3 is one day (24), 4 is two days (48), 5 is three days (72) and 6
        // is one week (168 = 7 × 24). Index 0 (the default entry) and -1 (no selection) both fall
        // to default and return -1. For example, picking one day gives SelectedIndex 3 and a
        // return of 24.
        int index = SnoozeDropDown.SelectedIndex;

        int forReturn = 0;

        switch (index)
        {
            case 1:
                forReturn = 1;
                break;
            case 2:
                forReturn = 4;
                break;
            case 3:
                forReturn = 24;
                break;
            case 4:
                forReturn = 48;
                break;
            case 5:
                forReturn = 72;
                break;
            case 6:
                forReturn = 168;
                break;
            default:
                forReturn = -1;
                break;
        }
        return forReturn;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void setUpAlertsBtn_Click(object sender, System.EventArgs e)
    {
        // Opens the device's AlertsConfig page in a new instance of this program; with a null
        // device address OpenPage does nothing.
        String tmpString = m_info.DevAddress;

        OpenPage(tmpString, "AlertsConfig");
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="deviceAddress"></param>
    /// <param name="pageName"></param>
    private void OpenPage(String deviceAddress, String pageName)
    {
        // Starts another copy of the running executable rather than showing the page here, passing
        // the device and page on its command line, for example /ui: device=<address>
        // pageName=AlertsConfig. If either argument is null, nothing is started.
        if (deviceAddress == null || pageName == null)
        {
            return;
        }

        // GetCurrentProcess returns an unstarted Process aimed at this program's own file.
        Process p = GetCurrentProcess();
        p.StartInfo.Arguments = "/ui: device=" + deviceAddress + " pageName=" + pageName;
        p.Start();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="deviceAddress"></param>
    /// <param name="pageURL"></param>
    private void LaunchURL(String deviceAddress, String pageURL)
    {
        // If either argument is null, nothing is launched.
        if (deviceAddress == null || pageURL == null)
        {
            return;
        }

        Uri pageUri;
        if (!Uri.TryCreate(pageURL, UriKind.Absolute, out pageUri) ||
            (pageUri.Scheme != Uri.UriSchemeHttp && pageUri.Scheme != Uri.UriSchemeHttps))
        {
            DebugOutput.WriteLine("Not launching a web page - {0} - not an http or https address", 1, pageURL);
            return;
        }

        try
        {
            // The desktop's opener (xdg-open; Mono's shell starts none for an address) opens the URL
            // in the user's default browser; a failure is logged and not shown to the user.
            Process.Start("xdg-open", "\"" + pageUri.AbsoluteUri + "\"");
        }
        catch (System.Exception ex)
        {
            DebugOutput.WriteLine("Exception launching a web page - {0} - {1}", 1, pageURL, ex.Message);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="args"></param>
    protected override void OnLoad(EventArgs args)
    {
        // base.OnLoad runs first, so Load event handlers fire before the texts below are set.
        // Everything here reads the string factory and m_info that the full constructor stored.
        base.OnLoad(args);

        //Toolbox FX Engine: From the string table, updates the OK Button (508)
        this.okButton.Text = _resourceMgr.GetString("res_OK");
        this.okButton.AccessibleName = _resourceMgr.GetString("res_508_OK");

        //Toolbox FX Engine: From the string table, updates the Form Text and Form (508)
        this.Text = _resourceMgr.GetString("res_HP_ToolboxFX_Alert");
        this.AccessibleName = _resourceMgr.GetString("res_HP_ToolboxFX");

        //
        // If there is no URL then hide the button
        //
        if (m_info.ReturnAndRecyclingURLText == null || m_info.ReturnAndRecyclingURLText.Length == 0)
        {
            // A null or empty recycle link text hides the button; otherwise its visibility stays
            // as the designer set it.
            this.ReturnAndRecycleButton.Visible = false;
        }

        //
        // If there is no URL then hide the button
        //
        if (m_info.OrderSuppliesURLText == null || m_info.OrderSuppliesURLText.Length == 0)
        {
            this.ShopForSuppliesButton.Visible = false;
        }
        else
        {
            // When link text is present, the policy check decides visibility, and that same call
            // stores the shopping path used by ShopForSuppliesButton_Click. When the text is
            // missing, the call is skipped and the path stays null.
            this.ShopForSuppliesButton.Visible = ShowOrderSuppliesButton();
        }

        //Toolbox FX Engine: From the string table, updates the SnoozeDropDown
        SnoozeDropDown.SelectedText = _resourceMgr.GetString("res_snoozeBoxDefault");
        //Toolbox FX Engine: From the string table, updates the SnoozeDropDown (508)
        SnoozeDropDown.AccessibleName = _resourceMgr.GetString("res_snoozeBoxDefault");

        // add one to the default index ie 'res_snoozeBoxDefault'
        int index = SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBoxDefault"));
        // SelectedText above was set while the list was still empty. The default entry was added
        // first at index 0, and the others follow in the order SnoozeDelayTime expects, so
        // inserting or reordering an entry here must be matched there.
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_one_hour"));
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_four_hours"));
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_one_day"));
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_two_days"));
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_three_days"));
        SnoozeDropDown.Items.Add(_resourceMgr.GetString("res_snoozeBox_one_week"));
        // Selecting index 0 means a popup the user leaves untouched gives -1 from SnoozeDelayTime.
        SnoozeDropDown.SelectedIndex = index;

        //Toolbox FX Engine: From the string table, updates the SnoozeLabel
        SnoozeLabel.Text = _resourceMgr.GetString("res_snoozeLabel");
        //Toolbox FX Engine: From the string table, updates the SnoozeLabel (508)
        SnoozeLabel.AccessibleName = _resourceMgr.GetString("res_508_snoozeLabel");

        // OnLoad runs after the constructor, so this friendly name replaces the model name
        // PopulateTonerInformation wrote into the same label.
        toolboxFXLabel.Text = m_info.FriendlyName;

        // key OK down and give it the focus
 		this.okButton.Focus();
		this.okButton.Select();
	}

    /// <summary>
    /// Reads the ShopForSuppliesNotification policy for this device. A value of -1 is treated like
    /// 1, so the button shows, and any other value hides it. When the button shows, the
    /// ShopForSuppliesURLPath policy string is kept in _sfsURLPathValue for the click handler, or
    /// the built-in path if that read returns null. For example, a value of 0 returns false and
    /// leaves the path null.
    /// </summary>
    private bool ShowOrderSuppliesButton()
    {
        bool returnvalue = true;

        DfAPolicyManager dfaPolicy = new DfAPolicyManager(this._device);
        int regDWORDValue = dfaPolicy.GetDfAPolicyRegDWORDValue("ShopForSuppliesNotification");
        
        if (regDWORDValue == -1)
        {
            regDWORDValue = 1;
        }

        if (regDWORDValue == 1)
        {
            string valueToRead = "ShopForSuppliesURLPath";
            string stringvalue = dfaPolicy.GetDfAPolicyRegStringValue(valueToRead);
            if (stringvalue == null)
            {
                stringvalue = "post-embed/ordersupplies-na";
            }
            _sfsURLPathValue = stringvalue;
        }
        else
        {
            returnvalue = false;
        }

        return returnvalue;
    }


    //-->Toolbox FX v2.2: Updated for the ChooseTopicHelp element
    public void DisplayHelp(string topic)
    {
        // Requires _docList, which AlertHelpButton_Click checks before calling. A supply alert
        // first asks for the supplies document and falls back to the standard one when that
        // returns null; other alerts go straight to the standard one.
        HPDebug.DebugOutput.WriteLine("LEDMPopupAlertCL20.DisplayHelp(): topic = " + topic, 3);
        
		//if we have 2300 supplies alerts, point at the 2300 supplies file
		string docFileName = null;
        if (m_info.IsSupplyAlert)
        {
            docFileName = _docList.GetSuppliesDocumentFileName();
        }
        
        if (docFileName == null)
        {
		    //get the standard document file name
        docFileName = _docList.GetDocumentFileName();
        }

        //query the list for the given topic
		string docTopic = _docList.GetTopicLink(topic);
        
        HPDebug.DebugOutput.WriteLine("LEDMPopupAlertCL20.DisplayHelp(): Showing help for docTopic = " + docTopic, 3);
        HPDebug.DebugOutput.WriteLine("  docFileName = " + docFileName, 3);


        // With both a document and a topic, help opens at that topic. With only a document, it
        // opens at the document's start. With no document, nothing is shown.
        if ( (docFileName != null) && (docTopic != null) )
		{
			// Int32.Parse throws FormatException for a non-numeric topic link. Parsing and
			// printing back turns, for example, "0042" into "42" before it is passed on.
			int topicIndex = System.Int32.Parse(docTopic);
			// The topic goes as text: Mono's ShowHelp with a HelpNavigator shows nothing.
			Help.ShowHelp(this, docFileName, topicIndex.ToString());
		}
		else if ( (docFileName != null) && (docTopic == null) )
		{
			Help.ShowHelp(this, docFileName);
		}
    }

    /// <summary>
    /// Gets the entire path to the processor running so it can be opened within (ApplicationToolsFX.exe)
    /// </summary>
    /// <returns></returns>    
    private Process GetCurrentProcess()
    {
        // The FileName of the first module in the list is taken as the program path. The Process
        // used to read it is closed, and then a fresh, unstarted Process is built with that path;
        // OpenPage adds the arguments and starts it.
        Process p = Process.GetCurrentProcess();    //get the full path
        ProcessModule pm = p.Modules[0];
        string foundPath = pm.FileName;     //this will give you the path
        p.Close();
        p = null;   // so you don't kill this one - I know this is redundant...oh well.

        p = new Process();
        p.StartInfo.FileName = (foundPath);
        return p;
    }

    /// <summary>
    /// Builds the supply table. The even rows 0, 2, 4 and 6 hold black, cyan, magenta and yellow,
    /// and the odd rows 1, 3 and 5 hold only blank images as spacers. An unsupported color keeps
    /// its row but gets a blank icon and no text. The columns, in designer order, are status icon,
    /// color icon, part number with the pages-remaining label, and the pages-remaining value.
    /// </summary>
    private void PopulateTonerInformation(SuppliesStatusArrayProcessor SSAP)
    {
        this.toolboxFXLabel.Text = m_info.DevModel;
        string blackPart = string.Empty;
        string cyanSupplyPart = string.Empty;
        string magentaSupplyPart = string.Empty;
        string yellowSupplyPart = string.Empty;
        if (m_info.IsSupplyAlert && m_info.LedmSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error)
        {
            this.SnoozeDropDown.Enabled = false;
            this.SnoozeDropDown.Visible = false;
            this.SnoozeLabel.Enabled = false;
            this.SnoozeLabel.Visible = false;
        }
        //Update the numbers
        //Object Name dataGridView1

        const string BLANK_IMG = "Alerts.resources.images.blank.gif";
        const string BLACK_IMG = "Alerts.resources.images.Black_Toner.gif";
        const string CYAN_IMG = "Alerts.resources.images.Cyan_Toner.gif";
        const string MAGENTA_IMG = "Alerts.resources.images.Magenta_Toner.gif";
        const string YELLOW_IMG = "Alerts.resources.images.Yellow_Toner.gif";

        System.Drawing.Image BlackBlankImg = null;
        System.Drawing.Image CyanBlankImg = null;
        System.Drawing.Image MagentaBlankImg = null;
        System.Drawing.Image YellowBlankImg = null;
        // A color that SSAP does not support keeps a null image, which later puts the blank
        // picture in its icon cell.
        if (SSAP.BlackSupported)
        {
            BlackBlankImg = GetBMP(BLACK_IMG); ;
        }
        if (SSAP.CyanSupported)
        {
            CyanBlankImg = GetBMP(CYAN_IMG); ;
        }
        if (SSAP.MagentaSupported)
        {
            MagentaBlankImg = GetBMP(MAGENTA_IMG); ;
        }
        if (SSAP.YellowSupported)
        {
            YellowBlankImg = GetBMP(YELLOW_IMG); ;
        }
        // The blank image is loaded once, and that same instance goes into every spacer, status
        // and missing-color cell.
        System.Drawing.Image warningBlankImg = GetBMP(BLANK_IMG); ;

        
        // If any color is still gathering data, the approximate note gets a second sentence. That
        // sentence is the estimated-pages disclaimer when the alert supports estimated pages,
        // otherwise the gathering-data note. For example, only cyan gathering and no estimate
        // support gives "<approx note> <gathering note>".
        if (SSAP.BlackGatheringData || SSAP.CyanGatheringData || SSAP.YellowGatheringData || SSAP.MagentaGatheringData)
        {
            string noGatherDataNote = _resourceMgr.GetString("res_approx_note") + " " +
                (m_info.ConsumableEstimatedPagesSupported ? _resourceMgr.GetString("res_APRDisclaimer") : _resourceMgr.GetString("res_Gathering_data_note"));
            this.ApproxWarningLabel.Text = noGatherDataNote;
        }
        else
        {
            this.ApproxWarningLabel.Text = _resourceMgr.GetString("res_approx_note");
        }
        DataGridViewRowCollection dataGridRowsCollection = this.dataGridView1.Rows;
        dataGridRowsCollection.Add(6);
        // row0 to row3 are the supply rows at indexes 0, 2, 4 and 6; row4 to row6 are the spacer
        // rows at indexes 1, 3 and 5.
        DataGridViewRow row0 = dataGridRowsCollection[0];
        DataGridViewRow row1 = dataGridRowsCollection[2];
        DataGridViewRow row2 = dataGridRowsCollection[4];
        DataGridViewRow row3 = dataGridRowsCollection[6];
        DataGridViewRow row4 = dataGridRowsCollection[1];
        DataGridViewRow row5 = dataGridRowsCollection[3];
        DataGridViewRow row6 = dataGridRowsCollection[5];

        //Set up the has Warning boxes
        DataGridViewImageCell warningImageCell0 = (DataGridViewImageCell)row4.Cells[0];
        DataGridViewImageCell warningImageCell1 = (DataGridViewImageCell)row5.Cells[0];
        DataGridViewImageCell warningImageCell2 = (DataGridViewImageCell)row6.Cells[0];

        // Spacer rows get the blank image in both image columns, so no image cell in them is left
        // without a value.
        warningImageCell0.Value = warningBlankImg;
        warningImageCell1.Value = warningBlankImg;
        warningImageCell2.Value = warningBlankImg;

        //Set up the Blank Images
        DataGridViewImageCell blankImageCell0 = (DataGridViewImageCell)row4.Cells[1];
        DataGridViewImageCell blankImageCell1 = (DataGridViewImageCell)row5.Cells[1];
        DataGridViewImageCell blankImageCell2 = (DataGridViewImageCell)row6.Cells[1];

        blankImageCell0.Value = warningBlankImg;
        blankImageCell1.Value = warningBlankImg;
        blankImageCell2.Value = warningBlankImg;

        DataGridViewImageCell imageCell0 = (DataGridViewImageCell) row0.Cells[1];
        DataGridViewImageCell imageCell1 = (DataGridViewImageCell) row1.Cells[1];
        DataGridViewImageCell imageCell2 = (DataGridViewImageCell) row2.Cells[1];
        DataGridViewImageCell imageCell3 = (DataGridViewImageCell) row3.Cells[1];

        //Must set the blanks first, if we are not gathering it wont update below.
        if (BlackBlankImg!= null)
        {
            imageCell0.Value = BlackBlankImg;
        }
        else
        {
            imageCell0.Value = warningBlankImg;
        }
        if (CyanBlankImg != null)
        {
            imageCell1.Value = CyanBlankImg;
        }
        else
        {
            imageCell1.Value = warningBlankImg;
        }
        if (MagentaBlankImg != null)
        {
            imageCell2.Value = MagentaBlankImg;
        }
        else
        {
            imageCell2.Value = warningBlankImg;
        }
        if (YellowBlankImg != null)
        {
            imageCell3.Value = YellowBlankImg;
        }
        else
        {
            imageCell3.Value = warningBlankImg;
        }

        // Cell 2 takes the part text and cell 3 the pages-remaining value for each of the four
        // supply rows.
        DataGridViewTextBoxCell supplyPartCell0 = (DataGridViewTextBoxCell)row0.Cells[2];
        DataGridViewTextBoxCell supplyPartCell1 = (DataGridViewTextBoxCell)row1.Cells[2];
        DataGridViewTextBoxCell supplyPartCell2 = (DataGridViewTextBoxCell)row2.Cells[2];
        DataGridViewTextBoxCell supplyPartCell3 = (DataGridViewTextBoxCell)row3.Cells[2];

        DataGridViewTextBoxCell pagesRemininingCell0 = (DataGridViewTextBoxCell)row0.Cells[3];
        DataGridViewTextBoxCell pagesRemininingCell1 = (DataGridViewTextBoxCell)row1.Cells[3];
        DataGridViewTextBoxCell pagesRemininingCell2 = (DataGridViewTextBoxCell)row2.Cells[3];
        DataGridViewTextBoxCell pagesRemininingCell3 = (DataGridViewTextBoxCell)row3.Cells[3];


        DataGridViewImageCell errorIndicatorCell0 = (DataGridViewImageCell)row0.Cells[0];
        DataGridViewImageCell errorIndicatorCell1 = (DataGridViewImageCell)row1.Cells[0];
        DataGridViewImageCell errorIndicatorCell2 = (DataGridViewImageCell)row2.Cells[0];
        DataGridViewImageCell errorIndicatorCell3 = (DataGridViewImageCell)row3.Cells[0];

        // Every status cell starts blank; the severity checks below replace it only for supported
        // colors with a reported condition.
        errorIndicatorCell0.Value = warningBlankImg;
        errorIndicatorCell1.Value = warningBlankImg;
        errorIndicatorCell2.Value = warningBlankImg;
        errorIndicatorCell3.Value = warningBlankImg;

        //Build the part number text: selectibility number with the part number, or the part number alone
        if (SSAP.BlackSupported)
        {
            // With a selectability number, the text reads that number followed by the part number
            // in brackets, for example "X1 (P100)"; without one, it is the part number alone.
            // Unsupported colors keep the empty string set at the top.
            if (SSAP.BlackSelectibilityNumber != null)
                blackPart = SSAP.BlackSelectibilityNumber + " (" + SSAP.BlackSupplyPartNumber + ")";
            else
                blackPart = SSAP.BlackSupplyPartNumber;
        }
        if (SSAP.CyanSupported)
        {
            if (SSAP.CyanSelectibilityNumber != null)
                cyanSupplyPart = SSAP.CyanSelectibilityNumber + " (" + SSAP.CyanSupplyPartNumber + ")";
            else
                cyanSupplyPart = SSAP.CyanSupplyPartNumber;
        }
        if (SSAP.MagentaSupported)
        {
            if (SSAP.MagentaSelectibilityNumber != null)
                magentaSupplyPart = SSAP.MagentaSelectibilityNumber + " (" + SSAP.MagentaSupplyPartNumber + ")";
            else
                magentaSupplyPart = SSAP.MagentaSupplyPartNumber;
        }
        if (SSAP.YellowSupported)
        {
            if (SSAP.YellowSelectibilityNumber != null)
                yellowSupplyPart = SSAP.YellowSelectibilityNumber + " (" + SSAP.YellowSupplyPartNumber + ")";
            else
                yellowSupplyPart = SSAP.YellowSupplyPartNumber;
        }

        // Both names load the same resource as separate images. The first goes to Error rows and
        // the second to Informational and Notification rows, and the second's width later sizes
        // the status column.
        Image warningMinorNoBackIMG = GetBMP("Alerts.resources.images.icon_status_minor.gif");
        Image warningMinorIMG = GetBMP("Alerts.resources.images.icon_status_minor.gif");

        // Selection is cleared before full-row selection is switched on, so the grid opens with no
        // highlighted row; the form's Paint handler clears it again on each repaint.
        dataGridView1.ClearSelection();
        dataGridView1.MultiSelect = true;
        dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        // Set when any supported color shows a status icon, so the status column is sized for that
        // icon instead of the blank image.
        bool setTheOneConvertedWarning = false;

        //Now do black
        if ((SSAP.BlackSupported) && (SSAP.BlackStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error))
        {
            errorIndicatorCell0.Value = warningMinorNoBackIMG;
            row0.DefaultCellStyle.BackColor = Color.White;  //Need this.

            setTheOneConvertedWarning = true;
            errorIndicatorCell0.Style.BackColor = Color.White;
        }
        else if (SSAP.BlackSupported)
        {
            if (SSAP.BlackStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Informational ||
                SSAP.BlackStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Notification)
            {
                errorIndicatorCell0.Value = warningMinorIMG;
                row0.DefaultCellStyle.BackColor = Color.White;  //Need this.
                setTheOneConvertedWarning = true;
                errorIndicatorCell0.Style.BackColor = Color.White;
            }
        }
        //Cyan
        if ((SSAP.CyanSupported) && (SSAP.CyanStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error))
        {
            errorIndicatorCell1.Value = warningMinorNoBackIMG;
            row1.DefaultCellStyle.BackColor = Color.White;  //Need this.
            setTheOneConvertedWarning = true;
            errorIndicatorCell1.Style.BackColor = Color.White;
        }
        else if (SSAP.CyanSupported)
        {
            if (SSAP.CyanStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Informational ||
                SSAP.CyanStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Notification)
            {
                errorIndicatorCell1.Value = warningMinorIMG;
                row1.DefaultCellStyle.BackColor = Color.White;  //Need this.
                setTheOneConvertedWarning = true;
                errorIndicatorCell1.Style.BackColor = Color.White;
            }
        }

        //Magenta
        if ((SSAP.MagentaSupported) && (SSAP.MagentaStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error))
        {
            errorIndicatorCell2.Value = warningMinorNoBackIMG;
            row2.DefaultCellStyle.BackColor = Color.White;  //Need this.
            setTheOneConvertedWarning = true;
            errorIndicatorCell2.Style.BackColor = Color.White;
        }
        else if (SSAP.MagentaSupported)
        {
            if (SSAP.MagentaStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Informational ||
                SSAP.MagentaStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Notification)
            {
                errorIndicatorCell2.Value = warningMinorIMG;
                row2.DefaultCellStyle.BackColor = Color.White;  //Need this.
                setTheOneConvertedWarning = true;
                errorIndicatorCell2.Style.BackColor = Color.White;
            }
        }

        //Yellow
        if ((SSAP.YellowSupported) && (SSAP.YellowStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Error))
        {
            errorIndicatorCell3.Value = warningMinorNoBackIMG;
            row3.DefaultCellStyle.BackColor = Color.White;  //Need this.
            setTheOneConvertedWarning = true;
            errorIndicatorCell3.Style.BackColor = Color.White;
        }
        else if (SSAP.YellowSupported)
        {
            if (SSAP.YellowStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Informational ||
                SSAP.YellowStateSeverity == Com.HP.HPXML.Mapper.UiElementMapper.UiAlertSeverity.Notification)
            {
                errorIndicatorCell3.Value = warningMinorIMG;
                row3.DefaultCellStyle.BackColor = Color.White;  //Need this.
                setTheOneConvertedWarning = true;
                errorIndicatorCell3.Style.BackColor = Color.White;
            }
        }
        // This font, and a Graphics over the black icon (or the blank image when black is absent),
        // are used only to measure text for column widths.
        Font font = new System.Drawing.Font("Arial", 11);

        Graphics g;
        g = Graphics.FromImage(BlackBlankImg ?? warningBlankImg);
        SizeF sizeTotal = default(SizeF), sizeNow;

        //First supply
        const string bidiLRE = "\x202A";  //UNICODE. This is here to force it Left to Right
        const string bidiPDF = "\x202C";  //UNICODE.
        // For Arabic and Hebrew, each part number is wrapped in U+202A and U+202C so that a mostly
        // numeric value such as "X1 (P100)" still reads left to right inside right-to-left text.
        String liveLanguage = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        if (SSAP.BlackSupported)
        {
            // Each supply text is built as "<color label> <part>" plus a line break and measured
            // at that point; the pages-remaining label is then appended on the next line. The
            // widest measured text across the supported colors becomes sizeTotal. Black sets it
            // outright, and the other colors replace it only when wider.
            StringBuilder blackString = new StringBuilder(_resourceMgr.GetString("res_normal_black_colon"));
            blackString.Insert(blackString.Length, " ");
            if ( (liveLanguage.ToLower().Equals("ar")) ||   //Arabic
                 (liveLanguage.ToLower().Equals("he")) )    //Hebrew
            {
                //Added this to force it to read P/NL-R for the P/N composed of numbers on the user interface.
                blackPart = bidiLRE + blackPart + bidiPDF;
            }
            blackString.AppendLine(blackPart);
            sizeTotal = g.MeasureString(blackString.ToString(), font);
            blackString.Insert(blackString.Length, _resourceMgr.GetString("res_approximate_pages_remaining_star"));
            supplyPartCell0.Value = blackString.ToString();
            // The value column gets this supply's own pages-remaining string.
            pagesRemininingCell0.Value = SSAP.BlackApproximatePagesRemainingString.ToString();
        }

        if (SSAP.CyanSupported)
        {
            StringBuilder cyanString = new StringBuilder(_resourceMgr.GetString("res_normal_cyan_colon"));
            cyanString.Insert(cyanString.Length, " ");
            if ((liveLanguage.ToLower().Equals("ar")) ||   //Arabic
                (liveLanguage.ToLower().Equals("he")))    //Hebrew
            {
                //Added this to force it to read P/NL-R for the P/N composed of numbers on the user interface.
                cyanSupplyPart = bidiLRE + cyanSupplyPart + bidiPDF;
            }

            cyanString.AppendLine(cyanSupplyPart);
            sizeNow = g.MeasureString(cyanString.ToString(), font);
            if (sizeNow.Width > sizeTotal.Width)
                sizeTotal = sizeNow;

            cyanString.Insert(cyanString.Length, _resourceMgr.GetString("res_approximate_pages_remaining_star"));

            supplyPartCell1.Value = cyanString.ToString();
            pagesRemininingCell1.Value = SSAP.CyanApproximatePagesRemainingString.ToString();
        }

        if (SSAP.MagentaSupported)
        {
            StringBuilder magentaString = new StringBuilder(_resourceMgr.GetString("res_normal_magenta_colon"));
            magentaString.Insert(magentaString.Length, " ");
            if ((liveLanguage.ToLower().Equals("ar")) ||   //Arabic
                (liveLanguage.ToLower().Equals("he")))    //Hebrew
            {
                //Added this to force it to read P/NL-R for the P/N composed of numbers on the user interface.
                magentaSupplyPart = bidiLRE + magentaSupplyPart + bidiPDF;
            }
            magentaString.AppendLine(magentaSupplyPart);
            sizeNow = g.MeasureString(magentaString.ToString(), font);
            if (sizeNow.Width > sizeTotal.Width)
                sizeTotal = sizeNow;

            magentaString.Insert(magentaString.Length, _resourceMgr.GetString("res_approximate_pages_remaining_star"));

            supplyPartCell2.Value = magentaString.ToString();
            pagesRemininingCell2.Value = SSAP.MagentaApproximatePagesRemainingString.ToString();
        }
            

        if (SSAP.YellowSupported)
        {
            StringBuilder yellowString = new StringBuilder(_resourceMgr.GetString("res_normal_yellow_colon"));
            yellowString.Insert(yellowString.Length, " ");
            if ((liveLanguage.ToLower().Equals("ar")) ||   //Arabic
                (liveLanguage.ToLower().Equals("he")))    //Hebrew
            {
                //Added this to force it to read P/NL-R for the P/N composed of numbers on the user interface.
                yellowSupplyPart = bidiLRE + yellowSupplyPart + bidiPDF;
            }
            yellowString.AppendLine(yellowSupplyPart);
            sizeNow = g.MeasureString(yellowString.ToString(), font);
            if (sizeNow.Width > sizeTotal.Width)
                sizeTotal = sizeNow;

            yellowString.Insert(yellowString.Length, _resourceMgr.GetString("res_approximate_pages_remaining_star"));
            supplyPartCell3.Value = yellowString.ToString();
            pagesRemininingCell3.Value = SSAP.YellowApproximatePagesRemainingString.ToString(); 
        }
        
        dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;

        // The color icon column is 10 pixels wider than the icon; a 24-pixel icon, for example,
        // gives 34.
        ColorImage.Width = (BlackBlankImg ?? warningBlankImg).Width + 10;
        SizeF sizeNowStat;
        // The value column is sized to the first gathering-data string, checked in the order
        // black, cyan, magenta, yellow. When no color is gathering data, it is a fixed 80 pixels.
        if (SSAP.BlackGatheringData)
        {
            sizeNowStat = g.MeasureString(SSAP.BlackApproximatePagesRemainingString, font);
            PagesRemaining.Width = (int)sizeNowStat.Width;
        }
        else if (SSAP.CyanGatheringData)
        {
            sizeNowStat = g.MeasureString(SSAP.CyanApproximatePagesRemainingString, font);
            PagesRemaining.Width = (int)sizeNowStat.Width;
        }
        else if (SSAP.MagentaGatheringData)
        {
            sizeNowStat = g.MeasureString(SSAP.MagentaApproximatePagesRemainingString, font);
            PagesRemaining.Width = (int)sizeNowStat.Width;
        }
        else if (SSAP.YellowGatheringData)
        {
            sizeNowStat = g.MeasureString(SSAP.YellowApproximatePagesRemainingString, font);
            PagesRemaining.Width = (int)sizeNowStat.Width;
        }
        else
        {
            PagesRemaining.Width = 80;
        }
        
        // PartNumber takes the widest measured text; if no color is supported, sizeTotal keeps its
        // default zero width.
        PartNumber.Width = (int)sizeTotal.Width;

        // The status column is the icon width plus 10 pixels, using the warning icon's width if
        // any row shows one.
        if (setTheOneConvertedWarning)
        {
            ErrorIndicatorImage.Width = warningMinorIMG.Width+10;
        }
        else
        {
            ErrorIndicatorImage.Width = warningBlankImg.Width+10;
        }

        // Fill weights are assigned by column position, so the 10/10/100/40 split follows the
        // designer order: status, color, part number, pages remaining.
        for (int index = 0; index < dataGridView1.Columns.Count; index++)
        {
            DataGridViewColumn dataGridViewColumn = dataGridView1.Columns[index];
            switch(index)
            {
                case 0:
                    dataGridViewColumn.FillWeight = (float)TonerInformationColumnFillWeight.WarningSign;
                    break;
                case 1:
                    dataGridViewColumn.FillWeight = (float)TonerInformationColumnFillWeight.TonerIcon;
                    break;
                case 2:
                    dataGridViewColumn.FillWeight = (float)TonerInformationColumnFillWeight.TonerDescription;
                    break;
                case 3:
                    dataGridViewColumn.FillWeight = (float)TonerInformationColumnFillWeight.TonerInkLevel;
                    break;
                default:
                    dataGridViewColumn.FillWeight = (float)TonerInformationColumnFillWeight.Default;
                    break;
            }
        }

        // Fill mode spreads the grid's width by those weights, so column widths follow the weights
        // rather than the widths set above. For example, 320 pixels of client width share out as
        // about 20, 20, 200 and 80 before minimum widths apply. Rows then grow to fit their
        // wrapped text.
        dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dataGridView1.AutoResizeColumns();
        dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        dataGridView1.AutoResizeRows();

    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="BMPName"></param>
    /// <returns></returns>
    private System.Drawing.Image GetBMP(String BMPName)
    {
        // Loads an embedded image by its full manifest resource name: the whole stream is read
        // into a byte array, and ImageConverter turns the bytes into a Bitmap. The pixel at (1, 1)
        // is then taken as the background color and made transparent. An image smaller than 2 × 2
        // makes GetPixel throw; that is logged, and the image is returned without transparency.
        DebugOutput.WriteLine("PopupAlert() GetBMP >>", 3);
        DebugOutput.WriteLine("Name of image to get: {0} ", 3, BMPName);

        System.Drawing.Bitmap b;
        Stream myBitmapStream = this.GetType().Assembly.GetManifestResourceStream(BMPName);
        Byte[] byteArray = new Byte[myBitmapStream.Length];

        myBitmapStream.Read(byteArray, 0, Convert.ToInt32(myBitmapStream.Length));

        ImageConverter converter = new ImageConverter();
        b = (System.Drawing.Bitmap)converter.ConvertFrom(byteArray);

        try
        {
            System.Drawing.Color c = b.GetPixel(1, 1);
            b.MakeTransparent(c);

        }
        catch (ArgumentOutOfRangeException ioe)
        {
            DebugOutput.WriteLine("PopupAlert() GetBMP :: Exception in transparency logic:{0} ", 3, ioe.Message);
        }
        catch (System.Exception ioe)
        {
            DebugOutput.WriteLine("PopupAlert() GetBMP :: Exception in transparency logic:{0} ", 3, ioe.Message);
        }

        DebugOutput.WriteLine("PopupAlert() GetBMP <<", 3);
        return b;
    }

    #endregion Event Handling

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ShopForSuppliesButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            // _sfsURLPathValue comes from ShowOrderSuppliesButton in OnLoad. The ordering control
            // is created with it and not kept, and any exception is shown to the user in a message
            // box.
            if (this._device != null)
            {
                new SuppliesOrderingControl(this._device, this._sfsURLPathValue);
            }
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AlertHelpButton_Click(object sender, System.EventArgs e)
    {
        //-->Toolbox FX v2.2: Updated for the ChooseTopicHelp element
        if (_docList != null)
        {
            // The documentation list wins when both sources exist; DisplayHelp uses the alert's
            // help URL as the topic key.
            DisplayHelp(this.m_info.HelpURL);
        }
        else if ((_hlc != null) && (!string.IsNullOrEmpty(_hlc.Path)))
        {
            // Otherwise the link file's program path is started, with its arguments only when they
            // are non-empty, and a start failure is only logged. A link file with an empty path,
            // or no help source at all, leaves the click doing nothing.
            try
            {
                if (!string.IsNullOrEmpty(_hlc.Args))
                {
                    Process.Start(_hlc.Path, _hlc.Args);
                }
                else
                {
                    Process.Start(_hlc.Path);
                }
            }
            catch (System.Exception)
            {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("LEDMPopupAlertCL20 failed to launch " + _hlc.Path, 1);
            }
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReturnAndRecycleButton_Click(object sender, System.EventArgs e)
    {
        // Only a URL containing "http:" or "https:" goes to the browser. Anything else, including
        // null, is passed to OpenPage as a page name, and OpenPage does nothing on null.
        if (m_info.ReturnAndRecyclingURL != null &&
            (-1 != m_info.ReturnAndRecyclingURL.IndexOf("http:") || -1 != m_info.ReturnAndRecyclingURL.IndexOf("https:")))
        {
            LaunchURL(m_info.DevAddress, m_info.ReturnAndRecyclingURL);
        }
        else
        {
            // A non-web value becomes the page name for a new instance of this program, on the
            // same kind of command line as the alerts settings page.
            OpenPage(m_info.DevAddress, m_info.ReturnAndRecyclingURL);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public bool DontShowAlertType()
    {
        // Returns false in every case.
        return false;
    }

    /// <summary>
    /// Was using this to paint the top blue panel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolboxFXLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        string blueGrab = (string)Preferences.GetValue("mastHeadLight_RGB");
        string[] rgb = blueGrab.Split(',');
    }

    private void topFillPanelLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        string blueGrab = (string)Preferences.GetValue("mastHeadLight_RGB");
        string[] rgb = blueGrab.Split(',');

    }

    private void hpLogoPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // The masthead color preference is a comma-separated "R,G,B" string; for example,
        // "0,95,153" gives the same blue as the designer's top panel. It is read on every paint,
        // and each part must parse as an integer from 0 to 255 for FromArgb to accept it.
        string blueGrab = (string)Preferences.GetValue("mastHeadLight_RGB");
        string[] rgb = blueGrab.Split(',');
        this.hpLogoPictureBox.BackColor = System.Drawing.Color.FromArgb(int.Parse(rgb[0]),
                                                                        int.Parse(rgb[1]),
                                                                        int.Parse(rgb[2]));
    }
    private void LEDMPopupAlertCL20_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        //Was having a problem with when you opened the application tools again.
        //Everything was totally selected.  This seems to cure that issue 
        //when you clear it on the painting.
        dataGridView1.ClearSelection();
    }

    public override void ChangeButtonPosition()
    {
        // Overrides the base hook with logging only; this layout does not move its buttons.
        HPDebug.DebugOutput.WriteLine("LEDMPopupAlertCL20:ChangeButtonPosition", 3);
    }

    /// <summary>
    /// Hover highlight shared by the help, settings, recycle and shop buttons; leaving restores
    /// WhiteSmoke, the designer's resting color for them.
    /// </summary>
    private void RightSideButton_MouseEnter(object sender, System.EventArgs e)
    {
        Button button = (Button)sender;
        button.BackColor = System.Drawing.Color.LightGray;
    }

    private void RightSideButton_MouseLeave(object sender, System.EventArgs e)
    {
        Button button = (Button)sender;
        button.BackColor = System.Drawing.Color.WhiteSmoke;
    }

    private void btnViewOnlineOffers_Click(object sender, EventArgs e)
    {
        if (_carePack != null)
        {
            // Offers are looked up by the device's port name under a fixed category string; with
            // no care pack, the click does nothing.
            _carePack.FindOffers(_device.PortName, "Application:Supply");
        }
    }

    /// <summary>
    /// Same hover colors as the other right-side buttons, wired to this button separately in the
    /// designer.
    /// </summary>
    private void btnViewOnlineOffers_MouseEnter(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        button.BackColor = System.Drawing.Color.LightGray;
    }

    private void btnViewOnlineOffers_MouseLeave(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        button.BackColor = System.Drawing.Color.WhiteSmoke;
    }

    #region Components-related Code
    private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    private void LEDMPopupAlertCL20_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer's component container is released only when called through Dispose rather
        // than a finalizer; the base form then releases its own resources.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDMPopupAlertCL20));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.topPanel = new System.Windows.Forms.Panel();
        this.toolboxFXLabel = new System.Windows.Forms.Label();
        this.hpLogoPictureBox = new System.Windows.Forms.PictureBox();
        this.topSplitter = new System.Windows.Forms.Splitter();
        this.Status = new System.Windows.Forms.ColumnHeader();
        this.leftPanel = new System.Windows.Forms.Panel();
        this.deviceListPanel = new System.Windows.Forms.Panel();
        this.panelShortDescription = new System.Windows.Forms.Panel();
        this.m_shortDescription = new System.Windows.Forms.Label();
        this.m_messageImageBox = new System.Windows.Forms.PictureBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.ErrorIndicatorImage = new System.Windows.Forms.DataGridViewImageColumn();
        this.ColorImage = new System.Windows.Forms.DataGridViewImageColumn();
        this.PartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PagesRemaining = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ApproxWarningLabel = new System.Windows.Forms.Label();
        this.PrinterPicture = new System.Windows.Forms.PictureBox();
        this.LongDescLabel = new System.Windows.Forms.Label();
        this.SnoozeLabel = new System.Windows.Forms.Label();
        this.SnoozeDropDown = new System.Windows.Forms.ComboBox();
        this.Model = new System.Windows.Forms.ColumnHeader();
        this._imgList = new System.Windows.Forms.ImageList(this.components);
        this._imgList32 = new System.Windows.Forms.ImageList(this.components);
        this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
        this.toolBarButtonSpacer1 = new System.Windows.Forms.ToolBarButton();
        this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
        this.leftPanelSplitter = new System.Windows.Forms.Splitter();
        this.panel1 = new System.Windows.Forms.Panel();
        this.AlertHelpButton = new System.Windows.Forms.Button();
        this.colorLokLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.colorLokLabel = new System.Windows.Forms.Label();
        this.colorLokBitmap = new System.Windows.Forms.PictureBox();
        this.okButton = new Com.HP.App.HPAppTools.OOVButton();
        this.btnViewOnlineOffers = new System.Windows.Forms.Button();
        this.AlertsSettingsButton = new System.Windows.Forms.Button();
        this.ReturnAndRecycleButton = new System.Windows.Forms.Button();
        this.ShopForSuppliesButton = new System.Windows.Forms.Button();
        this.headerPictureBox = new System.Windows.Forms.PictureBox();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.hpLogoPictureBox)).BeginInit();
        this.leftPanel.SuspendLayout();
        this.deviceListPanel.SuspendLayout();
        this.panelShortDescription.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_messageImageBox)).BeginInit();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PrinterPicture)).BeginInit();
        this.panel1.SuspendLayout();
        this.colorLokLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorLokBitmap)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // topPanel
        // 
        this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(153)))));
        this.topPanel.Controls.Add(this.toolboxFXLabel);
        this.topPanel.Controls.Add(this.hpLogoPictureBox);
        resources.ApplyResources(this.topPanel, "topPanel");
        this.topPanel.Name = "topPanel";
        // 
        // toolboxFXLabel
        // 
        this.toolboxFXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(153)))));
        this.toolboxFXLabel.CausesValidation = false;
        resources.ApplyResources(this.toolboxFXLabel, "toolboxFXLabel");
        this.toolboxFXLabel.ForeColor = System.Drawing.Color.White;
        this.toolboxFXLabel.Name = "toolboxFXLabel";
        // 
        // hpLogoPictureBox
        // 
        this.hpLogoPictureBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
        this.hpLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
        resources.ApplyResources(this.hpLogoPictureBox, "hpLogoPictureBox");
        this.hpLogoPictureBox.Name = "hpLogoPictureBox";
        this.hpLogoPictureBox.TabStop = false;
        this.hpLogoPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.hpLogoPictureBox_Paint);
        // 
        // topSplitter
        // 
        this.topSplitter.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.topSplitter, "topSplitter");
        this.topSplitter.Name = "topSplitter";
        this.topSplitter.TabStop = false;
        // 
        // Status
        // 
        resources.ApplyResources(this.Status, "Status");
        // 
        // leftPanel
        // 
        this.leftPanel.BackColor = System.Drawing.Color.White;
        this.leftPanel.Controls.Add(this.deviceListPanel);
        resources.ApplyResources(this.leftPanel, "leftPanel");
        this.leftPanel.Name = "leftPanel";
        // 
        // deviceListPanel
        // 
        this.deviceListPanel.BackColor = System.Drawing.Color.White;
        this.deviceListPanel.Controls.Add(this.panelShortDescription);
        this.deviceListPanel.Controls.Add(this.groupBox1);
        this.deviceListPanel.Controls.Add(this.LongDescLabel);
        this.deviceListPanel.Controls.Add(this.SnoozeLabel);
        this.deviceListPanel.Controls.Add(this.SnoozeDropDown);
        resources.ApplyResources(this.deviceListPanel, "deviceListPanel");
        this.deviceListPanel.Name = "deviceListPanel";
        // 
        // panelShortDescription
        // 
        this.panelShortDescription.Controls.Add(this.m_shortDescription);
        this.panelShortDescription.Controls.Add(this.m_messageImageBox);
        resources.ApplyResources(this.panelShortDescription, "panelShortDescription");
        this.panelShortDescription.Name = "panelShortDescription";
        // 
        // m_shortDescription
        // 
        this.m_shortDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
        resources.ApplyResources(this.m_shortDescription, "m_shortDescription");
        this.m_shortDescription.ForeColor = System.Drawing.SystemColors.ControlText;
        this.m_shortDescription.Name = "m_shortDescription";
        // 
        // m_messageImageBox
        // 
        this.m_messageImageBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
        resources.ApplyResources(this.m_messageImageBox, "m_messageImageBox");
        this.m_messageImageBox.Name = "m_messageImageBox";
        this.m_messageImageBox.TabStop = false;
        // 
        // groupBox1
        // 
        this.groupBox1.BackColor = System.Drawing.Color.White;
        this.groupBox1.Controls.Add(this.dataGridView1);
        this.groupBox1.Controls.Add(this.ApproxWarningLabel);
        this.groupBox1.Controls.Add(this.PrinterPicture);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // dataGridView1
        // 
        this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
        this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.ColumnHeadersVisible = false;
        this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ErrorIndicatorImage,
            this.ColorImage,
            this.PartNumber,
            this.PagesRemaining});
        resources.ApplyResources(this.dataGridView1, "dataGridView1");
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
        // 
        // ErrorIndicatorImage
        // 
        resources.ApplyResources(this.ErrorIndicatorImage, "ErrorIndicatorImage");
        this.ErrorIndicatorImage.Name = "ErrorIndicatorImage";
        // 
        // ColorImage
        // 
        resources.ApplyResources(this.ColorImage, "ColorImage");
        this.ColorImage.Name = "ColorImage";
        // 
        // PartNumber
        // 
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.PartNumber.DefaultCellStyle = dataGridViewCellStyle1;
        resources.ApplyResources(this.PartNumber, "PartNumber");
        this.PartNumber.Name = "PartNumber";
        // 
        // PagesRemaining
        // 
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
        this.PagesRemaining.DefaultCellStyle = dataGridViewCellStyle2;
        resources.ApplyResources(this.PagesRemaining, "PagesRemaining");
        this.PagesRemaining.Name = "PagesRemaining";
        // 
        // ApproxWarningLabel
        // 
        resources.ApplyResources(this.ApproxWarningLabel, "ApproxWarningLabel");
        this.ApproxWarningLabel.Name = "ApproxWarningLabel";
        // 
        // PrinterPicture
        // 
        resources.ApplyResources(this.PrinterPicture, "PrinterPicture");
        this.PrinterPicture.Name = "PrinterPicture";
        this.PrinterPicture.TabStop = false;
        // 
        // LongDescLabel
        // 
        this.LongDescLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
        resources.ApplyResources(this.LongDescLabel, "LongDescLabel");
        this.LongDescLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.LongDescLabel.Name = "LongDescLabel";
        // 
        // SnoozeLabel
        // 
        resources.ApplyResources(this.SnoozeLabel, "SnoozeLabel");
        this.SnoozeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.SnoozeLabel.Name = "SnoozeLabel";
        // 
        // SnoozeDropDown
        // 
        resources.ApplyResources(this.SnoozeDropDown, "SnoozeDropDown");
        this.SnoozeDropDown.Name = "SnoozeDropDown";
        // 
        // Model
        // 
        resources.ApplyResources(this.Model, "Model");
        // 
        // _imgList
        // 
        this._imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imgList.ImageStream")));
        this._imgList.TransparentColor = System.Drawing.Color.Transparent;
        this._imgList.Images.SetKeyName(0, "");
        this._imgList.Images.SetKeyName(1, "");
        this._imgList.Images.SetKeyName(2, "");
        this._imgList.Images.SetKeyName(3, "");
        this._imgList.Images.SetKeyName(4, "");
        this._imgList.Images.SetKeyName(5, "");
        this._imgList.Images.SetKeyName(6, "");
        this._imgList.Images.SetKeyName(7, "");
        this._imgList.Images.SetKeyName(8, "");
        this._imgList.Images.SetKeyName(9, "");
        this._imgList.Images.SetKeyName(10, "");
        this._imgList.Images.SetKeyName(11, "");
        this._imgList.Images.SetKeyName(12, "");
        this._imgList.Images.SetKeyName(13, "");
        this._imgList.Images.SetKeyName(14, "");
        this._imgList.Images.SetKeyName(15, "");
        this._imgList.Images.SetKeyName(16, "");
        this._imgList.Images.SetKeyName(17, "");
        // 
        // _imgList32
        // 
        this._imgList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imgList32.ImageStream")));
        this._imgList32.TransparentColor = System.Drawing.Color.Transparent;
        this._imgList32.Images.SetKeyName(0, "");
        this._imgList32.Images.SetKeyName(1, "");
        // 
        // toolBarButtonRefresh
        // 
        resources.ApplyResources(this.toolBarButtonRefresh, "toolBarButtonRefresh");
        this.toolBarButtonRefresh.Name = "toolBarButtonRefresh";
        // 
        // toolBarButtonSpacer1
        // 
        this.toolBarButtonSpacer1.Name = "toolBarButtonSpacer1";
        this.toolBarButtonSpacer1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // toolBarButtonPrint
        // 
        resources.ApplyResources(this.toolBarButtonPrint, "toolBarButtonPrint");
        this.toolBarButtonPrint.Name = "toolBarButtonPrint";
        // 
        // leftPanelSplitter
        // 
        resources.ApplyResources(this.leftPanelSplitter, "leftPanelSplitter");
        this.leftPanelSplitter.Name = "leftPanelSplitter";
        this.leftPanelSplitter.TabStop = false;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(this.AlertHelpButton);
        this.panel1.Controls.Add(this.colorLokLayoutPanel);
        this.panel1.Controls.Add(this.okButton);
        this.panel1.Controls.Add(this.btnViewOnlineOffers);
        this.panel1.Controls.Add(this.AlertsSettingsButton);
        this.panel1.Controls.Add(this.ReturnAndRecycleButton);
        this.panel1.Controls.Add(this.ShopForSuppliesButton);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        // 
        // AlertHelpButton
        // 
        this.AlertHelpButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.AlertHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(this.AlertHelpButton, "AlertHelpButton");
        this.AlertHelpButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.AlertHelpButton.Name = "AlertHelpButton";
        this.AlertHelpButton.UseVisualStyleBackColor = false;
        this.AlertHelpButton.Click += new System.EventHandler(this.AlertHelpButton_Click);
        this.AlertHelpButton.MouseEnter += new System.EventHandler(this.RightSideButton_MouseEnter);
        this.AlertHelpButton.MouseLeave += new System.EventHandler(this.RightSideButton_MouseLeave);
        // 
        // colorLokLayoutPanel
        // 
        resources.ApplyResources(this.colorLokLayoutPanel, "colorLokLayoutPanel");
        this.colorLokLayoutPanel.Controls.Add(this.colorLokLabel, 0, 0);
        this.colorLokLayoutPanel.Controls.Add(this.colorLokBitmap, 0, 0);
        this.colorLokLayoutPanel.Name = "colorLokLayoutPanel";
        // 
        // colorLokLabel
        // 
        resources.ApplyResources(this.colorLokLabel, "colorLokLabel");
        this.colorLokLabel.Name = "colorLokLabel";
        // 
        // colorLokBitmap
        // 
        resources.ApplyResources(this.colorLokBitmap, "colorLokBitmap");
        this.colorLokBitmap.Image = global::Alerts.Properties.Resources.colorlok;
        this.colorLokBitmap.Name = "colorLokBitmap";
        this.colorLokBitmap.TabStop = false;
        // 
        // okButton
        // 
        this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.okButton.BackColor = System.Drawing.SystemColors.Control;
        this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.okButton, "okButton");
        this.okButton.ForeColor = System.Drawing.Color.White;
        this.okButton.Name = "okButton";
        this.okButton.UseVisualStyleBackColor = false;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // btnViewOnlineOffers
        // 
        this.btnViewOnlineOffers.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btnViewOnlineOffers.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnViewOnlineOffers.FlatAppearance.BorderColor = System.Drawing.Color.Black;
        resources.ApplyResources(this.btnViewOnlineOffers, "btnViewOnlineOffers");
        this.btnViewOnlineOffers.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnViewOnlineOffers.Name = "btnViewOnlineOffers";
        this.btnViewOnlineOffers.UseVisualStyleBackColor = false;
        this.btnViewOnlineOffers.Click += new System.EventHandler(this.btnViewOnlineOffers_Click);
        this.btnViewOnlineOffers.MouseEnter += new System.EventHandler(this.btnViewOnlineOffers_MouseEnter);
        this.btnViewOnlineOffers.MouseLeave += new System.EventHandler(this.btnViewOnlineOffers_MouseLeave);
        // 
        // AlertsSettingsButton
        // 
        this.AlertsSettingsButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.AlertsSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(this.AlertsSettingsButton, "AlertsSettingsButton");
        this.AlertsSettingsButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.AlertsSettingsButton.Name = "AlertsSettingsButton";
        this.AlertsSettingsButton.UseVisualStyleBackColor = false;
        this.AlertsSettingsButton.Click += new System.EventHandler(this.setUpAlertsBtn_Click);
        this.AlertsSettingsButton.MouseEnter += new System.EventHandler(this.RightSideButton_MouseEnter);
        this.AlertsSettingsButton.MouseLeave += new System.EventHandler(this.RightSideButton_MouseLeave);
        // 
        // ReturnAndRecycleButton
        // 
        this.ReturnAndRecycleButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ReturnAndRecycleButton.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(this.ReturnAndRecycleButton, "ReturnAndRecycleButton");
        this.ReturnAndRecycleButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ReturnAndRecycleButton.Name = "ReturnAndRecycleButton";
        this.ReturnAndRecycleButton.UseVisualStyleBackColor = false;
        this.ReturnAndRecycleButton.Click += new System.EventHandler(this.ReturnAndRecycleButton_Click);
        this.ReturnAndRecycleButton.MouseEnter += new System.EventHandler(this.RightSideButton_MouseEnter);
        this.ReturnAndRecycleButton.MouseLeave += new System.EventHandler(this.RightSideButton_MouseLeave);
        // 
        // ShopForSuppliesButton
        // 
        this.ShopForSuppliesButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ShopForSuppliesButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.ShopForSuppliesButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
        resources.ApplyResources(this.ShopForSuppliesButton, "ShopForSuppliesButton");
        this.ShopForSuppliesButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ShopForSuppliesButton.Name = "ShopForSuppliesButton";
        this.ShopForSuppliesButton.UseVisualStyleBackColor = false;
        this.ShopForSuppliesButton.Click += new System.EventHandler(this.ShopForSuppliesButton_Click);
        this.ShopForSuppliesButton.MouseEnter += new System.EventHandler(this.RightSideButton_MouseEnter);
        this.ShopForSuppliesButton.MouseLeave += new System.EventHandler(this.RightSideButton_MouseLeave);
        // 
        // headerPictureBox
        // 
        resources.ApplyResources(this.headerPictureBox, "headerPictureBox");
        this.headerPictureBox.Name = "headerPictureBox";
        this.headerPictureBox.TabStop = false;
        // 
        // LEDMPopupAlertCL20
        // 
        this.AcceptButton = this.okButton;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.okButton;
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.leftPanelSplitter);
        this.Controls.Add(this.leftPanel);
        this.Controls.Add(this.topSplitter);
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.headerPictureBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "LEDMPopupAlertCL20";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Load += new System.EventHandler(this.LEDMPopupAlertCL20_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.LEDMPopupAlertCL20_Paint);
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.hpLogoPictureBox)).EndInit();
        this.leftPanel.ResumeLayout(false);
        this.deviceListPanel.ResumeLayout(false);
        this.panelShortDescription.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_messageImageBox)).EndInit();
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PrinterPicture)).EndInit();
        this.panel1.ResumeLayout(false);
        this.colorLokLayoutPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.colorLokBitmap)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
}
