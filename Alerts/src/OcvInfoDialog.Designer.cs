namespace Com.HP.App.Alerts
{
    partial class OcvInfoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcvInfoDialog));
            this.infoButtonCancel = new System.Windows.Forms.Button();
            this.infoTextTopHeading = new System.Windows.Forms.Label();
            this.infoProgressBar = new System.Windows.Forms.ProgressBar();
            this.infoIntroLabel = new System.Windows.Forms.Label();
            this.infoPrivacylinkLabel = new System.Windows.Forms.LinkLabel();
            this.infoPrivacyTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // infoButtonCancel
            // 
            this.infoButtonCancel.BackColor = System.Drawing.Color.Black;
            this.infoButtonCancel.BackgroundImage = global::Alerts.Properties.Resources.ocv_btn_close;
            this.infoButtonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.infoButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.infoButtonCancel.FlatAppearance.BorderSize = 0;
            this.infoButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.infoButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.infoButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.infoButtonCancel.Font = new System.Drawing.Font("Arial Unicode MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoButtonCancel.ForeColor = System.Drawing.Color.White;
            this.infoButtonCancel.Location = new System.Drawing.Point(339, 297);
            this.infoButtonCancel.Name = "infoButtonCancel";
            this.infoButtonCancel.Size = new System.Drawing.Size(142, 38);
            this.infoButtonCancel.TabIndex = 88;
            this.infoButtonCancel.Text = "infoButtonCancel";
            this.infoButtonCancel.UseVisualStyleBackColor = false;
            this.infoButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // infoTextTopHeading
            // 
            this.infoTextTopHeading.BackColor = System.Drawing.Color.Transparent;
            this.infoTextTopHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoTextTopHeading.ForeColor = System.Drawing.Color.White;
            this.infoTextTopHeading.Location = new System.Drawing.Point(18, 24);
            this.infoTextTopHeading.Name = "infoTextTopHeading";
            this.infoTextTopHeading.Size = new System.Drawing.Size(463, 51);
            this.infoTextTopHeading.TabIndex = 83;
            this.infoTextTopHeading.Text = "textTopHeading";
            // 
            // infoProgressBar
            // 
            this.infoProgressBar.Location = new System.Drawing.Point(101, 159);
            this.infoProgressBar.Name = "infoProgressBar";
            this.infoProgressBar.Size = new System.Drawing.Size(293, 18);
            this.infoProgressBar.TabIndex = 89;
            this.infoProgressBar.UseWaitCursor = true;
            // 
            // infoIntroLabel
            // 
            this.infoIntroLabel.BackColor = System.Drawing.Color.Transparent;
            this.infoIntroLabel.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoIntroLabel.ForeColor = System.Drawing.Color.White;
            this.infoIntroLabel.Location = new System.Drawing.Point(22, 75);
            this.infoIntroLabel.Name = "infoIntroLabel";
            this.infoIntroLabel.Size = new System.Drawing.Size(459, 49);
            this.infoIntroLabel.TabIndex = 90;
            this.infoIntroLabel.Text = "infoIntroLabel";
            // 
            // infoPrivacylinkLabel
            // 
            this.infoPrivacylinkLabel.ActiveLinkColor = System.Drawing.Color.LawnGreen;
            this.infoPrivacylinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.infoPrivacylinkLabel.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoPrivacylinkLabel.ForeColor = System.Drawing.Color.White;
            this.infoPrivacylinkLabel.LinkArea = new System.Windows.Forms.LinkArea(26, 10);
            this.infoPrivacylinkLabel.LinkColor = System.Drawing.Color.LightSteelBlue;
            this.infoPrivacylinkLabel.Location = new System.Drawing.Point(25, 260);
            this.infoPrivacylinkLabel.Name = "infoPrivacylinkLabel";
            this.infoPrivacylinkLabel.Size = new System.Drawing.Size(456, 68);
            this.infoPrivacylinkLabel.TabIndex = 91;
            this.infoPrivacylinkLabel.Text = "infoPrivacylinkLabel";
            this.infoPrivacylinkLabel.UseCompatibleTextRendering = true;
            this.infoPrivacylinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.infoPrivacylinkLabel_LinkClicked);
            // 
            // infoPrivacyTextBox
            // 
            this.infoPrivacyTextBox.BackColor = System.Drawing.Color.Black;
            this.infoPrivacyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoPrivacyTextBox.Font = new System.Drawing.Font("Arial Unicode MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoPrivacyTextBox.ForeColor = System.Drawing.Color.White;
            this.infoPrivacyTextBox.Location = new System.Drawing.Point(25, 114);
            this.infoPrivacyTextBox.Multiline = true;
            this.infoPrivacyTextBox.Name = "infoPrivacyTextBox";
            this.infoPrivacyTextBox.ReadOnly = true;
            this.infoPrivacyTextBox.Size = new System.Drawing.Size(456, 130);
            this.infoPrivacyTextBox.TabIndex = 92;
            this.infoPrivacyTextBox.TabStop = false;
            this.infoPrivacyTextBox.Text = "infoPrivacyTextBox";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 346);
            this.panel1.TabIndex = 93;
            // 
            // OcvInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.infoButtonCancel);
            this.Controls.Add(this.infoPrivacyTextBox);
            this.Controls.Add(this.infoPrivacylinkLabel);
            this.Controls.Add(this.infoIntroLabel);
            this.Controls.Add(this.infoProgressBar);
            this.Controls.Add(this.infoTextTopHeading);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OcvInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button infoButtonCancel;
        private System.Windows.Forms.Label infoTextTopHeading;
        private System.Windows.Forms.ProgressBar infoProgressBar;
        private System.Windows.Forms.Label infoIntroLabel;
        private System.Windows.Forms.LinkLabel infoPrivacylinkLabel;
        private System.Windows.Forms.TextBox infoPrivacyTextBox;
        private System.Windows.Forms.Panel panel1;
    }
}
