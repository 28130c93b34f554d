using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using Com.HP.App.HPAppTools;

namespace BeldaFen
{
	public partial class PrintModesControl : UserControl, IToolBarItems, IPrintablePage, IRefreshable,
                                             INeedsHelp, IPageSwitch, IDeviceError
	{
        // designer wants to muck with the Panels and Comboboxes.  Do not let him.
        // this block is scary.  Not at all pretty code.
        private void InitializeComponentPart6()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintModesControl));
            this.comboBox_Toner_HPTP.AccessibleDescription = resources.GetString("comboBox_Toner_HPTP.AccessibleDescription");
            this.comboBox_Toner_HPTP.AccessibleName = resources.GetString("comboBox_Toner_HPTP.AccessibleName");
            this.comboBox_Toner_HPTP.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Toner_HPTP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Toner_HPTP.Anchor")));
            this.comboBox_Toner_HPTP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_HPTP.BackgroundImage")));
            this.comboBox_Toner_HPTP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_HPTP.Dock")));
            this.comboBox_Toner_HPTP.Enabled = ((bool)(resources.GetObject("comboBox_Toner_HPTP.Enabled")));
            this.comboBox_Toner_HPTP.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_HPTP.Font")));
            this.comboBox_Toner_HPTP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_HPTP.ImeMode")));
            this.comboBox_Toner_HPTP.IntegralHeight = ((bool)(resources.GetObject("comboBox_Toner_HPTP.IntegralHeight")));
            this.comboBox_Toner_HPTP.ItemHeight = ((int)(resources.GetObject("comboBox_Toner_HPTP.ItemHeight")));
            this.comboBox_Toner_HPTP.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_HPTP.Location")));
            this.comboBox_Toner_HPTP.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Toner_HPTP.MaxDropDownItems")));
            this.comboBox_Toner_HPTP.MaxLength = ((int)(resources.GetObject("comboBox_Toner_HPTP.MaxLength")));
            this.comboBox_Toner_HPTP.Name = "comboBox_Toner_HPTP";
            this.comboBox_Toner_HPTP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_HPTP.RightToLeft")));
            this.comboBox_Toner_HPTP.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_HPTP.Size")));
            this.comboBox_Toner_HPTP.TabIndex = ((int)(resources.GetObject("comboBox_Toner_HPTP.TabIndex")));
            this.comboBox_Toner_HPTP.Text = resources.GetString("comboBox_Toner_HPTP.Text");
            this.comboBox_Toner_HPTP.Visible = ((bool)(resources.GetObject("comboBox_Toner_HPTP.Visible")));
            this.comboBox_Toner_HPTP.SelectedIndexChanged += new System.EventHandler(this.comboBox_Toner_HPTP_SelectedIndexChanged);
            // 
            // panel_MediaType_Envelopes
            // 
            this.panel_MediaType_Envelopes.AccessibleDescription = resources.GetString("panel_MediaType_Envelopes.AccessibleDescription");
            this.panel_MediaType_Envelopes.AccessibleName = resources.GetString("panel_MediaType_Envelopes.AccessibleName");
            this.panel_MediaType_Envelopes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_MediaType_Envelopes.Anchor")));
            this.panel_MediaType_Envelopes.AutoScroll = ((bool)(resources.GetObject("panel_MediaType_Envelopes.AutoScroll")));
            this.panel_MediaType_Envelopes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Envelopes.AutoScrollMargin")));
            this.panel_MediaType_Envelopes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Envelopes.AutoScrollMinSize")));
            this.panel_MediaType_Envelopes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_MediaType_Envelopes.BackgroundImage")));
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Discharge_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Discharge_Envelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_DuplexTransfer_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_DuplexTransfer_Envelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Toner_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Transfer_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Fusing_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.label_HeavyEnvelope);
            this.panel_MediaType_Envelopes.Controls.Add(this.label_Envelopes);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Fusing_Envelopes);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Transfer_Envelopes);
            this.panel_MediaType_Envelopes.Controls.Add(this.comboBox_Toner_Envelopes);
            this.panel_MediaType_Envelopes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_MediaType_Envelopes.Dock")));
            this.panel_MediaType_Envelopes.Enabled = ((bool)(resources.GetObject("panel_MediaType_Envelopes.Enabled")));
            this.panel_MediaType_Envelopes.Font = ((System.Drawing.Font)(resources.GetObject("panel_MediaType_Envelopes.Font")));
            this.panel_MediaType_Envelopes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_MediaType_Envelopes.ImeMode")));
            this.panel_MediaType_Envelopes.Location = ((System.Drawing.Point)(resources.GetObject("panel_MediaType_Envelopes.Location")));
            this.panel_MediaType_Envelopes.Name = "panel_MediaType_Envelopes";
            this.panel_MediaType_Envelopes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_MediaType_Envelopes.RightToLeft")));
            this.panel_MediaType_Envelopes.Size = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Envelopes.Size")));
            this.panel_MediaType_Envelopes.TabIndex = ((int)(resources.GetObject("panel_MediaType_Envelopes.TabIndex")));
            this.panel_MediaType_Envelopes.Text = resources.GetString("panel_MediaType_Envelopes.Text");
            this.panel_MediaType_Envelopes.Visible = ((bool)(resources.GetObject("panel_MediaType_Envelopes.Visible")));
            // 
            // comboBox_Discharge_HeavyEnvelope
            // 
            this.comboBox_Discharge_HeavyEnvelope.AccessibleDescription = resources.GetString("comboBox_Discharge_HeavyEnvelope.AccessibleDescription");
            this.comboBox_Discharge_HeavyEnvelope.AccessibleName = resources.GetString("comboBox_Discharge_HeavyEnvelope.AccessibleName");
            this.comboBox_Discharge_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Anchor")));
            this.comboBox_Discharge_HeavyEnvelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.BackgroundImage")));
            this.comboBox_Discharge_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Dock")));
            this.comboBox_Discharge_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Enabled")));
            this.comboBox_Discharge_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Font")));
            this.comboBox_Discharge_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.ImeMode")));
            this.comboBox_Discharge_HeavyEnvelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.IntegralHeight")));
            this.comboBox_Discharge_HeavyEnvelope.ItemHeight = ((int)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.ItemHeight")));
            this.comboBox_Discharge_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Location")));
            this.comboBox_Discharge_HeavyEnvelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.MaxDropDownItems")));
            this.comboBox_Discharge_HeavyEnvelope.MaxLength = ((int)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.MaxLength")));
            this.comboBox_Discharge_HeavyEnvelope.Name = "comboBox_Discharge_HeavyEnvelope";
            this.comboBox_Discharge_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.RightToLeft")));
            this.comboBox_Discharge_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Size")));
            this.comboBox_Discharge_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.TabIndex")));
            this.comboBox_Discharge_HeavyEnvelope.Text = resources.GetString("comboBox_Discharge_HeavyEnvelope.Text");
            this.comboBox_Discharge_HeavyEnvelope.Visible = ((bool)(resources.GetObject("comboBox_Discharge_HeavyEnvelope.Visible")));
            this.comboBox_Discharge_HeavyEnvelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_Discharge_HeavyEnvelope_SelectedIndexChanged);
            // 
            // comboBox_Discharge_Envelope
            // 
            this.comboBox_Discharge_Envelope.AccessibleDescription = resources.GetString("comboBox_Discharge_Envelope.AccessibleDescription");
            this.comboBox_Discharge_Envelope.AccessibleName = resources.GetString("comboBox_Discharge_Envelope.AccessibleName");
            this.comboBox_Discharge_Envelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Discharge_Envelope.Anchor")));
            this.comboBox_Discharge_Envelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Envelope.BackgroundImage")));
            this.comboBox_Discharge_Envelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Envelope.Dock")));
            this.comboBox_Discharge_Envelope.Enabled = ((bool)(resources.GetObject("comboBox_Discharge_Envelope.Enabled")));
            this.comboBox_Discharge_Envelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Envelope.Font")));
            this.comboBox_Discharge_Envelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Envelope.ImeMode")));
            this.comboBox_Discharge_Envelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_Discharge_Envelope.IntegralHeight")));
            this.comboBox_Discharge_Envelope.ItemHeight = ((int)(resources.GetObject("comboBox_Discharge_Envelope.ItemHeight")));
            this.comboBox_Discharge_Envelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Envelope.Location")));
            this.comboBox_Discharge_Envelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Discharge_Envelope.MaxDropDownItems")));
            this.comboBox_Discharge_Envelope.MaxLength = ((int)(resources.GetObject("comboBox_Discharge_Envelope.MaxLength")));
            this.comboBox_Discharge_Envelope.Name = "comboBox_Discharge_Envelope";
            this.comboBox_Discharge_Envelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Envelope.RightToLeft")));
            this.comboBox_Discharge_Envelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Envelope.Size")));
            this.comboBox_Discharge_Envelope.TabIndex = ((int)(resources.GetObject("comboBox_Discharge_Envelope.TabIndex")));
            this.comboBox_Discharge_Envelope.Text = resources.GetString("comboBox_Discharge_Envelope.Text");
            this.comboBox_Discharge_Envelope.Visible = ((bool)(resources.GetObject("comboBox_Discharge_Envelope.Visible")));
            this.comboBox_Discharge_Envelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_Discharge_Envelope_SelectedIndexChanged);
            // 
            // comboBox_DuplexTransfer_HeavyEnvelope
            // 
            this.comboBox_DuplexTransfer_HeavyEnvelope.AccessibleDescription = resources.GetString("comboBox_DuplexTransfer_HeavyEnvelope.AccessibleDescription");
            this.comboBox_DuplexTransfer_HeavyEnvelope.AccessibleName = resources.GetString("comboBox_DuplexTransfer_HeavyEnvelope.AccessibleName");
            this.comboBox_DuplexTransfer_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Anchor")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.BackgroundImage")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Dock")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Enabled")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Font")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.ImeMode")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.IntegralHeight")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.ItemHeight = ((int)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.ItemHeight")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Location")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.MaxDropDownItems")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.MaxLength = ((int)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.MaxLength")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Name = "comboBox_DuplexTransfer_HeavyEnvelope";
            this.comboBox_DuplexTransfer_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.RightToLeft")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Size")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.TabIndex")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.Text = resources.GetString("comboBox_DuplexTransfer_HeavyEnvelope.Text");
            this.comboBox_DuplexTransfer_HeavyEnvelope.Visible = ((bool)(resources.GetObject("comboBox_DuplexTransfer_HeavyEnvelope.Visible")));
            this.comboBox_DuplexTransfer_HeavyEnvelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_DuplexTransfer_HeavyEnvelope_SelectedIndexChanged);
            // 
            // comboBox_DuplexTransfer_Envelope
            // 
            this.comboBox_DuplexTransfer_Envelope.AccessibleDescription = resources.GetString("comboBox_DuplexTransfer_Envelope.AccessibleDescription");
            this.comboBox_DuplexTransfer_Envelope.AccessibleName = resources.GetString("comboBox_DuplexTransfer_Envelope.AccessibleName");
            this.comboBox_DuplexTransfer_Envelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Anchor")));
            this.comboBox_DuplexTransfer_Envelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Envelope.BackgroundImage")));
            this.comboBox_DuplexTransfer_Envelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Dock")));
            this.comboBox_DuplexTransfer_Envelope.Enabled = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Enabled")));
            this.comboBox_DuplexTransfer_Envelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Font")));
            this.comboBox_DuplexTransfer_Envelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Envelope.ImeMode")));
            this.comboBox_DuplexTransfer_Envelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Envelope.IntegralHeight")));
            this.comboBox_DuplexTransfer_Envelope.ItemHeight = ((int)(resources.GetObject("comboBox_DuplexTransfer_Envelope.ItemHeight")));
            this.comboBox_DuplexTransfer_Envelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Location")));
            this.comboBox_DuplexTransfer_Envelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_DuplexTransfer_Envelope.MaxDropDownItems")));
            this.comboBox_DuplexTransfer_Envelope.MaxLength = ((int)(resources.GetObject("comboBox_DuplexTransfer_Envelope.MaxLength")));
            this.comboBox_DuplexTransfer_Envelope.Name = "comboBox_DuplexTransfer_Envelope";
            this.comboBox_DuplexTransfer_Envelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Envelope.RightToLeft")));
            this.comboBox_DuplexTransfer_Envelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Size")));
            this.comboBox_DuplexTransfer_Envelope.TabIndex = ((int)(resources.GetObject("comboBox_DuplexTransfer_Envelope.TabIndex")));
            this.comboBox_DuplexTransfer_Envelope.Text = resources.GetString("comboBox_DuplexTransfer_Envelope.Text");
            this.comboBox_DuplexTransfer_Envelope.Visible = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Envelope.Visible")));
            this.comboBox_DuplexTransfer_Envelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_DuplexTransfer_Envelope_SelectedIndexChanged);
            // 
            // comboBox_Toner_HeavyEnvelope
            // 
            this.comboBox_Toner_HeavyEnvelope.AccessibleDescription = resources.GetString("comboBox_Toner_HeavyEnvelope.AccessibleDescription");
            this.comboBox_Toner_HeavyEnvelope.AccessibleName = resources.GetString("comboBox_Toner_HeavyEnvelope.AccessibleName");
            this.comboBox_Toner_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Anchor")));
            this.comboBox_Toner_HeavyEnvelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_HeavyEnvelope.BackgroundImage")));
            this.comboBox_Toner_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Dock")));
            this.comboBox_Toner_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Enabled")));
            this.comboBox_Toner_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Font")));
            this.comboBox_Toner_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_HeavyEnvelope.ImeMode")));
            this.comboBox_Toner_HeavyEnvelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_Toner_HeavyEnvelope.IntegralHeight")));
            this.comboBox_Toner_HeavyEnvelope.ItemHeight = ((int)(resources.GetObject("comboBox_Toner_HeavyEnvelope.ItemHeight")));
            this.comboBox_Toner_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Location")));
            this.comboBox_Toner_HeavyEnvelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Toner_HeavyEnvelope.MaxDropDownItems")));
            this.comboBox_Toner_HeavyEnvelope.MaxLength = ((int)(resources.GetObject("comboBox_Toner_HeavyEnvelope.MaxLength")));
            this.comboBox_Toner_HeavyEnvelope.Name = "comboBox_Toner_HeavyEnvelope";
            this.comboBox_Toner_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_HeavyEnvelope.RightToLeft")));
            this.comboBox_Toner_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Size")));
            this.comboBox_Toner_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("comboBox_Toner_HeavyEnvelope.TabIndex")));
            this.comboBox_Toner_HeavyEnvelope.Text = resources.GetString("comboBox_Toner_HeavyEnvelope.Text");
            this.comboBox_Toner_HeavyEnvelope.Visible = ((bool)(resources.GetObject("comboBox_Toner_HeavyEnvelope.Visible")));
            this.comboBox_Toner_HeavyEnvelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_Toner_HeavyEnvelope_SelectedIndexChanged);
            // 
            // comboBox_Transfer_HeavyEnvelope
            // 
            this.comboBox_Transfer_HeavyEnvelope.AccessibleDescription = resources.GetString("comboBox_Transfer_HeavyEnvelope.AccessibleDescription");
            this.comboBox_Transfer_HeavyEnvelope.AccessibleName = resources.GetString("comboBox_Transfer_HeavyEnvelope.AccessibleName");
            this.comboBox_Transfer_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Anchor")));
            this.comboBox_Transfer_HeavyEnvelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.BackgroundImage")));
            this.comboBox_Transfer_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Dock")));
            this.comboBox_Transfer_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Enabled")));
            this.comboBox_Transfer_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Font")));
            this.comboBox_Transfer_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.ImeMode")));
            this.comboBox_Transfer_HeavyEnvelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.IntegralHeight")));
            this.comboBox_Transfer_HeavyEnvelope.ItemHeight = ((int)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.ItemHeight")));
            this.comboBox_Transfer_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Location")));
            this.comboBox_Transfer_HeavyEnvelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.MaxDropDownItems")));
            this.comboBox_Transfer_HeavyEnvelope.MaxLength = ((int)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.MaxLength")));
            this.comboBox_Transfer_HeavyEnvelope.Name = "comboBox_Transfer_HeavyEnvelope";
            this.comboBox_Transfer_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.RightToLeft")));
            this.comboBox_Transfer_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Size")));
            this.comboBox_Transfer_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.TabIndex")));
            this.comboBox_Transfer_HeavyEnvelope.Text = resources.GetString("comboBox_Transfer_HeavyEnvelope.Text");
            this.comboBox_Transfer_HeavyEnvelope.Visible = ((bool)(resources.GetObject("comboBox_Transfer_HeavyEnvelope.Visible")));
            this.comboBox_Transfer_HeavyEnvelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_Transfer_HeavyEnvelope_SelectedIndexChanged);
            // 
            // comboBox_Fusing_HeavyEnvelope
            // 
            this.comboBox_Fusing_HeavyEnvelope.AccessibleDescription = resources.GetString("comboBox_Fusing_HeavyEnvelope.AccessibleDescription");
            this.comboBox_Fusing_HeavyEnvelope.AccessibleName = resources.GetString("comboBox_Fusing_HeavyEnvelope.AccessibleName");
            this.comboBox_Fusing_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Anchor")));
            this.comboBox_Fusing_HeavyEnvelope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.BackgroundImage")));
            this.comboBox_Fusing_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Dock")));
            this.comboBox_Fusing_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Enabled")));
            this.comboBox_Fusing_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Font")));
            this.comboBox_Fusing_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.ImeMode")));
            this.comboBox_Fusing_HeavyEnvelope.IntegralHeight = ((bool)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.IntegralHeight")));
            this.comboBox_Fusing_HeavyEnvelope.ItemHeight = ((int)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.ItemHeight")));
            this.comboBox_Fusing_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Location")));
            this.comboBox_Fusing_HeavyEnvelope.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.MaxDropDownItems")));
            this.comboBox_Fusing_HeavyEnvelope.MaxLength = ((int)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.MaxLength")));
            this.comboBox_Fusing_HeavyEnvelope.Name = "comboBox_Fusing_HeavyEnvelope";
            this.comboBox_Fusing_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.RightToLeft")));
            this.comboBox_Fusing_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Size")));
            this.comboBox_Fusing_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.TabIndex")));
            this.comboBox_Fusing_HeavyEnvelope.Text = resources.GetString("comboBox_Fusing_HeavyEnvelope.Text");
            this.comboBox_Fusing_HeavyEnvelope.Visible = ((bool)(resources.GetObject("comboBox_Fusing_HeavyEnvelope.Visible")));
            this.comboBox_Fusing_HeavyEnvelope.SelectedIndexChanged += new System.EventHandler(this.comboBox_Fusing_HeavyEnvelope_SelectedIndexChanged);
            // 
            // label_HeavyEnvelope
            // 
            this.label_HeavyEnvelope.AccessibleDescription = resources.GetString("label_HeavyEnvelope.AccessibleDescription");
            this.label_HeavyEnvelope.AccessibleName = resources.GetString("label_HeavyEnvelope.AccessibleName");
            this.label_HeavyEnvelope.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.label_HeavyEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_HeavyEnvelope.Anchor")));
            this.label_HeavyEnvelope.AutoSize = ((bool)(resources.GetObject("label_HeavyEnvelope.AutoSize")));
            this.label_HeavyEnvelope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_HeavyEnvelope.Dock")));
            this.label_HeavyEnvelope.Enabled = ((bool)(resources.GetObject("label_HeavyEnvelope.Enabled")));
            this.label_HeavyEnvelope.Font = ((System.Drawing.Font)(resources.GetObject("label_HeavyEnvelope.Font")));
            this.label_HeavyEnvelope.Image = ((System.Drawing.Image)(resources.GetObject("label_HeavyEnvelope.Image")));
            this.label_HeavyEnvelope.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_HeavyEnvelope.ImageAlign")));
            this.label_HeavyEnvelope.ImageIndex = ((int)(resources.GetObject("label_HeavyEnvelope.ImageIndex")));
            this.label_HeavyEnvelope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_HeavyEnvelope.ImeMode")));
            this.label_HeavyEnvelope.Location = ((System.Drawing.Point)(resources.GetObject("label_HeavyEnvelope.Location")));
            this.label_HeavyEnvelope.Name = "label_HeavyEnvelope";
            this.label_HeavyEnvelope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_HeavyEnvelope.RightToLeft")));
            this.label_HeavyEnvelope.Size = ((System.Drawing.Size)(resources.GetObject("label_HeavyEnvelope.Size")));
            this.label_HeavyEnvelope.TabIndex = ((int)(resources.GetObject("label_HeavyEnvelope.TabIndex")));
            this.label_HeavyEnvelope.Text = resources.GetString("label_HeavyEnvelope.Text");
            this.label_HeavyEnvelope.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_HeavyEnvelope.TextAlign")));
            this.label_HeavyEnvelope.Visible = ((bool)(resources.GetObject("label_HeavyEnvelope.Visible")));
            // 
            // label_Envelopes
            // 
            this.label_Envelopes.AccessibleDescription = resources.GetString("label_Envelopes.AccessibleDescription");
            this.label_Envelopes.AccessibleName = resources.GetString("label_Envelopes.AccessibleName");
            this.label_Envelopes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Envelopes.Anchor")));
            this.label_Envelopes.AutoSize = ((bool)(resources.GetObject("label_Envelopes.AutoSize")));
            this.label_Envelopes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Envelopes.Dock")));
            this.label_Envelopes.Enabled = ((bool)(resources.GetObject("label_Envelopes.Enabled")));
            this.label_Envelopes.Font = ((System.Drawing.Font)(resources.GetObject("label_Envelopes.Font")));
            this.label_Envelopes.Image = ((System.Drawing.Image)(resources.GetObject("label_Envelopes.Image")));
            this.label_Envelopes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Envelopes.ImageAlign")));
            this.label_Envelopes.ImageIndex = ((int)(resources.GetObject("label_Envelopes.ImageIndex")));
            this.label_Envelopes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Envelopes.ImeMode")));
            this.label_Envelopes.Location = ((System.Drawing.Point)(resources.GetObject("label_Envelopes.Location")));
            this.label_Envelopes.Name = "label_Envelopes";
            this.label_Envelopes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Envelopes.RightToLeft")));
            this.label_Envelopes.Size = ((System.Drawing.Size)(resources.GetObject("label_Envelopes.Size")));
            this.label_Envelopes.TabIndex = ((int)(resources.GetObject("label_Envelopes.TabIndex")));
            this.label_Envelopes.Text = resources.GetString("label_Envelopes.Text");
            this.label_Envelopes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Envelopes.TextAlign")));
            this.label_Envelopes.Visible = ((bool)(resources.GetObject("label_Envelopes.Visible")));
            // 
            // comboBox_Fusing_Envelopes
            // 
            this.comboBox_Fusing_Envelopes.AccessibleDescription = resources.GetString("comboBox_Fusing_Envelopes.AccessibleDescription");
            this.comboBox_Fusing_Envelopes.AccessibleName = resources.GetString("comboBox_Fusing_Envelopes.AccessibleName");
            this.comboBox_Fusing_Envelopes.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Fusing_Envelopes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Fusing_Envelopes.Anchor")));
            this.comboBox_Fusing_Envelopes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Envelopes.BackgroundImage")));
            this.comboBox_Fusing_Envelopes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Envelopes.Dock")));
            this.comboBox_Fusing_Envelopes.Enabled = ((bool)(resources.GetObject("comboBox_Fusing_Envelopes.Enabled")));
            this.comboBox_Fusing_Envelopes.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Envelopes.Font")));
            this.comboBox_Fusing_Envelopes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Envelopes.ImeMode")));
            this.comboBox_Fusing_Envelopes.IntegralHeight = ((bool)(resources.GetObject("comboBox_Fusing_Envelopes.IntegralHeight")));
            this.comboBox_Fusing_Envelopes.ItemHeight = ((int)(resources.GetObject("comboBox_Fusing_Envelopes.ItemHeight")));
            this.comboBox_Fusing_Envelopes.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Envelopes.Location")));
            this.comboBox_Fusing_Envelopes.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Fusing_Envelopes.MaxDropDownItems")));
            this.comboBox_Fusing_Envelopes.MaxLength = ((int)(resources.GetObject("comboBox_Fusing_Envelopes.MaxLength")));
            this.comboBox_Fusing_Envelopes.Name = "comboBox_Fusing_Envelopes";
            this.comboBox_Fusing_Envelopes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Envelopes.RightToLeft")));
            this.comboBox_Fusing_Envelopes.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Envelopes.Size")));
            this.comboBox_Fusing_Envelopes.TabIndex = ((int)(resources.GetObject("comboBox_Fusing_Envelopes.TabIndex")));
            this.comboBox_Fusing_Envelopes.Text = resources.GetString("comboBox_Fusing_Envelopes.Text");
            this.comboBox_Fusing_Envelopes.Visible = ((bool)(resources.GetObject("comboBox_Fusing_Envelopes.Visible")));
            this.comboBox_Fusing_Envelopes.SelectedIndexChanged += new System.EventHandler(this.comboBox_Fusing_Envelopes_SelectedIndexChanged);
            // 
            // comboBox_Transfer_Envelopes
            // 
            this.comboBox_Transfer_Envelopes.AccessibleDescription = resources.GetString("comboBox_Transfer_Envelopes.AccessibleDescription");
            this.comboBox_Transfer_Envelopes.AccessibleName = resources.GetString("comboBox_Transfer_Envelopes.AccessibleName");
            this.comboBox_Transfer_Envelopes.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Transfer_Envelopes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Transfer_Envelopes.Anchor")));
            this.comboBox_Transfer_Envelopes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Envelopes.BackgroundImage")));
            this.comboBox_Transfer_Envelopes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Envelopes.Dock")));
            this.comboBox_Transfer_Envelopes.Enabled = ((bool)(resources.GetObject("comboBox_Transfer_Envelopes.Enabled")));
            this.comboBox_Transfer_Envelopes.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Envelopes.Font")));
            this.comboBox_Transfer_Envelopes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Envelopes.ImeMode")));
            this.comboBox_Transfer_Envelopes.IntegralHeight = ((bool)(resources.GetObject("comboBox_Transfer_Envelopes.IntegralHeight")));
            this.comboBox_Transfer_Envelopes.ItemHeight = ((int)(resources.GetObject("comboBox_Transfer_Envelopes.ItemHeight")));
            this.comboBox_Transfer_Envelopes.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Envelopes.Location")));
            this.comboBox_Transfer_Envelopes.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Transfer_Envelopes.MaxDropDownItems")));
            this.comboBox_Transfer_Envelopes.MaxLength = ((int)(resources.GetObject("comboBox_Transfer_Envelopes.MaxLength")));
            this.comboBox_Transfer_Envelopes.Name = "comboBox_Transfer_Envelopes";
            this.comboBox_Transfer_Envelopes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Envelopes.RightToLeft")));
            this.comboBox_Transfer_Envelopes.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Envelopes.Size")));
            this.comboBox_Transfer_Envelopes.TabIndex = ((int)(resources.GetObject("comboBox_Transfer_Envelopes.TabIndex")));
            this.comboBox_Transfer_Envelopes.Text = resources.GetString("comboBox_Transfer_Envelopes.Text");
            this.comboBox_Transfer_Envelopes.Visible = ((bool)(resources.GetObject("comboBox_Transfer_Envelopes.Visible")));
            this.comboBox_Transfer_Envelopes.SelectedIndexChanged += new System.EventHandler(this.comboBox_Transfer_Envelopes_SelectedIndexChanged);
            // 
            // comboBox_Toner_Envelopes
            // 
            this.comboBox_Toner_Envelopes.AccessibleDescription = resources.GetString("comboBox_Toner_Envelopes.AccessibleDescription");
            this.comboBox_Toner_Envelopes.AccessibleName = resources.GetString("comboBox_Toner_Envelopes.AccessibleName");
            this.comboBox_Toner_Envelopes.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Toner_Envelopes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Toner_Envelopes.Anchor")));
            this.comboBox_Toner_Envelopes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_Envelopes.BackgroundImage")));
            this.comboBox_Toner_Envelopes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_Envelopes.Dock")));
            this.comboBox_Toner_Envelopes.Enabled = ((bool)(resources.GetObject("comboBox_Toner_Envelopes.Enabled")));
            this.comboBox_Toner_Envelopes.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_Envelopes.Font")));
            this.comboBox_Toner_Envelopes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_Envelopes.ImeMode")));
            this.comboBox_Toner_Envelopes.IntegralHeight = ((bool)(resources.GetObject("comboBox_Toner_Envelopes.IntegralHeight")));
            this.comboBox_Toner_Envelopes.ItemHeight = ((int)(resources.GetObject("comboBox_Toner_Envelopes.ItemHeight")));
            this.comboBox_Toner_Envelopes.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_Envelopes.Location")));
            this.comboBox_Toner_Envelopes.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Toner_Envelopes.MaxDropDownItems")));
            this.comboBox_Toner_Envelopes.MaxLength = ((int)(resources.GetObject("comboBox_Toner_Envelopes.MaxLength")));
            this.comboBox_Toner_Envelopes.Name = "comboBox_Toner_Envelopes";
            this.comboBox_Toner_Envelopes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_Envelopes.RightToLeft")));
            this.comboBox_Toner_Envelopes.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_Envelopes.Size")));
            this.comboBox_Toner_Envelopes.TabIndex = ((int)(resources.GetObject("comboBox_Toner_Envelopes.TabIndex")));
            this.comboBox_Toner_Envelopes.Text = resources.GetString("comboBox_Toner_Envelopes.Text");
            this.comboBox_Toner_Envelopes.Visible = ((bool)(resources.GetObject("comboBox_Toner_Envelopes.Visible")));
            this.comboBox_Toner_Envelopes.SelectedIndexChanged += new System.EventHandler(this.comboBox_Toner_Envelopes_SelectedIndexChanged);
            // 
            // panel_MediaType_Labels
            // 
            this.panel_MediaType_Labels.AccessibleDescription = resources.GetString("panel_MediaType_Labels.AccessibleDescription");
            this.panel_MediaType_Labels.AccessibleName = resources.GetString("panel_MediaType_Labels.AccessibleName");
            this.panel_MediaType_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_MediaType_Labels.Anchor")));
            this.panel_MediaType_Labels.AutoScroll = ((bool)(resources.GetObject("panel_MediaType_Labels.AutoScroll")));
            this.panel_MediaType_Labels.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Labels.AutoScrollMargin")));
            this.panel_MediaType_Labels.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Labels.AutoScrollMinSize")));
            this.panel_MediaType_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_MediaType_Labels.BackgroundImage")));
            this.panel_MediaType_Labels.Controls.Add(this.comboBox_Discharge_Labels);
            this.panel_MediaType_Labels.Controls.Add(this.comboBox_DuplexTransfer_Labels);
            this.panel_MediaType_Labels.Controls.Add(this.label_Labels);
            this.panel_MediaType_Labels.Controls.Add(this.comboBox_Fusing_Labels);
            this.panel_MediaType_Labels.Controls.Add(this.comboBox_Transfer_Labels);
            this.panel_MediaType_Labels.Controls.Add(this.comboBox_Toner_Labels);
            this.panel_MediaType_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_MediaType_Labels.Dock")));
            this.panel_MediaType_Labels.Enabled = ((bool)(resources.GetObject("panel_MediaType_Labels.Enabled")));
            this.panel_MediaType_Labels.Font = ((System.Drawing.Font)(resources.GetObject("panel_MediaType_Labels.Font")));
            this.panel_MediaType_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_MediaType_Labels.ImeMode")));
            this.panel_MediaType_Labels.Location = ((System.Drawing.Point)(resources.GetObject("panel_MediaType_Labels.Location")));
            this.panel_MediaType_Labels.Name = "panel_MediaType_Labels";
            this.panel_MediaType_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_MediaType_Labels.RightToLeft")));
            this.panel_MediaType_Labels.Size = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Labels.Size")));
            this.panel_MediaType_Labels.TabIndex = ((int)(resources.GetObject("panel_MediaType_Labels.TabIndex")));
            this.panel_MediaType_Labels.Text = resources.GetString("panel_MediaType_Labels.Text");
            this.panel_MediaType_Labels.Visible = ((bool)(resources.GetObject("panel_MediaType_Labels.Visible")));
            // 
            // comboBox_Discharge_Labels
            // 
            this.comboBox_Discharge_Labels.AccessibleDescription = resources.GetString("comboBox_Discharge_Labels.AccessibleDescription");
            this.comboBox_Discharge_Labels.AccessibleName = resources.GetString("comboBox_Discharge_Labels.AccessibleName");
            this.comboBox_Discharge_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Discharge_Labels.Anchor")));
            this.comboBox_Discharge_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Labels.BackgroundImage")));
            this.comboBox_Discharge_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Labels.Dock")));
            this.comboBox_Discharge_Labels.Enabled = ((bool)(resources.GetObject("comboBox_Discharge_Labels.Enabled")));
            this.comboBox_Discharge_Labels.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Labels.Font")));
            this.comboBox_Discharge_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Labels.ImeMode")));
            this.comboBox_Discharge_Labels.IntegralHeight = ((bool)(resources.GetObject("comboBox_Discharge_Labels.IntegralHeight")));
            this.comboBox_Discharge_Labels.ItemHeight = ((int)(resources.GetObject("comboBox_Discharge_Labels.ItemHeight")));
            this.comboBox_Discharge_Labels.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Labels.Location")));
            this.comboBox_Discharge_Labels.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Discharge_Labels.MaxDropDownItems")));
            this.comboBox_Discharge_Labels.MaxLength = ((int)(resources.GetObject("comboBox_Discharge_Labels.MaxLength")));
            this.comboBox_Discharge_Labels.Name = "comboBox_Discharge_Labels";
            this.comboBox_Discharge_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Labels.RightToLeft")));
            this.comboBox_Discharge_Labels.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Labels.Size")));
            this.comboBox_Discharge_Labels.TabIndex = ((int)(resources.GetObject("comboBox_Discharge_Labels.TabIndex")));
            this.comboBox_Discharge_Labels.Text = resources.GetString("comboBox_Discharge_Labels.Text");
            this.comboBox_Discharge_Labels.Visible = ((bool)(resources.GetObject("comboBox_Discharge_Labels.Visible")));
            this.comboBox_Discharge_Labels.SelectedIndexChanged += new System.EventHandler(this.comboBox_Discharge_Labels_SelectedIndexChanged);
            // 
            // comboBox_DuplexTransfer_Labels
            // 
            this.comboBox_DuplexTransfer_Labels.AccessibleDescription = resources.GetString("comboBox_DuplexTransfer_Labels.AccessibleDescription");
            this.comboBox_DuplexTransfer_Labels.AccessibleName = resources.GetString("comboBox_DuplexTransfer_Labels.AccessibleName");
            this.comboBox_DuplexTransfer_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_DuplexTransfer_Labels.Anchor")));
            this.comboBox_DuplexTransfer_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Labels.BackgroundImage")));
            this.comboBox_DuplexTransfer_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Labels.Dock")));
            this.comboBox_DuplexTransfer_Labels.Enabled = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Labels.Enabled")));
            this.comboBox_DuplexTransfer_Labels.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Labels.Font")));
            this.comboBox_DuplexTransfer_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Labels.ImeMode")));
            this.comboBox_DuplexTransfer_Labels.IntegralHeight = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Labels.IntegralHeight")));
            this.comboBox_DuplexTransfer_Labels.ItemHeight = ((int)(resources.GetObject("comboBox_DuplexTransfer_Labels.ItemHeight")));
            this.comboBox_DuplexTransfer_Labels.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Labels.Location")));
            this.comboBox_DuplexTransfer_Labels.MaxDropDownItems = ((int)(resources.GetObject("comboBox_DuplexTransfer_Labels.MaxDropDownItems")));
            this.comboBox_DuplexTransfer_Labels.MaxLength = ((int)(resources.GetObject("comboBox_DuplexTransfer_Labels.MaxLength")));
            this.comboBox_DuplexTransfer_Labels.Name = "comboBox_DuplexTransfer_Labels";
            this.comboBox_DuplexTransfer_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Labels.RightToLeft")));
            this.comboBox_DuplexTransfer_Labels.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Labels.Size")));
            this.comboBox_DuplexTransfer_Labels.TabIndex = ((int)(resources.GetObject("comboBox_DuplexTransfer_Labels.TabIndex")));
            this.comboBox_DuplexTransfer_Labels.Text = resources.GetString("comboBox_DuplexTransfer_Labels.Text");
            this.comboBox_DuplexTransfer_Labels.Visible = ((bool)(resources.GetObject("comboBox_DuplexTransfer_Labels.Visible")));
            this.comboBox_DuplexTransfer_Labels.SelectedIndexChanged += new System.EventHandler(this.comboBox_DuplexTransfer_Labels_SelectedIndexChanged);
            // 
            // label_Labels
            // 
            this.label_Labels.AccessibleDescription = resources.GetString("label_Labels.AccessibleDescription");
            this.label_Labels.AccessibleName = resources.GetString("label_Labels.AccessibleName");
            this.label_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Labels.Anchor")));
            this.label_Labels.AutoSize = ((bool)(resources.GetObject("label_Labels.AutoSize")));
            this.label_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Labels.Dock")));
            this.label_Labels.Enabled = ((bool)(resources.GetObject("label_Labels.Enabled")));
            this.label_Labels.Font = ((System.Drawing.Font)(resources.GetObject("label_Labels.Font")));
            this.label_Labels.Image = ((System.Drawing.Image)(resources.GetObject("label_Labels.Image")));
            this.label_Labels.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Labels.ImageAlign")));
            this.label_Labels.ImageIndex = ((int)(resources.GetObject("label_Labels.ImageIndex")));
            this.label_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Labels.ImeMode")));
            this.label_Labels.Location = ((System.Drawing.Point)(resources.GetObject("label_Labels.Location")));
            this.label_Labels.Name = "label_Labels";
            this.label_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Labels.RightToLeft")));
            this.label_Labels.Size = ((System.Drawing.Size)(resources.GetObject("label_Labels.Size")));
            this.label_Labels.TabIndex = ((int)(resources.GetObject("label_Labels.TabIndex")));
            this.label_Labels.Text = resources.GetString("label_Labels.Text");
            this.label_Labels.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Labels.TextAlign")));
            this.label_Labels.Visible = ((bool)(resources.GetObject("label_Labels.Visible")));
            // 
            // comboBox_Fusing_Labels
            // 
            this.comboBox_Fusing_Labels.AccessibleDescription = resources.GetString("comboBox_Fusing_Labels.AccessibleDescription");
            this.comboBox_Fusing_Labels.AccessibleName = resources.GetString("comboBox_Fusing_Labels.AccessibleName");
            this.comboBox_Fusing_Labels.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Fusing_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Fusing_Labels.Anchor")));
            this.comboBox_Fusing_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Labels.BackgroundImage")));
            this.comboBox_Fusing_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Labels.Dock")));
            this.comboBox_Fusing_Labels.Enabled = ((bool)(resources.GetObject("comboBox_Fusing_Labels.Enabled")));
            this.comboBox_Fusing_Labels.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Labels.Font")));
            this.comboBox_Fusing_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Labels.ImeMode")));
            this.comboBox_Fusing_Labels.IntegralHeight = ((bool)(resources.GetObject("comboBox_Fusing_Labels.IntegralHeight")));
            this.comboBox_Fusing_Labels.ItemHeight = ((int)(resources.GetObject("comboBox_Fusing_Labels.ItemHeight")));
            this.comboBox_Fusing_Labels.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Labels.Location")));
            this.comboBox_Fusing_Labels.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Fusing_Labels.MaxDropDownItems")));
            this.comboBox_Fusing_Labels.MaxLength = ((int)(resources.GetObject("comboBox_Fusing_Labels.MaxLength")));
            this.comboBox_Fusing_Labels.Name = "comboBox_Fusing_Labels";
            this.comboBox_Fusing_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Labels.RightToLeft")));
            this.comboBox_Fusing_Labels.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Labels.Size")));
            this.comboBox_Fusing_Labels.TabIndex = ((int)(resources.GetObject("comboBox_Fusing_Labels.TabIndex")));
            this.comboBox_Fusing_Labels.Text = resources.GetString("comboBox_Fusing_Labels.Text");
            this.comboBox_Fusing_Labels.Visible = ((bool)(resources.GetObject("comboBox_Fusing_Labels.Visible")));
            this.comboBox_Fusing_Labels.SelectedIndexChanged += new System.EventHandler(this.comboBox_Labels_SelectedIndexChanged);
            // 
            // comboBox_Transfer_Labels
            // 
            this.comboBox_Transfer_Labels.AccessibleDescription = resources.GetString("comboBox_Transfer_Labels.AccessibleDescription");
            this.comboBox_Transfer_Labels.AccessibleName = resources.GetString("comboBox_Transfer_Labels.AccessibleName");
            this.comboBox_Transfer_Labels.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Transfer_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Transfer_Labels.Anchor")));
            this.comboBox_Transfer_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Labels.BackgroundImage")));
            this.comboBox_Transfer_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Labels.Dock")));
            this.comboBox_Transfer_Labels.Enabled = ((bool)(resources.GetObject("comboBox_Transfer_Labels.Enabled")));
            this.comboBox_Transfer_Labels.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Labels.Font")));
            this.comboBox_Transfer_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Labels.ImeMode")));
            this.comboBox_Transfer_Labels.IntegralHeight = ((bool)(resources.GetObject("comboBox_Transfer_Labels.IntegralHeight")));
            this.comboBox_Transfer_Labels.ItemHeight = ((int)(resources.GetObject("comboBox_Transfer_Labels.ItemHeight")));
            this.comboBox_Transfer_Labels.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Labels.Location")));
            this.comboBox_Transfer_Labels.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Transfer_Labels.MaxDropDownItems")));
            this.comboBox_Transfer_Labels.MaxLength = ((int)(resources.GetObject("comboBox_Transfer_Labels.MaxLength")));
            this.comboBox_Transfer_Labels.Name = "comboBox_Transfer_Labels";
            this.comboBox_Transfer_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Labels.RightToLeft")));
            this.comboBox_Transfer_Labels.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Labels.Size")));
            this.comboBox_Transfer_Labels.TabIndex = ((int)(resources.GetObject("comboBox_Transfer_Labels.TabIndex")));
            this.comboBox_Transfer_Labels.Text = resources.GetString("comboBox_Transfer_Labels.Text");
            this.comboBox_Transfer_Labels.Visible = ((bool)(resources.GetObject("comboBox_Transfer_Labels.Visible")));
            this.comboBox_Transfer_Labels.SelectedIndexChanged += new System.EventHandler(this.comboBox_Transfer_Labels_SelectedIndexChanged);
            // 
            // comboBox_Toner_Labels
            // 
            this.comboBox_Toner_Labels.AccessibleDescription = resources.GetString("comboBox_Toner_Labels.AccessibleDescription");
            this.comboBox_Toner_Labels.AccessibleName = resources.GetString("comboBox_Toner_Labels.AccessibleName");
            this.comboBox_Toner_Labels.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBox_Toner_Labels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Toner_Labels.Anchor")));
            this.comboBox_Toner_Labels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_Labels.BackgroundImage")));
            this.comboBox_Toner_Labels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_Labels.Dock")));
            this.comboBox_Toner_Labels.Enabled = ((bool)(resources.GetObject("comboBox_Toner_Labels.Enabled")));
            this.comboBox_Toner_Labels.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_Labels.Font")));
            this.comboBox_Toner_Labels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_Labels.ImeMode")));
            this.comboBox_Toner_Labels.IntegralHeight = ((bool)(resources.GetObject("comboBox_Toner_Labels.IntegralHeight")));
            this.comboBox_Toner_Labels.ItemHeight = ((int)(resources.GetObject("comboBox_Toner_Labels.ItemHeight")));
            this.comboBox_Toner_Labels.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_Labels.Location")));
            this.comboBox_Toner_Labels.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Toner_Labels.MaxDropDownItems")));
            this.comboBox_Toner_Labels.MaxLength = ((int)(resources.GetObject("comboBox_Toner_Labels.MaxLength")));
            this.comboBox_Toner_Labels.Name = "comboBox_Toner_Labels";
            this.comboBox_Toner_Labels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_Labels.RightToLeft")));
            this.comboBox_Toner_Labels.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_Labels.Size")));
            this.comboBox_Toner_Labels.TabIndex = ((int)(resources.GetObject("comboBox_Toner_Labels.TabIndex")));
            this.comboBox_Toner_Labels.Text = resources.GetString("comboBox_Toner_Labels.Text");
            this.comboBox_Toner_Labels.Visible = ((bool)(resources.GetObject("comboBox_Toner_Labels.Visible")));
            this.comboBox_Toner_Labels.SelectedIndexChanged += new System.EventHandler(this.comboBox_Toner_Labels_SelectedIndexChanged);
            // 
            // panel_MediaType_HPPPP
            // 
            this.panel_MediaType_HPPPP.AccessibleDescription = resources.GetString("panel_MediaType_HPPPP.AccessibleDescription");
            this.panel_MediaType_HPPPP.AccessibleName = resources.GetString("panel_MediaType_HPPPP.AccessibleName");
            this.panel_MediaType_HPPPP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_MediaType_HPPPP.Anchor")));
            this.panel_MediaType_HPPPP.AutoScroll = ((bool)(resources.GetObject("panel_MediaType_HPPPP.AutoScroll")));
            this.panel_MediaType_HPPPP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_HPPPP.AutoScrollMargin")));
            this.panel_MediaType_HPPPP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_HPPPP.AutoScrollMinSize")));
            this.panel_MediaType_HPPPP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_MediaType_HPPPP.BackgroundImage")));
            this.panel_MediaType_HPPPP.Controls.Add(this.comboBox_Discharge_HPPPP);
            this.panel_MediaType_HPPPP.Controls.Add(this.comboBox_DuplexTransfer_HPPPP);
            this.panel_MediaType_HPPPP.Controls.Add(this.label_HPPPP);
            this.panel_MediaType_HPPPP.Controls.Add(this.comboBox_Fusing_HPPPP);
            this.panel_MediaType_HPPPP.Controls.Add(this.comboBox_Transfer_HPPPP);
            this.panel_MediaType_HPPPP.Controls.Add(this.comboBox_Toner_HPPPP);
            this.panel_MediaType_HPPPP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_MediaType_HPPPP.Dock")));
            this.panel_MediaType_HPPPP.Enabled = ((bool)(resources.GetObject("panel_MediaType_HPPPP.Enabled")));
            this.panel_MediaType_HPPPP.Font = ((System.Drawing.Font)(resources.GetObject("panel_MediaType_HPPPP.Font")));
            this.panel_MediaType_HPPPP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_MediaType_HPPPP.ImeMode")));
            this.panel_MediaType_HPPPP.Location = ((System.Drawing.Point)(resources.GetObject("panel_MediaType_HPPPP.Location")));
            this.panel_MediaType_HPPPP.Name = "panel_MediaType_HPPPP";
            this.panel_MediaType_HPPPP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_MediaType_HPPPP.RightToLeft")));
            this.panel_MediaType_HPPPP.Size = ((System.Drawing.Size)(resources.GetObject("panel_MediaType_HPPPP.Size")));
            this.panel_MediaType_HPPPP.TabIndex = ((int)(resources.GetObject("panel_MediaType_HPPPP.TabIndex")));
            this.panel_MediaType_HPPPP.Text = resources.GetString("panel_MediaType_HPPPP.Text");
            this.panel_MediaType_HPPPP.Visible = ((bool)(resources.GetObject("panel_MediaType_HPPPP.Visible")));
            // 
            // comboBox_Discharge_HPPPP
            // 
            this.comboBox_Discharge_HPPPP.AccessibleDescription = resources.GetString("comboBox_Discharge_HPPPP.AccessibleDescription");
            this.comboBox_Discharge_HPPPP.AccessibleName = resources.GetString("comboBox_Discharge_HPPPP.AccessibleName");
            this.comboBox_Discharge_HPPPP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_Discharge_HPPPP.Anchor")));
            this.comboBox_Discharge_HPPPP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_HPPPP.BackgroundImage")));
            this.comboBox_Discharge_HPPPP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_HPPPP.Dock")));
            this.comboBox_Discharge_HPPPP.Enabled = ((bool)(resources.GetObject("comboBox_Discharge_HPPPP.Enabled")));
            this.comboBox_Discharge_HPPPP.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_HPPPP.Font")));
            this.comboBox_Discharge_HPPPP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_HPPPP.ImeMode")));
            this.comboBox_Discharge_HPPPP.IntegralHeight = ((bool)(resources.GetObject("comboBox_Discharge_HPPPP.IntegralHeight")));
            this.comboBox_Discharge_HPPPP.ItemHeight = ((int)(resources.GetObject("comboBox_Discharge_HPPPP.ItemHeight")));
            this.comboBox_Discharge_HPPPP.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_HPPPP.Location")));
            this.comboBox_Discharge_HPPPP.MaxDropDownItems = ((int)(resources.GetObject("comboBox_Discharge_HPPPP.MaxDropDownItems")));
            this.comboBox_Discharge_HPPPP.MaxLength = ((int)(resources.GetObject("comboBox_Discharge_HPPPP.MaxLength")));
            this.comboBox_Discharge_HPPPP.Name = "comboBox_Discharge_HPPPP";
            this.comboBox_Discharge_HPPPP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_HPPPP.RightToLeft")));
            this.comboBox_Discharge_HPPPP.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_HPPPP.Size")));
            this.comboBox_Discharge_HPPPP.TabIndex = ((int)(resources.GetObject("comboBox_Discharge_HPPPP.TabIndex")));
            this.comboBox_Discharge_HPPPP.Text = resources.GetString("comboBox_Discharge_HPPPP.Text");
            this.comboBox_Discharge_HPPPP.Visible = ((bool)(resources.GetObject("comboBox_Discharge_HPPPP.Visible")));
            this.comboBox_Discharge_HPPPP.SelectedIndexChanged += new System.EventHandler(this.comboBox_Discharge_HPPPP_SelectedIndexChanged);
            // 
            // comboBox_DuplexTransfer_HPPPP
            // 
            this.comboBox_DuplexTransfer_HPPPP.AccessibleDescription = resources.GetString("comboBox_DuplexTransfer_HPPPP.AccessibleDescription");
            this.comboBox_DuplexTransfer_HPPPP.AccessibleName = resources.GetString("comboBox_DuplexTransfer_HPPPP.AccessibleName");
            this.comboBox_DuplexTransfer_HPPPP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.Anchor")));
            this.comboBox_DuplexTransfer_HPPPP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.BackgroundImage")));
            this.comboBox_DuplexTransfer_HPPPP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.Dock")));
            this.comboBox_DuplexTransfer_HPPPP.Enabled = ((bool)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.Enabled")));
            this.comboBox_DuplexTransfer_HPPPP.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.Font")));
            this.comboBox_DuplexTransfer_HPPPP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.ImeMode")));
            this.comboBox_DuplexTransfer_HPPPP.IntegralHeight = ((bool)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.IntegralHeight")));
            this.comboBox_DuplexTransfer_HPPPP.ItemHeight = ((int)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.ItemHeight")));
            this.comboBox_DuplexTransfer_HPPPP.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.Location")));
            this.comboBox_DuplexTransfer_HPPPP.MaxDropDownItems = ((int)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.MaxDropDownItems")));
            this.comboBox_DuplexTransfer_HPPPP.MaxLength = ((int)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.MaxLength")));
            this.comboBox_DuplexTransfer_HPPPP.Name = "comboBox_DuplexTransfer_HPPPP";
            this.comboBox_DuplexTransfer_HPPPP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_HPPPP.RightToLeft")));
        }
	}
}
