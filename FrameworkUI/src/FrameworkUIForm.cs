/*
 * Hosts the main window: a left column with a device list over a links panel, and a content area
 * whose middle panel shows one page control at a time, either a page for the selected device or a
 * summary of all devices. The constructor that takes a module table builds the child controls from
 * it, and its 'Enumeration' entry supplies the device collection that content drawing, password
 * checks and the load-time selection all read. DrawDeviceContent looks a device up by reference
 * and asks that device's view processor for a page control. HandlePageControl then swaps the page
 * into the middle panel, and HandleToolBarItems enables print, refresh and supplies ordering to
 * match the page and device. The toolbar, the supplies button and the F1 handler all act on the
 * page and device held in shared fields, and memory is trimmed after setup, after disposal and
 * after each device page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.AppConstants;
using Com.HP.App.Alerts;

namespace Com.HP.FrameworkUI
{
	public class FrameworkUIForm : Form
	{
        /// <summary>
        /// Module table from the caller, keyed by name; setup reads its 'Enumeration' and
        /// 'TMCarePack' entries and hands the whole table to the device list control.
        /// </summary>
        private Hashtable _startupModules;
        /// <summary>
        /// Set only at the end of Dispose and exposed through ModuleDisposed, so holders of the
        /// form can tell it has been torn down.
        /// </summary>
        private bool _moduleDisposed;
        /// <summary>
        /// Device enumeration from the module table, indexed by device reference; it stays null
        /// when the table has no 'Enumeration' entry or the parameterless constructor was used.
        /// </summary>
        private EnumerateClientDeviceList _devEnumList;
        /// <summary>
        /// Read once from preferences; when false the paint handlers add nothing, and controls keep
        /// their own background.
        /// </summary>
        private bool _useGradientHeaders;
        /// <summary>
        /// Created only when the module table holds 'Enumeration', so it can be null, which Dispose
        /// checks for.
        /// </summary>
        private DeviceListControl _deviceListControl;
        private OtherLinksControl _otherLinksControl;
        /// <summary>
        /// Page now shown in pnlMiddleFill; the toolbar, the F1 handler and the error and
        /// page-switch queries all reach it through interface checks.
        /// </summary>
        private UserControl _currentDeviceControl;
        private System.Resources.ResourceManager _resourceMgr;
        /// <summary>
        /// Created in InitializeToolBar, which must run before InitializeSuppliesOrdering and
        /// HandleToolBarItems set tips on it.
        /// </summary>
        private ToolTip _controlToolTip;
        /// <summary>
        /// Path handed to the supplies-ordering control; HandleToolBarItems sets it only when the
        /// shop-for-supplies policy is on for the shown device.
        /// </summary>
        private string _sfsURLPathValue;
        /// <summary>
        /// Device whose page is shown; null while the all-devices summary is up, which hides the
        /// supplies button and makes the debug hook show warnings instead of dialogs.
        /// </summary>
        private ClientDevice _currentDevice;

        private System.Windows.Forms.ImageList _imgList32;
        private System.Windows.Forms.ImageList _imgList;
        private System.Windows.Forms.ColumnHeader Model;
        private System.Windows.Forms.ColumnHeader Status;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picHPLogoHeader;
        private System.Windows.Forms.Splitter topSplitter;
        private System.Windows.Forms.Panel pnlOtherLinks;
        private System.Windows.Forms.Panel pnlDeviceOtherLinksSeparator;
        private System.Windows.Forms.Panel pnlDeviceList;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Splitter spltLeftRightPanelSeparator;
        private System.Windows.Forms.TableLayoutPanel pnlMainDeviceDescHeader;
        private System.Windows.Forms.Label lblTitleImage;
        private System.Windows.Forms.Panel pnlDeviceDescSeparator;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Panel pnlToolbar;
        private Com.HP.App.HPAppTools.OOVGrayBGButton btnSuppliesOrdering;
        private System.Windows.Forms.Panel pnlToolbarSeparator;
        private System.Windows.Forms.Panel pnlSplitMenu;
        private System.Windows.Forms.Panel pnlSplitMenu2;
        private System.Windows.Forms.Panel pnlPageTitle;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Panel pnlMiddleFill;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.TableLayoutPanel pnlTop;
        private System.Windows.Forms.Label lblHPToolboxFX;
        private Com.HP.App.HPAppTools.RTLToolBar tlbarDevice;
        private System.Windows.Forms.ToolBarButton tlbr_btnPrint;
        private System.Windows.Forms.ToolBarButton tlbr_btnSpacer1;
        private System.Windows.Forms.ToolBarButton tlbr_btnRefresh;
        private System.Windows.Forms.PictureBox picHPLogo;
        private System.Windows.Forms.Label lblContentTitle;
        private System.Windows.Forms.StatusBar statusBar;

        /// <summary>
        /// Native call that RefreshMemory uses to ask the OS to trim this process's working set to
        /// the given minimum and maximum.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Builds the controls and localises the masthead label and window caption from the global
        /// strings file for the current UI culture; no modules are wired here, so the module-table
        /// constructor is the one that fills the left column.
        /// </summary>
        public FrameworkUIForm()
		{
			InitializeComponent();

            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);
            this.lblHPToolboxFX.Text = sf.GetString("res_HP_ToolboxFX");
            this.Text = sf.GetString("res_HP_ToolboxFX");

        }

        /// <summary>
        /// Order matters: _startupModules and _devEnumList must be set before the Initialize calls
        /// that read them, and InitializeToolBar creates the tooltip that
        /// InitializeSuppliesOrdering then uses.
        /// </summary>
        public FrameworkUIForm(Hashtable modules) : this()
        {
            DebugOutput.WriteLine("FrameworkUIForm >>", 3);

            _resourceMgr = new System.Resources.ResourceManager(typeof(FrameworkUIForm));

            // Unboxing cast: throws if the preference is missing or is not a bool.
            _useGradientHeaders = (bool)Preferences.GetValue("useGradientHeaders");

            _startupModules = modules;
            _devEnumList = (EnumerateClientDeviceList)modules["Enumeration"];
            _moduleDisposed = false;
            SetRightToLeft();

            InitializeDeviceListControl();
            InitializeOtherLinksControl();
            InitializeToolBar();
            InitializeSuppliesOrdering();
            
            // Trims memory once all child controls are built.
            FrameworkUIForm.RefreshMemory();

            DebugOutput.WriteLine("FrameworkUIForm <<", 3);
        }

        /// <summary>
        /// Forces a full collection and waits for finalizers so freed objects are released before
        /// the working set is trimmed. Both limits come from preferences stored as IntPtr and are
        /// narrowed by ToInt32, which throws if a value does not fit in 32 bits. Only NT-family
        /// platforms get the native call. Failures inside the try are logged at level 3 and
        /// swallowed, but the preference reads sit before it and can throw to the caller.
        /// </summary>
        public static void RefreshMemory()
        {
            int minWorkingSet;
            int maxWorkingSet;

            IntPtr pMin = (IntPtr)Preferences.GetValue("MinWorkingSet");
            minWorkingSet = pMin.ToInt32();

            IntPtr pMax = (IntPtr)Preferences.GetValue("MaxWorkingSet");
            maxWorkingSet = pMax.ToInt32();


            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, minWorkingSet, maxWorkingSet);
                }
            }
            catch(Exception ex)
            {
                DebugOutput.WriteLine("FrameworkUIForm.RefreshMemory(): {0}", 3, ex.Message);
            }
        }

        /// <summary>
        /// Looks at the two-letter language of CurrentCulture, not CurrentUICulture, and compares
        /// it case-insensitively. For Arabic or Hebrew the form is mirrored, the logo and title
        /// image dock to the right edge, and the left/right splitter is disabled so it cannot be
        /// dragged.
        /// </summary>
        private void SetRightToLeft()
        {
            string currLang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            DebugOutput.WriteLine("FrameworkUIForm:SetRightToLeft().  CurrentCulture.Name = " + currLang, 3);
			
            if( (currLang.ToLower().Equals("ar")) || (currLang.ToLower().Equals("he")) )
			{
                // Use this if the whole application should be mirrored.
                this.RightToLeft = RightToLeft.Yes;

                this.RightToLeftLayout = true;
                this.pnlTop.RightToLeft = RightToLeft.Yes;
                this.picHPLogo.Dock = DockStyle.Right;
                this.lblTitleImage.Dock = DockStyle.Right;

                this.pnlToolbar.RightToLeft = RightToLeft.Yes;

                this.spltLeftRightPanelSeparator.Enabled = false;
			}
        }

        // Useful function to Setting all controls on a page to FSystem.
		private void SetFlatStyleSystem(Control parent)
		{
            Control[] controls = GetAllControls();

			foreach(Control c in controls)
			{
                // ButtonBase covers buttons, check boxes and radio buttons; other control types
                // keep their style.
                if (c is ButtonBase)
                {
                    ((ButtonBase)c).FlatStyle = FlatStyle.System;
                }
                else if (c is GroupBox)
                {
                    ((GroupBox)c).FlatStyle = FlatStyle.System;
                }
                else if (c is System.Windows.Forms.Label)
                {
                    ((System.Windows.Forms.Label)c).FlatStyle = FlatStyle.System;
                }
			}
		}

        /// <summary>
        /// Breadth-first walk: each dequeued collection adds its children in order and queues their
        /// own collections, so direct children come first, then grandchildren. Example: a form
        /// holding panel A, which holds button B, yields [A, B]; B's empty collection is dequeued
        /// and skipped.
        /// </summary>
        private Control[] GetAllControls()
        {
            ArrayList controlArrayList = new ArrayList();

            Queue controlContainers = new Queue();
            controlContainers.Enqueue(this.Controls);

            while(controlContainers.Count > 0)
            {
				Control.ControlCollection tempControl = (Control.ControlCollection)controlContainers.Dequeue();
                if( (tempControl == null) || (tempControl.Count==0) )
                    continue;

                foreach(Control childControl in tempControl)
				{
                    controlArrayList.Add(childControl);
                    controlContainers.Enqueue(childControl.Controls);
                } // foreach (Control childControl in tempControl)
            } // while(controlContainers.Count > 0)

            return (Control[])controlArrayList.ToArray(typeof(Control));
        }

        private void InitializeDeviceListControl()
        {
            DebugOutput.WriteLine("InitializeDeviceListControl >>", 3);
            // Without an 'Enumeration' module no list control is created and _deviceListControl
            // stays null.
            if(_startupModules.ContainsKey("Enumeration"))
            {
                _deviceListControl = new DeviceListControl(this, this._imgList, this._startupModules);
                this._deviceListControl.Dock = DockStyle.Fill;
                this._deviceListControl.Show();
                this.pnlDeviceList.Controls.Add(_deviceListControl);
            }
            DebugOutput.WriteLine("InitializeDeviceListControl <<", 3);
        }

        private void InitializeOtherLinksControl()
        {
            // A missing 'TMCarePack' entry gives null from the Hashtable indexer, and that null is
            // passed on to the links control.
            TMCarePack tm = (TMCarePack)_startupModules["TMCarePack"];
            this._otherLinksControl = new OtherLinksControl(this._imgList, tm);
            this._otherLinksControl.Dock = DockStyle.Fill;
            this._otherLinksControl.Show();
            this.pnlOtherLinks.Controls.Add(this._otherLinksControl);
        }

        private void InitializeToolBar()
        {
            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);
            _controlToolTip = new ToolTip();

            this.tlbr_btnPrint.ToolTipText = sf.GetString("res_print");
            this.tlbr_btnRefresh.ToolTipText = sf.GetString("res_refresh");

            // These tags carry the enum values that deviceToolbar_ButtonClick switches on; the
            // separator button gets no tag.
            tlbr_btnPrint.Tag = ToolBarButtons.Print;
            tlbr_btnRefresh.Tag = ToolBarButtons.Refresh;
                    
            // Mirrors the toolbar for an Arabic or Hebrew UI culture; unlike SetRightToLeft, this
            // comparison is case-sensitive.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            if((culture.TwoLetterISOLanguageName.Equals("ar")) || (culture.TwoLetterISOLanguageName.Equals("he")))
            {
                tlbarDevice.Mirrored = true;
            }
        }

        private void InitializeSuppliesOrdering()
        {
            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            // Supplies Ordering button
            btnSuppliesOrdering.Text = sf.GetString("res_supplies_ordering");
            btnSuppliesOrdering.AccessibleDescription = sf.GetString("res_508_supplies_ordering");

            // Starts with one tooltip text; HandleToolBarItems replaces it with
            // 'res_supplies_ordering_tt2' when a device page with the policy on is shown.
            _controlToolTip.SetToolTip(btnSuppliesOrdering, sf.GetString("res_supplies_ordering_dis_tt"));
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components, including both image lists, are released only on explicit
			// disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

            // The device list control is disposed on both the explicit and the finalizer path.
            if (_deviceListControl != null)
            {
                this._deviceListControl.Dispose();
            }

			base.Dispose( disposing );
            // Trims memory after base disposal so the released objects can be collected first.
            FrameworkUIForm.RefreshMemory();

            _moduleDisposed = true;
		}

        public bool ModuleDisposed
        {
            get { return _moduleDisposed; }
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameworkUIForm));
            this.Model = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this._imgList = new System.Windows.Forms.ImageList(this.components);
            this._imgList32 = new System.Windows.Forms.ImageList(this.components);
            this.picHPLogoHeader = new System.Windows.Forms.PictureBox();
            this.topSplitter = new System.Windows.Forms.Splitter();
            this.pnlOtherLinks = new System.Windows.Forms.Panel();
            this.pnlDeviceOtherLinksSeparator = new System.Windows.Forms.Panel();
            this.pnlDeviceList = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.spltLeftRightPanelSeparator = new System.Windows.Forms.Splitter();
            this.pnlMainDeviceDescHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleImage = new System.Windows.Forms.Label();
            this.lblContentTitle = new System.Windows.Forms.Label();
            this.pnlDeviceDescSeparator = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnSuppliesOrdering = new Com.HP.App.HPAppTools.OOVGrayBGButton();
            this.pnlToolbarSeparator = new System.Windows.Forms.Panel();
            this.pnlSplitMenu = new System.Windows.Forms.Panel();
            this.tlbarDevice = new Com.HP.App.HPAppTools.RTLToolBar();
            this.tlbr_btnPrint = new System.Windows.Forms.ToolBarButton();
            this.tlbr_btnSpacer1 = new System.Windows.Forms.ToolBarButton();
            this.tlbr_btnRefresh = new System.Windows.Forms.ToolBarButton();
            this.pnlSplitMenu2 = new System.Windows.Forms.Panel();
            this.pnlPageTitle = new System.Windows.Forms.Panel();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.pnlMiddleFill = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.TableLayoutPanel();
            this.picHPLogo = new System.Windows.Forms.PictureBox();
            this.lblHPToolboxFX = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picHPLogoHeader)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlMainDeviceDescHeader.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.pnlPageTitle.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHPLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // Model
            // 
            resources.ApplyResources(this.Model, "Model");
            // 
            // Status
            // 
            resources.ApplyResources(this.Status, "Status");
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            this.statusBar.ShowPanels = true;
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
            // picHPLogoHeader
            // 
            resources.ApplyResources(this.picHPLogoHeader, "picHPLogoHeader");
            this.picHPLogoHeader.Name = "picHPLogoHeader";
            this.picHPLogoHeader.TabStop = false;
            // 
            // topSplitter
            // 
            this.topSplitter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.topSplitter, "topSplitter");
            this.topSplitter.Name = "topSplitter";
            this.topSplitter.TabStop = false;
            // 
            // pnlOtherLinks
            // 
            this.pnlOtherLinks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlOtherLinks, "pnlOtherLinks");
            this.pnlOtherLinks.Name = "pnlOtherLinks";
            // 
            // pnlDeviceOtherLinksSeparator
            // 
            resources.ApplyResources(this.pnlDeviceOtherLinksSeparator, "pnlDeviceOtherLinksSeparator");
            this.pnlDeviceOtherLinksSeparator.Name = "pnlDeviceOtherLinksSeparator";
            // 
            // pnlDeviceList
            // 
            this.pnlDeviceList.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlDeviceList, "pnlDeviceList");
            this.pnlDeviceList.Name = "pnlDeviceList";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.Controls.Add(this.pnlDeviceList);
            this.pnlLeft.Controls.Add(this.pnlDeviceOtherLinksSeparator);
            this.pnlLeft.Controls.Add(this.pnlOtherLinks);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // spltLeftRightPanelSeparator
            // 
            this.spltLeftRightPanelSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.spltLeftRightPanelSeparator, "spltLeftRightPanelSeparator");
            this.spltLeftRightPanelSeparator.Name = "spltLeftRightPanelSeparator";
            this.spltLeftRightPanelSeparator.TabStop = false;
            // 
            // pnlMainDeviceDescHeader
            // 
            this.pnlMainDeviceDescHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            resources.ApplyResources(this.pnlMainDeviceDescHeader, "pnlMainDeviceDescHeader");
            this.pnlMainDeviceDescHeader.Controls.Add(this.lblTitleImage);
            this.pnlMainDeviceDescHeader.Controls.Add(this.lblContentTitle, 1, 0);
            this.pnlMainDeviceDescHeader.Name = "pnlMainDeviceDescHeader";
            // 
            // lblTitleImage
            // 
            this.lblTitleImage.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            resources.ApplyResources(this.lblTitleImage, "lblTitleImage");
            this.lblTitleImage.ImageList = this._imgList;
            this.lblTitleImage.Name = "lblTitleImage";
            // 
            // lblContentTitle
            // 
            this.lblContentTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.lblContentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            resources.ApplyResources(this.lblContentTitle, "lblContentTitle");
            this.lblContentTitle.ForeColor = System.Drawing.Color.White;
            this.lblContentTitle.ImageList = this._imgList;
            this.lblContentTitle.Name = "lblContentTitle";
            // 
            // pnlDeviceDescSeparator
            // 
            this.pnlDeviceDescSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.pnlDeviceDescSeparator, "pnlDeviceDescSeparator");
            this.pnlDeviceDescSeparator.Name = "pnlDeviceDescSeparator";
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.White;
            this.pnlMenu.Controls.Add(this.pnlToolbar);
            resources.ApplyResources(this.pnlMenu, "pnlMenu");
            this.pnlMenu.Name = "pnlMenu";
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlToolbar.Controls.Add(this.btnSuppliesOrdering);
            this.pnlToolbar.Controls.Add(this.pnlToolbarSeparator);
            this.pnlToolbar.Controls.Add(this.pnlSplitMenu);
            this.pnlToolbar.Controls.Add(this.tlbarDevice);
            this.pnlToolbar.Controls.Add(this.pnlSplitMenu2);
            resources.ApplyResources(this.pnlToolbar, "pnlToolbar");
            this.pnlToolbar.Name = "pnlToolbar";
            // 
            // btnSuppliesOrdering
            // 
            this.btnSuppliesOrdering.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSuppliesOrdering, "btnSuppliesOrdering");
            this.btnSuppliesOrdering.BackColor = System.Drawing.Color.White;
            this.btnSuppliesOrdering.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuppliesOrdering.ForeColor = System.Drawing.Color.White;
            this.btnSuppliesOrdering.Name = "btnSuppliesOrdering";
            this.btnSuppliesOrdering.UseVisualStyleBackColor = false;
            this.btnSuppliesOrdering.Click += new System.EventHandler(this.btnSuppliesOrdering_Click);
            // 
            // pnlToolbarSeparator
            // 
            this.pnlToolbarSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            resources.ApplyResources(this.pnlToolbarSeparator, "pnlToolbarSeparator");
            this.pnlToolbarSeparator.Name = "pnlToolbarSeparator";
            // 
            // pnlSplitMenu
            // 
            this.pnlSplitMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.pnlSplitMenu, "pnlSplitMenu");
            this.pnlSplitMenu.Name = "pnlSplitMenu";
            // 
            // tlbarDevice
            // 
            this.tlbarDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            resources.ApplyResources(this.tlbarDevice, "tlbarDevice");
            this.tlbarDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.tlbarDevice.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbr_btnPrint,
            this.tlbr_btnSpacer1,
            this.tlbr_btnRefresh});
            this.tlbarDevice.Divider = false;
            this.tlbarDevice.ImageList = this._imgList;
            this.tlbarDevice.Name = "tlbarDevice";
            this.tlbarDevice.TabStop = true;
            this.tlbarDevice.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.deviceToolbar_ButtonClick);
            // 
            // tlbr_btnPrint
            // 
            resources.ApplyResources(this.tlbr_btnPrint, "tlbr_btnPrint");
            this.tlbr_btnPrint.Name = "tlbr_btnPrint";
            // 
            // tlbr_btnSpacer1
            // 
            this.tlbr_btnSpacer1.Name = "tlbr_btnSpacer1";
            this.tlbr_btnSpacer1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbr_btnRefresh
            // 
            resources.ApplyResources(this.tlbr_btnRefresh, "tlbr_btnRefresh");
            this.tlbr_btnRefresh.Name = "tlbr_btnRefresh";
            // 
            // pnlSplitMenu2
            // 
            resources.ApplyResources(this.pnlSplitMenu2, "pnlSplitMenu2");
            this.pnlSplitMenu2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnlSplitMenu2.Name = "pnlSplitMenu2";
            // 
            // pnlPageTitle
            // 
            this.pnlPageTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlPageTitle.Controls.Add(this.lblPageTitle);
            resources.ApplyResources(this.pnlPageTitle, "pnlPageTitle");
            this.pnlPageTitle.Name = "pnlPageTitle";
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // pnlMiddleFill
            // 
            this.pnlMiddleFill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.pnlMiddleFill, "pnlMiddleFill");
            this.pnlMiddleFill.Name = "pnlMiddleFill";
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pnlMiddleFill);
            this.pnlContent.Controls.Add(this.pnlPageTitle);
            this.pnlContent.Controls.Add(this.pnlMenu);
            this.pnlContent.Controls.Add(this.pnlDeviceDescSeparator);
            this.pnlContent.Controls.Add(this.pnlMainDeviceDescHeader);
            this.pnlContent.Name = "pnlContent";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.picHPLogo, 0, 0);
            this.pnlTop.Controls.Add(this.lblHPToolboxFX, 1, 0);
            this.pnlTop.Name = "pnlTop";
            // 
            // picHPLogo
            // 
            this.picHPLogo.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.picHPLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(153)))));
            this.picHPLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picHPLogo, "picHPLogo");
            this.picHPLogo.Name = "picHPLogo";
            this.picHPLogo.TabStop = false;
            this.picHPLogo.Click += new System.EventHandler(this.hpLogoPictureBox_Click);
            this.picHPLogo.Paint += new System.Windows.Forms.PaintEventHandler(this.hpLogoPictureBox_Paint);
            // 
            // lblHPToolboxFX
            // 
            this.lblHPToolboxFX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.lblHPToolboxFX, "lblHPToolboxFX");
            this.lblHPToolboxFX.ForeColor = System.Drawing.Color.White;
            this.lblHPToolboxFX.Name = "lblHPToolboxFX";
            this.lblHPToolboxFX.DoubleClick += new System.EventHandler(this.toolboxFXLabel_DoubleClick);
            // 
            // FrameworkUIForm
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Application;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.spltLeftRightPanelSeparator);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.topSplitter);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.picHPLogoHeader);
            this.HelpButton = true;
            this.IsMdiContainer = true;
            this.Name = "FrameworkUIForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FrameworkUIForm_Load);
            // F1 in any control is taken here and goes no further, so that no control raises
            // HelpRequested for it as well (Mono raises it on the focused control only).
            this.KeyPreview = true;
            this.KeyDown += delegate(object sender, System.Windows.Forms.KeyEventArgs e) { if (e.KeyCode == System.Windows.Forms.Keys.F1) { e.SuppressKeyPress = true; this.btnHelp_Click(sender, e); } };
            // Without a window manager Mono hands the focus back to no window when a modal dialog
            // closes, so keys such as F1 went nowhere; the form takes it when the dialog enables it.
            this.EnabledChanged += delegate(object sender, System.EventArgs e) { if (this.Enabled) this.Focus(); };
            ((System.ComponentModel.ISupportInitialize)(this.picHPLogoHeader)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlMainDeviceDescHeader.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlPageTitle.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHPLogo)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        public UserControl CurrentUserControl
        {
            get { return _currentDeviceControl; }
        }

        /// <summary>
        /// Passes the page name and device reference straight to the device list control; the load
        /// handler uses this to open the default page when there is exactly one device.
        /// </summary>
        public void SetListTreeItemSelected(string pageName, string deviceRef)
        {
            _deviceListControl.SetListTreeItemSelected(pageName, deviceRef);
        }

        /// <summary>
        /// Lets the shown page refuse to be left; with no page, or a page without IPageSwitch,
        /// switching is allowed.
        /// </summary>
        public bool SwitchToNextPage()
        {
            // PageSwitcher
            if(_currentDeviceControl is IPageSwitch)
            {
                return ((IPageSwitch)_currentDeviceControl).SwitchToNextPage();
            }
            return true;
        }

        /// <summary>
        /// Null means no error, which is also the result when no page is shown or the page lacks
        /// IDeviceError.
        /// </summary>
        public string RetrieveError()
        {
            string error = null;

            if(_currentDeviceControl is IDeviceError)
            {
                error = ((IDeviceError)_currentDeviceControl).RetrieveError();
            }

            return error;
        }

        /// <summary>
        /// Takes the page out of the middle panel before disposing it, then drops the reference so
        /// later interface checks see no page; does nothing when no page is shown.
        /// </summary>
        public void ClearPreviousDeviceDisplay()
        {
            if(_currentDeviceControl != null)
            {
                pnlMiddleFill.Controls.Clear();
                _currentDeviceControl.Dispose();
                _currentDeviceControl = null;
            }
        }

        /// <summary>
        /// imageIndex selects from _imgList; HandlePageControl always passes 2 for device pages.
        /// </summary>
        public void SetDeviceTitle(string title, int imageIndex, string pageName)
        {
            lblContentTitle.Text = title;
            lblTitleImage.ImageIndex = imageIndex;
            lblPageTitle.Text = pageName;
        }

        /// <summary>
        /// Does nothing without an enumeration. Clearing _currentDevice makes the links control and
        /// HandleToolBarItems treat the view as having no device, which hides the supplies button,
        /// and the summary then replaces whatever the middle panel held.
        /// </summary>
        public void DrawAllPrintersContent()
        {
            if(_devEnumList != null)
            {
                _currentDeviceControl = new AllPrinterSummary(this._deviceListControl, this._imgList, this._devEnumList);
                _currentDevice = null;
                _otherLinksControl.setCurrentDevice(_currentDevice);
                HandleToolBarItems(_currentDeviceControl);

                _currentDeviceControl.Dock = DockStyle.Fill;
                _currentDeviceControl.Show();
                pnlMiddleFill.Controls.Clear();
                pnlMiddleFill.Controls.Add(_currentDeviceControl);
            }
        }

        /// <summary>
        /// Only pages that name a PasswordPage are checked, through the device's view processor;
        /// every other page passes.
        /// </summary>
        public bool IsPasswordValid(string devRef, Com.HP.App.HPAppTools.PageType page)
        {
            if (page.PasswordPage != null)
            {
                ClientDevice device = _devEnumList[devRef];
                ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];

                return (viewProcessor.CheckPassword(page));
            }

            return true;
        }

        /// <summary>
        /// Returns null on success, or else an error string: the page's own error code or an
        /// exception message. A page that reports a code is not shown; the code is parsed as an int
        /// and passed to ErrorManager with the model name, and a non-numeric code falls into the
        /// inner catch and shows a message box instead. A null page control leaves the display as
        /// it was and returns null. The cursor reset and memory trim come after the catch, so they
        /// also run after a failure.
        /// </summary>
        public string DrawDeviceContent(string devRef, string contentRef, string pageName)
        {
            string error = null;

            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                ClientDevice device = _devEnumList[devRef];
                // Set before the page is fetched, so the current device and links panel change
                // even when no page ends up shown.
                _currentDevice = device;

                _otherLinksControl.setCurrentDevice(_currentDevice);

                ViewProcessor viewProcessor = (ViewProcessor)device["ViewProcessor"];
                UserControl userControl = (UserControl)viewProcessor.GetPageObject(contentRef);
                if(userControl != null)
                {
                    if (userControl is IDeviceError)
                    {
                        error = ((IDeviceError)userControl).RetrieveError();

                        // Error codes must be indicated in-line (ALWAYS)
                        if (error != null)
                        {
                            try
                            {
                                ErrorManager.ShowAndLogError(Int32.Parse(error), device.ModelName);
                            }
                            catch(Exception errorShowException)
                            {
                                string errorMessage = string.Format("Couldn't display error UI: {0},\n{1}", error, errorShowException.Message);
                                MessageBox.Show(errorMessage, sf.GetString("res_HP_ToolboxFX"), MessageBoxButtons.OK);
                            }
                        }
                    }

                    if (error == null)
                    {
                        HandlePageControl(userControl, pageName);
                    }
                }
            }
            catch(Exception e)
            {
                error = e.Message;
                string errorMessage = string.Format("Couldn't display UI error: {0}", error);
                MessageBox.Show(errorMessage, sf.GetString("res_HP_ToolboxFX"), MessageBoxButtons.OK);
                // A second box shows the exception's stack trace, with file and line numbers where
                // symbols are available.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(e, true);
                MessageBox.Show(st.ToString(), sf.GetString("res_HP_ToolboxFX"), MessageBoxButtons.OK);
            }


            this.Cursor = Cursors.Default;
            RefreshMemory();

            return error;
        }

        /// <summary>
        /// Reads the title from _currentDevice, so callers must set that field first; toolbar
        /// states are computed from the new page before it becomes current.
        /// </summary>
        protected void HandlePageControl(UserControl pageCtrl, string pageName)
        {
            SetDeviceTitle(_currentDevice.ModelName, 2, pageName);
            HandleToolBarItems(pageCtrl);
            _currentDeviceControl = pageCtrl;
            _currentDeviceControl.Dock = DockStyle.Fill;
            _currentDeviceControl.Show();
            pnlMiddleFill.Controls.Clear();
            pnlMiddleFill.Controls.Add(_currentDeviceControl);
        }

        /// <summary>
        /// Refresh and Print follow IRefreshable and IPrintablePage. For supplies ordering the
        /// device's 'ShopForSuppliesNotification' DWORD policy is read: -1 becomes 1, 1 shows the
        /// button with the 'ShopForSuppliesURLPath' string value, or a fixed path when that is
        /// null, and any other value hides it. Example: when the policy value is absent the read
        /// gives -1, which becomes 1, so the button is visible with the fixed path. With no current
        /// device the button is hidden.
        /// </summary>
        protected void HandleToolBarItems(UserControl page)
        {
            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            #region Refresh Button
            // Enable/Disable Refresh Button
            if(page is IRefreshable)
            {
                this.tlbr_btnRefresh.Enabled = true;
            }
            else
            {
                this.tlbr_btnRefresh.Enabled = false;
            }
            #endregion

            #region Print Button
            // Enable/Disable the Print Button
            if(page is IPrintablePage)
            {
                this.tlbr_btnPrint.Enabled = true;
            }
            else
            {
                this.tlbr_btnPrint.Enabled = false;
            }
            #endregion

            #region Help Button
            if(page is INeedsHelp)
            {
                bool helpSupport = ((INeedsHelp)page).SupportsHelp;
            }
            #endregion

            #region Supplies Ordering status
            if (_currentDevice != null)
            {
                DfAPolicyManager dfa = new DfAPolicyManager(_currentDevice);
                int isShopForSuppliesEnabled = dfa.GetDfAPolicyRegDWORDValue("ShopForSuppliesNotification");
                // Set as default to ON (1)
                if (isShopForSuppliesEnabled == -1)
                {
                    isShopForSuppliesEnabled = 1;
                }
                if (isShopForSuppliesEnabled == 1) // Turned ON
                {
                    // DfA Policy string value name
                    string sfsURLPath = "ShopForSuppliesURLPath";

                    // Registry value
                    string sfsURLPathValue = dfa.GetDfAPolicyRegStringValue(sfsURLPath);
                    // Default registry value
                    if (sfsURLPathValue == null)
                    {
                        sfsURLPathValue = "post-embed/ordersupplies-na";
                    }

                    this._sfsURLPathValue = sfsURLPathValue;
                    this.btnSuppliesOrdering.Visible = true;
                    this._controlToolTip.SetToolTip(btnSuppliesOrdering, sf.GetString("res_supplies_ordering_tt2"));
                }
                else // Turned OFF
                {
                    this.btnSuppliesOrdering.Visible = false;
                }
            }
            else
            {
                this.btnSuppliesOrdering.Visible = false;
            }
            #endregion
        }


        #region ImageDrawing
        /// <summary>
        /// Paints a vertical gradient between the two masthead colours, then draws the label's text
        /// in white over it, centred vertically; nothing is drawn unless gradient headers are on.
        /// Each preference is an 'r,g,b' string, so '0,95,153' gives Color.FromArgb(0, 95, 153);
        /// fewer than three parts or a non-number throws. The light colour is read and split even
        /// when gradients are off.
        /// </summary>
        private void toolboxFXLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            string lightRGBHeader = (string)Preferences.GetValue("mastHeadLight_RGB");
			string[] lightRGBs = lightRGBHeader.Split(new char[]{','});

			if (this._useGradientHeaders)
			{
                string darkRGBHeader = (string)Preferences.GetValue("mastHeadDark_RGB");
                string[] darkRGBs = darkRGBHeader.Split(new char[]{','});

				Rectangle clientRect = this.lblHPToolboxFX.ClientRectangle;
				LinearGradientBrush brush =  
					new LinearGradientBrush(clientRect, 
					Color.FromArgb(int.Parse(lightRGBs[0]),int.Parse(lightRGBs[1]),int.Parse(lightRGBs[2])), 
					Color.FromArgb(int.Parse(darkRGBs[0]),int.Parse(darkRGBs[1]),int.Parse(darkRGBs[2])), 
					LinearGradientMode.Vertical);

				try
				{
					e.Graphics.FillRectangle(brush, clientRect);

					using (Brush textBrush = new System.Drawing.SolidBrush(Color.White))
					{
                        using (Font font = new Font("Microsoft Sans Serif", 20, FontStyle.Bold))
                        {
                            StringFormat strFmt = new StringFormat();
                            strFmt.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString(this.lblHPToolboxFX.Text, font, textBrush, clientRect, strFmt);
                        }
                    }
                }
                finally
				{
					if (brush != null) brush.Dispose();
				}
			}
        }

		private void topFillPanelLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

        /// <summary>
        /// Same gradient as the masthead, then the logo image stretched over the whole client
        /// rectangle; with gradients off the picture box keeps its normal drawing.
        /// </summary>
        private void hpLogoPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            string lightRGBHeader = (string)Preferences.GetValue("mastHeadLight_RGB");
            string[] lightRGBs = lightRGBHeader.Split(new char[]{','});

            if (this._useGradientHeaders)
            {
                string darkRGBHeader = (string)Preferences.GetValue("mastHeadDark_RGB");
                string[] darkRGBs = darkRGBHeader.Split(new char[]{','});

                Rectangle clientRect = this.picHPLogo.ClientRectangle;
                LinearGradientBrush brush =
                    new LinearGradientBrush(clientRect,
                    Color.FromArgb(int.Parse(lightRGBs[0]),int.Parse(lightRGBs[1]),int.Parse(lightRGBs[2])),
                    Color.FromArgb(int.Parse(darkRGBs[0]),int.Parse(darkRGBs[1]),int.Parse(darkRGBs[2])),
                    LinearGradientMode.Vertical);

                try
                {
                    e.Graphics.FillRectangle(brush, clientRect);
                    e.Graphics.DrawImage(this.picHPLogo.Image, clientRect);
                }
                finally
                {
                    if (brush != null) brush.Dispose();
                }
            }
        }
        #endregion

        #region Toolbar button event handlers

        /// <summary>
        /// Values stored in the toolbar buttons' Tag properties.
        /// </summary>
        private enum ToolBarButtons
        {
            Print,
            Refresh
        }

        /// <summary>
        /// The unboxing cast expects a ToolBarButtons tag on every button that raises a click,
        /// which here means print and refresh, since the spacer is a separator. Each action reaches
        /// the current page only if it implements the matching interface, and is otherwise ignored.
        /// </summary>
        private void deviceToolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            ToolBarButtons tag = (ToolBarButtons)e.Button.Tag;
            switch(tag)
            {
                case ToolBarButtons.Print:
                    IPrintablePage printablePage = _currentDeviceControl as IPrintablePage;
                    if(printablePage != null){ printablePage.PrintPage(); }
                    break;
                case ToolBarButtons.Refresh:
                    IRefreshable refreshable = _currentDeviceControl as IRefreshable;
                    if(refreshable != null){ refreshable.RefreshSettings(); }
                    break;
            } // end switch
        }

        /// <summary>
        /// Constructing SuppliesOrderingControl with the current device and the policy path set by
        /// HandleToolBarItems is the whole action here. Any exception is written to the error log
        /// and shown in a failure box instead of being thrown on.
        /// </summary>
        private void btnSuppliesOrdering_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_currentDevice != null)
                {
                    new SuppliesOrderingControl(_currentDevice, _sfsURLPathValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteEvent(IAssembly_Errors.FrameworkUI_ErrorVer, IFrameworkUI_ErrorConstants.Privacy_Page_Error, "Supplies Ordering error: " + ex.Message);
                OOVMessageBox.Show("FrameworkUIForm.cs", ex.Message, OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Failure);                
            }
        }

        /// <summary>
        /// Reached from the form-level F1 key handler; a page without INeedsHelp gets no help.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            INeedsHelp needsHelp = _currentDeviceControl as INeedsHelp;
            if(needsHelp != null){ needsHelp.DisplayHelp(); }
        }
        #endregion

        #region Mouse Event Handlers

        /// <summary>
        /// Modal about box; it gets the device list only when an enumeration exists.
        /// </summary>
        private void hpLogoPictureBox_Click(object sender, System.EventArgs e)
        {
            AboutDialog about = new AboutDialog();

            if(_devEnumList != null)
            {
                about.setDeviceList(_devEnumList);
            }

            about.ShowDialog();
        }

        /// <summary>
        /// Test hook that runs only when debug output is enabled. It fires the test errors, saves
        /// the current device's settings to a chosen file and restores them from one, and opens the
        /// power-cycle dialog.
        /// </summary>
        private void toolboxFXLabel_DoubleClick(object sender, System.EventArgs e)
        {
            bool nDebugOutputVal = DebugOutput.IsDebugEnabled();
            if(nDebugOutputVal == true)
            {
                #region write test error
                Com.HP.App.HPAppTools.ErrorManager.TestAllErrors();
                Com.HP.App.HPAppTools.ErrorLog.WriteLine("999", "888", "This is a test error.");
                #endregion

                #region Show StatusD Dialogs
                if(_currentDevice != null)
                {
                    // The printer's settings are saved to a chosen file, then restored from one.
                    StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);
                    SaveFileDialog saveFile = new SaveFileDialog();
                    saveFile.Title = sf.GetString("res_save_settings_file");
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        using (System.IO.Stream stream = saveFile.OpenFile())
                        {
                            // The using block closes the stream only after the modal progress
                            // dialog returns.
                            BeldaFen.SaveRestoreProgress saveProgress = new BeldaFen.SaveRestoreProgress(_currentDevice, stream, saveFile.FileName, BeldaFen.SaveRestoreType.SaveConfiguration);
                            saveProgress.ShowDialog();
                        }
                    }

                    OpenFileDialog restoreFile = new OpenFileDialog();
                    restoreFile.Title = sf.GetString("res_restore_settings_file");
                    if (restoreFile.ShowDialog() == DialogResult.OK)
                    {
                        using (System.IO.Stream stream = restoreFile.OpenFile())
                        {
                            BeldaFen.SaveRestoreProgress restoreProgress = new BeldaFen.SaveRestoreProgress(_currentDevice, stream, restoreFile.FileName, BeldaFen.SaveRestoreType.RestoreConfiguration);
                            restoreProgress.ShowDialog();
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Save / Restore dialog not available.\r\nIf you want to view this dialog, please select a device and try again.",
                        "No Device Selected",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                #endregion

                #region Show PowerCycle Dialog
                if(_currentDevice != null)
                {
                    PowerCycleDialog dlg = new PowerCycleDialog(this._currentDevice);
                    // Unlike the save and restore dialogs, this one is shown modelessly, so the
                    // handler returns while it stays open.
                    dlg.SetDelayTime(5000);
                    dlg.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("PowerCycleDialog not available.\r\nIf you want to view this dialog, please select a device and try again.",
                        "No Device Selected",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Selects a page only when exactly one device is enumerated; with zero or several devices
        /// nothing is selected. The page name comes from that device's 'DefaultPage' content when
        /// the view processor has one with a name, and is otherwise 'DeviceStatus'. Hashtable keys
        /// are cast to string and used as the device reference.
        /// </summary>
        private void FrameworkUIForm_Load(object sender, System.EventArgs e)
        {
            Hashtable hashtable = this._devEnumList.DeviceList;
            if (hashtable != null && hashtable.Count == 1)
            {
                string defaultTabPage = "DeviceStatus";
                foreach (string key in hashtable.Keys)
                {
                    ClientDevice clientDevice = (ClientDevice) hashtable[key];
                    ViewProcessor viewProcessor =(ViewProcessor) clientDevice["ViewProcessor"];
                    PageType pt = viewProcessor.GetPage("DefaultPage");
                    if (pt != null && pt.Content.pageName != null)
                    {
                        defaultTabPage = pt.Content.pageName;
                    }
                    this.SetListTreeItemSelected(defaultTabPage, key);
                }
            }
        }        
	}
}
