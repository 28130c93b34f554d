/*
 * A fixed-size dialog shows a localized title, a description that names the device's model, and a
 * close button. The caller sets Device before the form is shown. On Load the form takes its
 * strings from the device's view processor, fills in each text, and then grows or shrinks its own
 * height to fit the wrapped description. Clicking the logo opens a web page with the system
 * handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;

namespace Com.HP.App.HPAppTools
{
	public class ViewPrivacyDataPopup : System.Windows.Forms.Form 
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlBottomSpacer;
		private OOVButton btnCancel;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblHPLogo;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlContent;

		/// <summary>
		/// Written only by the Device setter and read only by the Load handler.
		/// </summary>
		private ClientDevice _device;

		/// <summary>
		/// Disposes the components container. The designer-built controls sit in Controls, and the
		/// base class disposes them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPrivacyDataPopup));
			this.pnlBottomSpacer = new System.Windows.Forms.Panel();
			this.btnCancel = new OOVButton();
			this.lblDescription = new System.Windows.Forms.Label();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblHPLogo = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.pnlBottomSpacer.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottomSpacer
			// 
			this.pnlBottomSpacer.BackColor = System.Drawing.Color.White;
			this.pnlBottomSpacer.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.pnlBottomSpacer, "pnlBottomSpacer");
			this.pnlBottomSpacer.Name = "pnlBottomSpacer";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblTitle);
			this.pnlTop.Controls.Add(this.lblHPLogo);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.Name = "pnlTop";
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(95)), ((System.Byte)(153)));
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			// 
			// lblHPLogo
			// 
			this.lblHPLogo.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.lblHPLogo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(95)), ((System.Byte)(153)));
			this.lblHPLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lblHPLogo, "lblHPLogo");
			this.lblHPLogo.ForeColor = System.Drawing.Color.White;
			this.lblHPLogo.Name = "lblHPLogo";
			this.lblHPLogo.Click += new System.EventHandler(this.lblHPLogo_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.pnlContent);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// pnlContent
			// 
			this.pnlContent.BackColor = System.Drawing.Color.White;
			this.pnlContent.Controls.Add(this.lblDescription);
			this.pnlContent.Controls.Add(this.pnlBottomSpacer);
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Name = "pnlContent";
			// 
			// ViewPrivacyDataPopup
			// 
			this.AcceptButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewPrivacyDataPopup";
			this.Load += new System.EventHandler(this.HPCarePackPopup_Load);
			this.pnlBottomSpacer.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion ("Windows Control Designer generated code")


		/// <summary>
		/// Builds the controls only. Their texts stay as the resources set them until Load replaces
		/// them.
		/// </summary>
		public ViewPrivacyDataPopup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set this before the form loads, because the Load handler dereferences the device without
		/// a null check.
		/// </summary>
		public ClientDevice Device
		{
			set
			{
				_device = value;
			}
		}


		#region Event Handlers
		private void lblHPLogo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// A failed launch is caught and written to the console, so the dialog stays open.
				Process.Start("xdg-open", "http://www.vendor.example");
			}
			catch(Exception ex) 
			{
				Console.WriteLine("-> HPCarePackPopup: problem launching HP web site: {0}", ex.Message);
			}
		}

		private void HPCarePackPopup_Load(object sender, System.EventArgs e)
		{
			// The device must hold a ViewProcessor under this key, or the cast fails.
			ViewProcessor viewProcessor = (ViewProcessor) _device["ViewProcessor"];
			StringFactory strf = viewProcessor.StringFactory;

			// Set up localized strings
			this.Text           = strf.GetString("res_toolbox_title");
			lblTitle.Text       = strf.GetString("res_view_data_title");
			string model = _device.ModelName;
			// The description resource takes the model name as its {0} placeholder.
			string description = string.Format(strf.GetString("res_view_data_description"), model);
			lblDescription.Text = description;
			btnCancel.Text      = strf.GetString("res_close_button");

			// Give the form accessibility
			btnCancel.AccessibleName   = strf.GetString("res_508_close_button");

			// Adjust window size to hold content
			this.AdjustUISize();
		}

		private void AdjustUISize()
		{
			// This Graphics is used only for measuring. The finally block disposes it even if
			// measuring throws.
			Graphics g = this.CreateGraphics();
			try
			{
				// Adjust the description size
				Size descSize = this.lblDescription.Size;

				// Measure at the label's current width so the text wraps there. Height is capped
				// at 600.
				SizeF maxSize = new SizeF(descSize.Width,600);
				SizeF estSize = g.MeasureString(this.lblDescription.Text,this.lblDescription.Font, maxSize);

				char[] delimiter = new char[]{'\n'};
				// Only explicit '\n' breaks are counted here. Lines that wrap by width are already
				// part of estSize.
				string[] lines = this.lblDescription.Text.Split(delimiter);
				float realHeight;
				if(lines.Length > 1)
				{
					// Add one font height, plus one pixel for each line break. For example, 3
					// lines with font height 13 add 13 + 2.
					realHeight = estSize.Height + (this.Font.Height + (lines.Length-1));
				}
				else
				{
					realHeight = estSize.Height + this.Font.Height;
				}
				// This can be negative, which shrinks the form. For example, realHeight 120, label
				// 80 and font 13 give 40 + 27 = 67, so the form grows by 77.
				int estHeightGrow = (int) realHeight - this.lblDescription.Size.Height + (2*this.Font.Height+1);

				// Adjust the form size
				this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + estHeightGrow+10);
			}
			finally
			{
				g.Dispose();
			}
		}
	
		/// <summary>
		/// Enter and Escape also reach this button, because it is both the AcceptButton and the
		/// CancelButton.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
