/*
 * Shows a panel of support and offer links whose rows appear or disappear depending on the
 * selected device. The constructor that takes an image list builds the designer controls and
 * mirrors docking for right-to-left languages. It then loads images, tooltips and localized text
 * through a string factory. setCurrentDevice drives enableDeviceDependentItems, which removes the
 * device-dependent rows from pnlOtherLinks and re-adds each one only when the device, care pack
 * object and policy values allow it. Clicking a link or its image runs one shared action, which
 * opens a web form or asks the care pack object for offers, using the device and URLs stored by
 * the last setCurrentDevice call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Globalization;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools;
using Com.HP.App.AppConstants;
using Com.HP.App.Alerts;

namespace Com.HP.FrameworkUI
{
    /// <summary>
    ///  The OtherLinksControl.cs user control displays a list of links that are not dependent on a 
    ///   printer installation. 
    /// </summary>
    public class OtherLinksControl : System.Windows.Forms.UserControl
    {
        #region contructors

        /// <summary>
        /// Constructor to initial the component
        /// </summary>
        public OtherLinksControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for PrintForm usage
        /// </summary>
        /// <param name="imageList">System.Windows.Forms.ImageList</param>
        /// <param name="carePackOffers">Com.HP.App.HPAppTools.TMCarePack</param>
        public OtherLinksControl(System.Windows.Forms.ImageList imageList, TMCarePack carePackOffers) : this()
        {
			//Change the right alignment for Arabic & Hebrew
			string sTwoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

			// The two-letter codes "ar" and "he" switch to right-to-left layout. Images and links
			// dock to the right so each row reads from the right edge, and the header label is
			// marked right-to-left. These changes work only because this() has already created the
			// designer controls.
			if ((sTwoLetterISOLanguageName.ToLower().Equals("ar")) || (sTwoLetterISOLanguageName.ToLower().Equals("he")))
			{

				imgOnlineOffers.Dock = System.Windows.Forms.DockStyle.Right;
				imgHPInstantSupport.Dock = System.Windows.Forms.DockStyle.Right;
				imgProductSupport.Dock = System.Windows.Forms.DockStyle.Right;
				imgRegisterProduct.Dock = System.Windows.Forms.DockStyle.Right;

				lnkOnlineHPOffers.Dock = System.Windows.Forms.DockStyle.Right;
				lnkHPInstantSupport.Dock = System.Windows.Forms.DockStyle.Right;
				lnkProductSupport.Dock = System.Windows.Forms.DockStyle.Right;
				lnkRegisterProduct.Dock = System.Windows.Forms.DockStyle.Right;

				otherLinksLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			}

            // The string factory and tooltip must exist before FillOtherLinksItems and
            // WriteStrings run, since both read text through _resourceMgr and register tooltips on
            // _controlToolTip.
            _resourceMgr = new StringFactory( IHWEPConstants_Fields.GlobalStringsPropertiesFile,
               CultureInfo.CurrentUICulture.Name );

            _controlToolTip = new ToolTip();
            _carePackOffers = carePackOffers;


            FillOtherLinksItems(imageList);
            WriteStrings();
        }

        /// <summary>
        /// Writes label/control string text 
        /// </summary>
        private void WriteStrings()
        {
            // Text and AccessibleName get the same resource string, so screen readers announce
            // exactly what is shown.
            otherLinksLabel.Text = this._resourceMgr.GetString("res_other_links");
            otherLinksLabel.AccessibleName = this._resourceMgr.GetString("res_other_links");

            lnkHPInstantSupport.Text = _resourceMgr.GetString("res_hp_instant_support");
            lnkHPInstantSupport.AccessibleName = _resourceMgr.GetString("res_hp_instant_support");
            // LinkArea spans the whole localized text, so it must be set after Text. For a
            // 12-character caption the clickable range is start 0, length 12; without this step
            // the area could cover only part of the new text.
            lnkHPInstantSupport.LinkArea = new System.Windows.Forms.LinkArea(0, lnkHPInstantSupport.Text.Length);
            _controlToolTip.SetToolTip(lnkHPInstantSupport, _resourceMgr.GetString("res_hp_instant_support_tt"));

            lnkProductSupport.Text = _resourceMgr.GetString("res_product_support_dfa");
            lnkProductSupport.AccessibleName = _resourceMgr.GetString("res_product_support_dfa");
            lnkProductSupport.LinkArea = new System.Windows.Forms.LinkArea(0, lnkProductSupport.Text.Length);
            _controlToolTip.SetToolTip(lnkProductSupport, _resourceMgr.GetString("res_product_support_tt"));

            lnkOnlineHPOffers.Text = _resourceMgr.GetString("res_online_hp_offers");
            lnkOnlineHPOffers.AccessibleName = _resourceMgr.GetString("res_online_hp_offers");
            lnkOnlineHPOffers.LinkArea = new System.Windows.Forms.LinkArea(0, lnkOnlineHPOffers.Text.Length);
            _controlToolTip.SetToolTip(lnkOnlineHPOffers, _resourceMgr.GetString("res_online_hp_offers_tt"));

            lnkRegisterProduct.Text = _resourceMgr.GetString("res_product_register");
            lnkRegisterProduct.AccessibleName = _resourceMgr.GetString("res_product_register");
            lnkRegisterProduct.LinkArea = new System.Windows.Forms.LinkArea(0, lnkRegisterProduct.Text.Length);
            _controlToolTip.SetToolTip(lnkRegisterProduct, _resourceMgr.GetString("res_product_register_tt"));
        }

        /// <summary>
        /// Fills the Link image Items onto the form
        /// </summary>
        /// <param name="imgList">Image list for the link images</param>
        private void FillOtherLinksItems(ImageList imgList)
        {
            // Image indexes are positions in the caller's imageList, except product support, which
            // takes index 0 of this control's own otherLinksImageList. Each image gets the same
            // tooltip as its link, so hovering either part of a row shows the same hint.
            imgHPInstantSupport.ImageList = imgList;
            imgHPInstantSupport.ImageIndex = 2;
            _controlToolTip.SetToolTip(imgHPInstantSupport, _resourceMgr.GetString("res_hp_instant_support_tt"));

            imgProductSupport.ImageList = otherLinksImageList;
            imgProductSupport.ImageIndex = 0;
            _controlToolTip.SetToolTip(imgProductSupport, _resourceMgr.GetString("res_product_support_tt"));

            imgOnlineOffers.ImageList = imgList;
            imgOnlineOffers.ImageIndex = 6;
            _controlToolTip.SetToolTip(imgOnlineOffers, _resourceMgr.GetString("res_online_hp_offers_tt"));

            imgRegisterProduct.ImageList = imgList;
            imgRegisterProduct.ImageIndex = 5;
            _controlToolTip.SetToolTip(imgRegisterProduct, _resourceMgr.GetString("res_product_register_tt"));
        }


        /// <summary>
        /// Dispose release the allocated resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Child controls are released only on an explicit Dispose call, not from finalization.
            // components owns otherLinksImageList, so disposing it frees the image list.
            if ( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Rows taken out of the panel are not disposed with it; left alive, they would
                // paint later with image lists already released.
                pnlHPInstantSupport.Dispose();
                pnlProductSupport.Dispose();
                pnlHPOnlineOffers.Dispose();
                pnlRegisterProduct.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion


        #region region fields

        /// <summary>
        /// Only the image-list constructor creates this. After the parameterless constructor it
        /// stays null, so WriteStrings, FillOtherLinksItems and the fallback names in
        /// enableDeviceDependentItems depend on the other constructor.
        /// </summary>
        private Com.HP.App.HPToolkit.StringFactory _resourceMgr;	// Resource manager

        /// <summary>
        /// Set by setCurrentDevice; null means no device is selected, and the click actions then
        /// fall back to default URLs.
        /// </summary>
        private Com.HP.App.HPToolkit.HPDevice.ClientDevice _currentDevice = null;

        /// <summary>
        /// Hub address produced by HubLinkGenerator when the product support row is added; the
        /// product support click opens it while a device is set.
        /// </summary>
        private string _generalSupportHubUrl;
        
        private System.Windows.Forms.Panel otherLinksPanel;
        private System.Windows.Forms.Panel pnlOtherLinksTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlOtherLinksFrame;
        private System.Windows.Forms.Label otherLinksLabel;
        private System.Windows.Forms.Panel pnlOtherLinks;
        private System.Windows.Forms.ImageList otherLinksImageList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each row is a panel holding a link and an image label. Rows are added to and removed
        /// from pnlOtherLinks at runtime instead of being hidden.
        /// </summary>
        private System.Windows.Forms.Panel pnlRegisterProduct;
        private System.Windows.Forms.LinkLabel lnkRegisterProduct;
        private System.Windows.Forms.Label imgRegisterProduct;

        private System.Windows.Forms.Panel pnlProductSupport;
        private System.Windows.Forms.LinkLabel lnkProductSupport;
        private System.Windows.Forms.Label imgProductSupport;

        private System.Windows.Forms.Panel pnlHPInstantSupport;
        private System.Windows.Forms.LinkLabel lnkHPInstantSupport;
        private System.Windows.Forms.Label imgHPInstantSupport;

        private System.Windows.Forms.Panel pnlHPOnlineOffers;
        private System.Windows.Forms.LinkLabel lnkOnlineHPOffers;
        private System.Windows.Forms.Label imgOnlineOffers;

        private System.Windows.Forms.ToolTip _controlToolTip;


        /// <summary>
        /// May be null; in that case the offers row is never added and the offers click does
        /// nothing.
        /// </summary>
        private TMCarePack _carePackOffers = null;

        #endregion


        #region component designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherLinksControl));
            this.otherLinksPanel = new System.Windows.Forms.Panel();
            this.pnlOtherLinksFrame = new System.Windows.Forms.Panel();
            this.pnlOtherLinks = new System.Windows.Forms.Panel();
            this.pnlRegisterProduct = new System.Windows.Forms.Panel();
            this.lnkRegisterProduct = new System.Windows.Forms.LinkLabel();
            this.imgRegisterProduct = new System.Windows.Forms.Label();
            this.pnlProductSupport = new System.Windows.Forms.Panel();
            this.lnkProductSupport = new System.Windows.Forms.LinkLabel();
            this.imgProductSupport = new System.Windows.Forms.Label();
            this.pnlHPInstantSupport = new System.Windows.Forms.Panel();
            this.lnkHPInstantSupport = new System.Windows.Forms.LinkLabel();
            this.imgHPInstantSupport = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlOtherLinksTitle = new System.Windows.Forms.Panel();
            this.otherLinksLabel = new System.Windows.Forms.Label();
            this.otherLinksImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlHPOnlineOffers = new System.Windows.Forms.Panel();
            this.lnkOnlineHPOffers = new System.Windows.Forms.LinkLabel();
            this.imgOnlineOffers = new System.Windows.Forms.Label();
            this.otherLinksPanel.SuspendLayout();
            this.pnlOtherLinksFrame.SuspendLayout();
            this.pnlOtherLinks.SuspendLayout();
            this.pnlRegisterProduct.SuspendLayout();
            this.pnlProductSupport.SuspendLayout();
            this.pnlHPInstantSupport.SuspendLayout();
            this.pnlOtherLinksTitle.SuspendLayout();
            this.pnlHPOnlineOffers.SuspendLayout();
            this.SuspendLayout();
            // 
            // otherLinksPanel
            // 
            this.otherLinksPanel.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 204 ) ), ( (System.Byte)( 204 ) ), ( (System.Byte)( 204 ) ) );
            this.otherLinksPanel.Controls.Add(this.pnlOtherLinksFrame);
            this.otherLinksPanel.Controls.Add(this.panel3);
            this.otherLinksPanel.Controls.Add(this.pnlOtherLinksTitle);
            resources.ApplyResources(this.otherLinksPanel, "otherLinksPanel");
            this.otherLinksPanel.Name = "otherLinksPanel";
            // 
            // pnlOtherLinksFrame
            // 
            this.pnlOtherLinksFrame.Controls.Add(this.pnlOtherLinks);
            resources.ApplyResources(this.pnlOtherLinksFrame, "pnlOtherLinksFrame");
            this.pnlOtherLinksFrame.Name = "pnlOtherLinksFrame";
            // 
            // pnlOtherLinks
            // 
            this.pnlOtherLinks.BackColor = System.Drawing.Color.White;
            this.pnlOtherLinks.Controls.Add(this.pnlHPOnlineOffers);
            this.pnlOtherLinks.Controls.Add(this.pnlRegisterProduct);
            this.pnlOtherLinks.Controls.Add(this.pnlProductSupport);
            this.pnlOtherLinks.Controls.Add(this.pnlHPInstantSupport);
            resources.ApplyResources(this.pnlOtherLinks, "pnlOtherLinks");
            this.pnlOtherLinks.Name = "pnlOtherLinks";
            // 
            // pnlRegisterProduct
            // 
            this.pnlRegisterProduct.Controls.Add(this.lnkRegisterProduct);
            this.pnlRegisterProduct.Controls.Add(this.imgRegisterProduct);
            resources.ApplyResources(this.pnlRegisterProduct, "pnlRegisterProduct");
            this.pnlRegisterProduct.Name = "pnlRegisterProduct";
            // 
            // lnkRegisterProduct
            // 
            this.lnkRegisterProduct.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            resources.ApplyResources(this.lnkRegisterProduct, "lnkRegisterProduct");
            this.lnkRegisterProduct.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRegisterProduct.LinkColor=System.Drawing.Color.FromArgb(43,87,208);
            this.lnkRegisterProduct.Name = "lnkRegisterProduct";
            this.lnkRegisterProduct.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkRegisterProduct_LinkClicked );
            // 
            // imgRegisterProduct
            // 
            this.imgRegisterProduct.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.imgRegisterProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgRegisterProduct, "imgRegisterProduct");
            this.imgRegisterProduct.Name = "imgRegisterProduct";
            this.imgRegisterProduct.Click += new System.EventHandler(this.imgRegisterProduct_Click);
            // 
            // pnlProductSupport
            // 
            this.pnlProductSupport.Controls.Add(this.lnkProductSupport);
            this.pnlProductSupport.Controls.Add(this.imgProductSupport);
            resources.ApplyResources(this.pnlProductSupport, "pnlProductSupport");
            this.pnlProductSupport.Name = "pnlProductSupport";
            // 
            // lnkProductSupport
            // 
            this.lnkProductSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            resources.ApplyResources(this.lnkProductSupport, "lnkProductSupport");
            this.lnkProductSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkProductSupport.LinkColor=System.Drawing.Color.FromArgb(43,87,208);
            this.lnkProductSupport.Name = "lnkProductSupport";
            this.lnkProductSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkProductSupport_LinkClicked );
            // 
            // imgProductSupport
            // 
            this.imgProductSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.imgProductSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgProductSupport, "imgProductSupport");
            this.imgProductSupport.Name = "imgProductSupport";
            this.imgProductSupport.Click += new System.EventHandler(this.imgProductSupport_Click);
            // 
            // pnlHPInstantSupport
            // 
            this.pnlHPInstantSupport.Controls.Add(this.lnkHPInstantSupport);
            this.pnlHPInstantSupport.Controls.Add(this.imgHPInstantSupport);
            resources.ApplyResources(this.pnlHPInstantSupport, "pnlHPInstantSupport");
            this.pnlHPInstantSupport.Name = "pnlHPInstantSupport";
            // 
            // lnkHPInstantSupport
            // 
            this.lnkHPInstantSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            resources.ApplyResources(this.lnkHPInstantSupport, "lnkHPInstantSupport");
            this.lnkHPInstantSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkHPInstantSupport.LinkColor=System.Drawing.Color.FromArgb(43,87,208);
            this.lnkHPInstantSupport.Name = "lnkHPInstantSupport";
            this.lnkHPInstantSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkHPInstantSupport_LinkClicked );
            // 
            // imgHPInstantSupport
            // 
            this.imgHPInstantSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.imgHPInstantSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgHPInstantSupport, "imgHPInstantSupport");
            this.imgHPInstantSupport.Name = "imgHPInstantSupport";
            this.imgHPInstantSupport.Click += new System.EventHandler(this.imgHPInstantSupport_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 72 ) ), ( (System.Byte)( 72 ) ), ( (System.Byte)( 72 ) ) );
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // pnlOtherLinksTitle
            // 
            this.pnlOtherLinksTitle.Controls.Add(this.otherLinksLabel);
            resources.ApplyResources(this.pnlOtherLinksTitle, "pnlOtherLinksTitle");
            this.pnlOtherLinksTitle.Name = "pnlOtherLinksTitle";
            // 
            // otherLinksLabel
            // 
            this.otherLinksLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.otherLinksLabel.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            resources.ApplyResources(this.otherLinksLabel, "otherLinksLabel");
            this.otherLinksLabel.ForeColor = System.Drawing.Color.White;
            this.otherLinksLabel.Name = "otherLinksLabel";
            // 
            // otherLinksImageList
            // 
            this.otherLinksImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("otherLinksImageList.ImageStream")));
            this.otherLinksImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.otherLinksImageList.Images.SetKeyName(0, "");
            // 
            // pnlHPOnlineOffers
            // 
            this.pnlHPOnlineOffers.Controls.Add(this.lnkOnlineHPOffers);
            this.pnlHPOnlineOffers.Controls.Add(this.imgOnlineOffers);
            resources.ApplyResources(this.pnlHPOnlineOffers, "pnlHPOnlineOffers");
            this.pnlHPOnlineOffers.Name = "pnlHPOnlineOffers";
            // 
            // lnkOnlineHPOffers
            // 
            this.lnkOnlineHPOffers.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            resources.ApplyResources(this.lnkOnlineHPOffers, "lnkOnlineHPOffers");
            this.lnkOnlineHPOffers.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkOnlineHPOffers.LinkColor=System.Drawing.Color.FromArgb(43,87,208);
            this.lnkOnlineHPOffers.Name = "lnkOnlineHPOffers";
            this.lnkOnlineHPOffers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkOnlineHPOffers_LinkClicked );
            // 
            // imgOnlineOffers
            // 
            this.imgOnlineOffers.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.imgOnlineOffers.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imgOnlineOffers, "imgOnlineOffers");
            this.imgOnlineOffers.Name = "imgOnlineOffers";
            this.imgOnlineOffers.Click += new System.EventHandler(this.imgOnlineOffers_Click);
            // 
            // OtherLinksControl
            // 
            this.Controls.Add(this.otherLinksPanel);
            this.Name = "OtherLinksControl";
            resources.ApplyResources(this, "$this");
            this.otherLinksPanel.ResumeLayout(false);
            this.pnlOtherLinksFrame.ResumeLayout(false);
            this.pnlOtherLinks.ResumeLayout(false);
            this.pnlRegisterProduct.ResumeLayout(false);
            this.pnlProductSupport.ResumeLayout(false);
            this.pnlHPInstantSupport.ResumeLayout(false);
            this.pnlOtherLinksTitle.ResumeLayout(false);
            this.pnlHPOnlineOffers.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region event handlers

        /// <summary>
        /// Writes the background color for the label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otherLinksLabel_Paint(object sender, PaintEventArgs e)
        {
            // The preference holds a comma-separated colour. For example, "104,104,104" splits
            // into three tokens, giving Color.FromArgb(104, 104, 104). Fewer than three tokens or
            // a non-numeric token makes the indexing or int.Parse throw.
            string otherLinksPanelPallet = (string)Preferences.GetValue( "trayHeaderTop_RGB" );

            string[] otherLinksPanelPalletTokens = otherLinksPanelPallet.Split( new char[] { ',' } );

            otherLinksLabel.BackColor = System.Drawing.Color.FromArgb(
                                       int.Parse( otherLinksPanelPalletTokens[ 0 ] ),
                                       int.Parse( otherLinksPanelPalletTokens[ 1 ] ),
                                       int.Parse( otherLinksPanelPalletTokens[ 2 ] ) );
        }

        #endregion


        #region business logic

        /// <summary>
        /// Sets a printer object to contextually enable elements in the control
        /// </summary>
        /// <param name="currentDevice">The currently selected device, or null if none is selected</param>
        public void setCurrentDevice( ClientDevice currentDevice )
        {
            // The device is stored first because enableDeviceDependentItems reads _currentDevice
            // as well as its parameter, and both must see the new value.
            _currentDevice = currentDevice;

            // if the user picked a new printer, then the link items
            // are enabled and update based on that particular printer
            if (_currentDevice != null)
            {   // enable/update items as needed 
                enableDeviceDependentItems(true,currentDevice);

            }
            else
            {   // disable items that are not in the "no printer selected" state
                enableDeviceDependentItems(false,currentDevice);
            }
        }


        /// <summary>
        /// Enables/Updates items on the form contextual to the current state of the form.
        /// </summary>
        /// <param name="enableItems">true if items should be enabled or updated.</param>
        private void enableDeviceDependentItems(bool enableItems, ClientDevice device)
        {
            // Three device-dependent rows are removed first, so each call starts clean and re-adds
            // only the rows whose checks pass. The register row is not removed here; each branch
            // below handles it.
            this.pnlOtherLinks.Controls.Remove(pnlHPInstantSupport);
            this.pnlOtherLinks.Controls.Remove(pnlProductSupport);
            this.pnlOtherLinks.Controls.Remove(pnlHPOnlineOffers);

            if (enableItems)
            {
                bool supportCarePackOpts;
                // The offers row needs three things: the device reports supportsTMCarePack as
                // true, a care pack object exists, and EnableNotifications returns true. Its
                // caption comes from the device's own string factory, not from _resourceMgr.
                if (this._currentDevice.Contains("supportsTMCarePack"))
                {
                    supportCarePackOpts = (bool)this._currentDevice["supportsTMCarePack"];
                    if (supportCarePackOpts && !(this._carePackOffers == null))
                    {
                        if (this._carePackOffers.EnableNotifications())
                        {
                            ViewProcessor vp = (ViewProcessor)_currentDevice["ViewProcessor"];
                            StringFactory strFactory = vp.StringFactory;
                            this.lnkOnlineHPOffers.Text = strFactory.GetString("res_online_hp_offers");
                            this.lnkOnlineHPOffers.AccessibleName = strFactory.GetString("res_online_hp_offers");
                            lnkOnlineHPOffers.LinkArea = new LinkArea(0, lnkOnlineHPOffers.Text.Length);
                            this.pnlOtherLinks.Controls.Add(this.pnlHPOnlineOffers);
                        }
                        else
                        {
                            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("OtherLinksControl.enableDeviceDependentItems(), notifications DISABLED", Com.HP.App.HPTools.HPDebug.DebugCategory.medium);
                        }
                    }
                }

               #region GeneralSupportHubLink
                DfAPolicyManager dfaManager = new DfAPolicyManager(device);

                // A policy value of -1 means the value is unset and is treated as 1. Any value
                // other than 1, such as 0, skips the whole block. Product support then stays
                // hidden, and the register row keeps whatever state the previous call left.
                int iHpInstantSupport = dfaManager.GetDfAPolicyRegDWORDValue("eSupportNotification");
                if (iHpInstantSupport == -1)
                {//-1 if value is not set or not found
                    iHpInstantSupport = 1;
                }

                if (iHpInstantSupport == 1)
                {
                   string[] sURLKeys = new string[] { "GeneralSupportHubURL",
                                                      "GeneralSupportHubURLText",
                                                      "eSupportURL", 
                                                      "eSupportURLText"};
                   Hashtable htURL = dfaManager.GetDfAPolicyRegStringValues(sURLKeys);

                   string strSupportURL = null;
                   string strSupportName = null;

                   // When no policy strings come back, the code builds a table with the same four
                   // keys from built-in addresses and localized names, so the code below reads one
                   // shape either way. Only the first two keys are read afterwards.
                   if (htURL == null)
                   {
                      string strInstantSupportURL = "https://support.example/post-embed/myprinter";
                      string strInstantSupportName = _resourceMgr.GetString("res_hp_instant_support");
                      strSupportURL = "http://apps.example/apps/Nav";
                      strSupportName = _resourceMgr.GetString("res_product_support_dfa");

                      htURL = new Hashtable(4);
                      htURL[sURLKeys[0]] = strSupportURL;
                      htURL[sURLKeys[1]] = strSupportName;
                      htURL[sURLKeys[2]] = strInstantSupportURL;
                      htURL[sURLKeys[3]] = strInstantSupportName;
                   }

                   strSupportURL = (string)htURL[sURLKeys[0]];
                   // The product support row appears only for a non-empty hub URL. Its caption
                   // comes from key 1, and the hub link generator turns the raw URL into the
                   // address stored for the click.
                   if (strSupportURL != null && !( strSupportURL.Equals(string.Empty) ))
                   {
                      lnkProductSupport.Text = (string)htURL[sURLKeys[1]];
                      lnkProductSupport.AccessibleName = (string)htURL[sURLKeys[1]];
                      lnkProductSupport.LinkArea = new System.Windows.Forms.LinkArea(0, lnkProductSupport.Text.Length);

                      HubLinkGenerator hubLink = new HubLinkGenerator(device);
                      _generalSupportHubUrl = hubLink.getHubLink((string)htURL[sURLKeys[0]]);
                      this.pnlOtherLinks.Controls.Add(this.pnlProductSupport);
                   }
                   #endregion

                   // 2. RegisterProduct
                   // enabling res_product_register link enables support for Register Your 
                   // Product link for cloned printers as well, so the printer is cloned 
                   // only if res_product_register link is not available
                   ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
                   // if link list has not been overridden, show the link
                   if (!vp.ValueList.Contains("HideProductRegistrationLink") ||
                        !(bool)vp.ValueList["HideProductRegistrationLink"])
                   {
                      // The register row is shown unless the device's value list contains
                      // HideProductRegistrationLink set to true; a missing key counts as not
                      // hidden.
                      this.pnlOtherLinks.Controls.Add(this.pnlRegisterProduct);
                   }
                   else
                   {   // if link list has been overriden, suppress the link
                      this.pnlOtherLinks.Controls.Remove(pnlRegisterProduct);
                   }
                }
            }
            else
            {
                // no printer is selected, add back extra links for global entities
                this.pnlOtherLinks.Controls.Add(this.pnlRegisterProduct);
            }
        }
        #endregion

        #region link item click handling

        /// <summary>
        /// Perform GeneralSupportHubLink link action
        /// </summary>
        private void do_hpInstantSupportLink_Click()
        {
            try
            {
                ClientDevice tempDevice = _currentDevice;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Perform productSupport link action
        /// </summary>
        private void do_productSupportLink_Click()
        {
            string productSupportURL;
            // update url given printer context
            if (_currentDevice != null)
            {
                // With a device, the action opens the hub URL computed in
                // enableDeviceDependentItems; without one, it uses the shared default support URL.
                // The link's current caption is passed to the web form along with the URL.
                productSupportURL = this._generalSupportHubUrl;
                Com.HP.App.HPTools.HPDebug.DebugOutput.Write("Product selected, Product Support Link = " + productSupportURL, Com.HP.App.HPTools.HPDebug.DebugCategory.medium);
            }
            else
            {
                productSupportURL = Com.HP.App.AppConstants.IOtherLinksConstants.DefaultSupportURL;
                Com.HP.App.HPTools.HPDebug.DebugOutput.Write("NO Product selected, Product Support Link = " + productSupportURL, Com.HP.App.HPTools.HPDebug.DebugCategory.medium);
            }

            ExternalWebForm externalWebForm = new ExternalWebForm(productSupportURL, this.lnkProductSupport.Text, true);
            externalWebForm.Show();
        }

        /// <summary>
        /// Perform registerProduct link action
        /// </summary>
        private void do_registerProductLink_Click()
        {
            string registerProductURL;
            // update url given printer context
            if (_currentDevice != null)
            {
                // With a device, the register URL is read from the device under the default
                // register key; without one, the fixed default register URL is used.
                registerProductURL = (string)_currentDevice[Com.HP.App.AppConstants.IOtherLinksConstants.DefaultRegisterURLKey];
            }
            else
            {
                registerProductURL = Com.HP.App.AppConstants.IOtherLinksConstants.DefaultRegisterURL;
            }
            ExternalWebForm externalWebForm = new ExternalWebForm(registerProductURL, this.lnkRegisterProduct.Text, true);
            externalWebForm.Show();
        }

        /// <summary>
        /// Perform online offers link action
        /// </summary>
        private void do_hpOnlineOffers_Click()
        {
            // Offers are looked up by the device's port name, so a device must be set. Only the
            // device branch of enableDeviceDependentItems adds the offers row, so the row is
            // visible only while a device is set.
            if (!(this._carePackOffers == null))
            {
                this._carePackOffers.FindOffers(this._currentDevice.PortName, "Application:Timed");
            }
        }
        #endregion



        #region control events

        #region LinkLabel LinkClicked event handlers
        //handles loading and maintenance of the "hpInstantSupport" linklabel clicked event
        private void lnkHPInstantSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Each link forwards to the same action method as its row's image, so clicking either
            // part of a row behaves the same.
            do_hpInstantSupportLink_Click();
        }

        //handles loading and maintenance of the "productSupport" linklabel clicked event
        private void lnkProductSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            do_productSupportLink_Click();
        }

        //handles loading and maintenance of the "registerProduct" linklabel clicked event
        private void lnkRegisterProduct_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            do_registerProductLink_Click();
        }

        private void lnkOnlineHPOffers_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            do_hpOnlineOffers_Click();
        }
        #endregion

        #region PictureBox image Click event handlers

        /// <summary>
        /// Image labels carry a hand cursor and route to the same actions as the links above.
        /// </summary>
        private void imgHPInstantSupport_Click(object sender, System.EventArgs e)
        {
            do_hpInstantSupportLink_Click();
        }

        private void imgProductSupport_Click(object sender, System.EventArgs e)
        {
            do_productSupportLink_Click();
        }

        private void imgRegisterProduct_Click(object sender, System.EventArgs e)
        {
            do_registerProductLink_Click();
        }

        private void imgOnlineOffers_Click(object sender, System.EventArgs e)
        {
            do_hpOnlineOffers_Click();
        }
        #endregion

        #endregion


    }
}
