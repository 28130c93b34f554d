/*
 * Shows a modal password prompt for one printer, fills its texts from the device's string
 * resources, and picks how OK behaves from the device's XML object manager. With a non-LEDM
 * manager (the legacy model), OK closes only when the typed text equals the DevicePassword<port>
 * preference, and then stores it as SWPassword<port>. A wrong entry clears that preference, shows
 * an error and keeps the dialog open. With an LEDM manager, OK closes in any case and
 * PasswordValid reports the match. The parameterless constructor sets neither the device nor the
 * string factory, and the OK handler and password checks need both.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML;


namespace BeldaFen
{
    /// <summary>
    /// Password prompt for one device. With the legacy data model the typed text is checked against
    /// the stored "DevicePassword" preference for the device's port. Otherwise OK closes the dialog
    /// in any case, and PasswordValid tells whether the text matched.
    /// </summary>
    public class PasswordForm : BasePasswordForm
    {
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label lblPasswordNote;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlBottomSpacer;
        private System.Windows.Forms.Panel pnlOKCancel;
        private OOVButton OKButton;
        private OOVButton btnCancel;
        private System.Windows.Forms.Panel pnlTopSeparator;
		
		/// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Com.HP.App.HPToolkit.StringFactory _resourceMgr;
        private bool _passwordValid;
        private System.Windows.Forms.Label lblContactInfo;
        private Label lblEnterPassword;
        /// <summary>
        /// True when the device's XmlObjectManager is not an LedmXmlObjectManager, as WriteStrings
        /// reports; it picks the branch in OKButton_Click and decides whether the constructor may
        /// close at once.
        /// </summary>
        private bool _legacyDataModel;

        public PasswordForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets properties on controls created there.
            SetRightToLeft();
            // Draws OK as the default button, matching AcceptButton, so Enter clicks it.
            OKButton.NotifyDefault(true);
            passwordTextBox.Focus();
        }

        public PasswordForm(ClientDevice device) : this()
        {
            this._theDevice = device;
            // The device is cast to Device to use its indexer; the ViewProcessor entry supplies
            // the StringFactory that every later lookup uses, including the error text in
            // OKButton_Click.
            ViewProcessor viewProcessor = (ViewProcessor)((Device)device)["ViewProcessor"];
            this._resourceMgr = viewProcessor.StringFactory;
            // WriteStrings localizes the controls and also reports the data model, so
            // _legacyDataModel is only meaningful after this call.
            _legacyDataModel = WriteStrings( device, _resourceMgr);

            this._passwordValid = false;
            // IsDevicePasswordEntered runs for every model: it stores the printer's password as
            // DevicePassword<port>, which DevicePassword and IsPasswordValid read.
            if (IsDevicePasswordEntered() && _legacyDataModel)
            {
                // IsDevicePasswordEntered is true when the base reports no password, so a legacy
                // device without one gets DialogResult.OK and is closed before the dialog is
                // shown.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        public override string DevicePassword
        {
	        get 
	        { 
                // IsPasswordValid uses the same key; for example, port "USB001" gives
                // "DevicePasswordUSB001".
                return (string)Preferences.GetValue( "DevicePassword" + _theDevice.PortName);
            }
        }

        protected bool IsDevicePasswordEntered()
        {
            if (_theDevice != null)
            {
                string password = base.DevicePassword;
                // Despite the name, true means the base property has no password, null or empty; a
                // non-empty password or a null device yields false.
                if (password == null || password.Equals(string.Empty))
                    return true;
            }
            return false;
        }

        public string Password
        {
	        get 
	        { 
                // An empty box gives null instead of an empty string, so callers can test for no
                // entry with a null check.
                if (this.passwordTextBox.Text.Equals(string.Empty))
                    return null;
                return this.passwordTextBox.Text;
            }
            set { this.passwordTextBox.Text = value; }
        }

        private bool WriteStrings(ClientDevice device, StringFactory resourceMgr)
        {
            XmlObjectManager xmlObjectManager = (XmlObjectManager)((Device)device)["XmlObjectManager"];
            DeviceInfoPageElementMapper mapper = (DeviceInfoPageElementMapper)xmlObjectManager.GetUiElementMapper("DeviceInfoPageMapper");

            Text = device.ModelName;

            OKButton.Text = resourceMgr.GetString("res_OK");
            OKButton.AccessibleName = resourceMgr.GetString("res_508_OK");

            btnCancel.Text = resourceMgr.GetString("res_Button_Cancel");
            btnCancel.AccessibleName = resourceMgr.GetString("res_508_Button_Cancel");

            lblPasswordNote.Text = resourceMgr.GetString("res_enter_pw_descr1");
            lblPasswordNote.AccessibleName = resourceMgr.GetString("res_508_enter_pw_descr1");

            // With a non-empty contact person, it fills {0} of res_pw_contact_info; a null mapper
            // or missing contact shows the generic administrator text.
            if (mapper != null && mapper.ContactPerson != null && !mapper.ContactPerson.Equals(string.Empty))
            {
                lblContactInfo.Text = String.Format( resourceMgr.GetString("res_pw_contact_info"), mapper.ContactPerson);
            }
            else
            {
                lblContactInfo.Text = resourceMgr.GetString("res_pw_contact_info_admin");
            }

            lblEnterPassword.Text = resourceMgr.GetString("res_enter_pw");
            lblEnterPassword.AccessibleName = resourceMgr.GetString("res_enter_pw");

            return (xmlObjectManager as LedmXmlObjectManager == null);
        }

        protected override bool IsPasswordValid()
        {
            string devicePassword = (string)Preferences.GetValue("DevicePassword" + _theDevice.PortName);
            // A missing preference gives null, and Equals(null) is false, so no typed text, not
            // even an empty one, matches an unset password.
            if (passwordTextBox.Text.Equals(devicePassword))
                return true;
            return false;
        }

        /// <summary>
        /// Only OKButton_Click sets this to true, when the typed text matches the printer's password.
        /// </summary>
        public override bool PasswordValid
        {
	        get 
	        { 
                return _passwordValid;
            }
        }

        private void SetRightToLeft()
        {
            string language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Only Arabic and Hebrew UI cultures switch the form to right-to-left layout.
            if ((language.ToLower()).Equals("ar") || (language.ToLower()).Equals("he"))
            {
                RightToLeftLayout = true;
                RightToLeft = RightToLeft.Yes;
                SetRTL(true);
                lblPasswordNote.RightToLeft = RightToLeft.Yes;
                lblContactInfo.RightToLeft = RightToLeft.Yes;
                passwordTextBox.RightToLeft = RightToLeft.Yes;
                pnlOKCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
            this.lblPasswordNote = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblContactInfo = new System.Windows.Forms.Label();
            this.pnlBottomSpacer = new System.Windows.Forms.Panel();
            this.pnlOKCancel = new System.Windows.Forms.Panel();
            this.OKButton = new OOVButton();
            this.btnCancel = new OOVButton();
            this.pnlTopSeparator = new System.Windows.Forms.Panel();
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBottomSpacer.SuspendLayout();
            this.pnlOKCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPasswordNote
            // 
            this.lblPasswordNote.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblPasswordNote, "lblPasswordNote");
            this.lblPasswordNote.Name = "lblPasswordNote";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.pnlContent);
            this.mainPanel.Controls.Add(this.pnlTopSeparator);
            this.mainPanel.Controls.Add(this.lblEnterPassword);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.lblContactInfo);
            this.pnlContent.Controls.Add(this.pnlBottomSpacer);
            this.pnlContent.Controls.Add(this.lblPasswordNote);
            this.pnlContent.Controls.Add(this.passwordTextBox);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Name = "pnlContent";
            // 
            // lblContactInfo
            // 
            this.lblContactInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblContactInfo, "lblContactInfo");
            this.lblContactInfo.Name = "lblContactInfo";
            // 
            // pnlBottomSpacer
            // 
            this.pnlBottomSpacer.Controls.Add(this.pnlOKCancel);
            resources.ApplyResources(this.pnlBottomSpacer, "pnlBottomSpacer");
            this.pnlBottomSpacer.Name = "pnlBottomSpacer";
            // 
            // pnlOKCancel
            // 
            this.pnlOKCancel.Controls.Add(this.OKButton);
            this.pnlOKCancel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlOKCancel, "pnlOKCancel");
            this.pnlOKCancel.Name = "pnlOKCancel";
            // 
            // OKButton
            // 
            this.OKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.BackColor = System.Drawing.Color.White;
            this.OKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKButton.ForeColor = System.Drawing.Color.White;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // pnlTopSeparator
            // 
            this.pnlTopSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.pnlTopSeparator, "pnlTopSeparator");
            this.pnlTopSeparator.Name = "pnlTopSeparator";
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblEnterPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            resources.ApplyResources(this.lblEnterPassword, "lblEnterPassword");
            this.lblEnterPassword.ForeColor = System.Drawing.Color.White;
            this.lblEnterPassword.Name = "lblEnterPassword";
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.OKButton;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.mainPanel.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlBottomSpacer.ResumeLayout(false);
            this.pnlOKCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (_legacyDataModel)
            {
                // A wrong entry leaves the dialog open for another try; only a match closes it.
                if (IsPasswordValid())
                {
                    // The accepted text is saved per port as SWPassword<port>, and a failed
                    // attempt below resets it to empty.
                    Preferences.SetElement("SWPassword" + _theDevice.PortName, passwordTextBox.Text);
                    this._passwordValid = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    Preferences.SetElement("SWPassword" + _theDevice.PortName, string.Empty);
                    this._passwordValid = false;
                    OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"), _resourceMgr.GetString("res_invalid_pw_entry"), OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Error);
                    passwordTextBox.Focus();
                }
            }
            else
            {
                // Non-legacy devices close with OK whatever was typed, so callers must check
                // PasswordValid rather than DialogResult.
                this._passwordValid = IsPasswordValid();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }

}
