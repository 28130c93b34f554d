/*
 * Applies stored layout, accessibility and localized text from resources to the heavy-media combo
 * boxes, then builds the cardstock, light and plain panels, each holding a label and five combo
 * boxes.
 */
using System;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPTools;

namespace BeldaFen {
public partial class PrintModesControl : System.Windows.Forms.UserControl,
  Com.HP.App.HPAppTools.IToolBarItems,
  Com.HP.App.HPAppTools.IPrintablePage,
  Com.HP.App.HPAppTools.IRefreshable,
  Com.HP.App.HPAppTools.INeedsHelp,
  Com.HP.App.HPAppTools.IPageSwitch,
  Com.HP.App.HPAppTools.IDeviceError
{
  /// <summary>
  /// Each value is looked up by a "name.Property" key; a missing key for a value-type property such
  /// as Size or TabIndex fails when the null result is unboxed.
  /// </summary>
  private void InitializeComponentPart10()
  {
    System.Resources.ResourceManager resources =
      new System.Resources.ResourceManager(typeof(PrintModesControl));

    //comboBox_Fusing_Heavy
    //
    comboBox_Fusing_Heavy.AccessibleName =
      resources.GetString("comboBox_Fusing_Heavy.AccessibleName");
    comboBox_Fusing_Heavy.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Fusing_Heavy.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Fusing_Heavy.Anchor")));
    comboBox_Fusing_Heavy.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Heavy.BackgroundImage")));
    comboBox_Fusing_Heavy.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Heavy.Dock")));
    comboBox_Fusing_Heavy.Enabled =
      ((bool)(resources.GetObject("comboBox_Fusing_Heavy.Enabled")));
    comboBox_Fusing_Heavy.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Heavy.Font")));
    comboBox_Fusing_Heavy.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Heavy.ImeMode")));
    comboBox_Fusing_Heavy.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Fusing_Heavy.IntegralHeight")));
    comboBox_Fusing_Heavy.ItemHeight =
      ((int)(resources.GetObject("comboBox_Fusing_Heavy.ItemHeight")));
    comboBox_Fusing_Heavy.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Heavy.Location")));
    comboBox_Fusing_Heavy.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Fusing_Heavy.MaxDropDownItems")));
    comboBox_Fusing_Heavy.MaxLength =
      ((int)(resources.GetObject("comboBox_Fusing_Heavy.MaxLength")));
    comboBox_Fusing_Heavy.Name = "comboBox_Fusing_Heavy";
    comboBox_Fusing_Heavy.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Heavy.RightToLeft")));
    comboBox_Fusing_Heavy.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Heavy.Size")));
    comboBox_Fusing_Heavy.TabIndex =
      ((int)(resources.GetObject("comboBox_Fusing_Heavy.TabIndex")));
    comboBox_Fusing_Heavy.Text =
      resources.GetString("comboBox_Fusing_Heavy.Text");
    comboBox_Fusing_Heavy.Visible =
      ((bool)(resources.GetObject("comboBox_Fusing_Heavy.Visible")));
    comboBox_Fusing_Heavy.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Fusing_Heavy_SelectedIndexChanged);

    //
    //comboBox_Transfer_Heavy
    //
    comboBox_Transfer_Heavy.AccessibleDescription =
      resources.GetString("comboBox_Transfer_Heavy.AccessibleDescription");
    comboBox_Transfer_Heavy.AccessibleName =
      resources.GetString("comboBox_Transfer_Heavy.AccessibleName");
    comboBox_Transfer_Heavy.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Transfer_Heavy.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Transfer_Heavy.Anchor")));
    comboBox_Transfer_Heavy.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Heavy.BackgroundImage")));
    comboBox_Transfer_Heavy.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Heavy.Dock")));
    comboBox_Transfer_Heavy.Enabled =
      ((bool)(resources.GetObject("comboBox_Transfer_Heavy.Enabled")));
    comboBox_Transfer_Heavy.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Heavy.Font")));
    comboBox_Transfer_Heavy.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Heavy.ImeMode")));
    comboBox_Transfer_Heavy.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Transfer_Heavy.IntegralHeight")));
    comboBox_Transfer_Heavy.ItemHeight =
      ((int)(resources.GetObject("comboBox_Transfer_Heavy.ItemHeight")));
    comboBox_Transfer_Heavy.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Heavy.Location")));
    comboBox_Transfer_Heavy.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Transfer_Heavy.MaxDropDownItems")));
    comboBox_Transfer_Heavy.MaxLength =
      ((int)(resources.GetObject("comboBox_Transfer_Heavy.MaxLength")));
    comboBox_Transfer_Heavy.Name = "comboBox_Transfer_Heavy";
    comboBox_Transfer_Heavy.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Heavy.RightToLeft")));
    comboBox_Transfer_Heavy.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Heavy.Size")));
    comboBox_Transfer_Heavy.TabIndex =
      ((int)(resources.GetObject("comboBox_Transfer_Heavy.TabIndex")));
    comboBox_Transfer_Heavy.Text =
      resources.GetString("comboBox_Transfer_Heavy.Text");
    comboBox_Transfer_Heavy.Visible =
      ((bool)(resources.GetObject("comboBox_Transfer_Heavy.Visible")));
    comboBox_Transfer_Heavy.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Transfer_Heavy_SelectedIndexChanged);

    //
    //comboBox_Toner_Heavy
    //
    comboBox_Toner_Heavy.AccessibleDescription =
      resources.GetString("comboBox_Toner_Heavy.AccessibleDescription");
    comboBox_Toner_Heavy.AccessibleName =
      resources.GetString("comboBox_Toner_Heavy.AccessibleName");
    comboBox_Toner_Heavy.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Toner_Heavy.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Toner_Heavy.Anchor")));
    comboBox_Toner_Heavy.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_Heavy.BackgroundImage")));
    comboBox_Toner_Heavy.Dock =
     ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_Heavy.Dock")));
    comboBox_Toner_Heavy.Enabled =
     ((bool)(resources.GetObject("comboBox_Toner_Heavy.Enabled")));
    comboBox_Toner_Heavy.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_Heavy.Font")));
    comboBox_Toner_Heavy.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_Heavy.ImeMode")));
    comboBox_Toner_Heavy.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Toner_Heavy.IntegralHeight")));
    comboBox_Toner_Heavy.ItemHeight =
      ((int)(resources.GetObject("comboBox_Toner_Heavy.ItemHeight")));
    comboBox_Toner_Heavy.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_Heavy.Location")));
    comboBox_Toner_Heavy.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Toner_Heavy.MaxDropDownItems")));
    comboBox_Toner_Heavy.MaxLength =
      ((int)(resources.GetObject("comboBox_Toner_Heavy.MaxLength")));
    comboBox_Toner_Heavy.Name = "comboBox_Toner_Heavy";
    comboBox_Toner_Heavy.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_Heavy.RightToLeft")));
    comboBox_Toner_Heavy.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_Heavy.Size")));
    comboBox_Toner_Heavy.TabIndex =
      ((int)(resources.GetObject("comboBox_Toner_Heavy.TabIndex")));
    comboBox_Toner_Heavy.Text =
      resources.GetString("comboBox_Toner_Heavy.Text");
    comboBox_Toner_Heavy.Visible =
      ((bool)(resources.GetObject("comboBox_Toner_Heavy.Visible")));
    comboBox_Toner_Heavy.SelectedIndexChanged +=
       new System.EventHandler(this.comboBox_Toner_Heavy_SelectedIndexChanged);

