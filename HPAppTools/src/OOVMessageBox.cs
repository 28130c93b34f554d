/*
 * Shows a modal message dialog with a title, a message, an optional status icon, and either one OK
 * button or a pair of buttons. A static Show method builds a new instance through the protected
 * constructor, fills the label and the _msgButtons and _selectedImg fields, then calls ShowDialog.
 * OnLoad runs during that call and reads those fields. It loads the icon from the RootDirectory
 * preference, labels the buttons with localized strings, removes the unused button panel, and
 * grows the form when the measured message is taller than the label. For Arabic or Hebrew
 * cultures, the constructor also mirrors child control positions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPTools;
using System.Globalization;
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
    public class OOVMessageBox : System.Windows.Forms.Form
    {
        #region data_members
        /// <summary>
        /// Picks the status icon in OnLoad; it defaults to None, which the three-argument Show
        /// leaves unchanged.
        /// </summary>
        public OOVMessageBoxImageType _selectedImg;
        /// <summary>
        /// Picks which button panel OnLoad keeps; it defaults to Ok.
        /// </summary>
        public OOVMessageBoxButtons _msgButtons;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlLower;
        public System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox picStatusSymbol;
        private System.Windows.Forms.TableLayoutPanel pnlMessage;
        private System.Windows.Forms.Panel pnlOkButton;
        private OOVButton btnOk;
        private System.Windows.Forms.Panel pnlOkCancel;
        private OOVButton btnOkCancelOk;
        private OOVButton btnOkCancelCancel;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        protected OOVMessageBox()
        {
            // Controls must exist before SetRightToLeft runs, because ApplyRTL moves the controls
            // created here.
            InitializeComponent();
            SetRightToLeft();

            // These defaults are set after layout; Show overwrites them before ShowDialog triggers
            // OnLoad.
            _msgButtons = OOVMessageBoxButtons.Ok;
            _selectedImg = OOVMessageBoxImageType.None;
        }

        /// <summary>
        /// Tells whether the culture is for a Right to Left Language or Left to Right Language
        /// </summary>
        private void SetRightToLeft()
        {
            // Reads the formatting culture (CurrentCulture), while OnLoad loads strings for
            // CurrentUICulture, so the two can differ.
            String occultureCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            if (occultureCode.ToLower().Equals("ar") || occultureCode.ToLower().Equals("he"))
            {
                // Besides the form's own mirroring flags, SetRTL moves each panel child to its
                // mirrored X position.
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
                SetRTL(true);
            }
        }

        #endregion

        #region overrides
        protected override void OnLoad(EventArgs e)
        {
            // Button captions and accessible names come from this factory, under keys such as
            // res_OK and res_508_OK.
            StringFactory sf = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

            switch (_selectedImg)
            {
                case OOVMessageBoxImageType.NotAllowed:
                    String psRootDirectory = (String)Preferences.GetValue("RootDirectory");
                    String sFilePath = psRootDirectory + System.IO.Path.DirectorySeparatorChar +
                        "resources" + System.IO.Path.DirectorySeparatorChar +
                        "images" + System.IO.Path.DirectorySeparatorChar +
                        "status_notallowed_32.png";
                    picStatusSymbol.Image = new Bitmap(Image.FromFile(sFilePath), new Size(26, 26));
                    break;
                case OOVMessageBoxImageType.Error:
                    String sRootDirectory = (String)Preferences.GetValue("RootDirectory");
                    String fPath = sRootDirectory + System.IO.Path.DirectorySeparatorChar +
                        "resources" + System.IO.Path.DirectorySeparatorChar +
                        "images" + System.IO.Path.DirectorySeparatorChar +
                        "status_critical_32.png";
                    picStatusSymbol.Image = new Bitmap(Image.FromFile(fPath), new Size(26, 26));
                    break;
                case OOVMessageBoxImageType.Warning:
                    String strRootDirectory = (String)Preferences.GetValue("RootDirectory");
                    String filePath = strRootDirectory + System.IO.Path.DirectorySeparatorChar +
                        "resources" + System.IO.Path.DirectorySeparatorChar +
                        "images" + System.IO.Path.DirectorySeparatorChar +
                        "status_minor_32.png";
                    picStatusSymbol.Image = new Bitmap(Image.FromFile(filePath), new Size(26, 26));
                    break;
                case OOVMessageBoxImageType.Information:
                    String sRootDir = (String)Preferences.GetValue("RootDirectory");
                    String sfPath = sRootDir + System.IO.Path.DirectorySeparatorChar +
                        "resources" + System.IO.Path.DirectorySeparatorChar +
                        "images" + System.IO.Path.DirectorySeparatorChar +
                        "status_informational_32.png";
                    picStatusSymbol.Image = new Bitmap(Image.FromFile(sfPath), new Size(26, 26));
                    break;
                case OOVMessageBoxImageType.Question:
                    String sRootPath = (String)Preferences.GetValue("RootDirectory");
                    String sfilePath = sRootPath + System.IO.Path.DirectorySeparatorChar +
                        "resources" + System.IO.Path.DirectorySeparatorChar +
                        "images" + System.IO.Path.DirectorySeparatorChar +
                        "status_unknown_32.png";
                    picStatusSymbol.Image = new Bitmap(Image.FromFile(sfilePath), new Size(26, 26));
                    break;
                case OOVMessageBoxImageType.None:
                    // Removing the picture leaves the 10% icon column of the table empty, so the
                    // message is centred instead.
                    pnlMessage.Controls.Remove(picStatusSymbol); //meaning no image (If -none- is specified)
                    lblMessage.TextAlign = ContentAlignment.MiddleCenter;
                    break;
            }

            switch (_msgButtons)
            {
                case OOVMessageBoxButtons.Ok:
                    btnOk.Text = sf.GetString("res_OK");
                    btnOk.AccessibleName = sf.GetString("res_508_OK");

                    // Enter and Esc both trigger btnOk, whose DialogResult is OK, so the dialog
                    // returns OK either way.
                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    pnlOkButton.Dock = DockStyle.Fill;
                    // Only the single-button panel stays in pnlLower.
                    pnlLower.Controls.Remove(pnlOkCancel);
                    break;

                case OOVMessageBoxButtons.OkCancel:
                    btnOkCancelOk.Text = sf.GetString("res_OK");
                    btnOkCancelOk.AccessibleName = sf.GetString("res_508_OK");

                    btnOkCancelCancel.Text = sf.GetString("res_Cancel");
                    btnOkCancelCancel.AccessibleName = sf.GetString("res_508_Cancel");

                    // Results are set again because the YesNo case reuses these same two buttons
                    // with different results.
                    this.btnOkCancelOk.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.btnOkCancelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

                    this.AcceptButton = btnOkCancelOk;
                    this.CancelButton = btnOkCancelCancel;

                    pnlOkCancel.Dock = DockStyle.Fill;
                    pnlLower.Controls.Remove(pnlOkButton);
                    break;

                // Reuses the OK/Cancel pair with Yes/No captions, so ShowDialog returns Yes or No.
                case OOVMessageBoxButtons.YesNo:
                    btnOkCancelOk.Text = sf.GetString("res_Yes");
                    btnOkCancelOk.AccessibleName = sf.GetString("res_508_Yes");

                    btnOkCancelCancel.Text = sf.GetString("res_No");
                    btnOkCancelCancel.AccessibleName = sf.GetString("res_508_No");

                    this.btnOkCancelOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    this.btnOkCancelCancel.DialogResult = System.Windows.Forms.DialogResult.No;

                    this.AcceptButton = btnOkCancelOk;
                    this.CancelButton = btnOkCancelCancel;

                    pnlOkCancel.Dock = DockStyle.Fill;
                    pnlLower.Controls.Remove(pnlOkButton);
                    break;
            }

            // Used only to measure text; it is disposed in the finally block.
            Graphics lblMessageGraphics = this.CreateGraphics();

            try
            {

                // Create a size that bounds the label's text to its width
                SizeF lblMessageMaxSize = new SizeF(lblMessage.Size.Width, 600);

                // MeasureString calculates (roughly) how long the text string would be using the 
                // specified font and maximum bounds according to how many characters
                // would fit on each line. 
                SizeF lblMessageStringSize = lblMessageGraphics.MeasureString(lblMessage.Text, lblMessage.Font, lblMessageMaxSize);

                // If the measured label's text actually has carriage returns in it (it was initially formatted
                // as two lines)...we'll need more height than one line.
                char[] splitArgs = new char[1];
                splitArgs[0] = '\n';
                string[] lines = lblMessage.Text.Split(splitArgs);

                float totalLabelHeight;

                // Example: the text "a\nb\nc" has 3 lines; with a measured height of 45 and a
                // Font.Height of 13, the total is 45 + 13 * 2 = 71. A single-line message still
                // gets one extra Font.Height as margin.
                if (lines.Length > 1)
                    totalLabelHeight = lblMessageStringSize.Height + (this.Font.Height * (lines.Length - 1));
                else
                    totalLabelHeight = lblMessageStringSize.Height + this.Font.Height;

                // The label starts at 300 pixels high. Example: a total of 340 with a Font.Height
                // of 13 gives a grow of 340 - 300 + 26 + 1 = 67, so the form gets 67 pixels
                // taller. The label's own size is not changed here.
                if (totalLabelHeight > lblMessage.Size.Height)
                {
                    // The cast truncates the float height before the arithmetic.
                    int grow = (int)totalLabelHeight - lblMessage.Size.Height + 2 * this.Font.Height + 1;
                    Size = new Size(Size.Width, Size.Height + grow);
                }

            }
            finally
            {
                lblMessageGraphics.Dispose();
            }

            // The base call comes last, so Load handlers see the final captions, panels and size.
            base.OnLoad(e);
        }

        #endregion

        #region API

        /// <summary>
        /// Returns whatever DialogResult the chosen button carries, as set in OnLoad.
        /// </summary>
        public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons, OOVMessageBoxImageType imageType)
        {
            OOVMessageBox messageBox = new OOVMessageBox();

            messageBox.Text = title;
            messageBox.lblMessage.Text = msg;
            messageBox._msgButtons = msgButtons;
            messageBox._selectedImg = imageType;

            // Screen readers get the title and the message as accessible names.
            messageBox.AccessibleName = title;
            messageBox.lblMessage.AccessibleName = msg;
            
            return messageBox.ShowDialog();
        }

        /// <summary>
        /// Leaves _selectedImg at None, so no icon is shown and the text is centred.
        /// </summary>
        public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons)
        {
            OOVMessageBox messageBox = new OOVMessageBox();

            messageBox.Text = title;
            messageBox.lblMessage.Text = msg;
            messageBox._msgButtons = msgButtons;

            messageBox.AccessibleName = title;
            messageBox.lblMessage.AccessibleName = msg;

            return messageBox.ShowDialog();
        }


        #endregion

        #region private methods
        /// <summary>
        /// After using OOVMessageBox class, call Dispose, to release resources.
        /// </summary>
        /// <param name="disposing"></param>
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

        /// <summary>
        /// Builds a fixed tree. mainPanel holds pnlInfo, which holds pnlMessage (icon in column 0,
        /// label in column 1) and pnlLower (both button panels). The Accept and Cancel buttons set
        /// here are replaced in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLower = new System.Windows.Forms.Panel();
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnOkCancelCancel = new OOVButton();
            this.btnOkCancelOk = new OOVButton();
            this.pnlOkButton = new System.Windows.Forms.Panel();
            this.btnOk = new OOVButton();
            this.picStatusSymbol = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatusSymbol)).BeginInit();
            this.pnlLower.SuspendLayout();
            this.pnlOkCancel.SuspendLayout();
            this.pnlOkButton.SuspendLayout();
            this.SuspendLayout();
            //
            // mainPanel
            //
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.mainPanel.Controls.Add(this.pnlInfo);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(569, 361);
            this.mainPanel.TabIndex = 1;
            //
            // pnlInfo
            //
            this.pnlInfo.BackColor = System.Drawing.Color.White;
            this.pnlInfo.Controls.Add(this.pnlMessage);
            this.pnlInfo.Controls.Add(this.pnlLower);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(569, 361);
            this.pnlInfo.TabIndex = 11;
            //
            // pnlMessage
            //
            this.pnlMessage.ColumnCount = 3;
            this.pnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.pnlMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlMessage.Controls.Add(this.lblMessage, 1, 0);
            this.pnlMessage.Controls.Add(this.picStatusSymbol, 0, 0);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Padding = new System.Windows.Forms.Padding(0, 20, 0, 20);
            this.pnlMessage.RowCount = 1;
            this.pnlMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 329F));
            this.pnlMessage.Size = new System.Drawing.Size(569, 329);
            this.pnlMessage.TabIndex = 2;
            //
            // picStatusSymbol
            //
            this.picStatusSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picStatusSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picStatusSymbol.Location = new System.Drawing.Point(15, 23);
            this.picStatusSymbol.Name = "picStatusSymbol";
            this.picStatusSymbol.Size = new System.Drawing.Size(26, 294);
            this.picStatusSymbol.TabIndex = 17;
            this.picStatusSymbol.TabStop = false;
            //
            // pnlLower
            //
            this.pnlLower.Controls.Add(this.pnlOkCancel);
            this.pnlLower.Controls.Add(this.pnlOkButton);
            this.pnlLower.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLower.Location = new System.Drawing.Point(0, 329);
            this.pnlLower.Name = "pnlLower";
            this.pnlLower.Size = new System.Drawing.Size(569, 32);
            this.pnlLower.TabIndex = 13;
            //
            // pnlOkCancel
            //
            this.pnlOkCancel.BackColor = System.Drawing.Color.White;
            this.pnlOkCancel.Controls.Add(this.btnOkCancelCancel);
            this.pnlOkCancel.Controls.Add(this.btnOkCancelOk);
            this.pnlOkCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOkCancel.Location = new System.Drawing.Point(0, 0);
            this.pnlOkCancel.Name = "pnlOkCancel";
            this.pnlOkCancel.Size = new System.Drawing.Size(569, 32);
            this.pnlOkCancel.TabIndex = 7;
            //
            // btnOkCancelCancel
            //
            this.btnOkCancelCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOkCancelCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOkCancelCancel.BackColor = System.Drawing.Color.White;
            this.btnOkCancelCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOkCancelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOkCancelCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkCancelCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOkCancelCancel.ForeColor = System.Drawing.Color.White;
            this.btnOkCancelCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkCancelCancel.Location = new System.Drawing.Point(443, 0);
            this.btnOkCancelCancel.Name = "btnOkCancelCancel";
            this.btnOkCancelCancel.Size = new System.Drawing.Size(86, 21);
            this.btnOkCancelCancel.TabIndex = 9;
            this.btnOkCancelCancel.Text = "Cancel";
            this.btnOkCancelCancel.UseVisualStyleBackColor = false;
            //
            // btnOkCancelOk
            //
            this.btnOkCancelOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOkCancelOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOkCancelOk.BackColor = System.Drawing.Color.White;
            this.btnOkCancelOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOkCancelOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkCancelOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkCancelOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOkCancelOk.ForeColor = System.Drawing.Color.White;
            this.btnOkCancelOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkCancelOk.Location = new System.Drawing.Point(286, 0);
            this.btnOkCancelOk.Name = "btnOkCancelOk";
            this.btnOkCancelOk.Size = new System.Drawing.Size(88, 21);
            this.btnOkCancelOk.TabIndex = 8;
            this.btnOkCancelOk.Text = "OK";
            this.btnOkCancelOk.UseVisualStyleBackColor = false;
            //
            // pnlOkButton
            //
            this.pnlOkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.pnlOkButton.BackColor = System.Drawing.Color.White;
            this.pnlOkButton.Controls.Add(this.btnOk);
            this.pnlOkButton.Location = new System.Drawing.Point(8, 8);
            this.pnlOkButton.Name = "pnlOkButton";
            this.pnlOkButton.Size = new System.Drawing.Size(338, 32);
            this.pnlOkButton.TabIndex = 12;
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(125, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 21);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            //
            // lblMessage
            //
            this.lblMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMessage.Location = new System.Drawing.Point(59, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(447, 300); 
            this.lblMessage.TabIndex = 16;
            //
            // OOVMessageBox
            //
            this.AcceptButton = this.btnOkCancelOk;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Alert;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnOkCancelCancel;
            this.ClientSize = new System.Drawing.Size(569, 361);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OOVMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.mainPanel.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatusSymbol)).EndInit();
            this.pnlLower.ResumeLayout(false);
            this.pnlOkCancel.ResumeLayout(false);
            this.pnlOkButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Right To Left

        // Two methods to handle repositioning of child controls under Panel or GroupBox,
        // when representing RTL culture, like English to Arabic or other RTL languages
        private Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            // Mirrors X within the parent and keeps Y. Example: parent width 569, child width 88
            // and X 286 give 569 - 88 - 286 = 195.
            return new Point(parentSize.Width - currentSize.Width - currentPoint.X, currentPoint.Y);
        }

        /// <summary>
        /// Only children of a Panel or GroupBox are moved, each relative to its own parent.
        /// Recursion then visits every child, so nested panels are mirrored level by level. The
        /// form itself is not a Panel, so mainPanel keeps its place.
        /// </summary>
        private void ApplyRTL(bool yes, Control startControl)
        {
            if (startControl is Panel || startControl is GroupBox)
            {
                foreach (Control childControl in startControl.Controls)
                {
                    childControl.Location = CalculateRTL(childControl.Location, startControl.Size, childControl.Size);
                }
            }

            foreach (Control childControl in startControl.Controls)
            {
                this.ApplyRTL(yes, childControl);
            }
        }

        // Allow code to set RTL or LTR programmatically.
        private void SetRTL(bool setRTL)
        {
            // Recursive method tweaks
            this.ApplyRTL(setRTL, this);
        }
        #endregion Right To Left
    }
}
