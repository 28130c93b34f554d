/*
 * Defines a fixed, topmost, centred supplies ordering dialog that is built in two stages. The
 * designer method creates two labels, print components, and a dataset holding one table of five
 * captioned columns. The device constructor then stores the device, loads a culture-specific
 * string factory, and opens a separate supplies ordering web form alongside this dialog. Disposal
 * releases the component container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using System.Collections.Generic;
using Com.HP.App.AppConstants;
using System.Globalization;


namespace Com.HP.App.Alerts
{
	// Summary description for SuppliesOrderingControl.
	public class SuppliesOrderingControl : System.Windows.Forms.Form
	{

		#region Private Data Structures

		/// <summary>
		/// Set only by the device constructor, so it stays null when the parameterless constructor
		/// is used on its own.
		/// </summary>
		private Com.HP.App.HPToolkit.HPDevice.ClientDevice _currentDevice;
		private Com.HP.App.HPToolkit.StringFactory  _resourceMgr;
		private System.Windows.Forms.Label lblReceiveDescription;
		private System.Windows.Forms.PrintDialog printDialog;
		private TMGDevelopment.Windows.Forms.PrintForm printForm;
		private System.Drawing.Printing.PrintDocument printDocument;
		/// <summary>
		/// Its locale is fixed to en-US in the designer, so sorting and filtering in its table
		/// follow en-US rules rather than the UI culture.
		/// </summary>
		private System.Data.DataSet SuppliesOrderingData;
		private System.Data.DataTable suppliesOrderingTable;
		private System.Data.DataColumn SupplyName;
		private System.Data.DataColumn Status;
		private System.Data.DataColumn PagesRemaining;
		private System.Data.DataColumn PartNumber;
		private System.Data.DataColumn Quantity;
		private System.Windows.Forms.Label lblSuppliesOrderingDescriptionNote;

		#endregion

		#region Implementation

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Constructors

		public SuppliesOrderingControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// Chains to the parameterless constructor so the designer-built controls exist before the
		/// device and strings are set.
		/// </summary>
		public SuppliesOrderingControl(Com.HP.App.HPToolkit.HPDevice.ClientDevice currentDevice, string sfsBaseURLPath) : this()
		{
			_currentDevice = currentDevice;
			// Strings are looked up for the current UI culture's name, for example "fr-FR".
			_resourceMgr = new StringFactory(IHWEPConstants_Fields.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name);

			// This runs after _currentDevice is assigned, so the web form receives the stored
			// device.
			SuppliesOrderingWebForm objSuppliesOrderingWebForm = new SuppliesOrderingWebForm(_currentDevice, sfsBaseURLPath);
			// Show is modeless and returns at once. The web form gets no owner, so closing or
			// disposing this dialog leaves it open.
			objSuppliesOrderingWebForm.Show();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				// The container owns printForm, which was created with it, so this call also
				// releases printForm.
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			// Called on both paths so the Form base class releases its own handle and child
			// controls.
			base.Dispose( disposing );
		}

		#endregion Implementation

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuppliesOrderingData = new System.Data.DataSet();
			this.suppliesOrderingTable = new System.Data.DataTable();
			this.SupplyName = new System.Data.DataColumn();
			this.Status = new System.Data.DataColumn();
			this.PagesRemaining = new System.Data.DataColumn();
			this.PartNumber = new System.Data.DataColumn();
			this.Quantity = new System.Data.DataColumn();
			this.lblSuppliesOrderingDescriptionNote = new System.Windows.Forms.Label();
			this.lblReceiveDescription = new System.Windows.Forms.Label();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printForm = new TMGDevelopment.Windows.Forms.PrintForm(this.components);
			((System.ComponentModel.ISupportInitialize)(this.SuppliesOrderingData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.suppliesOrderingTable)).BeginInit();
			// 
			// SuppliesOrderingData
			// 
			this.SuppliesOrderingData.DataSetName = "SuppliesOrderingDataSet";
			this.SuppliesOrderingData.Locale = new System.Globalization.CultureInfo("en-US");
			this.SuppliesOrderingData.Tables.AddRange(new System.Data.DataTable[] {
																					  this.suppliesOrderingTable});
			// 
			// suppliesOrderingTable
			// 
			this.suppliesOrderingTable.Columns.AddRange(new System.Data.DataColumn[] {
																						 this.SupplyName,
																						 this.Status,
																						 this.PagesRemaining,
																						 this.PartNumber,
																						 this.Quantity});
			this.suppliesOrderingTable.MinimumCapacity = 25;
			this.suppliesOrderingTable.TableName = "suppliesOrderingTable";
			// 
			// SupplyName
			// 
			this.SupplyName.Caption = "Supply Name";
			this.SupplyName.ColumnName = "SupplyName";
			// 
			// Status
			// 
			this.Status.Caption = "Estimated Status";
			this.Status.ColumnName = "Status";
			// 
			// PagesRemaining
			// 
			this.PagesRemaining.Caption = "Pages Remaining";
			this.PagesRemaining.ColumnName = "PagesRemaining";
			// 
			// PartNumber
			// 
			this.PartNumber.Caption = "HP Part Number";
			this.PartNumber.ColumnName = "PartNumber";
			// 
			// Quantity
			// 
			this.Quantity.Caption = "Quantity";
			this.Quantity.ColumnName = "Quantity";
			// 
			// lblSuppliesOrderingDescriptionNote
			// 

			this.lblSuppliesOrderingDescriptionNote.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			this.lblSuppliesOrderingDescriptionNote.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSuppliesOrderingDescriptionNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSuppliesOrderingDescriptionNote.Location = new System.Drawing.Point(18, 48);
			this.lblSuppliesOrderingDescriptionNote.Name = "lblSuppliesOrderingDescriptionNote";
			this.lblSuppliesOrderingDescriptionNote.Size = new System.Drawing.Size(529, 38);
			this.lblSuppliesOrderingDescriptionNote.TabIndex = 2;


			// 
			// lblReceiveDescription
			// 

			this.lblReceiveDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			this.lblReceiveDescription.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblReceiveDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblReceiveDescription.Location = new System.Drawing.Point(18, 13);
			this.lblReceiveDescription.Name = "lblReceiveDescription";
			this.lblReceiveDescription.Size = new System.Drawing.Size(529, 32);
			this.lblReceiveDescription.TabIndex = 1;
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// SuppliesOrderingControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Red;
			this.Controls.Add(this.lblSuppliesOrderingDescriptionNote);
			this.Controls.Add(this.lblReceiveDescription);
			this.ClientSize = new System.Drawing.Size(560, 558);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SuppliesOrderingControl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.SuppliesOrderingData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.suppliesOrderingTable)).EndInit();
		}

		#endregion
	}
}
