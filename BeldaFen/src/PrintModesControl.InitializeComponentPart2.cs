// InitializeComponentPart2, the piece of the PrintModesControl designer chain that continues
// PrintModesControl.Designer.cs (which stops after panel_Re_transfer.Controls.Add) and ends where
// PrintModesControl.InitializeComponentPart3.cs resumes, at comboBox_Mottle_Prevention.Enabled.
#pragma warning disable 1591

namespace BeldaFen
{
    partial class PrintModesControl
    {
        /// <summary>
        /// Second piece of InitializeComponent: the rest of the Re-transfer row, the optimize rows from
        /// Pre-rotation up to CaCO3 paper, the Mottle Prevention row panel and the first properties of its
        /// drop-down. Layout and texts come from the control's resources.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintModesControl));
            this.panel_Re_transfer.Name = "panel_Re_transfer";
            // 
            // comboBox_Re_transfer
            // 
            resources.ApplyResources(this.comboBox_Re_transfer, "comboBox_Re_transfer");
            this.comboBox_Re_transfer.Name = "comboBox_Re_transfer";
            this.comboBox_Re_transfer.SelectedIndexChanged += new System.EventHandler(this.comboBox_Re_transfer_SelectedIndexChanged);
            // 
            // label_Re_transfer
            // 
            resources.ApplyResources(this.label_Re_transfer, "label_Re_transfer");
            this.label_Re_transfer.Name = "label_Re_transfer";
            // 
            // panel_Pre_rotation
            // 
            resources.ApplyResources(this.panel_Pre_rotation, "panel_Pre_rotation");
            this.panel_Pre_rotation.Controls.Add(this.comboBox_Pre_rotation);
            this.panel_Pre_rotation.Controls.Add(this.label_Pre_rotation);
            this.panel_Pre_rotation.Name = "panel_Pre_rotation";
            // 
            // comboBox_Pre_rotation
            // 
            resources.ApplyResources(this.comboBox_Pre_rotation, "comboBox_Pre_rotation");
            this.comboBox_Pre_rotation.Name = "comboBox_Pre_rotation";
            this.comboBox_Pre_rotation.SelectedIndexChanged += new System.EventHandler(this.comboBox_Pre_rotation_SelectedIndexChanged);
            // 
            // label_Pre_rotation
            // 
            resources.ApplyResources(this.label_Pre_rotation, "label_Pre_rotation");
            this.label_Pre_rotation.Name = "label_Pre_rotation";
            // 
            // panel_Long_Paper
            // 
            resources.ApplyResources(this.panel_Long_Paper, "panel_Long_Paper");
            this.panel_Long_Paper.Controls.Add(this.comboBox_Long_Paper);
            this.panel_Long_Paper.Controls.Add(this.label_Long_Paper);
            this.panel_Long_Paper.Name = "panel_Long_Paper";
            // 
            // comboBox_Long_Paper
            // 
            resources.ApplyResources(this.comboBox_Long_Paper, "comboBox_Long_Paper");
            this.comboBox_Long_Paper.Name = "comboBox_Long_Paper";
            this.comboBox_Long_Paper.SelectedIndexChanged += new System.EventHandler(this.comboBox_Long_Paper_SelectedIndexChanged);
            // 
            // label_Long_Paper
            // 
            resources.ApplyResources(this.label_Long_Paper, "label_Long_Paper");
            this.label_Long_Paper.Name = "label_Long_Paper";
            // 
            // panel_Registration
            // 
            resources.ApplyResources(this.panel_Registration, "panel_Registration");
            this.panel_Registration.Controls.Add(this.comboBox_Registration);
            this.panel_Registration.Controls.Add(this.label_Registration);
            this.panel_Registration.Name = "panel_Registration";
            // 
            // comboBox_Registration
            // 
            resources.ApplyResources(this.comboBox_Registration, "comboBox_Registration");
            this.comboBox_Registration.Name = "comboBox_Registration";
            this.comboBox_Registration.SelectedIndexChanged += new System.EventHandler(this.comboBox_Registration_SelectedIndexChanged);
            // 
            // label_Registration
            // 
            resources.ApplyResources(this.label_Registration, "label_Registration");
            this.label_Registration.Name = "label_Registration";
            // 
            // panel_Optimize_Transparency
            // 
            resources.ApplyResources(this.panel_Optimize_Transparency, "panel_Optimize_Transparency");
            this.panel_Optimize_Transparency.Controls.Add(this.comboBox_Optimize_Transparency);
            this.panel_Optimize_Transparency.Controls.Add(this.label_Optimize_Transparency);
            this.panel_Optimize_Transparency.Name = "panel_Optimize_Transparency";
            // 
            // comboBox_Optimize_Transparency
            // 
            resources.ApplyResources(this.comboBox_Optimize_Transparency, "comboBox_Optimize_Transparency");
            this.comboBox_Optimize_Transparency.Name = "comboBox_Optimize_Transparency";
            this.comboBox_Optimize_Transparency.SelectedIndexChanged += new System.EventHandler(this.comboBox_Optimize_Transparency_SelectedIndexChanged);
            // 
            // label_Optimize_Transparency
            // 
            resources.ApplyResources(this.label_Optimize_Transparency, "label_Optimize_Transparency");
            this.label_Optimize_Transparency.Name = "label_Optimize_Transparency";
            // 
            // panel_Background_2
            // 
            resources.ApplyResources(this.panel_Background_2, "panel_Background_2");
            this.panel_Background_2.Controls.Add(this.comboBox_Background_2);
            this.panel_Background_2.Controls.Add(this.label_Background_2);
            this.panel_Background_2.Name = "panel_Background_2";
            // 
            // comboBox_Background_2
            // 
            resources.ApplyResources(this.comboBox_Background_2, "comboBox_Background_2");
            this.comboBox_Background_2.Name = "comboBox_Background_2";
            this.comboBox_Background_2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Background_2_SelectedIndexChanged);
            // 
            // label_Background_2
            // 
            resources.ApplyResources(this.label_Background_2, "label_Background_2");
            this.label_Background_2.Name = "label_Background_2";
            // 
            // panel_Background_1
            // 
            resources.ApplyResources(this.panel_Background_1, "panel_Background_1");
            this.panel_Background_1.Controls.Add(this.comboBox_Background_1);
            this.panel_Background_1.Controls.Add(this.label_Background_1);
            this.panel_Background_1.Name = "panel_Background_1";
            // 
            // comboBox_Background_1
            // 
            resources.ApplyResources(this.comboBox_Background_1, "comboBox_Background_1");
            this.comboBox_Background_1.Name = "comboBox_Background_1";
            this.comboBox_Background_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Background_1_SelectedIndexChanged);
            // 
            // label_Background_1
            // 
            resources.ApplyResources(this.label_Background_1, "label_Background_1");
            this.label_Background_1.Name = "label_Background_1";
            // 
            // panel_Talc_Paper
            // 
            resources.ApplyResources(this.panel_Talc_Paper, "panel_Talc_Paper");
            this.panel_Talc_Paper.Controls.Add(this.comboBox_Talc_Paper);
            this.panel_Talc_Paper.Controls.Add(this.label_Talc_Paper);
            this.panel_Talc_Paper.Name = "panel_Talc_Paper";
            // 
            // comboBox_Talc_Paper
            // 
            resources.ApplyResources(this.comboBox_Talc_Paper, "comboBox_Talc_Paper");
            this.comboBox_Talc_Paper.Name = "comboBox_Talc_Paper";
            this.comboBox_Talc_Paper.SelectedIndexChanged += new System.EventHandler(this.comboBox_Talc_Paper_SelectedIndexChanged);
            // 
            // label_Talc_Paper
            // 
            resources.ApplyResources(this.label_Talc_Paper, "label_Talc_Paper");
            this.label_Talc_Paper.Name = "label_Talc_Paper";
            // 
            // panel_CaCO3_Paper
            // 
            resources.ApplyResources(this.panel_CaCO3_Paper, "panel_CaCO3_Paper");
            this.panel_CaCO3_Paper.Controls.Add(this.comboBox_CaCO3_Paper);
            this.panel_CaCO3_Paper.Controls.Add(this.label_CaCO3_Paper);
            this.panel_CaCO3_Paper.Name = "panel_CaCO3_Paper";
            // 
            // comboBox_CaCO3_Paper
            // 
            resources.ApplyResources(this.comboBox_CaCO3_Paper, "comboBox_CaCO3_Paper");
            this.comboBox_CaCO3_Paper.Name = "comboBox_CaCO3_Paper";
            this.comboBox_CaCO3_Paper.SelectedIndexChanged += new System.EventHandler(this.comboBox_CaCO3_Paper_SelectedIndexChanged);
            // 
            // label_CaCO3_Paper
            // 
            resources.ApplyResources(this.label_CaCO3_Paper, "label_CaCO3_Paper");
            this.label_CaCO3_Paper.Name = "label_CaCO3_Paper";
            // 
            // panel_Mottle_Prevention
            // 
            resources.ApplyResources(this.panel_Mottle_Prevention, "panel_Mottle_Prevention");
            this.panel_Mottle_Prevention.Controls.Add(this.comboBox_Mottle_Prevention);
            this.panel_Mottle_Prevention.Controls.Add(this.label_Mottle_Prevention);
            this.panel_Mottle_Prevention.Name = "panel_Mottle_Prevention";
            // 
            // comboBox_Mottle_Prevention
            // 
            this.comboBox_Mottle_Prevention.AccessibleDescription = resources.GetString("comboBox_Mottle_Prevention.AccessibleDescription");
            this.comboBox_Mottle_Prevention.AccessibleName = resources.GetString("comboBox_Mottle_Prevention.AccessibleName");
            this.comboBox_Mottle_Prevention.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Mottle_Prevention.Anchor")));
            this.comboBox_Mottle_Prevention.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Mottle_Prevention.BackgroundImage")));
            this.comboBox_Mottle_Prevention.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Mottle_Prevention.Dock")));
        }
    }
}
#pragma warning restore 1591
