/*
 * A Windows Forms base form that can mirror its layout right to left. Mirrored stores a flag that
 * CreateParams reads when the window is created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Summary description for RTLForm.
	/// </summary>
    public class RTLForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 extended window style that mirrors the window's layout.
		/// </summary>
		private const int WS_EX_LAYOUTRTL = 0x00400000; //WS_EX_LAYOUTRTL
		private bool _RTL;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;

		[
		DefaultValue(false),
		Localizable(true),
		Description("Change to the right-to-left layout."),
		Category("Appearance"),
		Browsable(true)
		]
		public bool Mirrored 
		{
			get 
			{ 
				return _RTL; 
			}
			set 
			{
				if (_RTL != value) 
				{
					_RTL = value;
				}
				// Raised on every assignment, even when the value does not change.
				this.OnRightToLeftChanged(EventArgs.Empty);
			}
		}

		protected override CreateParams CreateParams 
		{
			get 
			{
				CreateParams cp = base.CreateParams;
				if (Mirrored) 
				{
					// The OR keeps every style bit the base class set and adds only the mirroring
					// bit.
					cp.ExStyle = cp.ExStyle| WS_EX_LAYOUTRTL;
				} 
				return cp;
			}
		}

		public RTLForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
