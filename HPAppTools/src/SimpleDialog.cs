/*
 * Shows a modal dialog with a caption, read-only scrollable text and one button that closes it.
 * Callers set _dialogTitle, _dialogText and _buttonText, then call this class's ShowDialog, which
 * copies them into the caption, text box and button before showing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Com.HP.App.HPTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
    public class SimpleDialog : Form
    {
        private System.ComponentModel.Container components = null;
        public string _dialogTitle;
        public string _dialogText;

        private Panel mainPanel;
        private Panel pnlContent;
        private Panel pnlTitle;
        private Panel pnlTopSeparator;
        private TableLayoutPanel pnlBottom;
        private OOVButton btnOK;
        private Label lblTitle;
        private TextBox textBoxDialogText;
        public string _buttonText;

        public SimpleDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Reads the three public fields at construction time, before any caller can assign
            // them.
            SetAccessibilityItems();
        }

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




        void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.textBoxDialogText = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTopSeparator = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOK = new Com.HP.App.HPAppTools.OOVButton();
            this.mainPanel.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            //
            // mainPanel
            //
            this.mainPanel.Controls.Add(this.pnlContent);
            this.mainPanel.Controls.Add(this.pnlTopSeparator);
            this.mainPanel.Controls.Add(this.pnlTitle);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.mainPanel.Size = new System.Drawing.Size(434, 228);
            this.mainPanel.TabIndex = 10;
            //
            // pnlContent
            //
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.textBoxDialogText);
            this.pnlContent.Controls.Add(this.pnlBottom);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(5, 37);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(424, 181);
            this.pnlContent.TabIndex = 8;
            //
            // textBoxDialogText
            //
            this.textBoxDialogText.BackColor = System.Drawing.Color.White;
            this.textBoxDialogText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDialogText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDialogText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDialogText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDialogText.Location = new System.Drawing.Point(0, 0);
            this.textBoxDialogText.Multiline = true;
            this.textBoxDialogText.Name = "textBoxDialogText";
            this.textBoxDialogText.ReadOnly = true;
            this.textBoxDialogText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDialogText.Size = new System.Drawing.Size(424, 141);
            this.textBoxDialogText.TabIndex = 13;
            //
            // pnlBottom
            //
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.ColumnCount = 1;
            this.pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBottom.Controls.Add(this.btnOK, 1, 0);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 141);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlBottom.Size = new System.Drawing.Size(424, 40);
            this.pnlBottom.TabIndex = 12;
            //
            // pnlTopSeparator
            //
            this.pnlTopSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.pnlTopSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopSeparator.Location = new System.Drawing.Point(5, 34);
            this.pnlTopSeparator.Name = "pnlTopSeparator";
            this.pnlTopSeparator.Size = new System.Drawing.Size(424, 3);
            this.pnlTopSeparator.TabIndex = 23;
            //
            // pnlTitle
            //
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(5, 10);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(424, 24);
            this.pnlTitle.TabIndex = 9;
            //
            // lblTitle
            //
            this.lblTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(424, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(318, 9);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 21);
            this.btnOK.TabIndex = 8;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.OKButton_Click);
            //
            // SimpleDialog
            //
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ClientSize = new System.Drawing.Size(434, 228);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.mainPanel.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closing ends the modal loop; the button's DialogResult is OK.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This hides Form.ShowDialog and returns void, so a call through a Form reference skips
        /// the field copy.
        /// </summary>
        public void ShowDialog()
        {
            this.Text = _dialogTitle;
            textBoxDialogText.Text = _dialogText;
            btnOK.Text = _buttonText;
            base.ShowDialog();
        }

        private void SetAccessibilityItems()
        {
            this.AccessibleName = _dialogTitle;
            textBoxDialogText.AccessibleName = _dialogText;
            btnOK.AccessibleName = _buttonText;
        }
    }
}
