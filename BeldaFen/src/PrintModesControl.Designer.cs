#pragma warning disable 1591

namespace BeldaFen
{
    partial class PrintModesControl
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintModesControl));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel_MediaType_Tray = new System.Windows.Forms.Panel();
            this.panel_MediaType_Content = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new Com.HP.App.HPAppTools.OOVButton();
            this.panel_Optimize = new System.Windows.Forms.Panel();
            this.panel_Belt_Contact = new System.Windows.Forms.Panel();
            this.comboBox_Belt_Contact = new System.Windows.Forms.ComboBox();
            this.label_Belt_Contact = new System.Windows.Forms.Label();
            this.panel_Tray_1 = new System.Windows.Forms.Panel();
            this.comboBox_Tray_1 = new System.Windows.Forms.ComboBox();
            this.label_Tray_1 = new System.Windows.Forms.Label();
            this.panel_Fuser_Temp = new System.Windows.Forms.Panel();
            this.comboBox_Fuser_Temp = new System.Windows.Forms.ComboBox();
            this.label_Fuser_Temp = new System.Windows.Forms.Label();
            this.panel_Re_transfer = new System.Windows.Forms.Panel();
            this.comboBox_Re_transfer = new System.Windows.Forms.ComboBox();
            this.label_Re_transfer = new System.Windows.Forms.Label();
            this.panel_Pre_rotation = new System.Windows.Forms.Panel();
            this.comboBox_Pre_rotation = new System.Windows.Forms.ComboBox();
            this.label_Pre_rotation = new System.Windows.Forms.Label();
            this.panel_Long_Paper = new System.Windows.Forms.Panel();
            this.comboBox_Long_Paper = new System.Windows.Forms.ComboBox();
            this.label_Long_Paper = new System.Windows.Forms.Label();
            this.panel_Registration = new System.Windows.Forms.Panel();
            this.comboBox_Registration = new System.Windows.Forms.ComboBox();
            this.label_Registration = new System.Windows.Forms.Label();
            this.panel_Optimize_Transparency = new System.Windows.Forms.Panel();
            this.comboBox_Optimize_Transparency = new System.Windows.Forms.ComboBox();
            this.label_Optimize_Transparency = new System.Windows.Forms.Label();
            this.panel_Background_2 = new System.Windows.Forms.Panel();
            this.comboBox_Background_2 = new System.Windows.Forms.ComboBox();
            this.label_Background_2 = new System.Windows.Forms.Label();
            this.panel_Background_1 = new System.Windows.Forms.Panel();
            this.comboBox_Background_1 = new System.Windows.Forms.ComboBox();
            this.label_Background_1 = new System.Windows.Forms.Label();
            this.panel_Talc_Paper = new System.Windows.Forms.Panel();
            this.comboBox_Talc_Paper = new System.Windows.Forms.ComboBox();
            this.label_Talc_Paper = new System.Windows.Forms.Label();
            this.panel_CaCO3_Paper = new System.Windows.Forms.Panel();
            this.comboBox_CaCO3_Paper = new System.Windows.Forms.ComboBox();
            this.label_CaCO3_Paper = new System.Windows.Forms.Label();
            this.panel_Mottle_Prevention = new System.Windows.Forms.Panel();
            this.comboBox_Mottle_Prevention = new System.Windows.Forms.ComboBox();
            this.label_Mottle_Prevention = new System.Windows.Forms.Label();
            this.panel_TrailingEdgeHalf = new System.Windows.Forms.Panel();
            this.label_TrailingEdgeHalf = new System.Windows.Forms.Label();
            this.comboBox_TrailingEdgeHalf = new System.Windows.Forms.ComboBox();
            this.panel_TrailingEdgeFull = new System.Windows.Forms.Panel();
            this.label_TrailingEdgeFull = new System.Windows.Forms.Label();
            this.comboBox_TrailingEdgeFull = new System.Windows.Forms.ComboBox();
            this.panel_ExtraCleaning = new System.Windows.Forms.Panel();
            this.label_ExtraCleaning = new System.Windows.Forms.Label();
            this.comboBox_ExtraCleaning = new System.Windows.Forms.ComboBox();
            this.panel_BackgroundToner = new System.Windows.Forms.Panel();
            this.label_BackgroundToner = new System.Windows.Forms.Label();
            this.comboBox_BackgroundToner = new System.Windows.Forms.ComboBox();
            this.panel_OptimizeHead = new System.Windows.Forms.Panel();
            this.label_Optimize = new System.Windows.Forms.Label();
            this.panel_RestoreModes = new System.Windows.Forms.Panel();
            this.checkBox_Restore_Modes = new System.Windows.Forms.CheckBox();
            this.panel_MediaType_HPGlossy220 = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPGlossy220 = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPGlossy220 = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_HPGlossy220 = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPGlossy220 = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPGlossy220 = new System.Windows.Forms.ComboBox();
            this.label_HPGlossy220 = new System.Windows.Forms.Label();
            this.panel_MediaType_HPCover200 = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPCover200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPCover200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_HPCover200 = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPCover200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPCover200 = new System.Windows.Forms.ComboBox();
            this.label_HPCover200g = new System.Windows.Forms.Label();
            this.panel_MediaType_HPMatte200 = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPMatte200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPMatte200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_HPMatte200 = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPMatte200 = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPMatte200 = new System.Windows.Forms.ComboBox();
            this.label_HPMatte200 = new System.Windows.Forms.Label();
            this.panel_MediaType_Intermediate = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Intermediate = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Intermediate = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_Intermediate = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Intermediate = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Intermediate = new System.Windows.Forms.ComboBox();
            this.label_Intermediate = new System.Windows.Forms.Label();
            this.panel_MediaType_ExtraHeavy = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_ExtraHeavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_ExtraHeavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_ExtraHeavy = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_ExtraHeavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_ExtraHeavy = new System.Windows.Forms.ComboBox();
            this.label_Extra_Heavy = new System.Windows.Forms.Label();
            this.panel_MediaType_Transparency = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Transparency = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Transparency = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_Transparency = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Transparency = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Transparency = new System.Windows.Forms.ComboBox();
            this.label_Transparency = new System.Windows.Forms.Label();
            this.panel_MediaType_Rough = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Rough = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Rough = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_Rough = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Rough = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Rough = new System.Windows.Forms.ComboBox();
            this.label_Rough = new System.Windows.Forms.Label();
            this.panel_MediaType_HPTP = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPTP = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPTP = new System.Windows.Forms.ComboBox();
            this.label_HPTP = new System.Windows.Forms.Label();
            this.comboBox_Fusing_HPTP = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPTP = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPTP = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Envelopes = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HeavyEnvelope = new System.Windows.Forms.ComboBox();
            this.comboBox_Discharge_Envelope = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HeavyEnvelope = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Envelope = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HeavyEnvelope = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HeavyEnvelope = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_HeavyEnvelope = new System.Windows.Forms.ComboBox();
            this.label_HeavyEnvelope = new System.Windows.Forms.Label();
            this.label_Envelopes = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Envelopes = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Envelopes = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Envelopes = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Labels = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Labels = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Labels = new System.Windows.Forms.ComboBox();
            this.label_Labels = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Labels = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Labels = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Labels = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_HPPPP = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPPPP = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPPPP = new System.Windows.Forms.ComboBox();
            this.label_HPPPP = new System.Windows.Forms.Label();
            this.comboBox_Fusing_HPPPP = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPPPP = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPPPP = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_HG = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HG = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HG = new System.Windows.Forms.ComboBox();
            this.label_HG = new System.Windows.Forms.Label();
            this.comboBox_Fusing_HG = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HG = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HG = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Glossy = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Glossy = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Glossy = new System.Windows.Forms.ComboBox();
            this.label_Glossy = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Glossy = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Glossy = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Glossy = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_LG = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_LG = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_LG = new System.Windows.Forms.ComboBox();
            this.label_LG = new System.Windows.Forms.Label();
            this.comboBox_Fusing_LG = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_LG = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_LG = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Recycled = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Recycled = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Recycled = new System.Windows.Forms.ComboBox();
            this.label_Recycled = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Recycled = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Recycled = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Recycled = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_PrepunchedLetterhead = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Prepunched = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Prepunched = new System.Windows.Forms.ComboBox();
            this.label_Prepunched = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Prepunched = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Prepunched = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Prepunched = new System.Windows.Forms.ComboBox();
            this.label_Letterhead = new System.Windows.Forms.Label();
            this.comboBox_Discharge_Letterhead = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Letterhead = new System.Windows.Forms.ComboBox();
            this.comboBox_Fusing_Letterhead = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Letterhead = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Letterhead = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Preprinted = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Preprinted = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Preprinted = new System.Windows.Forms.ComboBox();
            this.label_Preprinted = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Preprinted = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Preprinted = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Preprinted = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Color = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Color = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Color = new System.Windows.Forms.ComboBox();
            this.label_Color = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Color = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Color = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Color = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Bond = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Bond = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Bond = new System.Windows.Forms.ComboBox();
            this.label_Bonds = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Bond = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Bond = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Bond = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_HPPC = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_HPPC = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_HPPC = new System.Windows.Forms.ComboBox();
            this.label_HPPC = new System.Windows.Forms.Label();
            this.comboBox_Fusing_HPPC = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_HPPC = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_HPPC = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Heavy = new System.Windows.Forms.Panel();
            this.label_Heavy = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Heavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Heavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Heavy = new System.Windows.Forms.ComboBox();
            this.comboBox_Discharge_Heavy = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Heavy = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Cardstock = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Cardstock = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Cardstock = new System.Windows.Forms.ComboBox();
            this.label_Cardstock = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Cardstock = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Cardstock = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Cardstock = new System.Windows.Forms.ComboBox();
            this.panel_MediaType_Light = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Light = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Light = new System.Windows.Forms.ComboBox();
            this.label_Light = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Light = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Light = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Light = new System.Windows.Forms.ComboBox();
            this.panel_Plain_MediaType = new System.Windows.Forms.Panel();
            this.comboBox_Discharge_Plain = new System.Windows.Forms.ComboBox();
            this.comboBox_DuplexTransfer_Plain = new System.Windows.Forms.ComboBox();
            this.label_Plain = new System.Windows.Forms.Label();
            this.comboBox_Fusing_Plain = new System.Windows.Forms.ComboBox();
            this.comboBox_Transfer_Plain = new System.Windows.Forms.ComboBox();
            this.comboBox_Toner_Plain = new System.Windows.Forms.ComboBox();
            this.panel_Header = new System.Windows.Forms.Panel();
            this.label_Discharge = new System.Windows.Forms.Label();
            this.label_Toner1 = new System.Windows.Forms.Label();
            this.label_DuplexTransfer = new System.Windows.Forms.Label();
            this.label_Transfer = new System.Windows.Forms.Label();
            this.Label_Fusing = new System.Windows.Forms.Label();
            this.label_MediaTypes = new System.Windows.Forms.Label();
            this.panel_PrintMode_Header = new System.Windows.Forms.Panel();
            this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.mainPanel.SuspendLayout();
            this.panel_MediaType_Tray.SuspendLayout();
            this.panel_MediaType_Content.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_Optimize.SuspendLayout();
            this.panel_Belt_Contact.SuspendLayout();
            this.panel_Tray_1.SuspendLayout();
            this.panel_Fuser_Temp.SuspendLayout();
            this.panel_Re_transfer.SuspendLayout();
            this.panel_Pre_rotation.SuspendLayout();
            this.panel_Long_Paper.SuspendLayout();
            this.panel_Registration.SuspendLayout();
            this.panel_Optimize_Transparency.SuspendLayout();
            this.panel_Background_2.SuspendLayout();
            this.panel_Background_1.SuspendLayout();
            this.panel_Talc_Paper.SuspendLayout();
            this.panel_CaCO3_Paper.SuspendLayout();
            this.panel_Mottle_Prevention.SuspendLayout();
            this.panel_TrailingEdgeHalf.SuspendLayout();
            this.panel_TrailingEdgeFull.SuspendLayout();
            this.panel_ExtraCleaning.SuspendLayout();
            this.panel_BackgroundToner.SuspendLayout();
            this.panel_OptimizeHead.SuspendLayout();
            this.panel_RestoreModes.SuspendLayout();
            this.panel_MediaType_HPGlossy220.SuspendLayout();
            this.panel_MediaType_HPCover200.SuspendLayout();
            this.panel_MediaType_HPMatte200.SuspendLayout();
            this.panel_MediaType_Intermediate.SuspendLayout();
            this.panel_MediaType_ExtraHeavy.SuspendLayout();
            this.panel_MediaType_Transparency.SuspendLayout();
            this.panel_MediaType_Rough.SuspendLayout();
            this.panel_MediaType_HPTP.SuspendLayout();
            this.panel_MediaType_Envelopes.SuspendLayout();
            this.panel_MediaType_Labels.SuspendLayout();
            this.panel_MediaType_HPPPP.SuspendLayout();
            this.panel_MediaType_HG.SuspendLayout();
            this.panel_MediaType_Glossy.SuspendLayout();
            this.panel_MediaType_LG.SuspendLayout();
            this.panel_MediaType_Recycled.SuspendLayout();
            this.panel_MediaType_PrepunchedLetterhead.SuspendLayout();
            this.panel_MediaType_Preprinted.SuspendLayout();
            this.panel_MediaType_Color.SuspendLayout();
            this.panel_MediaType_Bond.SuspendLayout();
            this.panel_MediaType_HPPC.SuspendLayout();
            this.panel_MediaType_Heavy.SuspendLayout();
            this.panel_MediaType_Cardstock.SuspendLayout();
            this.panel_MediaType_Light.SuspendLayout();
            this.panel_Plain_MediaType.SuspendLayout();
            this.panel_Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panel_MediaType_Tray);
            this.mainPanel.Controls.Add(this.panel_PrintMode_Header);
            this.mainPanel.Name = "mainPanel";
            // 
            // panel_MediaType_Tray
            // 
            resources.ApplyResources(this.panel_MediaType_Tray, "panel_MediaType_Tray");
            this.panel_MediaType_Tray.Controls.Add(this.panel_MediaType_Content);
            this.panel_MediaType_Tray.Controls.Add(this.panel_Header);
            this.panel_MediaType_Tray.Name = "panel_MediaType_Tray";
            // 
            // panel_MediaType_Content
            // 
            resources.ApplyResources(this.panel_MediaType_Content, "panel_MediaType_Content");
            this.panel_MediaType_Content.Controls.Add(this.panel1);
            this.panel_MediaType_Content.Controls.Add(this.panel_Optimize);
            this.panel_MediaType_Content.Controls.Add(this.panel_RestoreModes);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPGlossy220);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPCover200);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPMatte200);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Intermediate);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_ExtraHeavy);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Transparency);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Rough);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPTP);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Envelopes);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Labels);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPPPP);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HG);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Glossy);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_LG);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Recycled);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_PrepunchedLetterhead);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Preprinted);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Color);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Bond);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_HPPC);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Heavy);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Cardstock);
            this.panel_MediaType_Content.Controls.Add(this.panel_MediaType_Light);
            this.panel_MediaType_Content.Controls.Add(this.panel_Plain_MediaType);
            this.panel_MediaType_Content.Name = "panel_MediaType_Content";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.button1);
            this.panel2.Name = "panel2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel_Optimize
            // 
            resources.ApplyResources(this.panel_Optimize, "panel_Optimize");
            this.panel_Optimize.Controls.Add(this.panel_Belt_Contact);
            this.panel_Optimize.Controls.Add(this.panel_Tray_1);
            this.panel_Optimize.Controls.Add(this.panel_Fuser_Temp);
            this.panel_Optimize.Controls.Add(this.panel_Re_transfer);
            this.panel_Optimize.Controls.Add(this.panel_Pre_rotation);
            this.panel_Optimize.Controls.Add(this.panel_Long_Paper);
            this.panel_Optimize.Controls.Add(this.panel_Registration);
            this.panel_Optimize.Controls.Add(this.panel_Optimize_Transparency);
            this.panel_Optimize.Controls.Add(this.panel_Background_2);
            this.panel_Optimize.Controls.Add(this.panel_Background_1);
            this.panel_Optimize.Controls.Add(this.panel_Talc_Paper);
            this.panel_Optimize.Controls.Add(this.panel_CaCO3_Paper);
            this.panel_Optimize.Controls.Add(this.panel_Mottle_Prevention);
            this.panel_Optimize.Controls.Add(this.panel_TrailingEdgeHalf);
            this.panel_Optimize.Controls.Add(this.panel_TrailingEdgeFull);
            this.panel_Optimize.Controls.Add(this.panel_ExtraCleaning);
            this.panel_Optimize.Controls.Add(this.panel_BackgroundToner);
            this.panel_Optimize.Controls.Add(this.panel_OptimizeHead);
            this.panel_Optimize.Name = "panel_Optimize";
            // 
            // panel_Belt_Contact
            // 
            resources.ApplyResources(this.panel_Belt_Contact, "panel_Belt_Contact");
            this.panel_Belt_Contact.Controls.Add(this.comboBox_Belt_Contact);
            this.panel_Belt_Contact.Controls.Add(this.label_Belt_Contact);
            this.panel_Belt_Contact.Name = "panel_Belt_Contact";
            this.panel_Belt_Contact.Paint += new System.Windows.Forms.PaintEventHandler(this.panel14_Paint);
            // 
            // comboBox_Belt_Contact
            // 
            resources.ApplyResources(this.comboBox_Belt_Contact, "comboBox_Belt_Contact");
            this.comboBox_Belt_Contact.Name = "comboBox_Belt_Contact";
            this.comboBox_Belt_Contact.SelectedIndexChanged += new System.EventHandler(this.comboBox_Belt_Contact_SelectedIndexChanged);
            // 
            // label_Belt_Contact
            // 
            resources.ApplyResources(this.label_Belt_Contact, "label_Belt_Contact");
            this.label_Belt_Contact.Name = "label_Belt_Contact";
            // 
            // panel_Tray_1
            // 
            resources.ApplyResources(this.panel_Tray_1, "panel_Tray_1");
            this.panel_Tray_1.Controls.Add(this.comboBox_Tray_1);
            this.panel_Tray_1.Controls.Add(this.label_Tray_1);
            this.panel_Tray_1.Name = "panel_Tray_1";
            // 
            // comboBox_Tray_1
            // 
            resources.ApplyResources(this.comboBox_Tray_1, "comboBox_Tray_1");
            this.comboBox_Tray_1.Name = "comboBox_Tray_1";
            this.comboBox_Tray_1.Text = resources.GetString("comboBox_Tray_1.Text");
            this.comboBox_Tray_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Tray_1_SelectedIndexChanged);
            // 
            // label_Tray_1
            // 
            resources.ApplyResources(this.label_Tray_1, "label_Tray_1");
            this.label_Tray_1.Name = "label_Tray_1";
            // 
            // panel_Fuser_Temp
            // 
            resources.ApplyResources(this.panel_Fuser_Temp, "panel_Fuser_Temp");
            this.panel_Fuser_Temp.Controls.Add(this.comboBox_Fuser_Temp);
            this.panel_Fuser_Temp.Controls.Add(this.label_Fuser_Temp);
            this.panel_Fuser_Temp.Name = "panel_Fuser_Temp";
            // 
            // comboBox_Fuser_Temp
            // 
            resources.ApplyResources(this.comboBox_Fuser_Temp, "comboBox_Fuser_Temp");
            this.comboBox_Fuser_Temp.Name = "comboBox_Fuser_Temp";
            this.comboBox_Fuser_Temp.SelectedIndexChanged += new System.EventHandler(this.comboBox_Fuser_Temp_SelectedIndexChanged);
            // 
            // label_Fuser_Temp
            // 
            resources.ApplyResources(this.label_Fuser_Temp, "label_Fuser_Temp");
            this.label_Fuser_Temp.Name = "label_Fuser_Temp";
            // 
            // panel_Re_transfer
            // 
            resources.ApplyResources(this.panel_Re_transfer, "panel_Re_transfer");
            this.panel_Re_transfer.Controls.Add(this.comboBox_Re_transfer);
            this.panel_Re_transfer.Controls.Add(this.label_Re_transfer);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
            InitializeComponentPart9();
            InitializeComponentPart10();
            InitializeComponentPart11();
        }
        #endregion
    }
}
#pragma warning restore 1591
