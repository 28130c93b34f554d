/*
 * Shows a helper form for an LEDMPopupAlertOCV caller in one of two modes: a privacy notice that
 * lists the data sent, with a clickable link, or a please-wait screen with a moving progress bar.
 * The caller builds it with a StringFactory for localized text and an AlertInfo, then calls
 * ShowPrivacy or ShowWait, which set texts and control visibility before Show. The same bottom
 * button serves both modes. Pressing it, or closing the form, sets the caller's Opacity to 1 and
 * enables it again, and the button also raises InfoCallBackEvent.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Globalization;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
    public partial class OcvInfoDialog : Form
    {
        #region //Class Variables

        //caller LEDMPopupAlertOCV
        private LEDMPopupAlertOCV _caller;

        //resource manager, for strings
        private StringFactory _resourceMgr;

        //delegate for call back
        public delegate void InfoCallBackHandler();

        /// <summary>
        /// Alert data from the caller; only DevAddress is read here, as the null gate in LaunchURL.
        /// </summary>
        AlertInfo _info;

        /// <summary>
        /// Private backing field for InfoCallBackEvent; buttonCancel_Click invokes it directly.
        /// </summary>
        private event InfoCallBackHandler _infoCallBackEvent;
        #endregion //Class Variables

        #region //Constructors
        public OcvInfoDialog()
        {
            // Leaves _caller, _resourceMgr and _info null, so only the designer layout is built.
            InitializeComponent();
        }
        //constructor, have caller pass status
        public OcvInfoDialog(LEDMPopupAlertOCV caller, StringFactory resourceMgr, AlertInfo info)
        {
            // Dependencies are stored before the layout is built, so later Draw methods and
            // handlers can read them.
            this._caller = caller;
            this._resourceMgr = resourceMgr;
            this._info = info;

            InitializeComponent();
            // Runs after InitializeComponent, so the form already holds its controls when the
            // mirroring is applied.
            SetRightToLeft();
        }
        #endregion //Constructors

        #region //Events
        /// <summary>
        /// Explicit accessors let outside code subscribe while only this class can raise the event.
        /// </summary>
        public event InfoCallBackHandler InfoCallBackEvent
        {
            add
            {
                this._infoCallBackEvent += value;
            }
            remove
            {
                this._infoCallBackEvent -= value;
            }
        }
        private void infoPrivacylinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The stored address holds a LOCALE/ marker, which is replaced with the locale from
            // PrivacyPageURLGenerator for the current country.
            String privacyStatementURL = _resourceMgr.GetString("res_private_Page_string16");
            PrivacyPageURLGenerator ppUrlgen = new PrivacyPageURLGenerator(_resourceMgr.Country);
            String locale = ppUrlgen.getLocale();
            privacyStatementURL = privacyStatementURL.Replace("LOCALE/", locale);
            LaunchURL(_info.DevAddress, privacyStatementURL);
        }
        private void LaunchURL(string deviceAddress, string pageURL)
        {
            // Returns without opening anything if either the device address or the URL is null.
            if ((deviceAddress == null) || (pageURL == null))
            {
                return;
            }
            try
            {
                // The URL is wrapped in double quotes so xdg-open receives it as a single
                // argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + pageURL + "\"");
            }
            catch (Exception e)
            {
                // Failures to start the browser are logged and swallowed, so a click never throws
                // out of the handler.
                DebugOutput.WriteLine("Exception launching a web page - {0} - {1}", 1, new object[] { pageURL, e.Message });
            }
        }

        //cancel click
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //make opaque, clickable
            _caller.Opacity = 1;
            // Unlike Retry, this handler does not call Close; after restoring the caller it only
            // raises InfoCallBackEvent.
            _caller.Enabled = true;

            //call back to caller
            this._infoCallBackEvent();
        }

        //retry clicked
        private void buttonRetry_Click(object sender, EventArgs e)
        {
            //make opaque, clickable
            _caller.Opacity = 1;
            _caller.Enabled = true;

            //close
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            //make opaque, clickable
            _caller.Opacity = 1;
            // Runs on every close path, so the caller is restored however the dialog goes away.
            _caller.Enabled = true;

            base.OnClosed(e);
        }
        #endregion //Events

        #region //Methods
        //displays privacy statement
        public void ShowPrivacy()
        {
            //set UI, show
            DrawPrivacyUI();
            this.Show();
        }

        //displays please wait
        public void ShowWait()
        {
            //set ui, show
            DrawWaitUI();
            this.Show();
        }

        //set privacy UI items
        private void DrawPrivacyUI()
        {
            //form
            this.Text = _resourceMgr.GetString("res_ocv_Form_Name_Authentication");
            // Privacy mode shows a tool-window border with a title, while wait mode removes the
            // border.
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                
            this.infoTextTopHeading.Text = _resourceMgr.GetString("res_ocv_privacy_Title");
            this.infoIntroLabel.Text = _resourceMgr.GetString("res_ocv_privacy_information");

            // Builds six bullet lines joined by Environment.NewLine, with no newline after the
            // last one.
            string informationInfo = "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacy_Printer_Model");
            informationInfo += Environment.NewLine;
            informationInfo += "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacy_Serial_Number");
            informationInfo += Environment.NewLine;
            informationInfo += "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacy_Validation");
            informationInfo += Environment.NewLine;
            informationInfo += "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacy_Application");
            informationInfo += Environment.NewLine;
            informationInfo += "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacy_Operating_System");
            informationInfo += Environment.NewLine;
            informationInfo += "•  ";
            informationInfo += _resourceMgr.GetString("res_ocv_privacyIP_Address");

            this.infoPrivacyTextBox.Text = informationInfo;

            String target = _resourceMgr.GetString("res_ocv_privacy_link");
            String link = _resourceMgr.GetString("res_ocv_link_Click");
            this.infoPrivacylinkLabel.Text = target;
            // Only the part of the text that matches the res_ocv_link_Click string acts as the
            // link; see GetLinkArea.
            this.infoPrivacylinkLabel.LinkArea = GetLinkArea(target, link);
            
            this.infoButtonCancel.Text = _resourceMgr.GetString("res_ocv_DONE");

            this.infoIntroLabel.Visible = true;
            this.infoProgressBar.Visible = false;
            this.infoPrivacyTextBox.Visible = true;
            this.infoPrivacylinkLabel.Visible = true;
        }

        //set wait UI items
        private void DrawWaitUI()
        {
            //form
            this.FormBorderStyle = FormBorderStyle.None;
            this.Text = _resourceMgr.GetString("res_ocv_info_Authenticating");

            this.infoTextTopHeading.Text = _resourceMgr.GetString("res_ocv_info_Authenticating");
            this.infoButtonCancel.Text = _resourceMgr.GetString("res_ocv_CANCEL");

            // Marquee style animates without any Value being set, which suits a wait of unknown
            // length.
            this.infoProgressBar.Style = ProgressBarStyle.Marquee;

            // These four flags mirror the ones in DrawPrivacyUI, so the same form can switch
            // between modes.
            this.infoIntroLabel.Visible = false;
            this.infoProgressBar.Visible = true;
            this.infoPrivacyTextBox.Visible = false;
            this.infoPrivacylinkLabel.Visible = false;
        }

        LinkArea GetLinkArea(String target, String link)
        {
            // The search ignores case. For example, target "Read our privacy page" and link
            // "privacy page" give startIndex 9 and length 12. If the link is not found, startIndex
            // is -1.
            int startIndex = target.ToLower().IndexOf(link.ToLower());
            int linkLength = link.Length;

            // Default LinkArea.
            LinkArea linkArea = new LinkArea(0, target.Length);

            // Make any Thai specific adjustments (work-around problem in Windows).
            String isoLanguage = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // For Thai, when the target is the privacy link text, the found position is replaced
            // by the fixed start 29 and length 5.
            if (isoLanguage.ToLower().Equals("th") && target.Equals(this._resourceMgr.GetString("res_ocv_privacy_link")))
            {
                startIndex = 29;
                linkLength = 5;
            }

            // If the link is not found, or it is empty (IndexOf gives 0 but the length is 0), the
            // whole text stays linked.
            if ((startIndex >= 0) && (linkLength > 0))
            {
                linkArea = new LinkArea(startIndex, linkLength);
            }

            return linkArea;
        }

        // Using the current culture, determine if right to left support is required for this form.
        private void SetRightToLeft()
        {
            string currentCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            DebugOutput.WriteLine("OcvInfoDialog:SetRightToLeft().  CurrentCulture.Name = " + currentCulture, (int)HPDebugLogLevel.HPDEBUG_LOG_LEVEL_PROD);
            // Only Arabic and Hebrew switch the form to right-to-left; every other language keeps
            // the designer layout.
            if (currentCulture.ToLower().Equals("ar") || currentCulture.ToLower().Equals("he"))
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                // RightToLeftLayout also mirrors the positions of the controls, not just the
                // direction of the text.
                this.RightToLeftLayout = true;
            }
        }
        #endregion //Methods
    }
}
