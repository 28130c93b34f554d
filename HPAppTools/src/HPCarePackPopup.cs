/*
 * Shows a fixed-size dialog that asks the user before looking up online offers for a device, then
 * fetches those offers and lets the user page through them. The caller sets DfARequestTicket,
 * Device and OfferType before the form loads, and the Load handler fills every label from the
 * device's localized StringFactory. Clicking OK shows a wait window, blocks closing and queues
 * DoRequestResponse on the thread pool. That worker gets a response from HPCSAT or from a test
 * file, and ProcessDfaResponse parses it into a metrics XmlDocument plus a list of Hashtable
 * offers, downloading any images along the way. ProcessOffers then runs on the UI thread through
 * Invoke and shows a no-offers message, an error, or the first offer. From there the Next and Last
 * buttons move _currentOfferIndex, each displayed offer and each link click writes a timestamp
 * into the metrics document, and Cancel posts that document.
 */
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using HPDebug = Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// This class displays a popup UI containing online offers.  This
    /// class relies on help behind the scenes to do the calling to a 
    /// proxy server which handles the requests and responses to/from 
    /// HP's servers.  We also have a web form (using HPCSAT.cc and 
    /// HPCSAT.h) which is called to get status messages to send with
    /// the metrics request.
    /// </summary>
    public class HPCarePackPopup : System.Windows.Forms.Form
    {
        #region Shortened namespaces for XML parsing
        /// <summary>
        /// These five URIs are bound to the prefixes dfa, xdm, dd, events and wsa in
        /// ProcessDfaResponse, and every XPath query in this class uses those prefixes, so a
        /// changed URI makes the matching queries return nothing.
        /// </summary>
        private static readonly string DfaNameSpace = "http://www.hp.com/schemas/imaging/con/dfa/2006/12/22";
	    private static readonly string XdmNameSpace = "http://www.hp.com/schemas/imaging/con/xdm/1.1/";
	    private static readonly string DDNameSpace = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";
        private static readonly string EventsNameSpace = "http://www.hp.com/schemas/imaging/con/events/2007/07/09";
	    private static readonly string WsaNameSpace = "http://www.w3.org/2005/08/addressing";
        #endregion

        #region Private and protected data members
        /// <summary>
        /// Bound to ProcessOffers in the constructor, so the thread-pool worker in
        /// DoRequestResponse can hand the result display over to the UI thread with Invoke.
        /// </summary>
        private delegate void ProcessOffersCallback();
        private ProcessOffersCallback processOffers;
        /// <summary>
        /// Supplied by the caller through DfARequestTicket; GetDfaResponse sends its OuterXml, so
        /// this must be set before OK is clicked.
        /// </summary>
        private XmlDocument _dfaRequestTicket;
        /// <summary>
        /// Parsed response document created by ProcessDfaResponse. Each displayed offer writes its
        /// presentation time here and each link click writes an act-on time, and btnCancel_Click
        /// posts its text. It stays null until a non-empty response arrives, and every reader
        /// checks for null first.
        /// </summary>
        private XmlDocument _dfaMetricsTicket;
        /// <summary>
        /// Prefix table for _dfaMetricsTicket, created right after it in ProcessDfaResponse, so the
        /// two are set together.
        /// </summary>
        private XmlNamespaceManager _nsManager;
        /// <summary>
        /// Holds one Hashtable per offer, with keys offerID, titleText, headerText and
        /// descriptionText, plus optional hyperLinkDescription, hyperLinkURI and imageData.
        /// ProcessDfaResponse replaces the list on the worker thread.
        /// </summary>
        private ArrayList _offers;
        /// <summary>
        /// Zero-based position in _offers of the offer on screen, kept between 0 and _offers.Count
        /// - 1 by the Next and Last handlers.
        /// </summary>
        private int _currentOfferIndex;
        private ClientDevice _device;
        /// <summary>
        /// Outcome flags written by DoRequestResponse on the worker thread and read by
        /// ProcessOffers after Invoke; ProcessOffers checks no-offers before error.
        /// </summary>
        private bool _noOffersFound;
        private bool _errorOccurred;
        /// <summary>
        /// The code shown in the error message; it is only meaningful while _errorOccurred is true.
        /// </summary>
        private Int32 _returnCode;
        /// <summary>
        /// Wait window opened by btnOK_Click and closed as the first step of ProcessOffers.
        /// </summary>
        private DfAPleaseWait _plsWaitUI;
        /// <summary>
        /// Set once OK is clicked; after that, picOfferImage_Paint stops drawing the placeholder
        /// image.
        /// </summary>
        private bool _privacyMsgAccepted;
        private string _offerType;  // toolbox or carepack offer?
        /// <summary>
        /// True from the OK click until ProcessOffers runs; OnClosing refuses to close the form
        /// while it is set.
        /// </summary>
        private bool _searchingForOffers;
        #endregion

        #region Designer-created members
        private System.Windows.Forms.Panel pnlBottomSpacer;
		private OOVButton btnCancel;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.LinkLabel lnkWebOffer;
		private System.Windows.Forms.Label lblHPLogo;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblHeaderText;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Panel pnlToolbarSeparator;
		private OOVButton btnNextOffer;
		private OOVButton btnLastOffer;
		private System.ComponentModel.Container components = null;
		private OOVButton btnOK;
		private System.Windows.Forms.LinkLabel lnkViewDataLink;
		private System.Windows.Forms.LinkLabel lnkPrivacyStatementLink;
		private System.Windows.Forms.PictureBox picOfferImage;
		private System.Windows.Forms.Label lblRestrictions;
        private System.Windows.Forms.Label lblOfferCount;
        #endregion
        
        #region Construction/destruction
        public HPCarePackPopup()
		{
			InitializeComponent();
            // Created once here, so the Invoke call in DoRequestResponse always has a target.
            this.processOffers = new ProcessOffersCallback(ProcessOffers);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPCarePackPopup));
            this.pnlBottomSpacer = new System.Windows.Forms.Panel();
            this.lblRestrictions = new System.Windows.Forms.Label();
            this.lnkViewDataLink = new System.Windows.Forms.LinkLabel();
            this.lnkPrivacyStatementLink = new System.Windows.Forms.LinkLabel();
            this.btnOK = new OOVButton();
            this.btnNextOffer = new OOVButton();
            this.btnLastOffer = new OOVButton();
            this.btnCancel = new OOVButton();
            this.lnkWebOffer = new System.Windows.Forms.LinkLabel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHPLogo = new System.Windows.Forms.Label();
            this.lblHeaderText = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlToolbarSeparator = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.picOfferImage = new System.Windows.Forms.PictureBox();
            this.lblOfferCount = new System.Windows.Forms.Label();
            this.pnlBottomSpacer.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOfferImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomSpacer
            // 
            this.pnlBottomSpacer.BackColor = System.Drawing.Color.White;
            this.pnlBottomSpacer.Controls.Add(this.lblOfferCount);
            this.pnlBottomSpacer.Controls.Add(this.lblRestrictions);
            this.pnlBottomSpacer.Controls.Add(this.lnkViewDataLink);
            this.pnlBottomSpacer.Controls.Add(this.lnkPrivacyStatementLink);
            this.pnlBottomSpacer.Controls.Add(this.btnOK);
            this.pnlBottomSpacer.Controls.Add(this.btnNextOffer);
            this.pnlBottomSpacer.Controls.Add(this.btnLastOffer);
            this.pnlBottomSpacer.Controls.Add(this.btnCancel);
            this.pnlBottomSpacer.Controls.Add(this.lnkWebOffer);
            resources.ApplyResources(this.pnlBottomSpacer, "pnlBottomSpacer");
            this.pnlBottomSpacer.Name = "pnlBottomSpacer";
            // 
            // lblRestrictions
            // 
            resources.ApplyResources(this.lblRestrictions, "lblRestrictions");
            this.lblRestrictions.Name = "lblRestrictions";
            // 
            // lnkViewDataLink
            // 
            resources.ApplyResources(this.lnkViewDataLink, "lnkViewDataLink");
            this.lnkViewDataLink.Name = "lnkViewDataLink";
            this.lnkViewDataLink.TabStop = true;
            this.lnkViewDataLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewDataLink_LinkClicked);
            // 
            // lnkPrivacyStatementLink
            // 
            resources.ApplyResources(this.lnkPrivacyStatementLink, "lnkPrivacyStatementLink");
            this.lnkPrivacyStatementLink.Name = "lnkPrivacyStatementLink";
            this.lnkPrivacyStatementLink.TabStop = true;
            this.lnkPrivacyStatementLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPrivacyStatementLink_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNextOffer
            // 
            this.btnNextOffer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextOffer.BackColor = System.Drawing.Color.White;
            this.btnNextOffer.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnNextOffer, "btnNextOffer");
            this.btnNextOffer.ForeColor = System.Drawing.Color.White;
            this.btnNextOffer.Name = "btnNextOffer";
            this.btnNextOffer.UseVisualStyleBackColor = false;
            this.btnNextOffer.Click += new System.EventHandler(this.btnNextOffer_Click);
            // 
            // btnLastOffer
            // 
            this.btnLastOffer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastOffer.BackColor = System.Drawing.Color.White;
            this.btnLastOffer.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnLastOffer, "btnLastOffer");
            this.btnLastOffer.ForeColor = System.Drawing.Color.White;
            this.btnLastOffer.Name = "btnLastOffer";
            this.btnLastOffer.UseVisualStyleBackColor = false;
            this.btnLastOffer.Click += new System.EventHandler(this.btnLastOffer_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lnkWebOffer
            // 
            resources.ApplyResources(this.lnkWebOffer, "lnkWebOffer");
            this.lnkWebOffer.Name = "lnkWebOffer";
            this.lnkWebOffer.TabStop = true;
            this.lnkWebOffer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebOffer_LinkClicked);
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblHPLogo);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(0, 95, 153);
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblHPLogo
            // 
            this.lblHPLogo.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblHPLogo.BackColor = System.Drawing.Color.FromArgb(0, 95, 153);
            this.lblHPLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblHPLogo, "lblHPLogo");
            this.lblHPLogo.ForeColor = System.Drawing.Color.White;
            this.lblHPLogo.Name = "lblHPLogo";
            this.lblHPLogo.Click += new System.EventHandler(this.lblHPLogo_Click);
            // 
            // lblHeaderText
            // 
            this.lblHeaderText.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            resources.ApplyResources(this.lblHeaderText, "lblHeaderText");
            this.lblHeaderText.ForeColor = System.Drawing.Color.White;
            this.lblHeaderText.Name = "lblHeaderText";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlToolbarSeparator);
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.lblHeaderText);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlToolbarSeparator
            // 
            this.pnlToolbarSeparator.BackColor = System.Drawing.Color.FromArgb(72, 72, 72);
            resources.ApplyResources(this.pnlToolbarSeparator, "pnlToolbarSeparator");
            this.pnlToolbarSeparator.Name = "pnlToolbarSeparator";
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.lblDescription);
            this.pnlContent.Controls.Add(this.picOfferImage);
            this.pnlContent.Controls.Add(this.pnlBottomSpacer);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Name = "pnlContent";
            // 
            // picOfferImage
            // 
            resources.ApplyResources(this.picOfferImage, "picOfferImage");
            this.picOfferImage.Name = "picOfferImage";
            this.picOfferImage.TabStop = false;
            this.picOfferImage.Paint += new System.Windows.Forms.PaintEventHandler(this.picOfferImage_Paint);
            // 
            // lblOfferCount
            // 
            resources.ApplyResources(this.lblOfferCount, "lblOfferCount");
            this.lblOfferCount.Name = "lblOfferCount";
            // 
            // HPCarePackPopup
            // 
            this.AcceptButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HPCarePackPopup";
            this.Load += new System.EventHandler(this.HPCarePackPopup_Load);
            this.pnlBottomSpacer.ResumeLayout(false);
            this.pnlBottomSpacer.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOfferImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Write-only input. HPCarePackPopup_Load and DoRequestResponse dereference this, Device
        /// and OfferType directly, so the caller must set all three before showing the form.
        /// </summary>
        public XmlDocument DfARequestTicket
        {
            set { _dfaRequestTicket = value; }
        }
        /// <summary>
        /// ProcessDfaResponse also assigns this, overwriting whatever the caller set.
        /// </summary>
        public ArrayList Offers
        {
            set { _offers = value; }
        }
        /// <summary>
        /// The device's "ViewProcessor" entry supplies the StringFactory used for all localized
        /// text here. The device also provides ModelName for the description, PortName for logging,
        /// and the ProductPath and test-mode entries read by GetDfaResponse.
        /// </summary>
        public ClientDevice Device
        {
            set { _device = value; }
        }
        /// <summary>
        /// Compared with IDfAConstants.EVENT_TYPE_ENTITLEMENT to choose the window title, and with
        /// IDfAConstants.EVENT_TYPE_SUPPLY to filter offers in ProcessDfaResponse.
        /// </summary>
        public string OfferType
        {
            set { _offerType = value; }
        }
        #endregion

        #region Event handlers
        /// <summary>
		/// A click on the logo opens the company web site.
		/// </summary>
		private void lblHPLogo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// xdg-open passes the address to the desktop's default handler. If the launcher is
				// missing, an exception is raised, which is only written to the console.
				Process.Start("xdg-open", "http://www.vendor.example");
			}
			catch (Exception ex)
			{
				Console.WriteLine("-> HPCarePackPopup: problem launching HP web site: {0}", ex.Message);
			}
        }
        private void lnkViewDataLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Opens the personal-data viewer modally for the same device, so this form waits until
            // that viewer is closed.
            ViewPrivacyDataPopup privacyPopup = new ViewPrivacyDataPopup();
            privacyPopup.Device = _device;
            privacyPopup.ShowDialog();
		}
		private void lnkPrivacyStatementLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try 
			{
				// Same launch-and-log pattern as the logo click.
				Process.Start("xdg-open", "http://welcome.vendor.example/country/us/en/privacy.html");
			}
			catch ( Exception ex )
			{
                Console.WriteLine("-> HPCarePackPopup: problem launching HP web site: {0}", ex.Message);
			}
		}
		private void HPCarePackPopup_Load(object sender, System.EventArgs e)
		{
            // Resets both flags so the placeholder image is painted and the form can be closed
            // until the user starts a search.
            _privacyMsgAccepted = false;
            _searchingForOffers = false;
			// Navigation buttons, the web link and the offer counter stay hidden until
			// ProcessOffers has offers to show.
			btnLastOffer.Hide();
			btnNextOffer.Hide();
			lnkWebOffer.Hide();
            lblOfferCount.Hide();

            ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
            StringFactory stringFactory = viewProcessor.StringFactory;

            // Entitlement offers get the care-pack title; every other offer type gets the toolbox
            // title.
            if (_offerType.Equals(IDfAConstants.EVENT_TYPE_ENTITLEMENT))
            {
                Text = stringFactory.GetString("res_carepack_offer");
            }
            else
            {
                Text = stringFactory.GetString("res_toolbox_title");
            }
            lblTitle.Text = stringFactory.GetString("res_online_offers");
            lblHeaderText.Text = stringFactory.GetString("res_check_online_header");
            string productModel = _device.ModelName;
            // The description resource is a format string whose {0} receives the device's model
            // name.
            string descriptionText = String.Format(stringFactory.GetString("res_check_online_description"),
                                                    productModel);
            lblDescription.Text = descriptionText;
            lblRestrictions.Text = stringFactory.GetString("res_restrictions_apply");

            // add the hyperLink for the privacy statement
            string linkText = stringFactory.GetString("res_view_hp_privacy_policy");
            lnkPrivacyStatementLink.Text = linkText;
            // Registers one link covering the whole text, so a click anywhere on the label raises
            // LinkClicked.
            lnkPrivacyStatementLink.Links.Add(0, linkText.Length, linkText);
            
            // add the hyperLink for the view personal data sent to hp
            linkText = stringFactory.GetString("res_view_data_sent_to_hp");
            lnkViewDataLink.Text = linkText;
            lnkViewDataLink.Links.Add(0, linkText.Length, linkText);
            
            // OK and Cancel buttons
            btnOK.Text = stringFactory.GetString("res_OK");
            btnOK.AccessibleName = stringFactory.GetString("res_508_OK");
            btnCancel.Text = stringFactory.GetString("res_Cancel");
            btnCancel.AccessibleName = stringFactory.GetString("res_508_Cancel");

            // Passing false skips image sizing, because no offer image is loaded yet; only the
            // description height is measured.
            AdjustUISize( false );
        }
        private void picOfferImage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // see if they have viewed the privacy details
            if (_privacyMsgAccepted == false)
            {
                // Builds the placeholder image path under the RootDirectory preference.
                StringBuilder hpVsImageFile = new StringBuilder((string)Preferences.GetValue("RootDirectory"));
                hpVsImageFile.Append(Path.DirectorySeparatorChar + Path.Combine("resources", "images", "hp_tm_img.png"));
                // The file is read again on every repaint of the picture box, for as long as the
                // privacy message has not been accepted.
                Image vsImage = Image.FromFile(hpVsImageFile.ToString());
                Size imageSize = picOfferImage.Size;
                // The image is drawn at offset (7, 10) inside the picture box and scaled to the
                // box's current size, rather than drawn at its natural size.
                Rectangle imageRectangle = new Rectangle(7, 10, imageSize.Width, imageSize.Height);
                e.Graphics.DrawImage(vsImage, imageRectangle);
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Setting Cancel vetoes the close. While the worker thread runs, neither the Cancel
            // button nor the window frame can dismiss the form, until ProcessOffers clears the
            // flag.
            if (_searchingForOffers)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
        /// <summary>
        /// When a popup is displayed, we need to examine the length of the 
        /// various labels so that we consider wrapped lines.  This does both
        /// the label for the description and the image (if there is one). We
        /// do it once when the popuop is first displayed and each time an
        /// offer is displayed. This is necessary because the labels
        /// and images for the offer can vary widely in size.
        /// </summary>
        private void AdjustUISize(bool checkTextAndImage)
        {
            // Graphics from CreateGraphics is used only to measure text, and is disposed in the
            // finally block even if measuring throws.
            Graphics graphics = CreateGraphics();

            try
            {
                // Resize image if necessary.
                if (checkTextAndImage)
                {
                    if (pnlContent.Controls.Contains( picOfferImage ))
                    {
                        // Sizes the box to the image's natural pixel size plus padding. This reads
                        // picOfferImage.Image, so callers pass true only after DisplayImage has
                        // either loaded an image or removed the box from pnlContent.
                        picOfferImage.Width = picOfferImage.Padding.Left + picOfferImage.Image.Width + picOfferImage.Padding.Right;
                        picOfferImage.Height = picOfferImage.Padding.Top + picOfferImage.Image.Height + picOfferImage.Padding.Bottom;
                    }
                }

                // Description label.
                SizeF labelsize = new SizeF(lblDescription.Size.Width, 600);
                // Measures within the label's width and a height cap of 600, so the returned
                // height is the wrapped text height, at most 600.
                SizeF typedsize = graphics.MeasureString(lblDescription.Text, lblDescription.Font, labelsize);
                char[] seps = {'\n'};
                String[] lines = lblDescription.Text.Split(seps);
                float fHeight;
                // Worked example: a measured height of 45, three newline-separated lines and a
                // form Font.Height of 15 give 45 + (15 + 2) = 62. A single line gives 45 + 15 =
                // 60. Font here is the form's font, not the label's.
                if (lines.Length > 1)
                {
                    fHeight = typedsize.Height + (Font.Height + (lines.Length - 1));
                }
                else
                {
                    fHeight = typedsize.Height + Font.Height;
                }
                // Continuing the example, a 40-pixel label gives 62 - 40 + (2 * 15 + 1) = 53. That
                // amount is added to the form's current height, rather than setting an absolute
                // height.
                int deltaHeight = (Int32)fHeight - lblDescription.Size.Height + (2 * Font.Height + 1);
                
                // Resize form.
                Size = new Size( Size.Width, Size.Height + deltaHeight );
            }
            finally
            {
                graphics.Dispose();
            }
        }
        /// <summary>
        /// Posts the metrics ticket (if any) and closes the GUI when the user hits the Cancel button.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The metrics ticket exists only after a non-empty response was parsed. What gets
            // posted is its InnerText, the concatenated text content without markup.
            if (_dfaMetricsTicket != null)
            {
                HPDebug.DebugOutput.WriteLine("HPCarePackPopup.btnCancel_Click: posting metrics ticket: {0}", 
                                                (int)DEBUG_LEVEL.USER_ACTION, 
                                                _dfaMetricsTicket.InnerText);
                HPCSAT.CSAT_PostMetrics(_dfaMetricsTicket.InnerText);
            }
            // Close goes through OnClosing, which blocks it during a search; btnCancel is disabled
            // then anyway.
            Close();
        }
		/// <summary>
		/// User has pressed the "Next" button in the offer area. This
        /// means we can assume that since the next button was enabled
        /// at last offer (index == count) and the user clicked on next
        /// we are currently viewing an offer and now want the next one.
		/// </summary>
		private void btnNextOffer_Click(object sender, System.EventArgs e)
        {
            // Worked example with 3 offers: at index 1 the check is 2 <= 2, so the index moves to
            // 2 and Next is disabled. At index 2 the check is 3 <= 2, which fails, so the click
            // does nothing.
            if ((_currentOfferIndex+1) <= (_offers.Count - 1))
			{
				btnLastOffer.Enabled = true;
                _currentOfferIndex++;
				Hashtable offer = (Hashtable)_offers[_currentOfferIndex];
				lblTitle.Text = (string)offer["titleText"];
                lblHeaderText.Text = (string)offer["headerText"];
				lblDescription.Text = (string)offer["descriptionText"];
                // The link is rebuilt before DisplayImage and AdjustUISize, so its text and link
                // area match the new offer before the layout is recalculated.
                ReplaceLinkInformation(offer);
                DisplayImage(offer);
                if (_currentOfferIndex == _offers.Count-1)
                {
                    btnNextOffer.Enabled = false;
                }
                ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                StringFactory stringFactory = viewProcessor.StringFactory;
                // The count resource receives the one-based position as {0} and the total as {1}.
                string offerText = String.Format( stringFactory.GetString( "res_offer_count" ), _currentOfferIndex + 1, _offers.Count );
                lblOfferCount.Text = offerText;
                // Records when this offer was shown in the metrics ticket; showing it again
                // overwrites the earlier time.
                FillInPresentationTime((string)offer["offerID"]);
                AdjustUISize(true);
            }
		}
		private void btnLastOffer_Click(object sender, System.EventArgs e)
		{
            // Mirror of btnNextOffer_Click. At index 0 nothing happens, reaching 0 disables Last,
            // and any step back re-enables Next.
            if (_currentOfferIndex > 0)
            {
                btnNextOffer.Enabled = true;
                _currentOfferIndex--;
                Hashtable offer = (Hashtable)_offers[_currentOfferIndex];
                lblTitle.Text = (string)offer["titleText"];
                lblHeaderText.Text = (string)offer["headerText"];
                lblDescription.Text = (string)offer["descriptionText"];
                ReplaceLinkInformation(offer);
                DisplayImage(offer);
                if (_currentOfferIndex == 0)
                {
                    btnLastOffer.Enabled = false;
                }
                ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                StringFactory stringFactory = viewProcessor.StringFactory;
                string offerText = String.Format(stringFactory.GetString("res_offer_count"), _currentOfferIndex + 1, _offers.Count);
                lblOfferCount.Text = offerText;
                FillInPresentationTime((string)offer["offerID"]);
                AdjustUISize(true);
            }
		}
        /// <summary>
        /// Shows the offer's downloaded image if it decodes. Otherwise it takes the picture box out
        /// of pnlContent, so AdjustUISize skips image sizing and the box takes no room.
        /// </summary>
        private void DisplayImage( Hashtable offer )
        {
            if ( offer.Contains("imageData") == true )
            {
                byte[] imageBytes = (byte[])offer["imageData"];
                if ( imageBytes != null )
                {
                    try
                    {
                        // Image.FromStream throws ArgumentException for bytes that are not a
                        // recognized image format; that path logs, removes the box and returns.
                        picOfferImage.Image = Image.FromStream( new MemoryStream(imageBytes) );
                    }
                    catch( ArgumentException argEx )
                    {
                        HPDebug.DebugOutput.WriteLine("HPCarePackPopup:DisplayImage() - Could not display image data for offer ({0}): {1}",
                                                        (int)HPDebug.DEBUG_LEVEL.ERROR_MESSAGES,
                                                        offer["descriptionText"], argEx.Message);
                        pnlContent.Controls.Remove( picOfferImage );
                        return;
                    }
                    // An earlier offer without an image may have removed the box, so it is added
                    // back here when needed.
                    if ( pnlContent.Controls.Contains(picOfferImage) == false )
                    {
                        try
                        {
                            pnlContent.Controls.Add( picOfferImage );
                            // Brings the picture forward first and the description second, so the
                            // description ends on top of the panel's z-order.
                            this.picOfferImage.BringToFront();
                            this.lblDescription.BringToFront();
                        }
                        catch( ArgumentException argEx )
                        {
                            HPDebug.DebugOutput.WriteLine("HPCarePackPopup:DisplayImage() - Could not display image data for offer ({0}): {1}",
                                                            (int)HPDebug.DEBUG_LEVEL.ERROR_MESSAGES,
                                                            (string)offer["descriptionText"], argEx.Message);
                            
                            pnlContent.Controls.Remove(picOfferImage);
                        }
                    }
                }
                else
                {
                    // Removing a control that is not in the collection has no effect, so repeating
                    // these removals across offers does nothing.
                    pnlContent.Controls.Remove( picOfferImage );
                }
            }
            else
            {
                pnlContent.Controls.Remove( picOfferImage );
            }
		}
        /// <summary>
        /// Rebuilds the web link for a new offer. The handler is detached first and attached again
        /// at the end, so exactly one LinkClicked subscription remains.
        /// </summary>
        private void ReplaceLinkInformation( Hashtable offer )
        {
            lnkWebOffer.LinkClicked -= new LinkLabelLinkClickedEventHandler(lnkWebOffer_LinkClicked);
			if ( offer.Contains("hyperLinkDescription") )
			{
				lnkWebOffer.Text = (string)offer["hyperLinkDescription"];
			}
			else
			{
				// An offer without a link title gets an empty label.
				lnkWebOffer.Text = string.Empty;
			}
			if ( offer.Contains("hyperLinkURI") )
			{
				string hyperLinkURI = (string)offer["hyperLinkURI"];
                // LINK_INFO pairs the offer ID with the URI, so a click can record the act-on time
                // for that specific offer.
                LINK_INFO webLink = new LINK_INFO();
                webLink.OfferID = (string)offer["offerID"];
                webLink.Link = hyperLinkURI;
				// Keeps a single link entry: the old one is removed before a new one spanning the
				// whole new text is added, because lnkWebOffer_LinkClicked reads Links[0].
				if ( lnkWebOffer.Links.Count > 0 )
				{
					lnkWebOffer.Links.RemoveAt(0);
				}
				lnkWebOffer.Links.Add(0, lnkWebOffer.Text.Length, webLink );
			}
            lnkWebOffer.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkWebOffer_LinkClicked);
        }
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Disables the inputs so only one request is started, and it cannot be cancelled
            // partway through.
            btnOK.Enabled = false;
            btnCancel.Enabled = false;
            lnkViewDataLink.Enabled = false;
            lnkPrivacyStatementLink.Enabled = false;
            
            // show the "Please wait" display
            _plsWaitUI = new DfAPleaseWait();
            ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
            StringFactory stringFactory = viewProcessor.StringFactory;
            _plsWaitUI.Message = stringFactory.GetString("res_searching_for_offers");
            // Set before the worker is queued, so OnClosing already refuses to close once the
            // request starts.
            _searchingForOffers = true;
            _plsWaitUI.Show();

            // if we've presented the privacy statement, don't do this again until CSP restarted
            _privacyMsgAccepted = true;

            // Call ServerMessage in the proxy
            WaitCallback npw = new WaitCallback(DoRequestResponse);
            // DoRequestResponse runs on a thread-pool thread so the dialog stays responsive. It
            // does not touch controls itself; it ends by invoking ProcessOffers on the UI thread.
            ThreadPool.QueueUserWorkItem(npw);
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// Communicate with proxy to HP's server for offers
        /// </summary>
        private void DoRequestResponse(object obj)
        {
            // Both flags are cleared on every request, so an earlier outcome cannot carry over.
            _noOffersFound = false;    // reset 
            _errorOccurred = false;    // reset
            StringBuilder dfaResponseIXI = new StringBuilder();
            // A return of 0 means a response is ready to parse, IDfAConstants.MSG_NO_OFFER_FOUND
            // means the server had no offers, and any other value is reported as an error carrying
            // that code.
            Int32 overallReturnCode = GetDfaResponse(_dfaRequestTicket.OuterXml, ref dfaResponseIXI);
            if (overallReturnCode == 0)
            {
                try
                {
                    // A false result covers three cases: an empty response, a response carrying a
                    // delay-lookup policy, and a response whose offers were all filtered out.
                    if ( ProcessDfaResponse( dfaResponseIXI.ToString() ) == false )
                        _noOffersFound = true;
                }
                catch (Exception ex)
                {
                    HPDebug.DebugOutput.WriteLine("HPCarePackPopup.DoRequestResponse() response exception: {0}",
                                                   (int)DEBUG_LEVEL.ERROR_MESSAGES, ex.Message);
                    _errorOccurred = true;
                    // On this path overallReturnCode is 0, so a parse failure is shown with code
                    // 0.
                    _returnCode = overallReturnCode;
                }
            }
            else if (overallReturnCode == IDfAConstants.MSG_NO_OFFER_FOUND)
            {
                _noOffersFound = true;
            }
            else
            {
                _errorOccurred = true;
                _returnCode = overallReturnCode;
            }
            // When called from the thread pool, InvokeRequired is true and Invoke runs
            // ProcessOffers synchronously on the UI thread. The direct call covers a call made
            // from the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(this.processOffers);
            }
            else
            {
                this.ProcessOffers();
            }
        }
        /// <summary>
        /// The delegate calls this do UI updates to the form.
        /// </summary>
        private void ProcessOffers()
        {
            // Closes the wait window and lifts the close veto before anything else, so every
            // outcome leaves the form closable.
            _plsWaitUI.Close();
            _searchingForOffers = false;
            lblRestrictions.Hide();
            btnCancel.Enabled = true;

            // Outcomes are checked in this order: no offers, then error, then offers. The first
            // two replace the description text and relabel Cancel as OK for dismissing the dialog.
            if ( _noOffersFound )
            {
                ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                StringFactory stringFactory = viewProcessor.StringFactory;
                lblDescription.Text = stringFactory.GetString( "res_no_offers_available" );
                btnCancel.Text = stringFactory.GetString( "res_OK" );
                btnOK.Hide();
                lnkPrivacyStatementLink.Hide();
                lnkViewDataLink.Hide();
                pnlContent.Controls.Remove( picOfferImage );
            }
            else if ( _errorOccurred )
            {
                ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                StringFactory stringFactory = viewProcessor.StringFactory;
                // The error resource receives the numeric return code as {0}.
                string errorDescription = String.Format( stringFactory.GetString( "res_carepack_error_occurred" ), _returnCode );
                lblDescription.Text = errorDescription;
                btnCancel.Text = stringFactory.GetString( "res_OK" );
                btnOK.Hide();
                lnkPrivacyStatementLink.Hide();
                lnkViewDataLink.Hide();
                pnlContent.Controls.Remove( picOfferImage );
            }
            else
            {
                _currentOfferIndex = 0;
                // Reached after ProcessDfaResponse returned true, which means _offers was just
                // replaced by a non-empty list.
                if ( _offers != null && _offers.Count > 0 )
                {
                    btnLastOffer.Show();
                    btnNextOffer.Show();
                    lnkWebOffer.Show();
                    lnkPrivacyStatementLink.Hide();
                    lnkViewDataLink.Hide();
                    btnOK.Hide();
                    ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                    StringFactory stringFactory = viewProcessor.StringFactory;
                    // With several offers, Last starts disabled at index 0 and Next is left
                    // enabled. With a single offer, both buttons are hidden and the counter label
                    // stays hidden from Load.
                    if ( _offers.Count > 1 )
                    {
                        // Can move forward.
                        btnLastOffer.Enabled = false;
                        btnLastOffer.AccessibleName = stringFactory.GetString( "res_508_last_offer_button" );
                        btnNextOffer.AccessibleName = stringFactory.GetString( "res_508_next_offer_button" );
                        // The tooltips reuse the accessible-name strings for the navigation
                        // buttons.
                        System.Windows.Forms.ToolTip toolTip = new ToolTip();
                        toolTip.SetToolTip( btnLastOffer, stringFactory.GetString( "res_508_last_offer_button" ) );
                        toolTip.SetToolTip( btnNextOffer, stringFactory.GetString( "res_508_next_offer_button" ) );
                        lblOfferCount.Show();
                    }
                    else
                    {
                        //Can't move forward.
                        btnLastOffer.Hide();
                        btnNextOffer.Hide();
                    }
                    btnCancel.Text = stringFactory.GetString( "res_close_button" );
                    btnCancel.AccessibleName = stringFactory.GetString( "res_508_close_button" );
                    Hashtable offer = (Hashtable)_offers[_currentOfferIndex];
                    lblTitle.Text = (string)offer["titleText"];
                    lblHeaderText.Text = (string)offer["headerText"];
                    lblDescription.Text = (string)offer["descriptionText"];
                    // Same link setup as ReplaceLinkInformation, except that it adds a link entry
                    // without removing any existing one.
                    if (offer.Contains("hyperLinkDescription"))
                    {
                        lnkWebOffer.Text = (string)offer["hyperLinkDescription"];
                    }
                    else
                    {
                        lnkWebOffer.Text = string.Empty;
                    }
                    if (offer.Contains("hyperLinkURI"))
                    {
                        string hyperLinkURI = (string)offer["hyperLinkURI"];
                        LINK_INFO webLink = new LINK_INFO();
                        webLink.OfferID = (string)offer["offerID"];
                        webLink.Link = hyperLinkURI;
                        lnkWebOffer.Links.Add(0, lnkWebOffer.Text.Length, webLink);
                    }
                    DisplayImage(offer);
                    string offerText = String.Format(stringFactory.GetString("res_offer_count"), _currentOfferIndex + 1, _offers.Count);
                    lblOfferCount.Text = offerText;
                    FillInPresentationTime((string)offer["offerID"]);
                }
            }
            // Runs for all three outcomes, after the description text and the picture box have
            // reached their final state.
            AdjustUISize(true);
        }
        /// <summary>
        /// Fills in the presentation time element of the FuPresent event when an 
        /// offer is displayed.
        /// </summary>
        /// <param name="offerID">Searches in metrics for offer with this ID.</param>
        private void FillInPresentationTime( string offerID )
        {
            // yyyy-mm-ddthh:mm:ss
            DateTime nowTime = System.DateTime.Now;
            int monthInt = nowTime.Month;
            int dayInt = nowTime.Day;
            int hourInt = nowTime.Hour;
            int minInt = nowTime.Minute;
            int secInt = nowTime.Second;
            // Numbers below 10 get a leading zero, so month 3, hour 9 and second 5 become "03",
            // "09" and "05"; the year is used as is. The result has the form year-MM-ddTHH:mm:ss
            // in local time.
            string month = (monthInt.ToString().Length == 1)? "0"+monthInt.ToString() : monthInt.ToString();
            string day = (dayInt.ToString().Length == 1) ? "0"+dayInt.ToString() : dayInt.ToString();
            string hour = (hourInt.ToString().Length == 1) ? "0"+hourInt.ToString() : hourInt.ToString();
            string min = (minInt.ToString().Length == 1) ? "0"+minInt.ToString() : minInt.ToString();
            string sec = (secInt.ToString().Length == 1) ? "0"+secInt.ToString() : secInt.ToString();
            string dNow = nowTime.Year.ToString() + '-' + month + '-' + day + 'T' + hour + ':' + min + ':' + sec;
            if (_dfaMetricsTicket != null)
            {
                // Selects the OfferMetrics element whose OfferInfo contains an OfferID equal to
                // the given ID, which is placed between double quotes in the XPath.
                string xPath = String.Format("/dfa:DFAMetrics/dfa:OfferMetrics[dfa:OfferInfo[dd:OfferID=\"{0}\"]]", offerID);
                XmlNode metricsElement = _dfaMetricsTicket.SelectSingleNode( xPath, _nsManager );
                XmlNode presentationTimeElement = metricsElement.SelectSingleNode( "dfa:Utilization/dd:PresentationTime", _nsManager );
                // Overwrites any earlier presentation time for this offer. When no metrics ticket
                // exists, the method does nothing.
                presentationTimeElement.InnerText = dNow;
            }
        }
        /// <summary>
        /// Fills in the act on time element of the FuPresent event when the offer 
        /// is acted upon (through the hyperlink).
        /// </summary>
        /// <param name="offerID">The offer ID of the offer going to the web.</param>
        private void FillInActedUponTime( string offerID )
        {
            // yyyy-mm-ddthh:mm:ss
            DateTime nowTime = System.DateTime.Now;
            int monthInt = nowTime.Month;
            int dayInt = nowTime.Day;
            int hourInt = nowTime.Hour;
            int minInt = nowTime.Minute;
            int secInt = nowTime.Second;
            string month = (monthInt.ToString().Length == 1)? "0"+monthInt.ToString() : monthInt.ToString();
            string day = (dayInt.ToString().Length == 1) ? "0"+dayInt.ToString() : dayInt.ToString();
            string hour = (hourInt.ToString().Length == 1) ? "0"+hourInt.ToString() : hourInt.ToString();
            string min = (minInt.ToString().Length == 1) ? "0"+minInt.ToString() : minInt.ToString();
            string sec = (secInt.ToString().Length == 1) ? "0"+secInt.ToString() : secInt.ToString();
            string dNow = nowTime.Year.ToString() + '-' + month + '-' + day + 'T' + hour + ':' + min + ':' + sec;
            if (_dfaMetricsTicket != null)
            {
                string xPath = String.Format("/dfa:DFAMetrics/dfa:OfferMetrics[dfa:OfferInfo[dd:OfferID=\"{0}\"]]", offerID);
                XmlNode metricsElement = _dfaMetricsTicket.SelectSingleNode( xPath, _nsManager );
                // Same lookup as FillInPresentationTime, but it writes the Utilization/ActOnTime
                // element; the variable name is carried over from that method.
                XmlNode presentationTimeElement = metricsElement.SelectSingleNode( "dfa:Utilization/dd:ActOnTime", _nsManager );
                presentationTimeElement.InnerText = dNow;
            }
        }
        private void lnkWebOffer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLbl = (LinkLabel)sender;
            // Reads the first link entry, which ReplaceLinkInformation keeps as the only one.
            LinkLabel.Link link = linkLbl.Links[0];
            LINK_INFO info = (LINK_INFO)link.LinkData;
            try
            {
                Uri webUri;
                // Only absolute http or https addresses are opened. Anything else, including a
                // null link, is logged without launching, and no act-on time is recorded.
                if (info.Link != null
                    && Uri.TryCreate(info.Link, UriKind.Absolute, out webUri)
                    && (webUri.Scheme == Uri.UriSchemeHttp || webUri.Scheme == Uri.UriSchemeHttps))
                {
                    // The URI is wrapped in quotes for xdg-open, and the act-on time is recorded
                    // only if the launch call did not throw.
                    Process.Start("xdg-open", "\"" + webUri.AbsoluteUri + "\"");
                    FillInActedUponTime(info.OfferID);
                }
                else
                {
                    Console.WriteLine("-> HPCarePackPopup: not a web address, not launched: {0}", info.Link);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("-> HPCarePackPopup: problem launching web site: {0}, {1}", info.Link, ex.Message);
            }
        }
        /// <summary>
        /// Communicates with IXI for DfA INS send/receive approach.
        /// </summary>
        private Int32 GetDfaResponse( String request, ref StringBuilder response )
        {
            // Returns 0 in test mode; otherwise it returns the code from CSAT_GetMessageInfo,
            // which DoRequestResponse compares with 0 and IDfAConstants.MSG_NO_OFFER_FOUND.
            int nMessageCode = 0;
            HPDebug.DebugOutput.WriteLine("TMCarePackDevice.GetDfaResponse: DfARequest data: {0}",
                                            (int)DEBUG_LEVEL.INCOMING_DATA,
                                            request );
            bool useTestFile = false;
            // Test mode is switched on by a boolean "useTestDfAResponseTicket" entry on the
            // device. The response is then read from dfa_response_example.xml under the device's
            // ProductPath, and the return code stays 0.
            if (_device.Contains("useTestDfAResponseTicket"))
            {
                useTestFile = (bool)_device["useTestDfAResponseTicket"];
                if (useTestFile == true)
                {
                    HPDebug.DebugOutput.WriteLine("TMCarePackDevice.GetDfaResponse: in test mode, reading response from file",
                                                    (int)DEBUG_LEVEL.INCOMING_DATA,
                                                    request);
                    string responseFile = (string)_device["ProductPath"];
                    responseFile += "\\dfa_response_example.xml";
                    FileStream fs = File.Open(responseFile, FileMode.Open);
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        // Assigning through the ref parameter replaces the caller's builder with a
                        // new one holding the file contents.
                        response = new StringBuilder(reader.ReadToEnd());
                    }
                }
            }
            if (useTestFile == false)
            {
                // Filter the request data for status messages
                nMessageCode = HPCSAT.CSAT_FilterRequest(request, false);

                // Get error code and response message
                nMessageCode = HPCSAT.CSAT_GetMessageInfo(request, ref response, false);
            }
            return nMessageCode;
        }
        /// <summary>
        /// When data comes back from IXI for DfA, we are to create a metrics ticket. We 
        /// do that in this method. This metrics ticket will be used to generate the
        /// metrics request should the user see the popup and click the Cancel button.
        /// </summary>
        private bool ProcessDfaResponse( string response )
        {
            // A null or empty response returns false without touching _dfaMetricsTicket or
            // _offers.
            if (response != null && !response.Equals(String.Empty))
            {
                HPDebug.DebugOutput.WriteLine("TMCarePackDevice.ProcessDfaResponse: DfAResponse data: {0}",
                                                (int)DEBUG_LEVEL.INCOMING_DATA, 
                                                response );
                _dfaMetricsTicket = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external DTDs or entities
                // referenced by the response.
                _dfaMetricsTicket.XmlResolver = null;
                _dfaMetricsTicket.LoadXml(response);
                _nsManager = new XmlNamespaceManager(_dfaMetricsTicket.NameTable);
                _nsManager.AddNamespace("dfa", DfaNameSpace);
                _nsManager.AddNamespace("xdm", XdmNameSpace);
                _nsManager.AddNamespace("dd", DDNameSpace);
                _nsManager.AddNamespace("events", EventsNameSpace);
                _nsManager.AddNamespace("wsa", WsaNameSpace);
                // This path is relative to the document node, so it matches only a root
                // ServicePolicy element. If that element carries a non-empty
                // DelayOfferLookupUntil, the value is stored through DfAPolicyManager and the
                // method returns false without building any offers.
                XmlNode delayLookupNode = _dfaMetricsTicket.SelectSingleNode("dfa:ServicePolicy/dd:DelayOfferLookupUntil", _nsManager);
                if (delayLookupNode != null && !delayLookupNode.InnerText.Equals(String.Empty))
                {
                    DfAPolicyManager policyManager = new DfAPolicyManager();
                    policyManager.SetDfACarePackRegStringValue(IDfAConstants._DELAY_OFFER_LOOKUP_UNTIL, delayLookupNode.InnerText);
                }
                else
                {
                    // Each OfferMetrics child of the DFAMetrics root becomes one offer, unless it
                    // is expired or filtered out below.
                    XmlNodeList offerMetricsList = _dfaMetricsTicket.SelectNodes("/dfa:DFAMetrics/dfa:OfferMetrics", _nsManager);
                    ArrayList offers = new ArrayList();
                    foreach (XmlNode offerMetricsNode in offerMetricsList)
                    {
                        XmlNode expirationNode = offerMetricsNode.SelectSingleNode("dfa:OfferInfo/dfa:Expiration/dd:ExpirationDate", _nsManager);
                        bool expired = false;
                        if (expirationNode != null && !expirationNode.InnerText.Equals(String.Empty))
                        {
                            try
                            {
                                String expirationDate = expirationNode.InnerText;
                                // Dates are read as year, month and day, split on '-'. If that
                                // gives fewer than three parts, they are split on '/' instead. A
                                // date that fails to parse is logged, and the offer is kept as not
                                // expired.
                                String[] datePartsHyphen = expirationDate.Split('-');
                                if (datePartsHyphen == null || datePartsHyphen.Length < 3)
                                {
                                    datePartsHyphen = expirationDate.Split('/');
                                }
                                String yearStr = datePartsHyphen[0];
                                String monthStr = datePartsHyphen[1];
                                String dayStr = datePartsHyphen[2];
                                int year = int.Parse(yearStr);
                                int month = int.Parse(monthStr);
                                int day = int.Parse(dayStr);
                                // The expiration is midnight at the start of that day, so an offer
                                // whose date is today already compares earlier than the current
                                // time and is dropped.
                                DateTime expiration = new DateTime(year, month, day);
                                DateTime now = System.DateTime.Now;
                                if (expiration < now)
                                {
                                    expired = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                HPDebug.DebugOutput.WriteLine("HPCarePackPopup.ProcessDfaResponse() offer exception: {0}",
                                                               (int)DEBUG_LEVEL.ERROR_MESSAGES, ex.Message);
                            }
                        }
                        if (!expired)
                        {
                            // If this is a supply offer, but the SpecialHandlingInstruction node is
                            // ID "1" which means "reinforce supply replacement offer", then do NOT
                            // add it to the offer list.
                            if (_offerType.Equals(IDfAConstants.EVENT_TYPE_SUPPLY))
                            {
                                XmlNode specialHandlingNode = offerMetricsNode.SelectSingleNode("dfa:SpecialHandling/dd:SpecialHandlingInstruction/dd:IDNumber", _nsManager);
                                if (specialHandlingNode != null)
                                {
                                    string specialHandling = specialHandlingNode.InnerText;
                                    if (specialHandling != null && !specialHandling.Equals(String.Empty) && specialHandling.Equals("1"))
                                    {
                                        continue;
                                    }
                                }
                            }
                            // OfferID, HeaderText and Description are required. If one is missing,
                            // reading its InnerText throws, and DoRequestResponse turns that into
                            // an error result.
                            XmlNode offerIDNode = offerMetricsNode.SelectSingleNode("dfa:OfferInfo/dd:OfferID", _nsManager);
                            XmlNode titleTextNode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dd:Title", _nsManager);
                            XmlNode headerTextNode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dd:HeaderText", _nsManager);
                            XmlNode descriptionNode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dd:Description", _nsManager);
                            XmlNode hyperLinkDescriptionNode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dfa:WebOffer/dd:HyperLinkTitle", _nsManager);
                            XmlNode hyperLinkURINode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dfa:WebOffer/dd:HyperLinkURI", _nsManager);
                            XmlNode imageURINode = offerMetricsNode.SelectSingleNode("dfa:OfferContent/dfa:WebOffer/dfa:ImageURI", _nsManager);
                            Hashtable newOffer = new Hashtable();
                            newOffer["offerID"] = offerIDNode.InnerText;
                            // A missing or empty title falls back to the localized generic offer
                            // title.
                            if (titleTextNode != null && !titleTextNode.InnerText.Equals(string.Empty))
                            {
                                newOffer["titleText"] = titleTextNode.InnerText;
                            }
                            else
                            {
                                ViewProcessor viewProcessor = (ViewProcessor)_device["ViewProcessor"];
                                StringFactory stringFactory = viewProcessor.StringFactory;
                                newOffer["titleText"] = stringFactory.GetString("res_online_hp_offer");
                            }
                            newOffer["headerText"] = headerTextNode.InnerText;
                            newOffer["descriptionText"] = descriptionNode.InnerText;
                            if (hyperLinkDescriptionNode != null)
                            {
                                newOffer["hyperLinkDescription"] = hyperLinkDescriptionNode.InnerText;
                            }
                            if (hyperLinkURINode != null)
                            {
                                newOffer["hyperLinkURI"] = hyperLinkURINode.InnerText;
                            }
                            // Images are downloaded here on the worker thread, so the UI thread
                            // only decodes bytes. A failed download leaves imageData absent, and
                            // DisplayImage then hides the picture box.
                            if (imageURINode != null && !imageURINode.InnerText.Equals(String.Empty))
                            {
                                // Grab image bytes and save them in the offer as
                                // byte[].
                                byte[] imageBytes = GetImageData(imageURINode.InnerText);
                                if (imageBytes != null)
                                {
                                    newOffer["imageData"] = imageBytes;
                                }
                            }
                            offers.Add(newOffer);
                        }
                    }
                    // Replaces _offers through the property even when the new list is empty.
                    this.Offers = offers;
                    if (offers.Count == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Downloads the whole response body for imageURI into a byte array. On any exception it
        /// logs with the device's port name and returns null.
        /// </summary>
        private byte[] GetImageData(string imageURI)
        {
            try
            {
                // Used to make HTTP requests
                WebRequest request = WebRequest.Create(imageURI);

                // Used to retrieve HTTP response messages
                WebResponse response = request.GetResponse();

                // Stream to read bytes from and write them elsewhere
                Stream bodyStream = response.GetResponseStream();

                // Size of each chunk read
                int chunkSize = 256;
                byte[] chunkBytes = new byte[chunkSize];
                byte[] allBytes = null, allBytesCopy = null;
                // readSize counts the bytes gathered so far and equals allBytesCopy.Length after
                // each pass of the loop.
                int readSize = 0;
                // Read until all the bytes are in allBytes.
                int numBytes = bodyStream.Read(chunkBytes, 0, chunkSize);
                allBytes = chunkBytes;
                // While not at the end, copy the bytes read so far into a new
                // array that is larger by the size of the last chunk read. Then
                // append that chunk to the end.
                while (numBytes > 0)
                {
                    // Worked example: reads of 256, 256 and 100 bytes produce arrays of 256, 512
                    // and 612 bytes. Each array is made by copying the previous one and appending
                    // the new chunk, and the loop ends when Read returns 0.
                    allBytes = new byte[numBytes + readSize];
                    if (allBytesCopy != null)
                    {
                        Array.Copy(allBytesCopy, allBytes, readSize);
                    }
                    Array.Copy(chunkBytes, 0, allBytes, readSize, numBytes);
                    allBytesCopy = allBytes;
                    readSize = allBytesCopy.Length;
                    numBytes = bodyStream.Read(chunkBytes, 0, chunkSize);
                }
                // Release resources of Stream and WebResponse
                bodyStream.Close();
                response.Close();
                return allBytes;
            }
            catch( Exception ex )
            {
                // The debug level is passed here as the plain number 1.
                HPDebug.DebugOutput.WriteLine( "HPCarePackPopup.GetImageData({0}): Error processing WebRequest/WebResponse: {1}",
                                                1,
                                                _device.PortName, ex.Message );
                return null;
            }
        }
        #endregion

    }
}
