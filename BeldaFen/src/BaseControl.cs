using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.HP.App.HPToolkit.HPDevice;

namespace BeldaFen
{
	/// <summary>
	/// BaseControl is a user control that provides a white, scrollable main panel
	/// for a device feature.
	/// </summary>
	public class BaseControl : UserControl
	{
		/// <summary>
		/// Stays null when the control is created through the parameterless constructor.
		/// </summary>
		private ClientDevice _theDevice;
		private System.Windows.Forms.Panel mainPanel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
		public BaseControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the main panel is built before the device is
		/// stored.
		/// </summary>
		public BaseControl( ClientDevice device ) : this()
		{
			_theDevice = device;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never creates this container, so it can be null here.
				if(components != null)
				    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.BackColor = System.Drawing.Color.White;
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(568, 592);
			this.mainPanel.TabIndex = 0;
			// 
			// BaseControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.Controls.Add(this.mainPanel);
			this.Name = "BaseControl";
			this.Size = new System.Drawing.Size(568, 592);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
