/*
 * Shows one device alert as a small top-most window at the bottom right of the working area,
 * fading in, staying visible, then fading out. The constructor fills the labels from the
 * AlertInfo, gets localized link text through the device's ViewProcessor string factory, and reads
 * the display duration and fade step interval from Preferences. OnLoad positions the window and
 * starts the timer in FadeUp. From then on FadeTick dispatches on desktopAlertWindowState:
 * DoFadeIn raises opacity and then switches to Visible with a long interval, the next tick calls
 * StartFadeOut, and DoFadeDown lowers opacity until it closes the window. Hovering switches to
 * Hold at full opacity, and leaving goes straight to FadeDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.HP.App.Alerts;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using System.Diagnostics;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Small top-most popup for one alert. One timer drives the fade-in, the visible period, hover
    /// hold and fade-out through desktopAlertWindowState.
    /// </summary>
    public class DesktopAlertWindow : Form
    {
        /// <summary>
        /// Fade states read by FadeTick. Nothing is the field's default before OnLoad sets FadeUp,
        /// and Hold makes ticks do nothing while the timer keeps running.
        /// </summary>
        enum DesktopAlertState
        {
            Nothing = 0,
            FadeUp = 1,
            Visible = 2,
            FadeDown = 3,
            Hold = 4
        }
        private LinkLabel lnklblSetUpAlerts;
        private PictureBox AlertImageBox;
        private string _deviceRef;
        /// <summary>
        /// Shared by every alert window and used to stack new windows upward from the bottom of the
        /// working area.
        /// </summary>
        private static int _totalNumberofWindows = 0;
        private int _desktopAlertDuration, _desktopAlertFadeInterval;
        private ClientDevice _device;
        private Timer timerFadeIn;
        private DesktopAlertState desktopAlertWindowState;
        private Label shortDescription;
        private LinkLabel lnklblOrderSupplies;
        private System.ComponentModel.IContainer components;
        private Label friendlyName;

        public DesktopAlertWindow(AlertInfo info, Image messageImage, ClientDevice clientDevice)
        {
            InitializeComponent();
            _deviceRef = info.DevAddress;
            shortDescription.Text = info.ShortDescription;
            friendlyName.Text = info.FriendlyName;
            AlertImageBox.Image = messageImage;
            _device = clientDevice;

            // The device indexer result is cast directly, so an entry of another type throws here
            // and the window is never built.
            ViewProcessor processor = (ViewProcessor)_device["ViewProcessor"];
            StringFactory stringFactory = processor.StringFactory;
            lnklblSetUpAlerts.Text = stringFactory.GetString("res_Set_Up_Status_Alerts");

            // Set after Text so the link spans the whole localized string.
            lnklblSetUpAlerts.LinkArea = new LinkArea(0, lnklblSetUpAlerts.Text.Length);
            this.Text = stringFactory.GetString("res_HP_ToolboxFX");
            this.AccessibleName = this.Text;

            // Duration is in seconds (multiplied by 1000 later). Fade interval is in timer
            // milliseconds.
            _desktopAlertDuration = (int)
                Preferences.GetValue("DesktopAlertDuration");
            _desktopAlertFadeInterval = (int)
                Preferences.GetValue("DesktopAlertFadeInterval");

            // The supplies link is shown only when the alert carries link text.
            if (info.OrderSuppliesURLText!= null)
            {
                this.lnklblOrderSupplies.Visible = true;
                this.lnklblOrderSupplies.Enabled = true;
                lnklblOrderSupplies.Text = info.OrderSuppliesURLText;
                lnklblOrderSupplies.LinkArea = new LinkArea(0, lnklblOrderSupplies.Text.Length);
            }
            else
            {
                this.lnklblOrderSupplies.Visible = false;
                this.lnklblOrderSupplies.Enabled = false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnClickSetUpStatusAlertsLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the alerts configuration page for the device this alert came from.
            OpenPage(_deviceRef, "AlertsConfig");
        }

        private void OnClickOrderSuppliesLink(object sender, LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                // With no device the click does nothing. Any exception from building the ordering
                // control is shown in a message box instead of escaping the link handler.
                if (_device != null)
                {
                    // The new instance is not kept, so whatever this constructor does is the only
                    // effect of the click.
                    new SuppliesOrderingControl(_device, "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Relaunches this same executable with "/ui:" arguments to open the named page. Nothing
        /// happens if either argument is null.
        /// </summary>
        private void OpenPage(string deviceAddress, string pageName)
        {
            if ((deviceAddress != null) && (pageName != null))
            {
                Process process = GetCurrentProcess();
                // Example: device reference D gives the arguments "/ui: device=D
                // pageName=AlertsConfig".
                process.StartInfo.Arguments = "/ui: device=" + deviceAddress
                                                            + " pageName=" + pageName;
                process.Start();
            }
        }

        private Process GetCurrentProcess()
        {
            // Modules[0] is the main module, so its FileName is this program's executable path.
            Process process = Process.GetCurrentProcess();
            ProcessModule currentModule = process.Modules[0];
            string shellname = currentModule.FileName;

            // Only the executable path is kept from the current-process object before its handle
            // is released. The returned Process has just FileName set, and the caller adds
            // Arguments and calls Start.
            process.Close();
            process = null;
            process = new Process();
            process.StartInfo.FileName = shellname;

            return process;
        }

        private void OnLoad(System.Object sender, System.EventArgs e)
        {
            // Puts the right edge at the working area's width. Example: width 1280 and window
            // width 300 give Left 980.
            Left = (SystemInformation.WorkingArea.Size.Width - Size.Width);
            _totalNumberofWindows += 1;

            // Each new window sits one window-height higher. Example: working height 800, window
            // height 100, second window gives Top = 800 - 200 = 600.
            Top = SystemInformation.WorkingArea.Size.Height - (Size.Height * _totalNumberofWindows);

            // The first tick runs DoFadeIn. Later ticks follow the state.
            timerFadeIn.Enabled = true;
            // Both timer settings are made before the first tick, because ticks arrive through the
            // message loop after this handler returns.
            timerFadeIn.Interval = _desktopAlertFadeInterval;
            desktopAlertWindowState = DesktopAlertState.FadeUp;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DesktopAlertWindow));
            this.timerFadeIn = new System.Windows.Forms.Timer(this.components);
            this.AlertImageBox = new System.Windows.Forms.PictureBox();
            this.friendlyName = new System.Windows.Forms.Label();
            this.lnklblSetUpAlerts = new System.Windows.Forms.LinkLabel();
            this.shortDescription = new System.Windows.Forms.Label();
            this.lnklblOrderSupplies = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // timerFadeIn
            // 
            this.timerFadeIn.Tick += new System.EventHandler(this.FadeTick);
            // 
            // AlertImageBox
            // 
            this.AlertImageBox.AccessibleDescription = resources.GetString("AlertImageBox.AccessibleDescription");
            this.AlertImageBox.AccessibleName = resources.GetString("AlertImageBox.AccessibleName");
            this.AlertImageBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlertImageBox.Anchor")));
            this.AlertImageBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlertImageBox.BackgroundImage")));
            this.AlertImageBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlertImageBox.Dock")));
            this.AlertImageBox.Enabled = ((bool)(resources.GetObject("AlertImageBox.Enabled")));
            this.AlertImageBox.Font = ((System.Drawing.Font)(resources.GetObject("AlertImageBox.Font")));
            this.AlertImageBox.Image = ((System.Drawing.Image)(resources.GetObject("AlertImageBox.Image")));
            this.AlertImageBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlertImageBox.ImeMode")));
            this.AlertImageBox.Location = ((System.Drawing.Point)(resources.GetObject("AlertImageBox.Location")));
            this.AlertImageBox.Name = "AlertImageBox";
            this.AlertImageBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlertImageBox.RightToLeft")));
            this.AlertImageBox.Size = ((System.Drawing.Size)(resources.GetObject("AlertImageBox.Size")));
            this.AlertImageBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("AlertImageBox.SizeMode")));
            this.AlertImageBox.TabIndex = ((int)(resources.GetObject("AlertImageBox.TabIndex")));
            this.AlertImageBox.TabStop = false;
            this.AlertImageBox.Text = resources.GetString("AlertImageBox.Text");
            this.AlertImageBox.Visible = ((bool)(resources.GetObject("AlertImageBox.Visible")));
            this.AlertImageBox.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.AlertImageBox.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            // 
            // friendlyName
            // 
            this.friendlyName.AccessibleDescription = resources.GetString("friendlyName.AccessibleDescription");
            this.friendlyName.AccessibleName = resources.GetString("friendlyName.AccessibleName");
            this.friendlyName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("friendlyName.Anchor")));
            this.friendlyName.AutoSize = ((bool)(resources.GetObject("friendlyName.AutoSize")));
            this.friendlyName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("friendlyName.Dock")));
            this.friendlyName.Enabled = ((bool)(resources.GetObject("friendlyName.Enabled")));
            this.friendlyName.Font = ((System.Drawing.Font)(resources.GetObject("friendlyName.Font")));
            this.friendlyName.Image = ((System.Drawing.Image)(resources.GetObject("friendlyName.Image")));
            this.friendlyName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("friendlyName.ImageAlign")));
            this.friendlyName.ImageIndex = ((int)(resources.GetObject("friendlyName.ImageIndex")));
            this.friendlyName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("friendlyName.ImeMode")));
            this.friendlyName.Location = ((System.Drawing.Point)(resources.GetObject("friendlyName.Location")));
            this.friendlyName.Name = "friendlyName";
            this.friendlyName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("friendlyName.RightToLeft")));
            this.friendlyName.Size = ((System.Drawing.Size)(resources.GetObject("friendlyName.Size")));
            this.friendlyName.TabIndex = ((int)(resources.GetObject("friendlyName.TabIndex")));
            this.friendlyName.Text = resources.GetString("friendlyName.Text");
            this.friendlyName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("friendlyName.TextAlign")));
            this.friendlyName.Visible = ((bool)(resources.GetObject("friendlyName.Visible")));
            this.friendlyName.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.friendlyName.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            // 
            // lnklblSetUpAlerts
            // 
            this.lnklblSetUpAlerts.AccessibleDescription = resources.GetString("lnklblSetUpAlerts.AccessibleDescription");
            this.lnklblSetUpAlerts.AccessibleName = resources.GetString("lnklblSetUpAlerts.AccessibleName");
            this.lnklblSetUpAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnklblSetUpAlerts.Anchor")));
            this.lnklblSetUpAlerts.AutoSize = ((bool)(resources.GetObject("lnklblSetUpAlerts.AutoSize")));
            this.lnklblSetUpAlerts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnklblSetUpAlerts.Dock")));
            this.lnklblSetUpAlerts.Enabled = ((bool)(resources.GetObject("lnklblSetUpAlerts.Enabled")));
            this.lnklblSetUpAlerts.Font = ((System.Drawing.Font)(resources.GetObject("lnklblSetUpAlerts.Font")));
            this.lnklblSetUpAlerts.Image = ((System.Drawing.Image)(resources.GetObject("lnklblSetUpAlerts.Image")));
            this.lnklblSetUpAlerts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnklblSetUpAlerts.ImageAlign")));
            this.lnklblSetUpAlerts.ImageIndex = ((int)(resources.GetObject("lnklblSetUpAlerts.ImageIndex")));
            this.lnklblSetUpAlerts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnklblSetUpAlerts.ImeMode")));
            this.lnklblSetUpAlerts.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnklblSetUpAlerts.LinkArea")));
            this.lnklblSetUpAlerts.Location = ((System.Drawing.Point)(resources.GetObject("lnklblSetUpAlerts.Location")));
            this.lnklblSetUpAlerts.Name = "lnklblSetUpAlerts";
            this.lnklblSetUpAlerts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnklblSetUpAlerts.RightToLeft")));
            this.lnklblSetUpAlerts.Size = ((System.Drawing.Size)(resources.GetObject("lnklblSetUpAlerts.Size")));
            this.lnklblSetUpAlerts.TabIndex = ((int)(resources.GetObject("lnklblSetUpAlerts.TabIndex")));
            this.lnklblSetUpAlerts.TabStop = true;
            this.lnklblSetUpAlerts.Text = resources.GetString("lnklblSetUpAlerts.Text");
            this.lnklblSetUpAlerts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnklblSetUpAlerts.TextAlign")));
            this.lnklblSetUpAlerts.Visible = ((bool)(resources.GetObject("lnklblSetUpAlerts.Visible")));
            this.lnklblSetUpAlerts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickSetUpStatusAlertsLink);
            this.lnklblSetUpAlerts.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.lnklblSetUpAlerts.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            // 
            // shortDescription
            // 
            this.shortDescription.AccessibleDescription = resources.GetString("shortDescription.AccessibleDescription");
            this.shortDescription.AccessibleName = resources.GetString("shortDescription.AccessibleName");
            this.shortDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("shortDescription.Anchor")));
            this.shortDescription.AutoSize = ((bool)(resources.GetObject("shortDescription.AutoSize")));
            this.shortDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("shortDescription.Dock")));
            this.shortDescription.Enabled = ((bool)(resources.GetObject("shortDescription.Enabled")));
            this.shortDescription.Font = ((System.Drawing.Font)(resources.GetObject("shortDescription.Font")));
            this.shortDescription.Image = ((System.Drawing.Image)(resources.GetObject("shortDescription.Image")));
            this.shortDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("shortDescription.ImageAlign")));
            this.shortDescription.ImageIndex = ((int)(resources.GetObject("shortDescription.ImageIndex")));
            this.shortDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("shortDescription.ImeMode")));
            this.shortDescription.Location = ((System.Drawing.Point)(resources.GetObject("shortDescription.Location")));
            this.shortDescription.Name = "shortDescription";
            this.shortDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("shortDescription.RightToLeft")));
            this.shortDescription.Size = ((System.Drawing.Size)(resources.GetObject("shortDescription.Size")));
            this.shortDescription.TabIndex = ((int)(resources.GetObject("shortDescription.TabIndex")));
            this.shortDescription.Text = resources.GetString("shortDescription.Text");
            this.shortDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("shortDescription.TextAlign")));
            this.shortDescription.Visible = ((bool)(resources.GetObject("shortDescription.Visible")));
            this.shortDescription.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.shortDescription.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            // 
            // lnklblOrderSupplies
            // 
            this.lnklblOrderSupplies.AccessibleDescription = resources.GetString("lnklblOrderSupplies.AccessibleDescription");
            this.lnklblOrderSupplies.AccessibleName = resources.GetString("lnklblOrderSupplies.AccessibleName");
            this.lnklblOrderSupplies.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnklblOrderSupplies.Anchor")));
            this.lnklblOrderSupplies.AutoSize = ((bool)(resources.GetObject("lnklblOrderSupplies.AutoSize")));
            this.lnklblOrderSupplies.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnklblOrderSupplies.Dock")));
            this.lnklblOrderSupplies.Enabled = ((bool)(resources.GetObject("lnklblOrderSupplies.Enabled")));
            this.lnklblOrderSupplies.Font = ((System.Drawing.Font)(resources.GetObject("lnklblOrderSupplies.Font")));
            this.lnklblOrderSupplies.Image = ((System.Drawing.Image)(resources.GetObject("lnklblOrderSupplies.Image")));
            this.lnklblOrderSupplies.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnklblOrderSupplies.ImageAlign")));
            this.lnklblOrderSupplies.ImageIndex = ((int)(resources.GetObject("lnklblOrderSupplies.ImageIndex")));
            this.lnklblOrderSupplies.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnklblOrderSupplies.ImeMode")));
            this.lnklblOrderSupplies.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnklblOrderSupplies.LinkArea")));
            this.lnklblOrderSupplies.Location = ((System.Drawing.Point)(resources.GetObject("lnklblOrderSupplies.Location")));
            this.lnklblOrderSupplies.Name = "lnklblOrderSupplies";
            this.lnklblOrderSupplies.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnklblOrderSupplies.RightToLeft")));
            this.lnklblOrderSupplies.Size = ((System.Drawing.Size)(resources.GetObject("lnklblOrderSupplies.Size")));
            this.lnklblOrderSupplies.TabIndex = ((int)(resources.GetObject("lnklblOrderSupplies.TabIndex")));
            this.lnklblOrderSupplies.TabStop = true;
            this.lnklblOrderSupplies.Text = resources.GetString("lnklblOrderSupplies.Text");
            this.lnklblOrderSupplies.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnklblOrderSupplies.TextAlign")));
            this.lnklblOrderSupplies.Visible = ((bool)(resources.GetObject("lnklblOrderSupplies.Visible")));
            this.lnklblOrderSupplies.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickOrderSuppliesLink);
            this.lnklblOrderSupplies.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.lnklblOrderSupplies.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            // 
            // DesktopAlertWindow
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lnklblOrderSupplies);
            this.Controls.Add(this.shortDescription);
            this.Controls.Add(this.lnklblSetUpAlerts);
            this.Controls.Add(this.friendlyName);
            this.Controls.Add(this.AlertImageBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DesktopAlertWindow";
            this.Opacity = 0;
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DesktopAlertWindow_Closing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseEnter += new System.EventHandler(this.DesktopAlertWindow_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DesktopAlertWindow_MouseLeave);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Every child control wires these handlers, so hovering anywhere on the popup holds it.
        /// </summary>
        private void DesktopAlertWindow_MouseEnter(object sender, EventArgs e)
        {
            // Pins the window at full opacity and stops the state machine until the mouse leaves.
            StopFade();
        }

        private void DesktopAlertWindow_MouseLeave(object sender, EventArgs e)
        {
            StartFade();
        }

        private void DesktopAlertWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any closing window resets the count, so the next alert starts at the bottom again.
            _totalNumberofWindows = 0;
        }

        private void StopFade()
        {
            Font = new Font("Microsoft Sans Serif", 8.25F);
            // Form.Opacity treats values above 1.0 as fully opaque.
            Opacity = 100;
            Invalidate();
            // FadeTick ignores Hold, so the window stays up for as long as the pointer is over it.
            desktopAlertWindowState = DesktopAlertState.Hold;
        }

        private void StartFade()
        {
            Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Invalidate();
            // Leaving the window fades out straight away from the current opacity, with no new
            // visible period.
            StartFadeOut();
            timerFadeIn.Enabled = true;
        }

        private void FadeTick(System.Object sender, System.EventArgs e)
        {
            // Nothing has no case, so ticks in that state are ignored.
            switch (desktopAlertWindowState)
            {

                case DesktopAlertState.FadeUp:
                    DoFadeIn();
                    break;
                case DesktopAlertState.Visible:
                    StartFadeOut();
                    break;
                case DesktopAlertState.FadeDown:
                    DoFadeDown();
                    break;
                case DesktopAlertState.Hold:
                    break;
            }
        }

        private void DoFadeIn()
        {
            // Steps of 0.05 reach full opacity in about 20 ticks. The 0.99 bound avoids relying on
            // exact equality.
            if (Opacity < 0.99)
            {
                Opacity = Opacity + 0.05;
                this.Update();
            }
            else
            {
                // Full opacity has been reached, so the window stays shown for the configured
                // duration.
                desktopAlertWindowState = DesktopAlertState.Visible;
                // The next tick comes after the full display duration and starts the fade-out.
                timerFadeIn.Interval = _desktopAlertDuration * 1000;
            }
        }

        private void DoFadeDown()
        {
            // Counts down from full opacity by 0.05 a tick. After a hover, Opacity was set to 100
            // but reads as 1.0, so the fade-out takes about 20 ticks either way.
            if (Opacity > 0.01)
            {
                Opacity = Opacity - 0.05;
                this.Update();
            }
            else
            {

                // Closing raises the Closing event, which resets the shared window count.
                Close();
            }
        }

        private void StartFadeOut()
        {
            // Restores the short step interval, because the timer may still have the long
            // display-duration interval set by DoFadeIn. Both the Visible tick and the mouse-leave
            // handler come here.
            timerFadeIn.Interval = _desktopAlertFadeInterval;
            desktopAlertWindowState = DesktopAlertState.FadeDown;
        }
    }
}
