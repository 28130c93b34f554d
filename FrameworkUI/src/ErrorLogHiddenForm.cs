/*
 * Builds a window for one device that shows its error log only when the ViewProcessor's value list
 * holds a true "DisplayHiddenErrorLogPage" flag. The constructor sets the title from a localized
 * string plus the device's friendly name, then picks one of two layouts. If the flag is true, the
 * placeholder note is swapped for an ErrorLogControl that fills the main panel. Otherwise the note
 * shows a localized message and both buttons are disabled. The Print and Refresh handlers act only
 * when that control exists and implements IPrintablePage or IRefreshable; otherwise a click does
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Com.HP.App.HPAppTools;
using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.HPXML;
using BeldaFen;





namespace Com.HP.FrameworkUI
{
	/// <summary>
	/// This form class is a container form for the existing ErrorLogControl,
	/// with extra strings and functionality that has been added, in accordance
	/// with the standalone UI requirements for the Toolbox.
	/// </summary>
	public class ErrorLogHiddenForm : System.Windows.Forms.Form
	{

        #region Constructors and Destructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ErrorLogHiddenForm(ClientDevice device)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The direct cast throws if the device's "ViewProcessor" entry is not a ViewProcessor,
            // so construction fails rather than showing a half-built form.
            ViewProcessor vp = (ViewProcessor)device["ViewProcessor"];

			StringFactory sf = vp.StringFactory;

			// Set the title:
			this.Text = sf.GetString("res_Error_Log") + " - " +
				device.FriendlyName;
			
			
			// Set up the ErrorLogControl when the hidden error log page is enabled: 
			if (vp.ValueList.Contains("DisplayHiddenErrorLogPage") &&
                (bool)vp.ValueList["DisplayHiddenErrorLogPage"]) 			{

				// The note is removed before the log control is added, so only the docked control
				// occupies the padded main panel.
				pnlMain.Controls.Remove(this.textBox_note);
				_ErrorLog = new ErrorLogControl(device);
				_ErrorLog.Dock = DockStyle.Fill;
				_ErrorLog.Show();
				pnlMain.Controls.Add(_ErrorLog);
				// Selecting the panel puts initial focus in the log area.
				this.pnlMain.Select();
			}
			else 
			{
				// Replaces the designer's hard-coded English note with the localized one.
				this.textBox_note.Text = sf.GetString("res_Error_Log_note");
				// A zero-length selection at the start keeps the read-out note from appearing
				// highlighted.
				this.textBox_note.SelectionStart = 0;
				this.textBox_note.SelectionLength = 0;
				this.btnPrint.Enabled = false;
				btnRefresh.Enabled = false;
				// Focus goes to the top panel because both of its buttons are now disabled.
				this.pnlTop.Focus();
			}

		} // END constructor
		//*******************************************************\\

		#endregion


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			// The finally block makes sure base.Dispose runs even if disposing the components
			// throws.
			try 
			{
				// When disposing is false, the managed components are not touched.
				if(disposing)
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}

			}
			finally
			{
				base.Dispose( disposing );
			}


		} // END Dispose method
		//*********************************************\\
		#endregion






		#region InitializeComponent method
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorLogHiddenForm));

			this.pnlMain = new System.Windows.Forms.Panel();
			this.textBox_note = new System.Windows.Forms.TextBox();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.btnRefresh = new OOVGrayBGButton();
			this.btnPrint = new OOVGrayBGButton();
			this.pnlMain.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.AutoScroll = true;
			this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox_note});
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 40);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.pnlMain.Size = new System.Drawing.Size(776, 566);
			this.pnlMain.TabIndex = 0;
			// 
			// textBox_note
			// 
			this.textBox_note.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.textBox_note.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_note.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_note.Location = new System.Drawing.Point(16, 40);
			this.textBox_note.Multiline = true;
			this.textBox_note.Name = "textBox_note";
			this.textBox_note.Size = new System.Drawing.Size(672, 153);
			this.textBox_note.TabIndex = 1;
			this.textBox_note.Text = "The \"Hidden\" Error Log dialog is not active for this product.";
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {this.btnRefresh, this.btnPrint});
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(776, 40);
			this.pnlTop.TabIndex = 1;
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.White;
			this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRefresh.ForeColor = System.Drawing.Color.White;
			this.btnRefresh.Location = new System.Drawing.Point(112, 8);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(86, 21);
			this.btnRefresh.TabIndex = 1;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.White;
			this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPrint.ForeColor = System.Drawing.Color.White;
			this.btnPrint.Location = new System.Drawing.Point(16, 8);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(86, 21);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// ErrorLogHiddenForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(776, 606);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.pnlMain, this.pnlTop});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ErrorLogHiddenForm";
			this.Text = "Extended Print Modes";
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		} // END InitializeComponent method
		//*************************************************\\

		#endregion


		#region EVENT HANDLERS
		// Start of EVENT HANDLERS:
		//*********************************\\
		//****  PRIVATE EVENT HANDLERS ****\\
		//*********************************\\

		//=====================================================
		//  ButtonClick Action
		//=====================================================
		/// <summary>
		/// This method is the button click event handler for the "Print" button.
		/// </summary>
		private void btnPrint_Click(System.Object sender, System.EventArgs e)
		{
			
			// The "as" cast yields null both when no log control was created and when the control
			// lacks the interface.
			IPrintablePage printablePage = _ErrorLog as IPrintablePage;
			
            if (printablePage != null)
                printablePage.PrintPage();
		}
        //*************************************************\\

		//=====================================================
		//  ButtonClick Action Refresh
		//=====================================================
		/// <summary>
		/// This method is the button click event handler for the "Refresh" button.
		/// </summary>
		private void btnRefresh_Click(System.Object sender, System.EventArgs e)
		{

			// This is null in the disabled layout, where the button is also disabled.
			if (_ErrorLog != null) 
			{				
                IRefreshable refreshable = _ErrorLog as IRefreshable;
                if (refreshable != null)
                    refreshable.RefreshSettings();

				// Repaints the button, then returns keyboard focus to the log control.
				btnRefresh.Refresh();
				_ErrorLog.Select();
			}
            
		} // END event handler
        //**************************************************\\

		#endregion
        // END of EVENT HANDLERS





        #region Private attributes

		// Start of MODULE LEVEL DECLARATIONS:
        // ************************************\\
        // ***********  ATTRIBUTES ************\\
        // ************************************\\
		private System.ComponentModel.IContainer components;

		 /// <summary>
		 /// Set only in the constructor, and only when the hidden-log flag is true; stays null
		 /// otherwise.
		 /// </summary>
		 ErrorLogControl _ErrorLog;

		
        /// <summary>
        /// Created by InitializeComponent, which must run before the constructor touches any of
        /// these.
        /// </summary>
        System.Windows.Forms.Panel pnlMain;
		System.Windows.Forms.Panel pnlTop;
		OOVGrayBGButton btnPrint;
		OOVGrayBGButton btnRefresh;
		System.Windows.Forms.TextBox textBox_note;
        
        // ************************************\\
        // ********  END ATTRIBUTES  **********\\
        // ************************************\\

		#endregion


    } // END ErrorLogHiddenForm
    //**********************************************\\
}// END namespace Com.HP.FrameworkUI
