/*
 * Shows a power-cycle notice for a client device. Its title, button text and instructions come
 * from the device's ViewProcessor string factory. Show starts a timer and disables OK. When the
 * timer ticks, OK is enabled, the picture changes and the timer stops. Any delay set through
 * SetDelayTime must be set before Show, because Show copies it into the timer.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPToolkit.HPDevice;


namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// A borderless tool window kept out of the taskbar. Its layout and images are loaded from the
	/// form's resources.
	/// </summary>
	public class PowerCycleDialog : Form
	{
		#region Variables

		private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlButtons;
        private OOVButton btnOK;
        private System.Windows.Forms.Panel pnlTopSeparator;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDialogLabel;
        private System.Windows.Forms.PictureBox pctrWait;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer delayTimer;
		
		private ClientDevice _currentDevice = null;
		private System.Windows.Forms.ImageList imageList;

		 /// <summary>
		 /// The delay in milliseconds. initializeDialog sets it to 45000, SetDelayTime may replace
		 /// it, and Show reads it.
		 /// </summary>
		 private int _delayTime;
		#endregion

		#region Constructors
        public PowerCycleDialog(ClientDevice currentDevice)
        {
            // Controls must exist and the device must be set before initializeDialog reads its
            // strings into them.
            InitializeComponent();
			_currentDevice = currentDevice;
            initializeDialog();
        }

		#endregion

		#region Form Designer generated code

        /// <summary>
        /// Disposing components also disposes delayTimer and imageList, which InitializeComponent
        /// created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerCycleDialog));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pctrWait = new System.Windows.Forms.PictureBox();
            this.lblDialogLabel = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new Com.HP.App.HPAppTools.OOVButton();
            this.pnlTopSeparator = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.delayTimer = new System.Windows.Forms.Timer(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.mainPanel.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.pnlContent);
            this.mainPanel.Controls.Add(this.pnlTopSeparator);
            this.mainPanel.Controls.Add(this.pnlTitle);
            this.mainPanel.DockPadding.Bottom = 10;
            this.mainPanel.DockPadding.Left = 5;
            this.mainPanel.DockPadding.Right = 5;
            this.mainPanel.DockPadding.Top = 10;
            this.mainPanel.Name = "mainPanel";
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pctrWait);
            this.pnlContent.Controls.Add(this.lblDialogLabel);
            this.pnlContent.Controls.Add(this.pnlBottom);
            this.pnlContent.Name = "pnlContent";
            // 
            // pctrWait
            // 
            resources.ApplyResources(this.pctrWait, "pctrWait");
            this.pctrWait.Name = "pctrWait";
            this.pctrWait.TabStop = false;
            // 
            // lblDialogLabel
            // 
            resources.ApplyResources(this.lblDialogLabel, "lblDialogLabel");
            this.lblDialogLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.lblDialogLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblDialogLabel.Name = "lblDialogLabel";
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.pnlButtons);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseUp);
            this.btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseDown);
            // pnlTopSeparator

            resources.ApplyResources(this.pnlTopSeparator, "pnlTopSeparator");
            this.pnlTopSeparator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(72)), ((System.Byte)(72)), ((System.Byte)(72)));
            this.pnlTopSeparator.Name = "pnlTopSeparator";
            // 
            // pnlTitle
            // 
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Name = "pnlTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(102)), ((System.Byte)(102)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // delayTimer
            // 
            this.delayTimer.Tick += new System.EventHandler(this.delayTimer_Tick);
            // 
            // imageList
            // 
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PowerCycleDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PowerCycleDialog";
            this.ShowInTaskbar = false;
            this.mainPanel.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
		#endregion

		#region General Methods
        private void initializeDialog()
        {
            // The device must hold a "ViewProcessor" entry of this type; all strings below come
            // from its StringFactory.
            Com.HP.App.HPAppTools.ViewProcessor viewProcessor = (Com.HP.App.HPAppTools.ViewProcessor)_currentDevice["ViewProcessor"];
		    Com.HP.App.HPToolkit.StringFactory stringFactory = viewProcessor.StringFactory;

            this.Text = stringFactory.GetString("res_pwr_cyc_title");
            this.AccessibleName = stringFactory.GetString("res_pwr_cyc_title");
            this.btnOK.Text = stringFactory.GetString("res_OK");
			this.btnOK.AccessibleName = stringFactory.GetString("res_508_OK");
			StringBuilder strDescription = new StringBuilder();
			strDescription.Append(stringFactory.GetString("res_pwr_cyc_descr"));
			// Blank line between the description and the OK instruction.
			strDescription.Append("\r\n\r\n");
			strDescription.Append(stringFactory.GetString("res_pwr_cyc_ok"));
			//set string for printer text instruction
			this.lblDialogLabel.Text = strDescription.ToString();
            // The accessible name repeats the full text, so a screen reader reads the
            // instructions, not just the title.
            this.lblDialogLabel.AccessibleName = strDescription.ToString();

            // Default delay in milliseconds: 45000 is 45 seconds.
            _delayTime = 45000;
        }

        /// <summary>
        /// This only stores the value; no range is checked here, and it takes effect at the next
        /// Show.
        /// </summary>
        public void SetDelayTime(int delayTime)
        {
            _delayTime = delayTime;
        }

       
         public int GetDelayTime()
        {
            return _delayTime;
        }

        /// <summary>
        /// Hides Form.Show rather than overriding it, so a call through a Form reference skips the
        /// timer setup and leaves OK enabled.
        /// </summary>
        public new void Show()
        {
            // Interval is read here, so SetDelayTime must be called before Show; Timer rejects a
            // value of zero or less.
            this.delayTimer.Interval = _delayTime;
            this.delayTimer.Enabled = true;
			this.btnOK.Enabled = false;
            base.Show();
		}


		#endregion

		#region btnOKInstallComplete Methods
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}

		private void btnOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
		    
		}

		/// <summary>
		/// The dialog closes when a mouse button is released over OK; the Click and MouseDown
		/// handlers do nothing.
		/// </summary>
		private void btnOK_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Close();
		}


		#endregion

		#region Timer Methods
		/// <summary>
		/// The tick comes one Interval after Show. With the default 45000, OK becomes usable 45
		/// seconds after the dialog appears.
		/// </summary>
		private void delayTimer_Tick(object sender, System.EventArgs e)
		{
			this.btnOK.Enabled = true;

			// Swaps the wait picture for the second image in imageList once the delay ends.
			this.pctrWait.Image=this.imageList.Images[1];

			// Stopping the timer makes this one-shot: OK is enabled once, after the delay.
			this.delayTimer.Enabled = false;
		}
		#endregion
	}
}
