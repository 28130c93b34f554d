/*
 * Runs a fixed-size Windows Forms popup through the screens of a cartridge authentication check:
 * an initial screen, a wait or privacy dialog, then a genuine, risks-detected or error result. The
 * owner drives it: the authenticate and retry buttons set the state to ocvAuthenticate and fire
 * the popup callback, and the owner answers through DisplayInfoWait and one of the three result
 * methods. Each screen method swaps panels, loads text from the device's StringFactory, re-enables
 * the form and closes any open info dialog. OnClosing settles the state and fires the callback
 * again, so the owner reads AlertCallbackState for the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Reflection;
using static Com.HP.HPXML.Mapper.UiElementMapper;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPAppTools;

namespace Com.HP.App.Alerts
{
    //---------------------------------
    public class LEDMPopupAlertOCV : LEDMPopupAlert
    {
        /// <summary>
        /// Read for the model name shown in the status table, for the device address that LaunchURL
        /// checks, and handed to every info dialog. It must not be null, because the constructor
        /// already reads FriendlyName through OCVInitializeState.
        /// </summary>
        private AlertInfo _info;
        /// <summary>
        /// Drawn as the background of the model panel. A null image just leaves that panel blank.
        /// </summary>
        private System.Drawing.Image _deviceImg;
        private ClientDevice _device;

        /// <summary>
        /// Every string on the form comes from here, looked up by resource key. GetLinkArea also
        /// uses it to recognise the two Thai texts that get fixed link positions.
        /// </summary>
        private StringFactory _resourceMgr;
        private ToolTip _toolTips;
        private System.ComponentModel.ComponentResourceManager _iconMgr;

        //Careppack object
        private TMCarePack _carePack;
        /// <summary>
        /// Holds the per-colour supported flags, part numbers, selectability numbers and statuses
        /// that fill the cartridge and result rows. Null means those rows are left as the designer
        /// built them.
        /// </summary>
        private SuppliesStatusArrayProcessor _SSAP;

        /// <summary>
        /// The wait or privacy dialog that is open now, or null. OCVInitializeState and the three
        /// result methods close it and set it back to null.
        /// </summary>
        OcvInfoDialog _ocvInfoDialog;
        /// <summary>
        /// Set only by DisplayInfoWait and read only by CancelOCVRequest, to abort the request
        /// still running.
        /// </summary>
        OcvAgent _agent;

        /// <summary>
        /// Header position saved from the initial layout. The genuine and risks screens move the
        /// header back to it after the error screen has shifted it.
        /// </summary>
        private static Point _headerLocation;
        /// <summary>
        /// Backing store for currentLangCodeStr. Null means the culture has not been read yet.
        /// </summary>
        private string _langCodeStr;

        // =================================================================================
        public LEDMPopupAlertOCV(AlertInfo info,
                            System.Drawing.Image deviceImage, bool specialImage, bool suppliesalert, System.Drawing.Image messageImage, TMCarePack carePack, ClientDevice clientDevice, SuppliesStatusArrayProcessor SSAP)
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The device must hold a "ViewProcessor" entry. Without it the cast yields null and
            // reading StringFactory throws, so no strings can load.
            ViewProcessor _viewProc = (ViewProcessor)clientDevice[ "ViewProcessor" ];
            // Fetched before any other setup, because OCVInitializeState, which runs at the end of
            // this constructor, loads all of its text through this factory.
            _resourceMgr = _viewProc.StringFactory;
            _iconMgr = new System.ComponentModel.ComponentResourceManager(typeof(LEDMPopupAlertOCV));
            _device = clientDevice;

            _carePack = carePack;
            // Must be set before OCVInitializeState, which reads _info.FriendlyName through
            // InitializeCartridgeStatus.
            _info = info;
            _deviceImg = deviceImage;
            // Assigned before OCVInitializeState so the cartridge rows can be built from it
            // straight away.
            _SSAP = SSAP;

            // Short-lived: OCVInitializeState, called below, replaces it with ocvInit.
            _alertState = AlertState.Close;
            // This field is static, so every instance of this popup shares it. OCVInitializeState
            // overwrites it with the header's designer position.
            _headerLocation = new Point(0, 0);

            // Null makes the first read of currentLangCodeStr, inside SetRightToLeft, pick up the
            // current culture.
            _langCodeStr = null;

            _toolTips = new ToolTip();

            // No dialog and no agent exist until DisplayInfoWait or DisplayInfoPrivacy runs.
            // CancelOCVRequest checks both for null.
            _ocvInfoDialog = null;
            _agent = null;

            // Right-to-left mirroring is applied before any text is set. OCVInitializeState then
            // lays out the screen under that setting.
            SetRightToLeft();

            // Builds the initial screen and sets the state to ocvInit. It runs last, after the
            // fields it reads have been set and the right-to-left setting applied.
            OCVInitializeState();

        }// constructor


        // =================================================================================
        protected override void OnLoad(EventArgs args)
        {
            // Set window title
            base.Text = _resourceMgr.GetString("res_ocv_Form_Name_Authentication");
        }// OnLoad()

        // =================================================================================
        private void LEDMPopupAlertOCV_Paint(object sender, PaintEventArgs e)
        {
        }// LEDMPopupAlertOCV_Paint

        // =================================================================================
        public override AlertState AlertCallbackState
        {
            // The form reports its result through this value, which the owner reads inside the
            // popup callback. The values used here are ocvInit, ocvAuthenticate, ocvAcknowledge,
            // ocvCancel and Close.
            get { return _alertState; }
            set { _alertState = value; }
        }

        // =================================================================================
        public SuppliesStatusArrayProcessor SuppliesStatus
        {
            // A new value is not shown at once. The next call to ShowCheckerSpotStatus from a
            // result screen uses it, and so does the next call to InitializeCartridgeStatus from
            // OCVInitializeState.
            get { return _SSAP; }
            set { _SSAP = value; }
        }

        // =================================================================================
        public String currentLangCodeStr
        {
            // The language code is read once and cached. Later culture changes are ignored until
            // the setter stores a new value; setting it to null makes the next read take the
            // current culture again.
            get
            {
                if ( _langCodeStr == null )
                {
                    // Yields a two-letter code such as "ar", "he", "th" or "zh". SetRightToLeft,
                    // GetLinkArea and AdjustFontSizeByLang compare against these codes after
                    // lower-casing them.
                    _langCodeStr = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                }

                return _langCodeStr;
            }	// get
            set
            {
                _langCodeStr = value;
            }
        }   // currentLangCodeStr

        // ================================
        public void DisplayInfoWait(OcvAgent agent)
        {
            // The agent is kept so a cancel from the wait dialog can abort the running request.
            _agent = agent;

            // The form is disabled while waiting. Update forces a repaint so the disabled state
            // shows before the dialog appears. The result and error screens enable it again.
            this.Enabled = false;
            this.Update();

            // Each call builds a new dialog that gets this form, the string factory and the alert
            // info.
            _ocvInfoDialog = new OcvInfoDialog( this, _resourceMgr, _info );
            // Update paints the wait screen right away instead of waiting for the next
            // message-loop pass.
            _ocvInfoDialog.ShowWait();
            _ocvInfoDialog.Update();
            // Cancelling the wait dialog goes through CancelOCVRequest, which aborts the agent and
            // sets the state to ocvCancel.
            _ocvInfoDialog.InfoCallBackEvent += new OcvInfoDialog.InfoCallBackHandler(CancelOCVRequest);
        }

        // ================================
        public void DisplayInfoPrivacy()
        {
            // The privacy dialog uses the same cancel callback. Its cancel button, on the initial
            // screen, only closes the dialog, which enables the form again.
            this.Enabled = false;

            // Built like the wait dialog, but no agent is stored, so a cancel here has nothing to
            // abort.
            _ocvInfoDialog = new OcvInfoDialog( this, _resourceMgr, _info );
            _ocvInfoDialog.ShowPrivacy();
            // The handler is attached after ShowPrivacy, so it only reacts to cancels made after
            // the dialog is shown.
            _ocvInfoDialog.InfoCallBackEvent += new OcvInfoDialog.InfoCallBackHandler( CancelOCVRequest );
        }

        // ================================
        public void OCVInitializeState()
        {
            // Entry and exit are logged at level 3, as in the other screen methods.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVInitializeState >>", 3);

            // While the state is ocvInit, the close button reports ocvAcknowledge, the window's X
            // reports Close, and CancelOCVRequest only closes the dialog.
            AlertCallbackState = AlertState.ocvInit;

            // No other method in this class hides the logo panel, so it stays on every later
            // screen.
            ocvLogoPanel.Visible = true;
            ocvLogoLabel1.Text = _resourceMgr.GetString("res_ocv_CARTRIDGE");
            ocvLogoLabel2.Text = _resourceMgr.GetString("res_ocv_AUTHENTICATION");

            // The position is read from the panel as it is now. Calling this after
            // OCVAuthenticationError has moved the panel would save the moved position, and the
            // result screens would restore that instead.
            _headerLocation = ocvHeaderPanel.Location;

            // The header is made visible here and given its initial text. Each result method
            // rewrites that text.
            ocvHeaderPanel.Visible = true;
            ocvHeaderLabel.Text = _resourceMgr.GetString("res_ocv_HP_CARTRIDGE_AUTHENTICATION");
            ocvSubHeaderLabel.Text = _resourceMgr.GetString("res_ocv_Protecting_our_customers");

            // Shown only on this screen. The genuine, risks and error screens all hide it, which
            // also removes the authenticate button and the privacy link.
            ocvMessagePanel.Visible = true;
            ocvMessageLabel.Text = _resourceMgr.GetString("res_ocv_Once_we_determine");

            // GetLinkArea searches the sentence for the "click" phrase, so only that part of the
            // privacy text becomes clickable.
            String label = _resourceMgr.GetString("res_ocv_link_Privacy");
            String link = _resourceMgr.GetString("res_ocv_link_Click");
            ocvLinkLabelPrivacy.Text = label;
            // The link area is set after the text, so it is measured against the sentence now in
            // the label.
            ocvLinkLabelPrivacy.LinkArea = this.GetLinkArea( label, link );
            // The font size is changed only for the privacy link, and only for Chinese (see
            // AdjustFontSizeByLang).
            ocvLinkLabelPrivacy.Font = new Font( ocvLinkLabelPrivacy.Font.Name, AdjustFontSizeByLang( ocvLinkLabelPrivacy.Font.Size ), ocvLinkLabelPrivacy.Font.Style, ocvLinkLabelPrivacy.Font.Unit );

            // Focus puts keyboard input on the authenticate button first.
            ocvMessageButton.Text = _resourceMgr.GetString("res_ocv_AUTHENTICATE");
            ocvMessageButton.Focus();

            // Hidden until a result screen loads the service's response into it.
            ocvWebBrowser.Visible = false;

            // Rebuilds the cartridge rows and hides the per-colour result columns, so a return to
            // this screen shows no result left over from an earlier check.
            InitializeCartridgeStatus();

            // A (0, 0) area means the bottom message shows no link until the risks screen sets
            // one.
            ocvBottomMessageLabel.LinkArea = new LinkArea(0, 0);
            // The same text stays on the genuine screen, because OCVAuthenticatedGenuine does not
            // change it.
            ocvBottomMessageLabel.Text = _resourceMgr.GetString("res_ocv_results_are_clear");

            label = _resourceMgr.GetString("res_ocv_link_IBA_2");
            link = _resourceMgr.GetString("res_ocv_link_download");
            ocvLinkLabelIBA.Text = label;
            // Like the privacy link, only the download phrase inside the sentence is made
            // clickable.
            ocvLinkLabelIBA.LinkArea = this.GetLinkArea( label, link );

            // While the state is ocvInit, the close button reads Decline. Its click handler turns
            // that into ocvAcknowledge.
            ocvFormButtonClose.Text = _resourceMgr.GetString("res_ocv_DECLINE");
            // Re-enables the form in case DisplayInfoWait or DisplayInfoPrivacy disabled it.
            Enabled = true;

            // Returning to the initial screen also closes any wait or privacy dialog still open.
            if ( _ocvInfoDialog != null )
            {
                _ocvInfoDialog.Close();
                _ocvInfoDialog = null;
            }

            // Repaints at once so the new texts show before the method returns.
            this.Update();

            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVInitializeState <<", 3);
        }	// OCVInitializeState

        // ================================
        private void InitializeCartridgeStatus()
        {
            DebugOutput.WriteLine("LEDMPopupAlertOCV() InitializeCartridgeStatus >>", 3);

            // The error panel is hidden and the status table shown. The per-colour result columns
            // are hidden until ShowCheckerSpotStatus fills them.
            ocvErrorPanel.Visible = false;
            // The status table has a header row (model, description, status) over three
            // sub-tables, one per column.
            ocvStatusTLP.Visible = true;

            // These three lines set the column headings over the model, cartridge and status
            // columns.
            ocvStatusLabelModel.Text = _resourceMgr.GetString("res_ocv_label_Model");
            ocvStatusLabelDescription.Text = _resourceMgr.GetString("res_ocv_label_Description");
            ocvStatusLabelStatus.Text = _resourceMgr.GetString("res_ocv_label_Status");

            ocvStatusPanelModel.BackgroundImage = _deviceImg;
            // The model name sits in a read-only, borderless text box, not a label.
            ocvStatusTextBoxModel.Text = _info.FriendlyName;

            // With no supplies data, the cartridge rows keep their designer state and no result
            // columns are hidden.
            if ( _SSAP != null )
            {
                // Rows run black, cyan, magenta, yellow, from top to bottom. Each row is a picture
                // plus a label in the cartridge sub-table, and unsupported colours have both
                // hidden.
                if ( _SSAP.BlackSupported )
                {
                    // The colour label and a trailing space come first. The number part is
                    // appended below.
                    ocvStatusLabelCartridgeBlack.Text = _resourceMgr.GetString("res_normal_black_colon") + " ";
                    if ( _SSAP.BlackSelectibilityNumber != null )
                    {
                        // The part number sits inside a left-to-right embedding (U+202A ...
                        // U+202C). This keeps the parentheses and characters in order when the
                        // form is mirrored. For example, label "Black:" with selectability "X" and
                        // part "Y" shows "Black: X (Y)".
                        ocvStatusLabelCartridgeBlack.Text += _SSAP.BlackSelectibilityNumber + " \u202A(" + _SSAP.BlackSupplyPartNumber + ")\u202C";
                    }
                    else
                    {
                        // With no selectability number, only the part number follows the colour
                        // label, with no parentheses.
                        ocvStatusLabelCartridgeBlack.Text += _SSAP.BlackSupplyPartNumber;
                    }
                    // The label and picture are shown only once the text is complete.
                    ocvStatusLabelCartridgeBlack.Visible = true;
                    ocvStatusPictureCartridgeBlack.Visible = true;
                }
                else
                {
                    // Both cells of the row are hidden, so the row shows nothing for this colour.
                    ocvStatusLabelCartridgeBlack.Visible = false;
                    ocvStatusPictureCartridgeBlack.Visible = false;
                }

                // Same rules as the black row, using the cyan fields.
                if ( _SSAP.CyanSupported )
                {
                    ocvStatusLabelCartridgeCyan.Text = _resourceMgr.GetString("res_normal_cyan_colon") + " ";
                    if ( _SSAP.CyanSelectibilityNumber != null )
                    {
                        ocvStatusLabelCartridgeCyan.Text += _SSAP.CyanSelectibilityNumber + " \u202A(" + _SSAP.CyanSupplyPartNumber + ")\u202C";
                    }
                    else
                    {
                        ocvStatusLabelCartridgeCyan.Text += _SSAP.CyanSupplyPartNumber;
                    }
                    ocvStatusLabelCartridgeCyan.Visible = true;
                    ocvStatusPictureCartridgeCyan.Visible = true;
                }
                else
                {
                    ocvStatusLabelCartridgeCyan.Visible = false;
                    ocvStatusPictureCartridgeCyan.Visible = false;
                }

                // Same rules as the black row, using the magenta fields.
                if ( _SSAP.MagentaSupported )
                {
                    ocvStatusLabelCartridgeMagenta.Text = _resourceMgr.GetString("res_normal_magenta_colon") + " ";
                    if ( _SSAP.MagentaSelectibilityNumber != null )
                    {
                        ocvStatusLabelCartridgeMagenta.Text += _SSAP.MagentaSelectibilityNumber + " \u202A(" + _SSAP.MagentaSupplyPartNumber + ")\u202C";
                    }
                    else
                    {
                        ocvStatusLabelCartridgeMagenta.Text += _SSAP.MagentaSupplyPartNumber;
                    }
                    ocvStatusLabelCartridgeMagenta.Visible = true;
                    ocvStatusPictureCartridgeMagenta.Visible = true;
                }
                else
                {
                    ocvStatusLabelCartridgeMagenta.Visible = false;
                    ocvStatusPictureCartridgeMagenta.Visible = false;
                }

                // Same rules as the black row, using the yellow fields.
                if ( _SSAP.YellowSupported )
                {
                    ocvStatusLabelCartridgeYellow.Text = _resourceMgr.GetString("res_normal_yellow_colon") + " ";
                    if ( _SSAP.YellowSelectibilityNumber != null )
                    {
                        ocvStatusLabelCartridgeYellow.Text += _SSAP.YellowSelectibilityNumber + " \u202A(" + _SSAP.YellowSupplyPartNumber + ")\u202C";
                    }
                    else
                    {
                        ocvStatusLabelCartridgeYellow.Text += _SSAP.YellowSupplyPartNumber;
                    }
                    ocvStatusLabelCartridgeYellow.Visible = true;
                    ocvStatusPictureCartridgeYellow.Visible = true;
                }
                else
                {
                    ocvStatusLabelCartridgeYellow.Visible = false;
                    ocvStatusPictureCartridgeYellow.Visible = false;
                }

                // All four result icons and texts are hidden, even for supported colours.
                // ShowCheckerSpotStatus shows them again on a result screen.
                ocvStatusPictureBlack.Visible = false;
                ocvStatusPictureCyan.Visible = false;
                ocvStatusPictureMagenta.Visible = false;
                ocvStatusPictureYellow.Visible = false;

                ocvStatusLabelBlack.Visible = false;
                ocvStatusLabelCyan.Visible = false;
                ocvStatusLabelMagenta.Visible = false;
                ocvStatusLabelYellow.Visible = false;
            }

            DebugOutput.WriteLine("LEDMPopupAlertOCV() InitializeCartridgeStatus <<", 3);
        }	// InitializeCartridgeStatus

        // ================================
        public void OCVAuthenticatedGenuine(String ocvResponse)
        {
            // Called by the owner once the service reports no risk.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticatedGenuine >>", 3);

            // Acknowledge means the close button leaves the state unchanged, and OnClosing reports
            // ocvAcknowledge.
            AlertCallbackState = AlertState.ocvAcknowledge;

            // The message panel with the authenticate button is hidden, and the status table takes
            // its place.
            ocvMessagePanel.Visible = false;
            ocvStatusTLP.Visible = true;
            ocvErrorPanel.Visible = false;

            // The genuine screen shows no link. The bottom text keeps what OCVInitializeState set,
            // because Text is not changed here.
            ocvBottomMessageLabel.LinkArea = new LinkArea(0, 0);
            // The label may have been hidden by the error screen, so it is shown again here.
            ocvBottomMessageLabel.Visible = true;

            // This restores the header position saved in OCVInitializeState, undoing the move done
            // by the error screen.
            ocvHeaderPanel.Location = _headerLocation;
            ocvHeaderPanel.Visible = true;
            ocvHeaderLabel.Text = _resourceMgr.GetString("res_ocv_NO_RISKS_DETECTED");
            ocvSubHeaderLabel.Text = _resourceMgr.GetString("res_ocv_Protecting_our_customers");

            // Unlike the risks screen, the browser is shown without a null check, so a null
            // response shows an empty document.
            ocvWebBrowser.Visible = true;
            // The response is shown as HTML in the embedded browser.
            ocvWebBrowser.DocumentText = ocvResponse;
            // Fills the result column for every supported colour from the current supplies data.
            ShowCheckerSpotStatus();

            // The same button read Decline on the initial screen. Its click handler now leaves
            // ocvAcknowledge unchanged.
            ocvFormButtonClose.Text = _resourceMgr.GetString("res_ocv_CLOSE");

            // Undoes the disabling done by DisplayInfoWait.
            Enabled = true;

            // Closes the wait dialog that was opened for this request.
            if ( _ocvInfoDialog != null )
            {
                _ocvInfoDialog.Close();
                _ocvInfoDialog = null;
            }

            this.Update();

            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticatedGenuine <<", 3);
        }	// OCVAuthenticatedGenuine

        // ================================
        public void OCVAuthenticatedWithRisks(String ocvResponse)
        {
            // Called by the owner once the service reports a risk. It differs from the genuine
            // screen in its heading, its null handling of the response and its fraud-report link.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticatedWithRisks >>", 3);

            // As on the genuine screen, closing from here reports ocvAcknowledge.
            AlertCallbackState = AlertState.ocvAcknowledge;

            // Same panel set as the genuine screen: message panel hidden, status table shown,
            // error panel hidden.
            ocvMessagePanel.Visible = false;
            ocvStatusTLP.Visible = true;
            ocvErrorPanel.Visible = false;

            ocvBottomMessageLabel.Visible = true;

            // Moves the header back from the error layout, as on the genuine screen.
            ocvHeaderPanel.Location = _headerLocation;
            ocvHeaderPanel.Visible = true;
            ocvHeaderLabel.Text = _resourceMgr.GetString("res_ocv_RISKS_DETECTED");
            ocvSubHeaderLabel.Text = _resourceMgr.GetString("res_ocv_Protecting_our_customers");

            // A null response hides the browser instead of loading an empty document. The
            // per-colour results below are still shown.
            if ( ocvResponse != null )
            {
                ocvWebBrowser.Visible = true;
                ocvWebBrowser.DocumentText = ocvResponse;
            }
            else
            {
                ocvWebBrowser.Visible = false;
            }
            // The per-colour results come from the supplies data, not from the response, so they
            // show even when the browser is hidden.
            ShowCheckerSpotStatus();

            // Unlike the other calls, the link phrase is read first. GetLinkArea finds it inside
            // the warning sentence read next.
            String link = _resourceMgr.GetString("res_ocv_link_fraud_Click");
            String label = _resourceMgr.GetString("res_ocv_link_Avoid_being_cheated");
            // The fraud-report phrase inside the warning sentence becomes the link that opens the
            // report page.
            ocvBottomMessageLabel.LinkArea = this.GetLinkArea( label, link );
            // A click on the link area opens the fraud-report page through
            // ocvBottomMessageLabel_LinkClicked.
            ocvBottomMessageLabel.Text = label;

            // The close button shows Close here, as on the genuine screen.
            ocvFormButtonClose.Text = _resourceMgr.GetString("res_ocv_CLOSE");

            Enabled = true;

            if ( _ocvInfoDialog != null )
            {
                _ocvInfoDialog.Close();
                _ocvInfoDialog = null;
            }

            this.Update();

            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticatedWithRisks <<", 3);
        }	// OCVAuthenticatedWithRisks

        // ================================
        public void OCVAuthenticationError(Boolean isCommunicationError)
        {
            // One method serves both error kinds. The flag only picks the heading, sub-header and
            // body text.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticationError >>", 3);

            // State Close means closing after an error reports Close, not acknowledge.
            AlertCallbackState = AlertState.Close;

            // The message panel, status table and bottom label are hidden. The error panel below
            // takes the place of the status table.
            ocvMessagePanel.Visible = false;
            ocvStatusTLP.Visible = false;
            ocvBottomMessageLabel.Visible = false;

            // Point is a struct, so Location returns a copy. The Y change only takes effect when
            // the copy is assigned back on the next line.
            Point loc = ocvHeaderPanel.Location;
            // The header is moved down to a fixed Y for the error layout. The result screens move
            // it back to the saved position.
            loc.Y = 48;
            ocvHeaderPanel.Location = loc;
            // Example: with isCommunicationError true, the heading is the communication-failure
            // text and the body the no-internet text. With false, the heading is the
            // temporary-failure text and the sub-header keeps the tag line.
            if ( isCommunicationError )
            {
                ocvHeaderPanel.Visible = true;
                ocvHeaderLabel.Text = _resourceMgr.GetString("res_ocv_COMMUNICATION_FAILURE");
                // A communication failure shows no sub-header. Only the other error case shows the
                // tag line.
                ocvSubHeaderLabel.Text = "";
                // The error body goes in the label inside the error panel, next to the retry
                // button.
                ocvStatusLabelError.Text = _resourceMgr.GetString("res_ocv_status_No_Internet_Access");
            }
            else
            {
                ocvHeaderPanel.Visible = true;
                ocvHeaderLabel.Text = _resourceMgr.GetString("res_ocv_TEMPORARILY_UNABLE_TO_AUTHENTICATE");
                ocvSubHeaderLabel.Text = _resourceMgr.GetString("res_ocv_Protecting_our_customers");
                ocvStatusLabelError.Text = _resourceMgr.GetString("res_ocv_We_are_unable_to_authenticate");
            }

            // The retry button runs the same handler as the authenticate button and fires a new
            // ocvAuthenticate callback.
            ocvStatusButtonError.Text = _resourceMgr.GetString("res_ocv_TRY_AGAIN");
            // The close button reads Close, and with state Close the click handler passes it
            // through unchanged.
            ocvFormButtonClose.Text = _resourceMgr.GetString("res_ocv_CLOSE");

            // The header is set visible again here, after the branch, right before the error panel
            // is shown.
            ocvHeaderPanel.Visible = true;
            ocvErrorPanel.Visible = true;
            // Re-enables the form so the retry and close buttons can be used.
            Enabled = true;

            if ( _ocvInfoDialog != null )
            {
                _ocvInfoDialog.Close();
                _ocvInfoDialog = null;
            }

            this.Update();

            DebugOutput.WriteLine("LEDMPopupAlertOCV() OCVAuthenticationError <<", 3);
        }   //OCVAuthenticationError

        // ================================
        private LinkArea GetLinkArea( String target, String link )
        {
            // The search ignores case, so a link phrase matches wherever it sits in the sentence.
            // For example, target "Read our privacy notice. Click here" with link "click here"
            // gives index 25 and length 10. If the phrase is missing, IndexOf returns -1 and the
            // whole text becomes the link. An empty link string also gives a whole-text link,
            // because IndexOf("") is 0 but the length is 0.
            int index = target.ToLower().IndexOf( link.ToLower() );
            // The length comes from the link phrase, not from the match. The two are equal
            // whenever lower-casing keeps the length.
            int len = link.Length;
            // Default is the whole text. It stays unless a valid start and length are found below.
            LinkArea linkArea = new LinkArea(0,target.Length);

            // For Thai, these two strings bypass the search and use fixed start and length values.
            // The values count characters in the Thai resource text, so they must be checked
            // whenever that text changes. Any other Thai string still uses the search result.
            if ( currentLangCodeStr.ToLower().Equals("th") )
            {
                // Matching is by exact text against the current Thai resource, so any other string
                // skips the fixed values.
                if ( target.Equals( _resourceMgr.GetString( "res_ocv_link_Avoid_being_cheated" ) ) )
                {
                    // For this string the link covers the 5 characters from index 217 to 221.
                    index = 217;
                    len = 5;
                }
                else if ( target.Equals( _resourceMgr.GetString( "res_ocv_link_Privacy" ) ) )
                {
                    // For the privacy text the link covers the 5 characters from index 66 to 70.
                    index = 66;
                    len = 5;
                }
            }

            // A LinkArea is built only from a found position with a non-zero length. Anything else
            // keeps the default span over the whole text.
            if ( (index >= 0) && (len > 0) )
            {
                // Example: index 25 and length 10 give a link over characters 25 to 34. Index -1
                // or length 0 keeps the whole-text default.
                linkArea = new LinkArea( index, len );
            }

            return linkArea;
        }

        // ================================
        public void CancelOCVRequest()
        {
            // Invoked from the info dialog's callback event, which both DisplayInfoWait and
            // DisplayInfoPrivacy attach.
            DebugOutput.WriteLine("User pressed cancel",3);

            // On the initial screen this is the privacy dialog closing, so the screen stays as it is.
            if ( AlertCallbackState == AlertState.ocvInit )
            {
                // The dialog is closed and cleared, the state stays ocvInit, and the agent, if
                // any, is left alone.
                if ( _ocvInfoDialog != null )
                {
                    _ocvInfoDialog.Close();
                    _ocvInfoDialog = null;
                }
                return;
            }

            // With no stored agent, nothing is aborted, but the dialog still closes and the state
            // still changes.
            if ( _agent != null )
            {
                // AbortRequest is called only on the agent passed to DisplayInfoWait.
                _agent.AbortRequest();
            }

            // The dialog reference is kept. The next screen method closes it again and then clears
            // it.
            if ( _ocvInfoDialog != null )
            {
                // The form stays disabled here. It is enabled again only when a later screen
                // method runs.
                _ocvInfoDialog.Close();
            }

            // From ocvCancel, the close button turns the state into Close before closing.
            AlertCallbackState = AlertState.ocvCancel;
        }   //CancelOCVRequest

        // ================================
        // Used to handle the setting of mirror imaging required for right to left languages
        private void SetRightToLeft()
        {
            // This first read of currentLangCodeStr caches the language for every later check.
            DebugOutput.WriteLine("LEDMPopupAlertOCV:SetRightToLeft().  CurrentCulture.Name = " + currentLangCodeStr, 3);

            // Only Arabic and Hebrew mirror the form. The authenticate button is docked right so
            // it keeps its place on the mirrored side.
            if ( currentLangCodeStr.ToLower().Equals("ar") || currentLangCodeStr.ToLower().Equals("he") )
            {
                // RightToLeftLayout mirrors the form only when RightToLeft is Yes, so both are set
                // together.
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                // Docking the button to the right changes its place inside its layout cell.
                this.ocvMessageButton.Dock = DockStyle.Right;
            }

        }   //SetRightToLeft

        // ---------------------------------
        private float AdjustFontSizeByLang( float fontSize )
        {
            // The log line uses the same text as SetRightToLeft.
            DebugOutput.WriteLine("LEDMPopupAlertOCV:SetRightToLeft().  CurrentCulture.Name = " + currentLangCodeStr, 3);

            // Only Chinese is matched. All other codes, including those for right-to-left
            // languages, fall through to the unchanged size.
            if ( currentLangCodeStr.ToLower().Equals("zh") )
            {
                // Chinese text is shrunk by a tenth, for example 10pt becomes 9pt. Other languages
                // keep the size given.
                return fontSize - (fontSize/10);
            }
            // Non-Chinese text keeps its designer size, for example 10pt stays 10pt.
            return fontSize;
        }   //AdjustFontSizeByLang

        // ================================
        private void ShowCheckerSpotStatus()
        {
            // Called only from the genuine and risks screens, after they have shown the status
            // table.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() ShowCheckerSpotStatus >>", 3);

            // With no supplies data nothing changes here, so the result columns keep whatever the
            // designer or an earlier call left in them.
            if ( _SSAP != null )
            {
                if ( _SSAP.BlackSupported )
                {
                    // Each supported colour shows a text result and an icon. Unsupported colours
                    // have both hidden, so rows stay blank rather than stale.
                    ocvStatusLabelBlack.Text = CheckerSpotStatusStringMapper( _SSAP.BlackOcvStatus, _SSAP.BlackCartridgeState, _SSAP.BlackCartridgeBrand );
                    // The icon depends only on the status. The text also uses the cartridge state
                    // and brand.
                    ocvStatusPictureBlack.Image = CheckerSpotStatusIconMapper(_SSAP.BlackOcvStatus);
                    ocvStatusPictureBlack.Visible = true;
                    ocvStatusLabelBlack.Visible = true;
                }
                else
                {
                    ocvStatusPictureBlack.Visible = false;
                    ocvStatusLabelBlack.Visible = false;
                }

                // Same handling as black, using the cyan status, state and brand.
                if ( _SSAP.CyanSupported )
                {
                    ocvStatusLabelCyan.Text = CheckerSpotStatusStringMapper( _SSAP.CyanOcvStatus, _SSAP.CyanCartridgeState, _SSAP.CyanCartridgeBrand );
                    ocvStatusPictureCyan.Image = CheckerSpotStatusIconMapper(_SSAP.CyanOcvStatus);
                    ocvStatusPictureCyan.Visible = true;
                    ocvStatusLabelCyan.Visible = true;
                }
                else
                {
                    ocvStatusPictureCyan.Visible = false;
                    ocvStatusLabelCyan.Visible = false;
                }

                // Same handling as black, using the magenta status, state and brand.
                if ( _SSAP.MagentaSupported )
                {
                    ocvStatusLabelMagenta.Text = CheckerSpotStatusStringMapper( _SSAP.MagentaOcvStatus, _SSAP.MagentaCartridgeState, _SSAP.MagentaCartridgeBrand );
                    ocvStatusPictureMagenta.Image = CheckerSpotStatusIconMapper(_SSAP.MagentaOcvStatus);
                    ocvStatusPictureMagenta.Visible = true;
                    ocvStatusLabelMagenta.Visible = true;
                }
                else
                {
                    ocvStatusPictureMagenta.Visible = false;
                    ocvStatusLabelMagenta.Visible = false;
                }

                // Same handling as black, using the yellow status, state and brand.
                if ( _SSAP.YellowSupported )
                {
                    ocvStatusLabelYellow.Text = CheckerSpotStatusStringMapper( _SSAP.YellowOcvStatus, _SSAP.YellowCartridgeState, _SSAP.YellowCartridgeBrand );
                    ocvStatusPictureYellow.Image = CheckerSpotStatusIconMapper(_SSAP.YellowOcvStatus);
                    ocvStatusPictureYellow.Visible = true;
                    ocvStatusLabelYellow.Visible = true;
                }
                else
                {
                    ocvStatusPictureYellow.Visible = false;
                    ocvStatusLabelYellow.Visible = false;
                }
            }

            DebugOutput.WriteLine("LEDMPopupAlertOCV() ShowCheckerSpotStatus <<", 3);
        }	// ShowCheckerSpotStatus

        // ================================
        /// <summary>
        /// Convert OCVAuthenticationStatus to a string to display
        /// </summary>
        /// <param name="OCVStatus">authentication status</param>
        /// <param name="CartridgeState">cartridge authorization state</param>
        /// <param name="CartridgeBrand">cartridge brand</param>
        /// <returns>string</returns>
        private String CheckerSpotStatusStringMapper( OCVAuthenticationStatus OCVStatus, UiConsumablesAuthorizationState CartridgeState, UiConsumablesBrandOptions CartridgeBrand )
        {
            DebugOutput.WriteLine("LEDMPopupAlertOCV() CheckerSpotStatusStringMapper >>", 3);

            // Every branch below assigns a value, so this starting text is replaced on each call.
            String toner_string = _resourceMgr.GetString("res_ocv_Unknown");

            // Only an online result decides the text directly. CHECK_TYPE_NOT_POSSIBLE and any
            // status not listed fall back to the printer's own authorization state and brand.
            switch ( OCVStatus )
            {
                // Both genuine statuses, with or without the chip, show the same text. The icon
                // mapper groups them the same way.
                case OCVAuthenticationStatus.AUTHENTICATED_GENUINE_HP_WITH_HP_CHIP:
                case OCVAuthenticationStatus.AUTHENTICATED_GENUINE_HP_WITHOUT_HP_CHIP:
                    toner_string = _resourceMgr.GetString("res_ocv_Genuine_HP");
                    break;

                // A not-genuine result shows its own text, but gets the same alert icon as the
                // failure cases.
                case OCVAuthenticationStatus.AUTHENTICATED_NOT_GENUINE_HP:
                    toner_string = _resourceMgr.GetString("res_ocv_Not_Genuine");
                    break;

                // Both unable-to-authenticate statuses share one text.
                case OCVAuthenticationStatus.UNABLE_TO_AUTHENTICATE_TONER:
                case OCVAuthenticationStatus.UNABLE_TO_AUTHENTICATE_PROXYHCL:
                    toner_string = _resourceMgr.GetString("res_ocv_Unable_to_Authenticate");
                    break;

                case OCVAuthenticationStatus.CHECK_TYPE_NOT_POSSIBLE:
                default:
                    // Example: status CHECK_TYPE_NOT_POSSIBLE with state wrongPosition yields the
                    // wrong-position text, whatever the brand.
                    toner_string = CartridegStateStringMapper( CartridgeState, CartridgeBrand);
                    break;
            }

            DebugOutput.WriteLine("LEDMPopupAlertOCV() CheckerSpotStatusStringMapper returning " + toner_string, 3);
            return toner_string;
        }	// CheckerSpotStatusStringMapper

        // ================================
        private String CartridegStateStringMapper( UiConsumablesAuthorizationState CartridgeState, UiConsumablesBrandOptions CartridgeBrand)
        {
            // The starting text stays only in the unauthorized_offline case when the brand is not
            // non_HP. Every other branch assigns a value.
            String label = _resourceMgr.GetString("res_ocv_Unknown");

            switch ( CartridgeState )
            {
                // The states wrongPosition, installCartridge, incompatible, unsupported_trusted
                // and unauthorized each map to their own text, and the brand is ignored.
                case UiConsumablesAuthorizationState.wrongPosition:
                    label = _resourceMgr.GetString("res_ocv_Wrong_Position");
                    break;

                case UiConsumablesAuthorizationState.installCartridge:
                    label = _resourceMgr.GetString("res_ocv_Install_Cartridge");
                    break;

                case UiConsumablesAuthorizationState.memoryError:
                // Both states share the memory-error text.
                case UiConsumablesAuthorizationState.unauthorized_supplies:
                    label = _resourceMgr.GetString("res_ocv_Memory_Error");
                    break;

                case UiConsumablesAuthorizationState.incompatible:
                    label = _resourceMgr.GetString("res_ocv_Incompatible");
                    break;

                case UiConsumablesAuthorizationState.unsupported_trusted:
                    label = _resourceMgr.GetString("res_ocv_Unsupported");
                    break;

                case UiConsumablesAuthorizationState.unauthorized:
                    label = _resourceMgr.GetString("res_ocv_Used");
                    break;

                // An offline unauthorized cartridge is reported as non-IXVEVO only when its brand
                // is non_HP. Any other brand keeps the Unknown text.
                case UiConsumablesAuthorizationState.unauthorized_offline:
                    // Brand is consulted only in this one state.
                    if ( CartridgeBrand == UiConsumablesBrandOptions.non_HP )
                    {
                        label = _resourceMgr.GetString("res_ocv_Non-HP_Installed");
                    }
                    break;

                // Unknown and any state not listed fall back to the unknown text.
                case UiConsumablesAuthorizationState.unknown:
                default:
                    label = _resourceMgr.GetString("res_ocv_Unknown");
                    break;
            }

            return label;
        }   // CartridegStateStringMapper

        // ================================
        /// <summary>
        /// Convert authentication status to icons
        /// </summary>
        /// <param name="OCVStatus">authentication status</param>
        /// <returns>Icon image</returns>
        ///
        private System.Drawing.Image CheckerSpotStatusIconMapper(OCVAuthenticationStatus OCVStatus)
        {
            // Called once per supported colour on each result screen.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() CheckerSpotStatusIconMapper >>", 3);

            // The alert icon is the starting choice, so only a genuine status changes the name.
            String iconName = "Alerts.resources.images.ocv_status_alert.png";
            // Stays null if loading fails, and the caller puts that null into the picture box.
            System.Drawing.Bitmap src = null;

            // Only the two genuine statuses get the genuine icon. Every other status, listed or
            // not, gets the alert icon.
            switch ( OCVStatus )
            {
                // Not-genuine is listed but picks the same alert icon as the default.
                case OCVAuthenticationStatus.AUTHENTICATED_NOT_GENUINE_HP:
                    iconName = "Alerts.resources.images.ocv_status_alert.png";
                    break;

                // Example: AUTHENTICATED_GENUINE_HP_WITH_HP_CHIP selects the genuine icon.
                // UNABLE_TO_AUTHENTICATE_TONER falls to the default and selects the alert icon.
                case OCVAuthenticationStatus.AUTHENTICATED_GENUINE_HP_WITH_HP_CHIP:
                case OCVAuthenticationStatus.AUTHENTICATED_GENUINE_HP_WITHOUT_HP_CHIP:
                    iconName = "Alerts.resources.images.ocv_status_genuine.png";
                    break;

                case OCVAuthenticationStatus.CHECK_TYPE_NOT_POSSIBLE:
                case OCVAuthenticationStatus.UNABLE_TO_AUTHENTICATE_PROXYHCL:
                default:
                    iconName = "Alerts.resources.images.ocv_status_alert.png";
                    break;
            }

            try
            {
                // Images are read from this assembly's embedded resources, not from the designer's
                // Resources class used for the initial icons.
                System.Reflection.Assembly my_assmbly = System.Reflection.Assembly.GetExecutingAssembly();
                String res_info = my_assmbly.FullName;
                // The name must match the embedded resource name exactly: the default namespace,
                // then the folder path, then the file name. If it does not match, the stream is
                // null, the Bitmap constructor throws, and the catch returns null, so the picture
                // box shows no image.
                Stream imgStream = my_assmbly.GetManifestResourceStream( iconName );
                // The stream is not disposed because a Bitmap built from a stream needs that
                // stream for as long as the Bitmap exists. Each call builds a new Bitmap.
                src = new System.Drawing.Bitmap(imgStream);
            }
            catch
            {
                // Any failure is logged at level 3 and swallowed, so the caller gets null, not an
                // exception.
                DebugOutput.WriteLine("LEDMPopupAlertOCV:CheckerSpotStatusIconMapper     Error accessing resource image", 3);
            }

            DebugOutput.WriteLine("LEDMPopupAlertOCV() CheckerSpotStatusIconMapper <<", 3);
            // The caller owns the returned Bitmap. It goes straight into a PictureBox.
            return src;
        }   // CheckerSpotStatusIconMapper

        // ================================
        // Launch the default web browser to display the web page
        private void LaunchURL( String deviceAddress, String pageURL )
        {
            // The device address is used only as a guard. If either value is null, nothing opens
            // and nothing is logged.
            if ( deviceAddress == null || pageURL == null )
            {
                // Both link handlers pass _info.DevAddress, so a missing device address blocks
                // both pages.
                return;
            }

            // The page address goes inside double quotes as the only argument to the external
            // opener.
            try
            {
                // The page is opened by the desktop's opener (xdg-open; Mono's shell starts none for
                // an address). Any failure is caught and logged, so a bad URL never reaches the caller.
                Process.Start("xdg-open", "\"" + pageURL + "\"");
            }
            catch (Exception e)
            {
                // The failing page and the exception message are written to the debug log.
                DebugOutput.WriteLine("Exception launching a web page - {0} - {1}", 1, pageURL, e.Message );
            }

        }	// LaunchURL
        // Click Event Handlers

        // ---------------------------------
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing with X during ocvInit reports Close. The close button changes ocvInit to
            // ocvAcknowledge before calling Close, so this branch does not see that case.
            if ( AlertCallbackState == AlertState.ocvInit )
            {
                // User clicked X, and close popup without having to wait for Close button enabled
                AlertCallbackState = AlertState.Close;
            }

            // The owner is notified on every close, whichever way the form was closed. The state
            // must already be final at this point.
            FirePopupCallBackEvent(this);

            // The base call raises the Closing event only after the owner's callback has run, so
            // Closing handlers see the final state.
            base.OnClosing(e);
        }	// OnClosing

        // ---------------------------------
        private void ocvFormButtonClose_Click(object sender, System.EventArgs e)
        {
            // Both Decline and Close route here. Only the state mapping differs.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocv_btn_close_Click >>", 3);

            // Only ocvInit and ocvCancel are remapped. Acknowledge and Close pass through
            // unchanged.
            if ( AlertCallbackState == AlertState.ocvInit )
            {
                // Example: Decline on the initial screen turns ocvInit into ocvAcknowledge, and
                // OnClosing then reports ocvAcknowledge.
                AlertCallbackState = AlertState.ocvAcknowledge;
            }
            else if ( AlertCallbackState == AlertState.ocvCancel )
            {
                // Example: after a cancel the state is ocvCancel. The button turns it into Close,
                // and OnClosing reports Close.
                AlertCallbackState = AlertState.Close;
            }

            // Close runs OnClosing, which fires the callback with the state set just above.
            Close();

            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocv_btn_close_Click <<", 3);
        }	// ocvFormButtonClose_Click

        // ---------------------------------
        private void ocvMessageButton_Click(object sender, System.EventArgs e)
        {
            // Reached both from the authenticate button and, through ocvStatusButtonError_Click,
            // from the retry button.
            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvMessageButton_Click >>", 3);

            // The form stays open here. The owner reacts to ocvAuthenticate and is expected to
            // drive the wait, result or error screens.
            AlertCallbackState = AlertState.ocvAuthenticate;
            // The callback runs while the form stays open, and the state remains ocvAuthenticate
            // until the owner calls a screen method.
            FirePopupCallBackEvent(this);

            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvMessageButton_Click <<", 3);
        }	// ocvMessageButton_Click

        // ---------------------------------
        private void ocvStatusButtonError_Click(object sender, System.EventArgs e)
        {
            // Retrying from the error screen is the same request as the first authenticate click.
            ocvMessageButton_Click(sender, e);
        }	// ocvStatusButtonError_Click

        // ---------------------------------
        private void ocvLinkLabelIBA_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvLinkLabelIBA_LinkClicked >>", 3);
            // A preference value overrides the download page. When it is absent, the built-in
            // address is used.
            String IbaUrl = (String) Com.HP.App.HPTools.Preferences.GetValue( "IBAppUrl" );

            // Only a missing (null) preference selects the built-in page.
            if ( IbaUrl == null )
            {
                IbaUrl = "www.vendor.example/go/tonercheck";
            }
            // LaunchURL opens nothing when the device address or page is null.
            LaunchURL(_info.DevAddress, IbaUrl );

            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvLinkLabelIBA_LinkClicked <<", 3);
        }	// ocvLinkLabelIBA_LinkClicked

        // ---------------------------------
        private void ocvLinkLabelPrivacy_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the privacy dialog and disables the form. A cancel on the initial screen
            // closes the dialog through CancelOCVRequest.
            DisplayInfoPrivacy();
        }	// ocvLinkLabelPrivacy_LinkClicked

        // ---------------------------------
        private void ocvStatusLabelStatus_Click(object sender, System.EventArgs e)
        {

        }	// ocvStatusLabelStatus_Click

        // ---------------------------------
        private void ocvBottomMessageLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvBottomMessageLabel_LinkClicked >>", 3);
            // A preference value overrides the fraud-report page. When it is absent, the built-in
            // address is used.
            String IbaUrl = (String) Com.HP.App.HPTools.Preferences.GetValue( "OcvReportFraudURL" );

            if ( IbaUrl == null )
            {
                IbaUrl = "www.vendor.example/go/anticounterfeit";
            }
            // Reached only when the bottom label has a link area, which only the risks screen
            // sets.
            LaunchURL(_info.DevAddress, IbaUrl );

            DebugOutput.WriteLine("LEDMPopupAlertOCV() ocvBottomMessageLabel_LinkClicked <<", 3);
        }	// ocvBottomMessageLabel_LinkClicked
        #region Windows Form Designer generated code

        /// <summary>
        /// The designer container. Only the two image lists are created with it, so Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;	// Required designer variable.

        private System.Windows.Forms.ColumnHeader Status;
        private System.Windows.Forms.ColumnHeader Model;
        private System.Windows.Forms.ImageList _imgList;
        private System.Windows.Forms.ImageList _imgList32;
        private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
        private System.Windows.Forms.ToolBarButton toolBarButtonSpacer1;
        private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
        private System.Windows.Forms.PictureBox ocvPictureBottom;
        private System.Windows.Forms.Label ocvLogoLabel1;
        private System.Windows.Forms.Panel ocvLogoPanel;
        private System.Windows.Forms.Label ocvLogoLabel2;
        private System.Windows.Forms.Label ocvStatusLabelDescription;
        private System.Windows.Forms.Label ocvStatusLabelStatus;
        private System.Windows.Forms.Panel ocvStatusPanelModel;
        private System.Windows.Forms.Label ocvStatusLabelCartridgeYellow;
        private System.Windows.Forms.Label ocvStatusLabelCartridgeMagenta;
        private System.Windows.Forms.Label ocvStatusLabelCartridgeCyan;
        private System.Windows.Forms.Label ocvStatusLabelCartridgeBlack;
        private System.Windows.Forms.TextBox ocvStatusTextBoxModel;
        private System.Windows.Forms.PictureBox ocvStatusPictureBlack;
        private System.Windows.Forms.PictureBox ocvStatusPictureYellow;
        private System.Windows.Forms.PictureBox ocvStatusPictureMagenta;
        private System.Windows.Forms.PictureBox ocvStatusPictureCyan;
        private System.Windows.Forms.Label ocvStatusLabelYellow;
        private System.Windows.Forms.Label ocvStatusLabelMagenta;
        private System.Windows.Forms.Label ocvStatusLabelCyan;
        private System.Windows.Forms.Label ocvStatusLabelBlack;
        private System.Windows.Forms.PictureBox ocvStatusPictureCartridgeYellow;
        private System.Windows.Forms.PictureBox ocvStatusPictureCartridgeMagenta;
        private System.Windows.Forms.PictureBox ocvStatusPictureCartridgeCyan;
        private System.Windows.Forms.PictureBox ocvStatusPictureCartridgeBlack;
        private System.Windows.Forms.Panel ocvErrorPanel;
        private System.Windows.Forms.Label ocvStatusLabelError;
        /// <summary>
        /// Holds the heading and sub-heading labels. The error screen moves it to Y = 48, and the
        /// result screens move it back.
        /// </summary>
        private System.Windows.Forms.Panel ocvHeaderPanel;
        /// <summary>
        /// Shows the response HTML on result screens. The designer turns off drag-and-drop and
        /// browser shortcuts.
        /// </summary>
        private System.Windows.Forms.WebBrowser ocvWebBrowser;
        private System.Windows.Forms.Label ocvSubHeaderLabel;
        private System.Windows.Forms.Label ocvHeaderLabel;
        /// <summary>
        /// Top row: model, description and status headings. Bottom row: the model, cartridge and
        /// state sub-tables, left to right.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ocvStatusTLP;
        private System.Windows.Forms.TableLayoutPanel ocvStatusModelTLP;
        /// <summary>
        /// Four rows (black, cyan, magenta, yellow), each with a picture in column 0 and a label in
        /// column 1.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ocvStatusCartridgeTLP;
        /// <summary>
        /// Same four-row layout as the cartridge table, holding the result icon and text for each
        /// colour.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ocvStatusStateTLP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Reads Decline on the initial screen and Close on the result and error screens. The state
        /// mapping in its click handler depends on which screen is up.
        /// </summary>
        private System.Windows.Forms.Button ocvFormButtonClose;
        /// <summary>
        /// Sits in the same table as the close button and opens the download page when clicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel ocvLinkLabelIBA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Shown only on the error screen, and it acts like the authenticate button.
        /// </summary>
        private System.Windows.Forms.Button ocvStatusButtonError;
        private System.Windows.Forms.Label ocvStatusLabelModel;
        private Panel ocvMessagePanel;
        private TableLayoutPanel ocvMessageBtnTLP;
        private Button ocvMessageButton;
        private LinkLabel ocvLinkLabelPrivacy;
        /// <summary>
        /// Plain text on most screens. On the risks screen it carries the fraud-report link.
        /// </summary>
        private LinkLabel ocvBottomMessageLabel;
        private Label ocvMessageLabel;

        // ---------------------------------
        public LEDMPopupAlertOCV()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }	// LEDMPopupAlertOCV

        // ---------------------------------
        protected override void Dispose(bool disposing)
        {
            // The container owns the image lists created with it in InitializeComponent, so they
            // are disposed here.
            if (disposing && (components != null))
            {
                // Only releases components added to the container. Controls on the form are
                // released by base.Dispose.
                components.Dispose();
            }
            // Runs whether or not the container exists, so the form's own resources are always
            // released.
            base.Dispose(disposing);
        }	// Dispose

        // ---------------------------------
        // NOTE: Modifications to the code inside this method may cause a loss of designer support.
        // If this happens, refactor the code or use the Windows Forms Designer
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDMPopupAlertOCV));
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.Model = new System.Windows.Forms.ColumnHeader();
            this._imgList = new System.Windows.Forms.ImageList(this.components);
            this._imgList32 = new System.Windows.Forms.ImageList(this.components);
            this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSpacer1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
            this.ocvHeaderPanel = new System.Windows.Forms.Panel();
            this.ocvSubHeaderLabel = new System.Windows.Forms.Label();
            this.ocvHeaderLabel = new System.Windows.Forms.Label();
            this.ocvBottomMessageLabel = new System.Windows.Forms.LinkLabel();
            this.ocvMessagePanel = new System.Windows.Forms.Panel();
            this.ocvMessageLabel = new System.Windows.Forms.Label();
            this.ocvMessageBtnTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ocvMessageButton = new System.Windows.Forms.Button();
            this.ocvLinkLabelPrivacy = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ocvFormButtonClose = new System.Windows.Forms.Button();
            this.ocvLinkLabelIBA = new System.Windows.Forms.LinkLabel();
            this.ocvWebBrowser = new System.Windows.Forms.WebBrowser();
            this.ocvStatusTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ocvStatusLabelStatus = new System.Windows.Forms.Label();
            this.ocvStatusModelTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ocvStatusPanelModel = new System.Windows.Forms.Panel();
            this.ocvStatusTextBoxModel = new System.Windows.Forms.TextBox();
            this.ocvStatusCartridgeTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ocvStatusPictureCartridgeYellow = new System.Windows.Forms.PictureBox();
            this.ocvStatusPictureCartridgeBlack = new System.Windows.Forms.PictureBox();
            this.ocvStatusPictureCartridgeMagenta = new System.Windows.Forms.PictureBox();
            this.ocvStatusPictureCartridgeCyan = new System.Windows.Forms.PictureBox();
            this.ocvStatusLabelCartridgeYellow = new System.Windows.Forms.Label();
            this.ocvStatusLabelCartridgeBlack = new System.Windows.Forms.Label();
            this.ocvStatusLabelCartridgeMagenta = new System.Windows.Forms.Label();
            this.ocvStatusLabelCartridgeCyan = new System.Windows.Forms.Label();
            this.ocvStatusStateTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ocvStatusLabelYellow = new System.Windows.Forms.Label();
            this.ocvStatusPictureBlack = new System.Windows.Forms.PictureBox();
            this.ocvStatusPictureYellow = new System.Windows.Forms.PictureBox();
            this.ocvStatusLabelMagenta = new System.Windows.Forms.Label();
            this.ocvStatusPictureCyan = new System.Windows.Forms.PictureBox();
            this.ocvStatusLabelBlack = new System.Windows.Forms.Label();
            this.ocvStatusPictureMagenta = new System.Windows.Forms.PictureBox();
            this.ocvStatusLabelCyan = new System.Windows.Forms.Label();
            this.ocvStatusLabelDescription = new System.Windows.Forms.Label();
            this.ocvStatusLabelModel = new System.Windows.Forms.Label();
            this.ocvPictureBottom = new System.Windows.Forms.PictureBox();
            this.ocvLogoPanel = new System.Windows.Forms.Panel();
            this.ocvLogoLabel2 = new System.Windows.Forms.Label();
            this.ocvLogoLabel1 = new System.Windows.Forms.Label();
            this.ocvErrorPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ocvStatusButtonError = new System.Windows.Forms.Button();
            this.ocvStatusLabelError = new System.Windows.Forms.Label();
            this.ocvHeaderPanel.SuspendLayout();
            this.ocvMessagePanel.SuspendLayout();
            this.ocvMessageBtnTLP.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ocvStatusTLP.SuspendLayout();
            this.ocvStatusModelTLP.SuspendLayout();
            this.ocvStatusCartridgeTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeMagenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeCyan)).BeginInit();
            this.ocvStatusStateTLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCyan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureMagenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvPictureBottom)).BeginInit();
            this.ocvLogoPanel.SuspendLayout();
            this.ocvErrorPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Status
            // 
            resources.ApplyResources(this.Status, "Status");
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
            // ocvHeaderPanel
            // 
            this.ocvHeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.ocvHeaderPanel.Controls.Add(this.ocvSubHeaderLabel);
            this.ocvHeaderPanel.Controls.Add(this.ocvHeaderLabel);
            resources.ApplyResources(this.ocvHeaderPanel, "ocvHeaderPanel");
            this.ocvHeaderPanel.Name = "ocvHeaderPanel";
            // 
            // ocvSubHeaderLabel
            // 
            resources.ApplyResources(this.ocvSubHeaderLabel, "ocvSubHeaderLabel");
            this.ocvSubHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.ocvSubHeaderLabel.Name = "ocvSubHeaderLabel";
            // 
            // ocvHeaderLabel
            // 
            resources.ApplyResources(this.ocvHeaderLabel, "ocvHeaderLabel");
            this.ocvHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.ocvHeaderLabel.Name = "ocvHeaderLabel";
            // 
            // ocvBottomMessageLabel
            // 
            this.ocvBottomMessageLabel.ActiveLinkColor = System.Drawing.Color.LawnGreen;
            this.ocvBottomMessageLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvBottomMessageLabel, "ocvBottomMessageLabel");
            this.ocvBottomMessageLabel.ForeColor = System.Drawing.Color.White;
            this.ocvBottomMessageLabel.LinkColor = System.Drawing.Color.LightSteelBlue;
            this.ocvBottomMessageLabel.Name = "ocvBottomMessageLabel";
            this.ocvBottomMessageLabel.TabStop = true;
            this.ocvBottomMessageLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ocvBottomMessageLabel_LinkClicked);
            // 
            // ocvMessagePanel
            // 
            this.ocvMessagePanel.BackColor = System.Drawing.Color.Transparent;
            this.ocvMessagePanel.Controls.Add(this.ocvMessageLabel);
            this.ocvMessagePanel.Controls.Add(this.ocvMessageBtnTLP);
            this.ocvMessagePanel.Controls.Add(this.ocvLinkLabelPrivacy);
            resources.ApplyResources(this.ocvMessagePanel, "ocvMessagePanel");
            this.ocvMessagePanel.Name = "ocvMessagePanel";
            // 
            // ocvMessageLabel
            // 
            this.ocvMessageLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvMessageLabel, "ocvMessageLabel");
            this.ocvMessageLabel.ForeColor = System.Drawing.Color.White;
            this.ocvMessageLabel.Name = "ocvMessageLabel";
            // 
            // ocvMessageBtnTLP
            // 
            this.ocvMessageBtnTLP.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvMessageBtnTLP, "ocvMessageBtnTLP");
            this.ocvMessageBtnTLP.Controls.Add(this.ocvMessageButton, 0, 0);
            this.ocvMessageBtnTLP.Name = "ocvMessageBtnTLP";
            // 
            // ocvMessageButton
            // 
            resources.ApplyResources(this.ocvMessageButton, "ocvMessageButton");
            this.ocvMessageButton.BackColor = System.Drawing.Color.Transparent;
            this.ocvMessageButton.BackgroundImage = global::Alerts.Properties.Resources.ocv_btn_authenticate;
            this.ocvMessageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ocvMessageButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ocvMessageButton.FlatAppearance.BorderSize = 0;
            this.ocvMessageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ocvMessageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ocvMessageButton.ForeColor = System.Drawing.Color.Black;
            this.ocvMessageButton.Name = "ocvMessageButton";
            this.ocvMessageButton.UseVisualStyleBackColor = false;
            this.ocvMessageButton.Click += new System.EventHandler(this.ocvMessageButton_Click);
            // 
            // ocvLinkLabelPrivacy
            // 
            this.ocvLinkLabelPrivacy.ActiveLinkColor = System.Drawing.Color.LawnGreen;
            this.ocvLinkLabelPrivacy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvLinkLabelPrivacy, "ocvLinkLabelPrivacy");
            this.ocvLinkLabelPrivacy.ForeColor = System.Drawing.Color.White;
            this.ocvLinkLabelPrivacy.LinkColor = System.Drawing.Color.LightSteelBlue;
            this.ocvLinkLabelPrivacy.Name = "ocvLinkLabelPrivacy";
            this.ocvLinkLabelPrivacy.UseCompatibleTextRendering = true;
            this.ocvLinkLabelPrivacy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ocvLinkLabelPrivacy_LinkClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ocvFormButtonClose, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ocvLinkLabelIBA, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ocvFormButtonClose
            // 
            resources.ApplyResources(this.ocvFormButtonClose, "ocvFormButtonClose");
            this.ocvFormButtonClose.BackColor = System.Drawing.Color.Black;
            this.ocvFormButtonClose.BackgroundImage = global::Alerts.Properties.Resources.ocv_btn_close;
            this.ocvFormButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ocvFormButtonClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ocvFormButtonClose.FlatAppearance.BorderSize = 0;
            this.ocvFormButtonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ocvFormButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.ocvFormButtonClose.ForeColor = System.Drawing.Color.White;
            this.ocvFormButtonClose.Name = "ocvFormButtonClose";
            this.ocvFormButtonClose.UseVisualStyleBackColor = false;
            this.ocvFormButtonClose.Click += new System.EventHandler(this.ocvFormButtonClose_Click);
            // 
            // ocvLinkLabelIBA
            // 
            this.ocvLinkLabelIBA.ActiveLinkColor = System.Drawing.Color.LawnGreen;
            resources.ApplyResources(this.ocvLinkLabelIBA, "ocvLinkLabelIBA");
            this.ocvLinkLabelIBA.BackColor = System.Drawing.Color.Transparent;
            this.ocvLinkLabelIBA.ForeColor = System.Drawing.Color.White;
            this.ocvLinkLabelIBA.LinkColor = System.Drawing.Color.LightSteelBlue;
            this.ocvLinkLabelIBA.Name = "ocvLinkLabelIBA";
            this.ocvLinkLabelIBA.UseCompatibleTextRendering = true;
            this.ocvLinkLabelIBA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ocvLinkLabelIBA_LinkClicked);
            // 
            // ocvWebBrowser
            // 
            this.ocvWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.ocvWebBrowser, "ocvWebBrowser");
            this.ocvWebBrowser.MinimumSize = new System.Drawing.Size(27, 25);
            this.ocvWebBrowser.Name = "ocvWebBrowser";
            this.ocvWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // ocvStatusTLP
            // 
            this.ocvStatusTLP.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusTLP.BackgroundImage = global::Alerts.Properties.Resources.ocv_status_back;
            resources.ApplyResources(this.ocvStatusTLP, "ocvStatusTLP");
            this.ocvStatusTLP.Controls.Add(this.ocvStatusLabelStatus, 2, 0);
            this.ocvStatusTLP.Controls.Add(this.ocvStatusModelTLP, 0, 1);
            this.ocvStatusTLP.Controls.Add(this.ocvStatusCartridgeTLP, 1, 1);
            this.ocvStatusTLP.Controls.Add(this.ocvStatusStateTLP, 2, 1);
            this.ocvStatusTLP.Controls.Add(this.ocvStatusLabelDescription, 1, 0);
            this.ocvStatusTLP.Controls.Add(this.ocvStatusLabelModel, 0, 0);
            this.ocvStatusTLP.Name = "ocvStatusTLP";
            // 
            // ocvStatusLabelStatus
            // 
            resources.ApplyResources(this.ocvStatusLabelStatus, "ocvStatusLabelStatus");
            this.ocvStatusLabelStatus.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelStatus.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelStatus.Name = "ocvStatusLabelStatus";
            this.ocvStatusLabelStatus.Click += new System.EventHandler(this.ocvStatusLabelStatus_Click);
            // 
            // ocvStatusModelTLP
            // 
            resources.ApplyResources(this.ocvStatusModelTLP, "ocvStatusModelTLP");
            this.ocvStatusModelTLP.BackColor = System.Drawing.Color.White;
            this.ocvStatusModelTLP.Controls.Add(this.ocvStatusPanelModel, 0, 0);
            this.ocvStatusModelTLP.Controls.Add(this.ocvStatusTextBoxModel, 0, 1);
            this.ocvStatusModelTLP.Name = "ocvStatusModelTLP";
            // 
            // ocvStatusPanelModel
            // 
            resources.ApplyResources(this.ocvStatusPanelModel, "ocvStatusPanelModel");
            this.ocvStatusPanelModel.Name = "ocvStatusPanelModel";
            // 
            // ocvStatusTextBoxModel
            // 
            resources.ApplyResources(this.ocvStatusTextBoxModel, "ocvStatusTextBoxModel");
            this.ocvStatusTextBoxModel.BackColor = System.Drawing.Color.White;
            this.ocvStatusTextBoxModel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ocvStatusTextBoxModel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ocvStatusTextBoxModel.Name = "ocvStatusTextBoxModel";
            this.ocvStatusTextBoxModel.ReadOnly = true;
            this.ocvStatusTextBoxModel.TabStop = false;
            // 
            // ocvStatusCartridgeTLP
            // 
            this.ocvStatusCartridgeTLP.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvStatusCartridgeTLP, "ocvStatusCartridgeTLP");
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusPictureCartridgeYellow, 0, 3);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusPictureCartridgeBlack, 0, 0);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusPictureCartridgeMagenta, 0, 2);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusPictureCartridgeCyan, 0, 1);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusLabelCartridgeYellow, 1, 3);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusLabelCartridgeBlack, 1, 0);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusLabelCartridgeMagenta, 1, 2);
            this.ocvStatusCartridgeTLP.Controls.Add(this.ocvStatusLabelCartridgeCyan, 1, 1);
            this.ocvStatusCartridgeTLP.Name = "ocvStatusCartridgeTLP";
            // 
            // ocvStatusPictureCartridgeYellow
            // 
            resources.ApplyResources(this.ocvStatusPictureCartridgeYellow, "ocvStatusPictureCartridgeYellow");
            this.ocvStatusPictureCartridgeYellow.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureCartridgeYellow.Name = "ocvStatusPictureCartridgeYellow";
            this.ocvStatusPictureCartridgeYellow.TabStop = false;
            // 
            // ocvStatusPictureCartridgeBlack
            // 
            resources.ApplyResources(this.ocvStatusPictureCartridgeBlack, "ocvStatusPictureCartridgeBlack");
            this.ocvStatusPictureCartridgeBlack.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureCartridgeBlack.Name = "ocvStatusPictureCartridgeBlack";
            this.ocvStatusPictureCartridgeBlack.TabStop = false;
            // 
            // ocvStatusPictureCartridgeMagenta
            // 
            resources.ApplyResources(this.ocvStatusPictureCartridgeMagenta, "ocvStatusPictureCartridgeMagenta");
            this.ocvStatusPictureCartridgeMagenta.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureCartridgeMagenta.Name = "ocvStatusPictureCartridgeMagenta";
            this.ocvStatusPictureCartridgeMagenta.TabStop = false;
            // 
            // ocvStatusPictureCartridgeCyan
            // 
            resources.ApplyResources(this.ocvStatusPictureCartridgeCyan, "ocvStatusPictureCartridgeCyan");
            this.ocvStatusPictureCartridgeCyan.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureCartridgeCyan.Name = "ocvStatusPictureCartridgeCyan";
            this.ocvStatusPictureCartridgeCyan.TabStop = false;
            // 
            // ocvStatusLabelCartridgeYellow
            // 
            resources.ApplyResources(this.ocvStatusLabelCartridgeYellow, "ocvStatusLabelCartridgeYellow");
            this.ocvStatusLabelCartridgeYellow.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelCartridgeYellow.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelCartridgeYellow.Name = "ocvStatusLabelCartridgeYellow";
            // 
            // ocvStatusLabelCartridgeBlack
            // 
            resources.ApplyResources(this.ocvStatusLabelCartridgeBlack, "ocvStatusLabelCartridgeBlack");
            this.ocvStatusLabelCartridgeBlack.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelCartridgeBlack.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelCartridgeBlack.Name = "ocvStatusLabelCartridgeBlack";
            // 
            // ocvStatusLabelCartridgeMagenta
            // 
            resources.ApplyResources(this.ocvStatusLabelCartridgeMagenta, "ocvStatusLabelCartridgeMagenta");
            this.ocvStatusLabelCartridgeMagenta.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelCartridgeMagenta.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelCartridgeMagenta.Name = "ocvStatusLabelCartridgeMagenta";
            // 
            // ocvStatusLabelCartridgeCyan
            // 
            resources.ApplyResources(this.ocvStatusLabelCartridgeCyan, "ocvStatusLabelCartridgeCyan");
            this.ocvStatusLabelCartridgeCyan.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelCartridgeCyan.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelCartridgeCyan.Name = "ocvStatusLabelCartridgeCyan";
            // 
            // ocvStatusStateTLP
            // 
            resources.ApplyResources(this.ocvStatusStateTLP, "ocvStatusStateTLP");
            this.ocvStatusStateTLP.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusLabelYellow, 1, 3);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusPictureBlack, 0, 0);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusPictureYellow, 0, 3);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusLabelMagenta, 1, 2);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusPictureCyan, 0, 1);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusLabelBlack, 1, 0);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusPictureMagenta, 0, 2);
            this.ocvStatusStateTLP.Controls.Add(this.ocvStatusLabelCyan, 1, 1);
            this.ocvStatusStateTLP.Name = "ocvStatusStateTLP";
            // 
            // ocvStatusLabelYellow
            // 
            resources.ApplyResources(this.ocvStatusLabelYellow, "ocvStatusLabelYellow");
            this.ocvStatusLabelYellow.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelYellow.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelYellow.Name = "ocvStatusLabelYellow";
            // 
            // ocvStatusPictureBlack
            // 
            resources.ApplyResources(this.ocvStatusPictureBlack, "ocvStatusPictureBlack");
            this.ocvStatusPictureBlack.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureBlack.Image = global::Alerts.Properties.Resources.ocv_status_alert;
            this.ocvStatusPictureBlack.Name = "ocvStatusPictureBlack";
            this.ocvStatusPictureBlack.TabStop = false;
            // 
            // ocvStatusPictureYellow
            // 
            resources.ApplyResources(this.ocvStatusPictureYellow, "ocvStatusPictureYellow");
            this.ocvStatusPictureYellow.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureYellow.Image = global::Alerts.Properties.Resources.ocv_status_alert;
            this.ocvStatusPictureYellow.Name = "ocvStatusPictureYellow";
            this.ocvStatusPictureYellow.TabStop = false;
            // 
            // ocvStatusLabelMagenta
            // 
            resources.ApplyResources(this.ocvStatusLabelMagenta, "ocvStatusLabelMagenta");
            this.ocvStatusLabelMagenta.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelMagenta.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelMagenta.Name = "ocvStatusLabelMagenta";
            // 
            // ocvStatusPictureCyan
            // 
            resources.ApplyResources(this.ocvStatusPictureCyan, "ocvStatusPictureCyan");
            this.ocvStatusPictureCyan.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureCyan.Image = global::Alerts.Properties.Resources.ocv_status_alert;
            this.ocvStatusPictureCyan.Name = "ocvStatusPictureCyan";
            this.ocvStatusPictureCyan.TabStop = false;
            // 
            // ocvStatusLabelBlack
            // 
            resources.ApplyResources(this.ocvStatusLabelBlack, "ocvStatusLabelBlack");
            this.ocvStatusLabelBlack.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelBlack.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelBlack.Name = "ocvStatusLabelBlack";
            // 
            // ocvStatusPictureMagenta
            // 
            resources.ApplyResources(this.ocvStatusPictureMagenta, "ocvStatusPictureMagenta");
            this.ocvStatusPictureMagenta.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusPictureMagenta.Image = global::Alerts.Properties.Resources.ocv_status_alert;
            this.ocvStatusPictureMagenta.Name = "ocvStatusPictureMagenta";
            this.ocvStatusPictureMagenta.TabStop = false;
            // 
            // ocvStatusLabelCyan
            // 
            resources.ApplyResources(this.ocvStatusLabelCyan, "ocvStatusLabelCyan");
            this.ocvStatusLabelCyan.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelCyan.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelCyan.Name = "ocvStatusLabelCyan";
            // 
            // ocvStatusLabelDescription
            // 
            resources.ApplyResources(this.ocvStatusLabelDescription, "ocvStatusLabelDescription");
            this.ocvStatusLabelDescription.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelDescription.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelDescription.Name = "ocvStatusLabelDescription";
            // 
            // ocvStatusLabelModel
            // 
            resources.ApplyResources(this.ocvStatusLabelModel, "ocvStatusLabelModel");
            this.ocvStatusLabelModel.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelModel.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelModel.Name = "ocvStatusLabelModel";
            // 
            // ocvPictureBottom
            // 
            resources.ApplyResources(this.ocvPictureBottom, "ocvPictureBottom");
            this.ocvPictureBottom.Name = "ocvPictureBottom";
            this.ocvPictureBottom.TabStop = false;
            // 
            // ocvLogoPanel
            // 
            this.ocvLogoPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvLogoPanel, "ocvLogoPanel");
            this.ocvLogoPanel.Controls.Add(this.ocvLogoLabel2);
            this.ocvLogoPanel.Controls.Add(this.ocvLogoLabel1);
            this.ocvLogoPanel.Name = "ocvLogoPanel";
            // 
            // ocvLogoLabel2
            // 
            this.ocvLogoLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ocvLogoLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.ocvLogoLabel2, "ocvLogoLabel2");
            this.ocvLogoLabel2.ForeColor = System.Drawing.Color.White;
            this.ocvLogoLabel2.Name = "ocvLogoLabel2";
            // 
            // ocvLogoLabel1
            // 
            this.ocvLogoLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ocvLogoLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.ocvLogoLabel1, "ocvLogoLabel1");
            this.ocvLogoLabel1.ForeColor = System.Drawing.Color.White;
            this.ocvLogoLabel1.Name = "ocvLogoLabel1";
            // 
            // ocvErrorPanel
            // 
            this.ocvErrorPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ocvErrorPanel, "ocvErrorPanel");
            this.ocvErrorPanel.Controls.Add(this.tableLayoutPanel2);
            this.ocvErrorPanel.Controls.Add(this.ocvStatusLabelError);
            this.ocvErrorPanel.ForeColor = System.Drawing.Color.Transparent;
            this.ocvErrorPanel.Name = "ocvErrorPanel";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.ocvStatusButtonError, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ocvStatusButtonError
            // 
            resources.ApplyResources(this.ocvStatusButtonError, "ocvStatusButtonError");
            this.ocvStatusButtonError.BackColor = System.Drawing.Color.Gainsboro;
            this.ocvStatusButtonError.BackgroundImage = global::Alerts.Properties.Resources.ocv_btn_authenticate;
            this.ocvStatusButtonError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ocvStatusButtonError.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.ocvStatusButtonError.FlatAppearance.BorderSize = 0;
            this.ocvStatusButtonError.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.ocvStatusButtonError.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.ocvStatusButtonError.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusButtonError.Name = "ocvStatusButtonError";
            this.ocvStatusButtonError.UseVisualStyleBackColor = false;
            this.ocvStatusButtonError.Click += new System.EventHandler(this.ocvStatusButtonError_Click);
            // 
            // ocvStatusLabelError
            // 
            resources.ApplyResources(this.ocvStatusLabelError, "ocvStatusLabelError");
            this.ocvStatusLabelError.BackColor = System.Drawing.Color.Transparent;
            this.ocvStatusLabelError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocvStatusLabelError.ForeColor = System.Drawing.Color.Black;
            this.ocvStatusLabelError.Name = "ocvStatusLabelError";
            // 
            // LEDMPopupAlertOCV
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::Alerts.Properties.Resources.ocv_form_background;
            this.Controls.Add(this.ocvHeaderPanel);
            this.Controls.Add(this.ocvBottomMessageLabel);
            this.Controls.Add(this.ocvMessagePanel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ocvStatusTLP);
            this.Controls.Add(this.ocvPictureBottom);
            this.Controls.Add(this.ocvWebBrowser);
            this.Controls.Add(this.ocvLogoPanel);
            this.Controls.Add(this.ocvErrorPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LEDMPopupAlertOCV";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LEDMPopupAlertOCV_Paint);
            this.ocvHeaderPanel.ResumeLayout(false);
            this.ocvMessagePanel.ResumeLayout(false);
            this.ocvMessageBtnTLP.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ocvStatusTLP.ResumeLayout(false);
            this.ocvStatusTLP.PerformLayout();
            this.ocvStatusModelTLP.ResumeLayout(false);
            this.ocvStatusModelTLP.PerformLayout();
            this.ocvStatusCartridgeTLP.ResumeLayout(false);
            this.ocvStatusCartridgeTLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeMagenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCartridgeCyan)).EndInit();
            this.ocvStatusStateTLP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureCyan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvStatusPictureMagenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocvPictureBottom)).EndInit();
            this.ocvLogoPanel.ResumeLayout(false);
            this.ocvErrorPanel.ResumeLayout(false);
            this.ocvErrorPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }	// InitializeComponent
        #endregion
    }	// LEDMPopupAlertOCV
}	// Alerts
