using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Tree view that can be mirrored to a right-to-left layout.
	/// </summary>
	public class RTLTreeView:System.Windows.Forms.TreeView
	{
		/// <summary>
		/// Extended window style that mirrors the control's layout from right to left.
		/// </summary>
		private const int WS_EX_LAYOUTRTL = 0x00400000;
		private bool _RTL = false;

		[Category("Appearance")]
		[Localizable(true), Browsable(true)]
		[DefaultValue(false)]
		[Description("Change to the right-to-left layout.")]
		public bool Mirrored
		{
			get { return _RTL; }
			set
			{
				if (_RTL!=value)
				{
					_RTL = value;
				}

				// The event is raised even when the value did not change.
				OnRightToLeftChanged(EventArgs.Empty);
			}
		}

		protected override CreateParams CreateParams
		{
			get 
			{ 
				// The style is read only when the window handle is created, so a change to
				// Mirrored shows up only after the handle is recreated.
				CreateParams cp = base.CreateParams;

				if (Mirrored)
				{
					cp.ExStyle |= WS_EX_LAYOUTRTL;
				}
				return cp; 
			}
		}
		private System.ComponentModel.Container components = null;

		public RTLTreeView()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	} // class end

} // namespace end
