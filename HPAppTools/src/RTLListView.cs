using System;
using System.Windows.Forms;
using System.ComponentModel;
using Com.HP.App.AppConstants;

namespace Com.HP.App.HPAppTools
{
	public class RTLListView : ListView
	{
		private bool _RTL = false;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Extended window style that mirrors the layout of the whole control.
		/// </summary>
		private const int WS_EX_LAYOUTRTL = 0x400000;

		[Category("Appearance")]
		[Browsable(true)]
		[Description("Change to the right-to-left layout.")]
		[DefaultValue(false)]
		[Localizable(true)]


		public bool Mirrored
		{
			get { return _RTL; }
			set
			{
				if (_RTL != value)
				{
					_RTL = value;
				}
				// Raised on every set, even when the value did not change.
				OnRightToLeftChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Windows Forms reads this when the handle is created, so Mirrored affects only a handle
		/// created after it is set.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (Mirrored)
				{
					cp.ExStyle |= WS_EX_LAYOUTRTL;
				}

				return cp;
			}
		}		

		public RTLListView()
			: base()
		{
			InitializeComponent();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// If Clear throws, base.OnHandleDestroyed is not reached and the exception is only
			// logged.
			try
			{
				Clear();
				//NOTE:  This ListView's Items are from the IconBar and are SharedIcon objects
				//and we are not Disposing them on the the ListView's Clean()/Clear() methods,
				//since they should only be Disposed at the end on the application when the IconBar is created.

				//--------------------
				base.OnHandleDestroyed(e);
			}
			catch (Exception ex)
			{
				ErrorLog.WriteEvent(IAssembly_Errors.HPAppTools_ErrorVer, IHPAppTools_ErrorConstants.ListView_Error
									, "Caught ListView OnHandleDestroyed exception and swallowed: " + ex.Message
									+ ",\r\n\r\nStack trace:\r\n" + ex.StackTrace
									);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