    //
    //comboBox_Discharge_Heavy
    //
    comboBox_Discharge_Heavy.AccessibleDescription =
      resources.GetString("comboBox_Discharge_Heavy.AccessibleDescription");
    comboBox_Discharge_Heavy.AccessibleName =
      resources.GetString("comboBox_Discharge_Heavy.AccessibleName");
    comboBox_Discharge_Heavy.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Discharge_Heavy.Anchor")));
    comboBox_Discharge_Heavy.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Heavy.BackgroundImage")));
    comboBox_Discharge_Heavy.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Heavy.Dock")));
    comboBox_Discharge_Heavy.Enabled =
      ((bool)(resources.GetObject("comboBox_Discharge_Heavy.Enabled")));
    comboBox_Discharge_Heavy.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Heavy.Font")));
    comboBox_Discharge_Heavy.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Heavy.ImeMode")));
    comboBox_Discharge_Heavy.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Discharge_Heavy.IntegralHeight")));
    comboBox_Discharge_Heavy.ItemHeight =
      ((int)(resources.GetObject("comboBox_Discharge_Heavy.ItemHeight")));
    comboBox_Discharge_Heavy.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Heavy.Location")));
    comboBox_Discharge_Heavy.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Discharge_Heavy.MaxDropDownItems")));
    comboBox_Discharge_Heavy.MaxLength =
      ((int)(resources.GetObject("comboBox_Discharge_Heavy.MaxLength")));
    comboBox_Discharge_Heavy.Name = "comboBox_Discharge_Heavy";
    comboBox_Discharge_Heavy.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Heavy.RightToLeft")));
    comboBox_Discharge_Heavy.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Heavy.Size")));
    comboBox_Discharge_Heavy.TabIndex =
      ((int)(resources.GetObject("comboBox_Discharge_Heavy.TabIndex")));
    comboBox_Discharge_Heavy.Text =
      resources.GetString("comboBox_Discharge_Heavy.Text");
    comboBox_Discharge_Heavy.Visible =
      ((bool)(resources.GetObject("comboBox_Discharge_Heavy.Visible")));
    comboBox_Discharge_Heavy.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Discharge_Heavy_SelectedIndexChanged);

    //
    //comboBox_DuplexTransfer_Heavy
    //
    comboBox_DuplexTransfer_Heavy.AccessibleDescription =
      resources.GetString("comboBox_DuplexTransfer_Heavy.AccessibleDescription");
    comboBox_DuplexTransfer_Heavy.AccessibleName =
      resources.GetString("comboBox_DuplexTransfer_Heavy.AccessibleName");
    comboBox_DuplexTransfer_Heavy.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_DuplexTransfer_Heavy.Anchor")));
    comboBox_DuplexTransfer_Heavy.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Heavy.BackgroundImage")));
    comboBox_DuplexTransfer_Heavy.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Dock")));
    comboBox_DuplexTransfer_Heavy.Enabled =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Enabled")));
    comboBox_DuplexTransfer_Heavy.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Font")));
    comboBox_DuplexTransfer_Heavy.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Heavy.ImeMode")));
    comboBox_DuplexTransfer_Heavy.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Heavy.IntegralHeight")));
    comboBox_DuplexTransfer_Heavy.ItemHeight =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Heavy.ItemHeight")));
    comboBox_DuplexTransfer_Heavy.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Location")));
    comboBox_DuplexTransfer_Heavy.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Heavy.MaxDropDownItems")));
    comboBox_DuplexTransfer_Heavy.MaxLength =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Heavy.MaxLength")));
    comboBox_DuplexTransfer_Heavy.Name = "comboBox_DuplexTransfer_Heavy";
    comboBox_DuplexTransfer_Heavy.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Heavy.RightToLeft")));
    comboBox_DuplexTransfer_Heavy.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Size")));
    comboBox_DuplexTransfer_Heavy.TabIndex =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Heavy.TabIndex")));
    comboBox_DuplexTransfer_Heavy.Text =
      resources.GetString("comboBox_DuplexTransfer_Heavy.Text");
    comboBox_DuplexTransfer_Heavy.Visible =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Heavy.Visible")));
    comboBox_DuplexTransfer_Heavy.SelectedIndexChanged +=
     new System.EventHandler(this.comboBox_DuplexTransfer_Heavy_SelectedIndexChanged);

    //
    //panel_MediaType_Cardstock
    //
    panel_MediaType_Cardstock.AccessibleDescription =
      resources.GetString("panel_MediaType_Cardstock.AccessibleDescription");
    panel_MediaType_Cardstock.AccessibleName =
      resources.GetString("panel_MediaType_Cardstock.AccessibleName");
    panel_MediaType_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("panel_MediaType_Cardstock.Anchor")));
    panel_MediaType_Cardstock.AutoScroll =
      ((bool)(resources.GetObject("panel_MediaType_Cardstock.AutoScroll")));
    panel_MediaType_Cardstock.AutoScrollMargin =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Cardstock.AutoScrollMargin")));
    panel_MediaType_Cardstock.AutoScrollMinSize =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Cardstock.AutoScrollMinSize")));
    panel_MediaType_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("panel_MediaType_Cardstock.BackgroundImage")));
    panel_MediaType_Cardstock.Controls.Add(this.comboBox_Discharge_Cardstock);
    panel_MediaType_Cardstock.Controls.Add(this.comboBox_DuplexTransfer_Cardstock);
    panel_MediaType_Cardstock.Controls.Add(this.label_Cardstock);
    panel_MediaType_Cardstock.Controls.Add(this.comboBox_Fusing_Cardstock);
    panel_MediaType_Cardstock.Controls.Add(this.comboBox_Transfer_Cardstock);
    panel_MediaType_Cardstock.Controls.Add(this.comboBox_Toner_Cardstock);
    panel_MediaType_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_MediaType_Cardstock.Dock")));
    panel_MediaType_Cardstock.Enabled =
      ((bool)(resources.GetObject("panel_MediaType_Cardstock.Enabled")));
    panel_MediaType_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("panel_MediaType_Cardstock.Font")));
    panel_MediaType_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_MediaType_Cardstock.ImeMode")));
    panel_MediaType_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("panel_MediaType_Cardstock.Location")));
    panel_MediaType_Cardstock.Name = "panel_MediaType_Cardstock";
    panel_MediaType_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_MediaType_Cardstock.RightToLeft")));
    panel_MediaType_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Cardstock.Size")));
    panel_MediaType_Cardstock.TabIndex =
      ((int)(resources.GetObject("panel_MediaType_Cardstock.TabIndex")));
    panel_MediaType_Cardstock.Text =
      resources.GetString("panel_MediaType_Cardstock.Text");
    panel_MediaType_Cardstock.Visible =
      ((bool)(resources.GetObject("panel_MediaType_Cardstock.Visible")));
    //
    //comboBox_Discharge_Cardstock
    //
    comboBox_Discharge_Cardstock.AccessibleDescription =
      resources.GetString("comboBox_Discharge_Cardstock.AccessibleDescription");
    comboBox_Discharge_Cardstock.AccessibleName =
      resources.GetString("comboBox_Discharge_Cardstock.AccessibleName");
    comboBox_Discharge_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Discharge_Cardstock.Anchor")));
    comboBox_Discharge_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Cardstock.BackgroundImage")));
    comboBox_Discharge_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Cardstock.Dock")));
    comboBox_Discharge_Cardstock.Enabled =
      ((bool)(resources.GetObject("comboBox_Discharge_Cardstock.Enabled")));
    comboBox_Discharge_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Cardstock.Font")));
    comboBox_Discharge_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Cardstock.ImeMode")));
    comboBox_Discharge_Cardstock.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Discharge_Cardstock.IntegralHeight")));
    comboBox_Discharge_Cardstock.ItemHeight =
      ((int)(resources.GetObject("comboBox_Discharge_Cardstock.ItemHeight")));
    comboBox_Discharge_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Cardstock.Location")));
    comboBox_Discharge_Cardstock.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Discharge_Cardstock.MaxDropDownItems")));
    comboBox_Discharge_Cardstock.MaxLength =
      ((int)(resources.GetObject("comboBox_Discharge_Cardstock.MaxLength")));
    comboBox_Discharge_Cardstock.Name = "comboBox_Discharge_Cardstock";
    comboBox_Discharge_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Cardstock.RightToLeft")));
    comboBox_Discharge_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Cardstock.Size")));
    comboBox_Discharge_Cardstock.TabIndex =
      ((int)(resources.GetObject("comboBox_Discharge_Cardstock.TabIndex")));
    comboBox_Discharge_Cardstock.Text =
      resources.GetString("comboBox_Discharge_Cardstock.Text");
    comboBox_Discharge_Cardstock.Visible =
      ((bool)(resources.GetObject("comboBox_Discharge_Cardstock.Visible")));
    comboBox_Discharge_Cardstock.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Discharge_Cardstock_SelectedIndexChanged);
    //
    //comboBox_DuplexTransfer_Cardstock
    //
    comboBox_DuplexTransfer_Cardstock.AccessibleDescription =
      resources.GetString("comboBox_DuplexTransfer_Cardstock.AccessibleDescription");
    comboBox_DuplexTransfer_Cardstock.AccessibleName =
      resources.GetString("comboBox_DuplexTransfer_Cardstock.AccessibleName");
    comboBox_DuplexTransfer_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_DuplexTransfer_Cardstock.Anchor")));
    comboBox_DuplexTransfer_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.BackgroundImage")));
    comboBox_DuplexTransfer_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Dock")));
    comboBox_DuplexTransfer_Cardstock.Enabled =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Enabled")));
    comboBox_DuplexTransfer_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Font")));
    comboBox_DuplexTransfer_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.ImeMode")));
    comboBox_DuplexTransfer_Cardstock.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.IntegralHeight")));
    comboBox_DuplexTransfer_Cardstock.ItemHeight =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.ItemHeight")));
    comboBox_DuplexTransfer_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Location")));
    comboBox_DuplexTransfer_Cardstock.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.MaxDropDownItems")));
    comboBox_DuplexTransfer_Cardstock.MaxLength =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.MaxLength")));
    comboBox_DuplexTransfer_Cardstock.Name = "comboBox_DuplexTransfer_Cardstock";
    comboBox_DuplexTransfer_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.RightToLeft")));
    comboBox_DuplexTransfer_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Size")));
    comboBox_DuplexTransfer_Cardstock.TabIndex =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.TabIndex")));
    comboBox_DuplexTransfer_Cardstock.Text =
      resources.GetString("comboBox_DuplexTransfer_Cardstock.Text");
    comboBox_DuplexTransfer_Cardstock.Visible =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Cardstock.Visible")));
    comboBox_DuplexTransfer_Cardstock.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_DuplexTransfer_Cardstock_SelectedIndexChanged);
    //
    //label_Cardstock
    //
    label_Cardstock.AccessibleDescription =
      resources.GetString("label_Cardstock.AccessibleDescription");
    label_Cardstock.AccessibleName =
      resources.GetString("label_Cardstock.AccessibleName");
    label_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("label_Cardstock.Anchor")));
    label_Cardstock.AutoSize =
      ((bool)(resources.GetObject("label_Cardstock.AutoSize")));
    label_Cardstock.BackColor = System.Drawing.Color.White;
    label_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Cardstock.Dock")));
    label_Cardstock.Enabled =
      ((bool)(resources.GetObject("label_Cardstock.Enabled")));
    label_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("label_Cardstock.Font")));
    label_Cardstock.ForeColor = System.Drawing.SystemColors.ControlText;
    label_Cardstock.Image =
      ((System.Drawing.Image)(resources.GetObject("label_Cardstock.Image")));
    label_Cardstock.ImageAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Cardstock.ImageAlign")));
    label_Cardstock.ImageIndex =
      ((int)(resources.GetObject("label_Cardstock.ImageIndex")));
    label_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Cardstock.ImeMode")));
    label_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("label_Cardstock.Location")));
    label_Cardstock.Name = "label_Cardstock";
    label_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Cardstock.RightToLeft")));
    label_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("label_Cardstock.Size")));
    label_Cardstock.TabIndex =
      ((int)(resources.GetObject("label_Cardstock.TabIndex")));
    label_Cardstock.Text =
      resources.GetString("label_Cardstock.Text");
    label_Cardstock.TextAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Cardstock.TextAlign")));
    label_Cardstock.Visible =
      ((bool)(resources.GetObject("label_Cardstock.Visible")));
    //
    //comboBox_Fusing_Cardstock
    //
    comboBox_Fusing_Cardstock.AccessibleDescription =
      resources.GetString("comboBox_Fusing_Cardstock.AccessibleDescription");
    comboBox_Fusing_Cardstock.AccessibleName =
      resources.GetString("comboBox_Fusing_Cardstock.AccessibleName");
    comboBox_Fusing_Cardstock.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Fusing_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Fusing_Cardstock.Anchor")));
    comboBox_Fusing_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Cardstock.BackgroundImage")));
    comboBox_Fusing_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Cardstock.Dock")));
    comboBox_Fusing_Cardstock.Enabled =
      ((bool)(resources.GetObject("comboBox_Fusing_Cardstock.Enabled")));
    comboBox_Fusing_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Cardstock.Font")));
    comboBox_Fusing_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Cardstock.ImeMode")));
    comboBox_Fusing_Cardstock.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Fusing_Cardstock.IntegralHeight")));
    comboBox_Fusing_Cardstock.ItemHeight =
      ((int)(resources.GetObject("comboBox_Fusing_Cardstock.ItemHeight")));
    comboBox_Fusing_Cardstock.Location =
     ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Cardstock.Location")));
    comboBox_Fusing_Cardstock.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Fusing_Cardstock.MaxDropDownItems")));
    comboBox_Fusing_Cardstock.MaxLength =
      ((int)(resources.GetObject("comboBox_Fusing_Cardstock.MaxLength")));
    comboBox_Fusing_Cardstock.Name = "comboBox_Fusing_Cardstock";
    comboBox_Fusing_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Cardstock.RightToLeft")));
    comboBox_Fusing_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Cardstock.Size")));
    comboBox_Fusing_Cardstock.TabIndex =
      ((int)(resources.GetObject("comboBox_Fusing_Cardstock.TabIndex")));
    comboBox_Fusing_Cardstock.Text =
      resources.GetString("comboBox_Fusing_Cardstock.Text");
    comboBox_Fusing_Cardstock.Visible =
      ((bool)(resources.GetObject("comboBox_Fusing_Cardstock.Visible")));
    comboBox_Fusing_Cardstock.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Cardstock_SelectedIndexChanged);

    //
    //comboBox_Transfer_Cardstock
    //
    comboBox_Transfer_Cardstock.AccessibleDescription =
      resources.GetString("comboBox_Transfer_Cardstock.AccessibleDescription");
    comboBox_Transfer_Cardstock.AccessibleName =
      resources.GetString("comboBox_Transfer_Cardstock.AccessibleName");
    comboBox_Transfer_Cardstock.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Transfer_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Transfer_Cardstock.Anchor")));
    comboBox_Transfer_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Cardstock.BackgroundImage")));
    comboBox_Transfer_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Cardstock.Dock")));
    comboBox_Transfer_Cardstock.Enabled =
      ((bool)(resources.GetObject("comboBox_Transfer_Cardstock.Enabled")));
    comboBox_Transfer_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Cardstock.Font")));
    comboBox_Transfer_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Cardstock.ImeMode")));
    comboBox_Transfer_Cardstock.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Transfer_Cardstock.IntegralHeight")));
    comboBox_Transfer_Cardstock.ItemHeight =
      ((int)(resources.GetObject("comboBox_Transfer_Cardstock.ItemHeight")));
    comboBox_Transfer_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Cardstock.Location")));
    comboBox_Transfer_Cardstock.MaxDropDownItems =
     ((int)(resources.GetObject("comboBox_Transfer_Cardstock.MaxDropDownItems")));
    comboBox_Transfer_Cardstock.MaxLength =
      ((int)(resources.GetObject("comboBox_Transfer_Cardstock.MaxLength")));
    comboBox_Transfer_Cardstock.Name = "comboBox_Transfer_Cardstock";
    comboBox_Transfer_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Cardstock.RightToLeft")));
    comboBox_Transfer_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Cardstock.Size")));
    comboBox_Transfer_Cardstock.TabIndex =
      ((int)(resources.GetObject("comboBox_Transfer_Cardstock.TabIndex")));
    comboBox_Transfer_Cardstock.Text =
      resources.GetString("comboBox_Transfer_Cardstock.Text");
    comboBox_Transfer_Cardstock.Visible =
      ((bool)(resources.GetObject("comboBox_Transfer_Cardstock.Visible")));
    comboBox_Transfer_Cardstock.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Transfer_Cardstock_SelectedIndexChanged);
    //
    //comboBox_Toner_Cardstock
    //
    comboBox_Toner_Cardstock.AccessibleDescription =
      resources.GetString("comboBox_Toner_Cardstock.AccessibleDescription");
    comboBox_Toner_Cardstock.AccessibleName =
      resources.GetString("comboBox_Toner_Cardstock.AccessibleName");
    comboBox_Toner_Cardstock.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Toner_Cardstock.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Toner_Cardstock.Anchor")));
    comboBox_Toner_Cardstock.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_Cardstock.BackgroundImage")));
    comboBox_Toner_Cardstock.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_Cardstock.Dock")));
    comboBox_Toner_Cardstock.Enabled =
      ((bool)(resources.GetObject("comboBox_Toner_Cardstock.Enabled")));
    comboBox_Toner_Cardstock.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_Cardstock.Font")));
    comboBox_Toner_Cardstock.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_Cardstock.ImeMode")));
    comboBox_Toner_Cardstock.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Toner_Cardstock.IntegralHeight")));
    comboBox_Toner_Cardstock.ItemHeight =
      ((int)(resources.GetObject("comboBox_Toner_Cardstock.ItemHeight")));
    comboBox_Toner_Cardstock.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_Cardstock.Location")));
    comboBox_Toner_Cardstock.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Toner_Cardstock.MaxDropDownItems")));
    comboBox_Toner_Cardstock.MaxLength =
      ((int)(resources.GetObject("comboBox_Toner_Cardstock.MaxLength")));
    comboBox_Toner_Cardstock.Name = "comboBox_Toner_Cardstock";
    comboBox_Toner_Cardstock.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_Cardstock.RightToLeft")));
    comboBox_Toner_Cardstock.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_Cardstock.Size")));
    comboBox_Toner_Cardstock.TabIndex =
      ((int)(resources.GetObject("comboBox_Toner_Cardstock.TabIndex")));
    comboBox_Toner_Cardstock.Text =
      resources.GetString("comboBox_Toner_Cardstock.Text");
    comboBox_Toner_Cardstock.Visible =
      ((bool)(resources.GetObject("comboBox_Toner_Cardstock.Visible")));
    comboBox_Toner_Cardstock.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Toner_Cardstock_SelectedIndexChanged);

    //
    //panel_MediaType_Light
    //
    panel_MediaType_Light.AccessibleDescription =
      resources.GetString("panel_MediaType_Light.AccessibleDescription");
    panel_MediaType_Light.AccessibleName =
      resources.GetString("panel_MediaType_Light.AccessibleName");
    panel_MediaType_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("panel_MediaType_Light.Anchor")));
    panel_MediaType_Light.AutoScroll =
      ((bool)(resources.GetObject("panel_MediaType_Light.AutoScroll")));
    panel_MediaType_Light.AutoScrollMargin =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Light.AutoScrollMargin")));
    panel_MediaType_Light.AutoScrollMinSize =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Light.AutoScrollMinSize")));
    panel_MediaType_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("panel_MediaType_Light.BackgroundImage")));
    panel_MediaType_Light.Controls.Add(this.comboBox_Discharge_Light);
    panel_MediaType_Light.Controls.Add(this.comboBox_DuplexTransfer_Light);
    panel_MediaType_Light.Controls.Add(this.label_Light);
    panel_MediaType_Light.Controls.Add(this.comboBox_Fusing_Light);
    panel_MediaType_Light.Controls.Add(this.comboBox_Transfer_Light);
    panel_MediaType_Light.Controls.Add(this.comboBox_Toner_Light);
    panel_MediaType_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_MediaType_Light.Dock")));
    panel_MediaType_Light.Enabled =
      ((bool)(resources.GetObject("panel_MediaType_Light.Enabled")));
    panel_MediaType_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("panel_MediaType_Light.Font")));
    panel_MediaType_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_MediaType_Light.ImeMode")));
    panel_MediaType_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("panel_MediaType_Light.Location")));
    panel_MediaType_Light.Name = "panel_MediaType_Light";
    panel_MediaType_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_MediaType_Light.RightToLeft")));
    panel_MediaType_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("panel_MediaType_Light.Size")));
    panel_MediaType_Light.TabIndex =
      ((int)(resources.GetObject("panel_MediaType_Light.TabIndex")));
    panel_MediaType_Light.Text =
      resources.GetString("panel_MediaType_Light.Text");
    panel_MediaType_Light.Visible =
      ((bool)(resources.GetObject("panel_MediaType_Light.Visible")));
    //
    //comboBox_Discharge_Light
    //
    comboBox_Discharge_Light.AccessibleDescription =
      resources.GetString("comboBox_Discharge_Light.AccessibleDescription");
    comboBox_Discharge_Light.AccessibleName =
      resources.GetString("comboBox_Discharge_Light.AccessibleName");
    comboBox_Discharge_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Discharge_Light.Anchor")));
    comboBox_Discharge_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Light.BackgroundImage")));
    comboBox_Discharge_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Light.Dock")));
    comboBox_Discharge_Light.Enabled =
      ((bool)(resources.GetObject("comboBox_Discharge_Light.Enabled")));
    comboBox_Discharge_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Light.Font")));
    comboBox_Discharge_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Light.ImeMode")));
    comboBox_Discharge_Light.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Discharge_Light.IntegralHeight")));
    comboBox_Discharge_Light.ItemHeight =
      ((int)(resources.GetObject("comboBox_Discharge_Light.ItemHeight")));
    comboBox_Discharge_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Light.Location")));
    comboBox_Discharge_Light.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Discharge_Light.MaxDropDownItems")));
    comboBox_Discharge_Light.MaxLength =
      ((int)(resources.GetObject("comboBox_Discharge_Light.MaxLength")));
    comboBox_Discharge_Light.Name = "comboBox_Discharge_Light";
    comboBox_Discharge_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Light.RightToLeft")));
    comboBox_Discharge_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Light.Size")));
    comboBox_Discharge_Light.TabIndex =
      ((int)(resources.GetObject("comboBox_Discharge_Light.TabIndex")));
    comboBox_Discharge_Light.Text =
      resources.GetString("comboBox_Discharge_Light.Text");
    comboBox_Discharge_Light.Visible =
      ((bool)(resources.GetObject("comboBox_Discharge_Light.Visible")));
    comboBox_Discharge_Light.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Discharge_Light_SelectedIndexChanged);
    //
    //comboBox_DuplexTransfer_Light
    //
    comboBox_DuplexTransfer_Light.AccessibleDescription =
      resources.GetString("comboBox_DuplexTransfer_Light.AccessibleDescription");
    comboBox_DuplexTransfer_Light.AccessibleName =
      resources.GetString("comboBox_DuplexTransfer_Light.AccessibleName");
    comboBox_DuplexTransfer_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_DuplexTransfer_Light.Anchor")));
    comboBox_DuplexTransfer_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Light.BackgroundImage")));
    comboBox_DuplexTransfer_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Light.Dock")));
    comboBox_DuplexTransfer_Light.Enabled =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Light.Enabled")));
    comboBox_DuplexTransfer_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Light.Font")));
    comboBox_DuplexTransfer_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Light.ImeMode")));
    comboBox_DuplexTransfer_Light.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Light.IntegralHeight")));
    comboBox_DuplexTransfer_Light.ItemHeight =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Light.ItemHeight")));
    comboBox_DuplexTransfer_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Light.Location")));
    comboBox_DuplexTransfer_Light.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Light.MaxDropDownItems")));
    comboBox_DuplexTransfer_Light.MaxLength =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Light.MaxLength")));
    comboBox_DuplexTransfer_Light.Name = "comboBox_DuplexTransfer_Light";
    comboBox_DuplexTransfer_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Light.RightToLeft")));
    comboBox_DuplexTransfer_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Light.Size")));
    comboBox_DuplexTransfer_Light.TabIndex =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Light.TabIndex")));
    comboBox_DuplexTransfer_Light.Text =
      resources.GetString("comboBox_DuplexTransfer_Light.Text");
    comboBox_DuplexTransfer_Light.Visible =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Light.Visible")));
    comboBox_DuplexTransfer_Light.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_DuplexTransfer_Light_SelectedIndexChanged);
    //
    //label_Light
    //
    label_Light.AccessibleDescription =
      resources.GetString("label_Light.AccessibleDescription");
    label_Light.AccessibleName =
      resources.GetString("label_Light.AccessibleName");
    label_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("label_Light.Anchor")));
    label_Light.AutoSize =
      ((bool)(resources.GetObject("label_Light.AutoSize")));
    label_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Light.Dock")));
    label_Light.Enabled =
      ((bool)(resources.GetObject("label_Light.Enabled")));
    label_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("label_Light.Font")));
    label_Light.Image =
      ((System.Drawing.Image)(resources.GetObject("label_Light.Image")));
    label_Light.ImageAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Light.ImageAlign")));
    label_Light.ImageIndex =
      ((int)(resources.GetObject("label_Light.ImageIndex")));
    label_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Light.ImeMode")));
    label_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("label_Light.Location")));
    label_Light.Name = "label_Light";
    label_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Light.RightToLeft")));
    label_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("label_Light.Size")));
    label_Light.TabIndex =
      ((int)(resources.GetObject("label_Light.TabIndex")));
    label_Light.Text =
      resources.GetString("label_Light.Text");
    label_Light.TextAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Light.TextAlign")));
    label_Light.Visible =
      ((bool)(resources.GetObject("label_Light.Visible")));
    //
    //comboBox_Fusing_Light
    //
    comboBox_Fusing_Light.AccessibleDescription =
      resources.GetString("comboBox_Fusing_Light.AccessibleDescription");
    comboBox_Fusing_Light.AccessibleName =
      resources.GetString("comboBox_Fusing_Light.AccessibleName");
    comboBox_Fusing_Light.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Fusing_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Fusing_Light.Anchor")));
    comboBox_Fusing_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Light.BackgroundImage")));
    comboBox_Fusing_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Light.Dock")));
    comboBox_Fusing_Light.Enabled =
      ((bool)(resources.GetObject("comboBox_Fusing_Light.Enabled")));
    comboBox_Fusing_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Light.Font")));
    comboBox_Fusing_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Light.ImeMode")));
    comboBox_Fusing_Light.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Fusing_Light.IntegralHeight")));
    comboBox_Fusing_Light.ItemHeight =
      ((int)(resources.GetObject("comboBox_Fusing_Light.ItemHeight")));
    comboBox_Fusing_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Light.Location")));
    comboBox_Fusing_Light.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Fusing_Light.MaxDropDownItems")));
    comboBox_Fusing_Light.MaxLength =
      ((int)(resources.GetObject("comboBox_Fusing_Light.MaxLength")));
    comboBox_Fusing_Light.Name = "comboBox_Fusing_Light";
    comboBox_Fusing_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Light.RightToLeft")));
    comboBox_Fusing_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Light.Size")));
    comboBox_Fusing_Light.TabIndex =
      ((int)(resources.GetObject("comboBox_Fusing_Light.TabIndex")));
    comboBox_Fusing_Light.Text =
      resources.GetString("comboBox_Fusing_Light.Text");
    comboBox_Fusing_Light.Visible =
      ((bool)(resources.GetObject("comboBox_Fusing_Light.Visible")));
    comboBox_Fusing_Light.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Fusing_Light_SelectedIndexChanged);
    //
    //comboBox_Transfer_Light
    //
    comboBox_Transfer_Light.AccessibleDescription =
      resources.GetString("comboBox_Transfer_Light.AccessibleDescription");
    comboBox_Transfer_Light.AccessibleName =
      resources.GetString("comboBox_Transfer_Light.AccessibleName");
    comboBox_Transfer_Light.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Transfer_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Transfer_Light.Anchor")));
    comboBox_Transfer_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Light.BackgroundImage")));
    comboBox_Transfer_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Light.Dock")));
    comboBox_Transfer_Light.Enabled =
      ((bool)(resources.GetObject("comboBox_Transfer_Light.Enabled")));
    comboBox_Transfer_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Light.Font")));
    comboBox_Transfer_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Light.ImeMode")));
    comboBox_Transfer_Light.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Transfer_Light.IntegralHeight")));
    comboBox_Transfer_Light.ItemHeight =
      ((int)(resources.GetObject("comboBox_Transfer_Light.ItemHeight")));
    comboBox_Transfer_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Light.Location")));
    comboBox_Transfer_Light.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Transfer_Light.MaxDropDownItems")));
    comboBox_Transfer_Light.MaxLength =
      ((int)(resources.GetObject("comboBox_Transfer_Light.MaxLength")));
    comboBox_Transfer_Light.Name = "comboBox_Transfer_Light";
    comboBox_Transfer_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Light.RightToLeft")));
    comboBox_Transfer_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Light.Size")));
    comboBox_Transfer_Light.TabIndex =
      ((int)(resources.GetObject("comboBox_Transfer_Light.TabIndex")));
    comboBox_Transfer_Light.Text =
      resources.GetString("comboBox_Transfer_Light.Text");
    comboBox_Transfer_Light.Visible =
      ((bool)(resources.GetObject("comboBox_Transfer_Light.Visible")));
    comboBox_Transfer_Light.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Transfer_Light_SelectedIndexChanged);
    //
    //comboBox_Toner_Light
    //
    comboBox_Toner_Light.AccessibleDescription =
      resources.GetString("comboBox_Toner_Light.AccessibleDescription");
    comboBox_Toner_Light.AccessibleName =
      resources.GetString("comboBox_Toner_Light.AccessibleName");
    comboBox_Toner_Light.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Toner_Light.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Toner_Light.Anchor")));
    comboBox_Toner_Light.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Toner_Light.BackgroundImage")));
    comboBox_Toner_Light.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Toner_Light.Dock")));
    comboBox_Toner_Light.Enabled =
      ((bool)(resources.GetObject("comboBox_Toner_Light.Enabled")));
    comboBox_Toner_Light.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Toner_Light.Font")));
    comboBox_Toner_Light.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Toner_Light.ImeMode")));
    comboBox_Toner_Light.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Toner_Light.IntegralHeight")));
    comboBox_Toner_Light.ItemHeight =
      ((int)(resources.GetObject("comboBox_Toner_Light.ItemHeight")));
    comboBox_Toner_Light.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Toner_Light.Location")));
    comboBox_Toner_Light.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Toner_Light.MaxDropDownItems")));
    comboBox_Toner_Light.MaxLength =
      ((int)(resources.GetObject("comboBox_Toner_Light.MaxLength")));
    comboBox_Toner_Light.Name = "comboBox_Toner_Light";
    comboBox_Toner_Light.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Toner_Light.RightToLeft")));
    comboBox_Toner_Light.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Toner_Light.Size")));
    comboBox_Toner_Light.TabIndex =
      ((int)(resources.GetObject("comboBox_Toner_Light.TabIndex")));
    comboBox_Toner_Light.Text =
      resources.GetString("comboBox_Toner_Light.Text");
    comboBox_Toner_Light.Visible =
      ((bool)(resources.GetObject("comboBox_Toner_Light.Visible")));
    comboBox_Toner_Light.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Toner_Light_SelectedIndexChanged);
    //
    //panel_Plain_MediaType
    //
    panel_Plain_MediaType.AccessibleDescription =
      resources.GetString("panel_Plain_MediaType.AccessibleDescription");
    panel_Plain_MediaType.AccessibleName =
      resources.GetString("panel_Plain_MediaType.AccessibleName");
    panel_Plain_MediaType.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("panel_Plain_MediaType.Anchor")));
    panel_Plain_MediaType.AutoScroll =
      ((bool)(resources.GetObject("panel_Plain_MediaType.AutoScroll")));
    panel_Plain_MediaType.AutoScrollMargin =
      ((System.Drawing.Size)(resources.GetObject("panel_Plain_MediaType.AutoScrollMargin")));
    panel_Plain_MediaType.AutoScrollMinSize =
      ((System.Drawing.Size)(resources.GetObject("panel_Plain_MediaType.AutoScrollMinSize")));
    panel_Plain_MediaType.BackgroundImage =
       ((System.Drawing.Image)(resources.GetObject("panel_Plain_MediaType.BackgroundImage")));
    panel_Plain_MediaType.Controls.Add(this.comboBox_Discharge_Plain);
    panel_Plain_MediaType.Controls.Add(this.comboBox_DuplexTransfer_Plain);
    panel_Plain_MediaType.Controls.Add(this.label_Plain);
    panel_Plain_MediaType.Controls.Add(this.comboBox_Fusing_Plain);
    panel_Plain_MediaType.Controls.Add(this.comboBox_Transfer_Plain);
    panel_Plain_MediaType.Controls.Add(this.comboBox_Toner_Plain);
    panel_Plain_MediaType.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Plain_MediaType.Dock")));
    panel_Plain_MediaType.Enabled =
      ((bool)(resources.GetObject("panel_Plain_MediaType.Enabled")));
    panel_Plain_MediaType.Font =
      ((System.Drawing.Font)(resources.GetObject("panel_Plain_MediaType.Font")));
    panel_Plain_MediaType.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Plain_MediaType.ImeMode")));
    panel_Plain_MediaType.Location =
      ((System.Drawing.Point)(resources.GetObject("panel_Plain_MediaType.Location")));
    panel_Plain_MediaType.Name = "panel_Plain_MediaType";
    panel_Plain_MediaType.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Plain_MediaType.RightToLeft")));
    panel_Plain_MediaType.Size =
      ((System.Drawing.Size)(resources.GetObject("panel_Plain_MediaType.Size")));
    panel_Plain_MediaType.TabIndex =
      ((int)(resources.GetObject("panel_Plain_MediaType.TabIndex")));
    panel_Plain_MediaType.Text =
      resources.GetString("panel_Plain_MediaType.Text");
    panel_Plain_MediaType.Visible =
      ((bool)(resources.GetObject("panel_Plain_MediaType.Visible")));
    //
    //comboBox_Discharge_Plain
    //
    comboBox_Discharge_Plain.AccessibleDescription =
      resources.GetString("comboBox_Discharge_Plain.AccessibleDescription");
    comboBox_Discharge_Plain.AccessibleName =
      resources.GetString("comboBox_Discharge_Plain.AccessibleName");
    comboBox_Discharge_Plain.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Discharge_Plain.Anchor")));
    comboBox_Discharge_Plain.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Discharge_Plain.BackgroundImage")));
    comboBox_Discharge_Plain.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Discharge_Plain.Dock")));
    comboBox_Discharge_Plain.Enabled =
      ((bool)(resources.GetObject("comboBox_Discharge_Plain.Enabled")));
    comboBox_Discharge_Plain.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Discharge_Plain.Font")));
    comboBox_Discharge_Plain.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Discharge_Plain.ImeMode")));
    comboBox_Discharge_Plain.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Discharge_Plain.IntegralHeight")));
    comboBox_Discharge_Plain.ItemHeight =
      ((int)(resources.GetObject("comboBox_Discharge_Plain.ItemHeight")));
    comboBox_Discharge_Plain.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Discharge_Plain.Location")));
    comboBox_Discharge_Plain.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Discharge_Plain.MaxDropDownItems")));
    comboBox_Discharge_Plain.MaxLength =
      ((int)(resources.GetObject("comboBox_Discharge_Plain.MaxLength")));
    comboBox_Discharge_Plain.Name = "comboBox_Discharge_Plain";
    comboBox_Discharge_Plain.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Discharge_Plain.RightToLeft")));
    comboBox_Discharge_Plain.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Discharge_Plain.Size")));
    comboBox_Discharge_Plain.TabIndex =
      ((int)(resources.GetObject("comboBox_Discharge_Plain.TabIndex")));
    comboBox_Discharge_Plain.Text =
      resources.GetString("comboBox_Discharge_Plain.Text");
    comboBox_Discharge_Plain.Visible =
      ((bool)(resources.GetObject("comboBox_Discharge_Plain.Visible")));
    comboBox_Discharge_Plain.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Discharge_Plain_SelectedIndexChanged);
    //
    //comboBox_DuplexTransfer_Plain
    //
    comboBox_DuplexTransfer_Plain.AccessibleDescription =
      resources.GetString("comboBox_DuplexTransfer_Plain.AccessibleDescription");
    comboBox_DuplexTransfer_Plain.AccessibleName =
      resources.GetString("comboBox_DuplexTransfer_Plain.AccessibleName");
    comboBox_DuplexTransfer_Plain.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_DuplexTransfer_Plain.Anchor")));
    comboBox_DuplexTransfer_Plain.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_DuplexTransfer_Plain.BackgroundImage")));
    comboBox_DuplexTransfer_Plain.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DuplexTransfer_Plain.Dock")));
    comboBox_DuplexTransfer_Plain.Enabled =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Plain.Enabled")));
    comboBox_DuplexTransfer_Plain.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_DuplexTransfer_Plain.Font")));
    comboBox_DuplexTransfer_Plain.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DuplexTransfer_Plain.ImeMode")));
    comboBox_DuplexTransfer_Plain.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Plain.IntegralHeight")));
    comboBox_DuplexTransfer_Plain.ItemHeight =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Plain.ItemHeight")));
    comboBox_DuplexTransfer_Plain.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_DuplexTransfer_Plain.Location")));
    comboBox_DuplexTransfer_Plain.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Plain.MaxDropDownItems")));
    comboBox_DuplexTransfer_Plain.MaxLength =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Plain.MaxLength")));
    comboBox_DuplexTransfer_Plain.Name = "comboBox_DuplexTransfer_Plain";
    comboBox_DuplexTransfer_Plain.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DuplexTransfer_Plain.RightToLeft")));
    comboBox_DuplexTransfer_Plain.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_DuplexTransfer_Plain.Size")));
    comboBox_DuplexTransfer_Plain.TabIndex =
      ((int)(resources.GetObject("comboBox_DuplexTransfer_Plain.TabIndex")));
    comboBox_DuplexTransfer_Plain.Text =
      resources.GetString("comboBox_DuplexTransfer_Plain.Text");
    comboBox_DuplexTransfer_Plain.Visible =
      ((bool)(resources.GetObject("comboBox_DuplexTransfer_Plain.Visible")));
    comboBox_DuplexTransfer_Plain.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_DuplexTransfer_Plain_SelectedIndexChanged);
    //
    //label_Plain
    //
    label_Plain.AccessibleDescription =
      resources.GetString("label_Plain.AccessibleDescription");
    label_Plain.AccessibleName =
      resources.GetString("label_Plain.AccessibleName");
    label_Plain.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("label_Plain.Anchor")));
    label_Plain.AutoSize =
      ((bool)(resources.GetObject("label_Plain.AutoSize")));
    label_Plain.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Plain.Dock")));
    label_Plain.Enabled =
      ((bool)(resources.GetObject("label_Plain.Enabled")));
    label_Plain.Font =
      ((System.Drawing.Font)(resources.GetObject("label_Plain.Font")));
    label_Plain.Image =
      ((System.Drawing.Image)(resources.GetObject("label_Plain.Image")));
    label_Plain.ImageAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Plain.ImageAlign")));
    label_Plain.ImageIndex =
      ((int)(resources.GetObject("label_Plain.ImageIndex")));
    label_Plain.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Plain.ImeMode")));
    label_Plain.Location =
      ((System.Drawing.Point)(resources.GetObject("label_Plain.Location")));
    label_Plain.Name = "label_Plain";
    label_Plain.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Plain.RightToLeft")));
    label_Plain.Size =
      ((System.Drawing.Size)(resources.GetObject("label_Plain.Size")));
    label_Plain.TabIndex =
      ((int)(resources.GetObject("label_Plain.TabIndex")));
    label_Plain.Text =
      resources.GetString("label_Plain.Text");
    label_Plain.TextAlign =
      ((System.Drawing.ContentAlignment)(resources.GetObject("label_Plain.TextAlign")));
    label_Plain.Visible =
      ((bool)(resources.GetObject("label_Plain.Visible")));
    //
    //comboBox_Fusing_Plain
    //
    comboBox_Fusing_Plain.AccessibleDescription =
      resources.GetString("comboBox_Fusing_Plain.AccessibleDescription");
    comboBox_Fusing_Plain.AccessibleName =
      resources.GetString("comboBox_Fusing_Plain.AccessibleName");
    comboBox_Fusing_Plain.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Fusing_Plain.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Fusing_Plain.Anchor")));
    comboBox_Fusing_Plain.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Fusing_Plain.BackgroundImage")));
    comboBox_Fusing_Plain.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Fusing_Plain.Dock")));
    comboBox_Fusing_Plain.Enabled =
      ((bool)(resources.GetObject("comboBox_Fusing_Plain.Enabled")));
    comboBox_Fusing_Plain.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Fusing_Plain.Font")));
    comboBox_Fusing_Plain.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Fusing_Plain.ImeMode")));
    comboBox_Fusing_Plain.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Fusing_Plain.IntegralHeight")));
    comboBox_Fusing_Plain.ItemHeight =
      ((int)(resources.GetObject("comboBox_Fusing_Plain.ItemHeight")));
    comboBox_Fusing_Plain.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Fusing_Plain.Location")));
    comboBox_Fusing_Plain.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Fusing_Plain.MaxDropDownItems")));
    comboBox_Fusing_Plain.MaxLength =
      ((int)(resources.GetObject("comboBox_Fusing_Plain.MaxLength")));
    comboBox_Fusing_Plain.Name = "comboBox_Fusing_Plain";
    comboBox_Fusing_Plain.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Fusing_Plain.RightToLeft")));
    comboBox_Fusing_Plain.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Fusing_Plain.Size")));
    comboBox_Fusing_Plain.TabIndex =
      ((int)(resources.GetObject("comboBox_Fusing_Plain.TabIndex")));
    comboBox_Fusing_Plain.Text =
      resources.GetString("comboBox_Fusing_Plain.Text");
    comboBox_Fusing_Plain.Visible =
      ((bool)(resources.GetObject("comboBox_Fusing_Plain.Visible")));
    comboBox_Fusing_Plain.SelectedIndexChanged +=
      new System.EventHandler(this.comboBox_Plain_SelectedIndexChanged);
    //
    //comboBox_Transfer_Plain
    //
    comboBox_Transfer_Plain.AccessibleDescription =
      resources.GetString("comboBox_Transfer_Plain.AccessibleDescription");
    comboBox_Transfer_Plain.AccessibleName =
      resources.GetString("comboBox_Transfer_Plain.AccessibleName");
    comboBox_Transfer_Plain.AccessibleRole =
      ((System.Windows.Forms.AccessibleRole)(System.Windows.Forms.AccessibleRole.ComboBox));
    comboBox_Transfer_Plain.Anchor = ((System.Windows.Forms.AnchorStyles)
      (resources.GetObject("comboBox_Transfer_Plain.Anchor")));
    comboBox_Transfer_Plain.BackgroundImage =
      ((System.Drawing.Image)(resources.GetObject("comboBox_Transfer_Plain.BackgroundImage")));
    comboBox_Transfer_Plain.Dock =
      ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_Transfer_Plain.Dock")));
    comboBox_Transfer_Plain.Enabled =
      ((bool)(resources.GetObject("comboBox_Transfer_Plain.Enabled")));
    comboBox_Transfer_Plain.Font =
      ((System.Drawing.Font)(resources.GetObject("comboBox_Transfer_Plain.Font")));
    comboBox_Transfer_Plain.ImeMode =
      ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_Transfer_Plain.ImeMode")));
    comboBox_Transfer_Plain.IntegralHeight =
      ((bool)(resources.GetObject("comboBox_Transfer_Plain.IntegralHeight")));
    comboBox_Transfer_Plain.ItemHeight =
      ((int)(resources.GetObject("comboBox_Transfer_Plain.ItemHeight")));
    comboBox_Transfer_Plain.Location =
      ((System.Drawing.Point)(resources.GetObject("comboBox_Transfer_Plain.Location")));
    comboBox_Transfer_Plain.MaxDropDownItems =
      ((int)(resources.GetObject("comboBox_Transfer_Plain.MaxDropDownItems")));
    comboBox_Transfer_Plain.MaxLength =
      ((int)(resources.GetObject("comboBox_Transfer_Plain.MaxLength")));
    comboBox_Transfer_Plain.Name = "comboBox_Transfer_Plain";
    comboBox_Transfer_Plain.RightToLeft =
      ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_Transfer_Plain.RightToLeft")));
    comboBox_Transfer_Plain.Size =
      ((System.Drawing.Size)(resources.GetObject("comboBox_Transfer_Plain.Size")));
  }
}
}
