/*
 * Asks the user for a device password and reports whether it matched the one stored in
 * Preferences. The device constructor fills the labels from the device's StringFactory, and
 * WriteStrings decides between a legacy path and an LEDM path from the type of the device's
 * XmlObjectManager. On the legacy path, the form closes itself with OK when the base class reports
 * no stored password. Otherwise OKButton_Click checks the entry against the key "DevicePassword"
 * plus the port name. On a match it records the entry under "SWPassword" plus the port name; on
 * the LEDM path it closes with OK and checks nothing.
 */
using System;
using System.Windows.Forms;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.HPXML.Mapper;
using Com.HP.HPXML.DD.LEDMObjects;
using Com.HP.App.HPTools;
using Com.HP.App.HPAppTools;
using Com.HP.HPXML;


namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Prompts the user for the device password.
    /// </summary>
    public class PasswordForm : BasePasswordForm
    {
        #region Members
        /// <summary>
        /// Set only by the device constructor; OKButton_Click uses it for the invalid-password
        /// message, so the parameterless constructor alone leaves it null.
        /// </summary>
        private StringFactory _resourceMgr;
        /// <summary>
        /// Becomes true only after a legacy-path match in OKButton_Click; the LEDM path closes with
        /// OK but leaves it false.
        /// </summary>
        private bool _passwordValid;
        /// <summary>
        /// True when the device's object manager is not an LedmXmlObjectManager; it selects between
        /// checking the password and accepting any entry.
        /// </summary>
        private bool _legacyDataModel;
        #endregion

        #region Form UI Members
        private TextBox passwordTextBox;
        private Label lblPasswordNote;
        private Panel mainPanel;
        private Panel pnlContent;
        private Panel pnlBottomSpacer;
        private Panel pnlOKCancel;
        private OOVButton OKButton;
        private OOVButton btnCancel;
        private Panel pnlTopSeparator;
        private System.ComponentModel.IContainer components;
        private Label lblContactInfo;
        private Label lblEnterPassword;
        #endregion

        /// <summary>
        /// Construct Password Form
        /// </summary>
        public PasswordForm()
        {
            InitializeComponent();
            SetRightToLeft();

            // Make OK button default
            OKButton.NotifyDefault(true);
            passwordTextBox.Focus();
        }

        /// <summary>
        /// Initilizes the GUI display components with device/language-based strings and 
        /// stores a reference to the device.
        /// </summary>
        /// <param name="device">required device providing localized strings</param>
        public PasswordForm(ClientDevice device)
            : this()	// first call default constructor
        {
            // set device field
            _theDevice = device;

            // Get ViewProcessor from the device
            ViewProcessor viewProc = (ViewProcessor)device["ViewProcessor"];

            // Get the string factory from the clientDevice
            _resourceMgr = viewProc.StringFactory;

            // The string factory is read here and also kept in _resourceMgr, because
            // OKButton_Click needs it later for the error box.
            _legacyDataModel = WriteStrings(device, _resourceMgr);

            _passwordValid = false;

            // IsDevicePasswordEntered returns true when no password is stored, so a legacy device
            // without a password closes the form with OK before it is shown.
            if (_legacyDataModel
                && IsDevicePasswordEntered())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Gets or sets the entered password.
        /// if user clears the password the Password object will be null.
        /// </summary>
        public string Password
        {
            get
            {
                // An empty text box is reported as null, so callers test for null rather than for
                // an empty string.
                if (passwordTextBox.Text.Equals(String.Empty))
                {
                    return null;
                }
                else
                {
                    return passwordTextBox.Text;
                }
            }
            set
            {
                passwordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Writes localized strings to UI component.
        /// </summary>
        /// <param name="device">device based on which to generate strings</param>
        /// <param name="resourceMgr">device resource manager</param>
        /// <returns>true if the device uses the legacy data model</returns>
        private bool WriteStrings(ClientDevice device, StringFactory resourceMgr)
        {
            bool ledmDataTypeDetected = false;
            XmlObjectManager objMgr = (XmlObjectManager)device["XmlObjectManager"];
            DeviceInfoPageElementMapper deviceInfoMapper = (DeviceInfoPageElementMapper)objMgr.GetUiElementMapper("DeviceInfoPageMapper");

            Text = device.ModelName;
            OKButton.Text = resourceMgr.GetString("res_OK");
            OKButton.AccessibleName = resourceMgr.GetString("res_508_OK");
            btnCancel.Text = resourceMgr.GetString("res_Button_Cancel");
            btnCancel.AccessibleName = resourceMgr.GetString("res_508_Button_Cancel");
            lblPasswordNote.Text = resourceMgr.GetString("res_enter_pw_descr1");
            lblPasswordNote.AccessibleName = resourceMgr.GetString("res_508_enter_pw_descr1");

            // With a non-empty contact person, res_pw_contact_info is used as a format string that
            // takes that name; otherwise the generic administrator text is shown.
            if (deviceInfoMapper != null
                && deviceInfoMapper.ContactPerson != null
                && !deviceInfoMapper.ContactPerson.Equals(String.Empty))
            {
                lblContactInfo.Text = string.Format(resourceMgr.GetString("res_pw_contact_info"), deviceInfoMapper.ContactPerson);
            }
            else
            {
                lblContactInfo.Text = resourceMgr.GetString("res_pw_contact_info_admin");
            }

            lblEnterPassword.Text = resourceMgr.GetString("res_enter_pw");
            lblEnterPassword.AccessibleName = resourceMgr.GetString("res_enter_pw");
            LedmXmlObjectManager hpDom = objMgr as LedmXmlObjectManager;

            // An LedmXmlObjectManager means the newer data model, so false is returned; any other
            // manager type counts as legacy.
            if (hpDom != null)//idm-LEDM
            {
                ledmDataTypeDetected = false;
            }
            else
            {
                ledmDataTypeDetected = true;
            }
            return ledmDataTypeDetected;
        }

        /// <summary>
        /// Provides access to the device password stored in session object
        /// </summary>
        public override string DevicePassword
        {
            get
            {

                // Reads the key "DevicePassword" followed by the port name, so each port has its
                // own stored password.
                return (string)Preferences.GetValue("DevicePassword" + _theDevice.PortName);
            }
        }

        /// <summary>
        /// Determines if no device password is stored
        /// </summary>
        /// <returns>true if no device password is stored, otherwise false</returns>
        protected bool IsDevicePasswordEntered()
        {
            if (_theDevice != null)
            {
                // Calls the base class property directly, not the override above, so the answer
                // depends on the base implementation.
                string devicePassword = base.DevicePassword;
                // A null or empty stored password counts as no password, which makes this method
                // return true.
                if (devicePassword == null
                    || devicePassword.Equals(String.Empty))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the entered password with the stored device password
        /// </summary>
        /// <returns>true if the entered password matches</returns>
        protected override bool IsPasswordValid()
        {

            // Compare to saved password
            string storedPassword = (string)Preferences.GetValue("DevicePassword" + _theDevice.PortName);

            // If nothing is stored under the key, the comparison gets null and fails, so every
            // entry is rejected, including an empty one.
            if (passwordTextBox.Text.Equals(storedPassword))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gain access to the password valid status
        /// </summary>
        public override bool PasswordValid
        {
            get
            {
                return _passwordValid;
            }
        }

        #region Designer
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
            this.OKButton = new Com.HP.App.HPAppTools.OOVButton();
            this.btnCancel = new Com.HP.App.HPAppTools.OOVButton();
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

        #region Event Handlers
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Only the legacy model checks the password locally; the LEDM branch below accepts
            // whatever was typed.
            if (_legacyDataModel)
            {
                // Compare to saved password
                if (this.IsPasswordValid())
                {
                    // On a match, the typed text is stored as the software password for this port,
                    // so other code can read it under "SWPassword" plus the port name.
                    Preferences.SetElement("SWPassword" + _theDevice.PortName, passwordTextBox.Text);

                    _passwordValid = true;

                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    // Clear the software password.
                    Preferences.SetElement("SWPassword" + _theDevice.PortName, String.Empty);

                    // A failed attempt also clears the stored software password, so it does not
                    // keep a stale value from an earlier match.
                    _passwordValid = false;

                    OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"),
                            _resourceMgr.GetString("res_invalid_pw_entry"),
                            OOVMessageBoxButtons.Ok,
                            OOVMessageBoxImageType.Alert);

                    // Reset form state
                    passwordTextBox.Focus();
                }
            }
            else // new Ledm data model
            {
                // Closes with OK without checking, and _passwordValid stays false; callers must
                // not use PasswordValid alone to tell success on this path.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Global LocalizationApplication
        private void SetRightToLeft()
        {
            String lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Only Arabic and Hebrew switch the form to a mirrored layout; every other culture
            // keeps the designer's left-to-right layout.
            if (lang.ToLower().Equals("ar") || lang.ToLower().Equals("he"))
            {
                this.RightToLeftLayout = true;
                this.RightToLeft = RightToLeft.Yes;
                this.SetRTL(true);
                this.lblPasswordNote.RightToLeft = RightToLeft.Yes;
                this.lblContactInfo.RightToLeft = RightToLeft.Yes;
                this.passwordTextBox.RightToLeft = RightToLeft.Yes;
                // Anchoring the button panel to the bottom right keeps OK and Cancel on the
                // reading side when the form is mirrored.
                this.pnlOKCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            }
        }
        #endregion
    }
}
