/*
 * A page control where the user sets a device password by typing it twice and pressing Apply. The
 * constructor takes a string factory from the device's view processor, localizes the labels, fills
 * both boxes with a placeholder and disables Apply. Apply is enabled only once both boxes have
 * raised a text change. On Apply, the entry is checked: two empty boxes need confirmation, and a
 * mismatch or non-ASCII text is rejected. The password is then written through a mapper from the
 * device's object manager, and each 401 response asks for the current password and writes again
 * until it succeeds or the user cancels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.XPath;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPAppTools;
using Com.HP.HPXML;
using Com.HP.HPXML.Mapper;

namespace BeldaFen
{
    public class PasswordControl : UserControl, IRefreshable, IPrintablePage, IPageSwitch, IDeviceError
    {
        ClientDevice _theDevice;
        string _error;
        StringFactory _resourceMgr;
        /// <summary>
        /// Placeholder shown in both boxes until the user edits them; entering a box clears it only
        /// while that box's changed flag is still false.
        /// </summary>
        private string _defaultPasswordStr = "**********";
        /// <summary>
        /// Set by any text change in the password box, including the placeholder being written or
        /// cleared; only ResetFlags sets it back to false.
        /// </summary>
        private bool _passwordChanged;
        private bool _passwordConfirmChanged;

        public PasswordControl()
        {
            InitializeComponent();
        }

        public PasswordControl(ClientDevice device):this()
        {
            _theDevice = device;
            ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];
            _resourceMgr = vp.StringFactory;
            WriteStrings(_resourceMgr);

            txtBoxPassword.Text = _defaultPasswordStr;
            txtBoxPasswordConfirm.Text = _defaultPasswordStr;
            // Writing the two placeholders above raises TextChanged on both boxes, which sets both
            // flags and enables Apply, so the reset must come after them.
            ResetFlags();
        }

        private void WriteStrings(StringFactory resourceMgr)
        {
            this.lblConfirmPass.Text = resourceMgr.GetString("res_enter_pw_conf");
            this.lblConfirmPass.AccessibleName = resourceMgr.GetString("res_508enter_pw_conf");

            this.lblPassword.Text = resourceMgr.GetString("res_pw_entry");
            this.lblPassword.AccessibleName = resourceMgr.GetString("res_508_pw_entry");

            this.lblPasswordDesc.Text = resourceMgr.GetString("res_pw_desc2");
            this.lblPasswordDesc.AccessibleName = resourceMgr.GetString("res_pw_desc2");

            this.btnApply.Text = resourceMgr.GetString("res_Button_Apply");
            this.btnApply.AccessibleName = resourceMgr.GetString("res_508_Button_Apply");
        }

        /// <summary>
        /// Puts the page back to its unedited state; SwitchToNextPage treats an enabled Apply as
        /// unsaved changes, so disabling it here is what marks the page as clean.
        /// </summary>
        private void ResetFlags()
        {
            _passwordConfirmChanged = false;
            _passwordChanged = false;
            btnApply.Enabled = false;
            btnApply.Focus();
        }

        /// <summary>
        /// Apply turns on only when both boxes have changed. Editing one box back to the
        /// placeholder does not turn it off again.
        /// </summary>
        private void txtBoxPassword_TextChanged(object sender, EventArgs e)
        {
            _passwordChanged = true;
            if (_passwordConfirmChanged)
            {
                btnApply.Enabled = true;
            }
        }

        private void txtBoxPasswordConfirm_TextChanged(object sender, EventArgs e)
        {
            _passwordConfirmChanged = true;
            if (_passwordChanged)
            {
                btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// Clear raises TextChanged when the box held text, so entering both boxes without typing
        /// sets both flags and enables Apply with two empty boxes.
        /// </summary>
        private void txtBoxPassword_Enter(object sender, EventArgs e)
        {
            if (!_passwordChanged)
            {
                txtBoxPassword.Clear();
            }
        }

        private void txtBoxPasswordConfirm_Enter(object sender, EventArgs e)
        {
            if (!_passwordConfirmChanged)
            {
                txtBoxPasswordConfirm.Clear();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Clears the value that RetrieveError reports before this attempt.
            _error = null;
            XmlObjectManager objectManager = (XmlObjectManager)_theDevice["XmlObjectManager"];

            // When the device is disconnected, nothing is written; only the object manager's
            // current response code is reported.
            if (objectManager.IsDeviceConnected)
            {
                PasswordPageElementMapper mapper = (PasswordPageElementMapper)objectManager.GetNewSettableUiElementMapper("PasswordPageElementMapper");

                // Both boxes empty means an empty password. Answering Yes falls through, and
                // because "" equals "" and has no non-ASCII characters, the empty string is
                // written as the password.
                if (txtBoxPassword.Text.Equals(String.Empty) && txtBoxPasswordConfirm.Text.Equals(String.Empty))
                {
                    // give the user a chance to change their mind if the work fields are empty

                    OOVMessageBoxButtons btns = OOVMessageBoxButtons.YesNo;
                    string msg = _resourceMgr.GetString("res_ok_to_clear_pw");

    	            DialogResult result = OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"),
                    msg, btns, OOVMessageBoxImageType.Confirmation);

                    if (result == DialogResult.No)
                    {
                        RefreshSettings();
                        ResetFlags();
                        return;
                    }
                }

                if (txtBoxPassword.Text.Equals(txtBoxPasswordConfirm.Text))
                {
                    // A non-ASCII entry is refused before anything is sent, and the boxes are
                    // reset to the placeholder.
                    if (AppUtilities.DoesStringContainNonAsciiChars(txtBoxPassword.Text))
                    {
                        OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"), _resourceMgr.GetString("res_invalid_pw_entry"),
                            OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Error);

                        RefreshSettings();
                        ResetFlags();
                        return;
                    }
                    else
                    {
                        mapper.Password = txtBoxPassword.Text;
                        // The loop below reads the object manager's CurrentResponseCode, which
                        // reflects this write.
                        mapper.WriteSettings(XmlObjectManager.SetType.SetFullObject);

                        // Continue to see if we need to send the password request
                        Boolean passwordCanceled = false;
                        // Example: the first write returns "401", so the dialog opens pre-filled
                        // with the object manager's stored password. If the user enters a wrong
                        // one, the rewrite returns "401" again, an error is shown and the loop
                        // repeats. A correct one yields a null or other code and ends the loop.
                        // Cancel sets passwordCanceled and skips the final check.
                        while (objectManager.CurrentResponseCode != null &&
                            objectManager.CurrentResponseCode.Equals("401"))
                        {
                            PasswordForm passwordForm = new PasswordForm(_theDevice);
                            passwordForm.Password = objectManager.Password;
                            if (passwordForm.ShowDialog() == DialogResult.OK)
                            {
                                // The entered password becomes the object manager's credential
                                // before the same mapper is written again.
                                objectManager.Password = passwordForm.Password;

                                // Continue sending the password valiadate message
                                mapper.WriteSettings(XmlObjectManager.SetType.SetFullObject);
                            }
                            else
                            {
                                passwordCanceled = true;
                                break;
                            }

                            // Checked before Equals so that a null code does not throw; null ends
                            // the loop as a success.
                            if (objectManager.CurrentResponseCode == null) break;

                            if (objectManager.CurrentResponseCode.Equals("401"))
                            {
                                OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"), _resourceMgr.GetString("res_invalid_pw_entry"),
                                OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Error);
                            }
                        }
                       
                        // Check for response code after sending password information if needed.                            
                        if (!passwordCanceled && checkForError(objectManager.CurrentResponseCode, _theDevice.ModelName,
                                                                 _resourceMgr.GetString("res_pos_network_security_title")))
                        {
                            // After a successful write, the new password is stored as the object
                            // manager's credential for later requests.
                            objectManager.Password = txtBoxPassword.Text;

                            RefreshSettings();
                            ResetFlags();
                            return;
                        }
                    }
                }
                else
                {
                    // Mismatched entries are not sent; both boxes go back to the placeholder.
                    OOVMessageBox.Show(_resourceMgr.GetString("res_HPToolboxFX"), _resourceMgr.GetString("res_pw_entry_err_descr"),
                        OOVMessageBoxButtons.OK, OOVMessageBoxImageType.Error);

                    RefreshSettings();
                    ResetFlags();
                    return;
                }
            }
            else
            {
                checkForError(objectManager.CurrentResponseCode, _theDevice.ModelName,
                                             _resourceMgr.GetString("res_pos_network_security_title"));
            }
            
        }


        /// <summary>
        /// Returns true for a null or empty code. Otherwise the code is parsed as an integer and
        /// passed to ErrorManager, for example "401" becomes ShowAndLogError(401, modelName) and
        /// the method returns false. Int32.Parse throws FormatException on non-numeric text.
        /// </summary>
        private bool checkForError(string error, string modelName, string successMessage)
        {
            if (error != null && !error.Equals(String.Empty))
            {
                ErrorManager.ShowAndLogError(Int32.Parse(error), modelName);
                return false;
            }

            return true;
        }

        #region IPrintablePage Members

        public void PrintPage()
        {
            PrintPasswordControl();
        }

        /// <summary>
        /// Prints only when the dialog returns OK. Exceptions from Print are written to debug
        /// output and not rethrown, so the caller sees no failure.
        /// </summary>
        void PrintPasswordControl()
        {
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printForm.PrintController = new StandardPrintController();
                // The page header text comes from the "res_password" resource.
                printForm.HeaderContainer = new PrintHeader(
                    _resourceMgr.GetString("res_password"));
                printForm.PrinterSettings = printDialog.PrinterSettings;
                try
                {
                    printForm.Print();
                }
                catch (Exception e)
                {
                    Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine(
                        "PasswordControl.PrintPasswordControl(): {0}",
                        Com.HP.App.HPTools.HPDebug.DebugOutput.HPDebugLevel.DBG_ERROR, e.Message);
                }
            }
        }
        #endregion

        #region IRefreshable Members

        /// <summary>
        /// Writing the placeholders raises TextChanged on both boxes, which sets both flags and
        /// enables Apply, so callers in this class follow it with ResetFlags.
        /// </summary>
        public void RefreshSettings()
        {
            txtBoxPassword.Text = _defaultPasswordStr;
            txtBoxPasswordConfirm.Text = _defaultPasswordStr;
        }

        #endregion

        #region IPageSwitch Members

        /// <summary>
        /// Returns false only when Apply is enabled and the user answers No to the unsaved-changes
        /// warning; in every other case the page may be left.
        /// </summary>
        public bool SwitchToNextPage()
        {
            if (btnApply.Enabled) // Changes are enabled, but not "saved" yet
            {
                DialogResult result = OOVMessageBox.Show(_resourceMgr.GetString("res_HP_ToolboxFX"),
                     _resourceMgr.GetString("res_page_changes_not_saved"), OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Warning);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion


        #region IDeviceError Members

        /// <summary>
        /// Returns the value of _error, which btnApply_Click sets to null at the start of each
        /// attempt.
        /// </summary>
        public string RetrieveError()
        {
            return _error;
        }

        #endregion

        #region Component Designer generated code
        private System.Windows.Forms.PrintDialog printDialog;
        private TMGDevelopment.Windows.Forms.PrintForm printForm;
        private System.Windows.Forms.TextBox txtBoxPasswordConfirm;
        private System.Windows.Forms.TextBox txtBoxPassword;
        private System.Windows.Forms.Label lblConfirmPass;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPasswordDesc;
        private OOVButton btnApply;
        private System.Windows.Forms.TableLayoutPanel tblPanel;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before any other member touches a control. It places the labels in column 0,
        /// the text boxes in column 1 and Apply at column 2 of row 3, with the description spanning
        /// three columns. It also wires the Enter and TextChanged handlers and gives printDialog
        /// the printForm document, so that dialog settings apply to that document.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordControl));
            this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblConfirmPass = new System.Windows.Forms.Label();
            this.txtBoxPasswordConfirm = new System.Windows.Forms.TextBox();
            this.txtBoxPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPasswordDesc = new System.Windows.Forms.Label();
            this.btnApply = new OOVButton();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
            this.tblPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblPanel
            // 
            resources.ApplyResources(this.tblPanel, "tblPanel");
            this.tblPanel.BackColor = System.Drawing.Color.White;
            this.tblPanel.Controls.Add(this.lblConfirmPass, 0, 2);
            this.tblPanel.Controls.Add(this.txtBoxPasswordConfirm, 1, 2);
            this.tblPanel.Controls.Add(this.txtBoxPassword, 1, 1);
            this.tblPanel.Controls.Add(this.lblPassword, 0, 1);
            this.tblPanel.Controls.Add(this.lblPasswordDesc, 0, 0);
            this.tblPanel.Controls.Add(this.btnApply, 2, 3);
            this.tblPanel.Name = "tblPanel";
            // 
            // lblConfirmPass
            // 
            this.lblConfirmPass.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblConfirmPass, "lblConfirmPass");
            this.lblConfirmPass.Name = "lblConfirmPass";
            // 
            // txtBoxPasswordConfirm
            // 
            this.txtBoxPasswordConfirm.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.txtBoxPasswordConfirm, "txtBoxPasswordConfirm");
            this.txtBoxPasswordConfirm.Name = "txtBoxPasswordConfirm";
            this.txtBoxPasswordConfirm.Enter += new System.EventHandler(this.txtBoxPasswordConfirm_Enter);
            this.txtBoxPasswordConfirm.TextChanged += new System.EventHandler(this.txtBoxPasswordConfirm_TextChanged);
            // 
            // txtBoxPassword
            // 
            this.txtBoxPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.txtBoxPassword, "txtBoxPassword");
            this.txtBoxPassword.Name = "txtBoxPassword";
            this.txtBoxPassword.Enter += new System.EventHandler(this.txtBoxPassword_Enter);
            this.txtBoxPassword.TextChanged += new System.EventHandler(this.txtBoxPassword_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblPasswordDesc
            // 
            this.lblPasswordDesc.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.lblPasswordDesc, "lblPasswordDesc");
            this.tblPanel.SetColumnSpan(this.lblPasswordDesc, 3);
            this.lblPasswordDesc.Name = "lblPasswordDesc";
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printForm;
            // 
            // PasswordControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.Controls.Add(this.tblPanel);
            this.Name = "PasswordControl";
            resources.ApplyResources(this, "$this");
            this.tblPanel.ResumeLayout(false);
            this.tblPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
