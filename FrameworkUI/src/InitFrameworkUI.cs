/*
 * Creates and shows the main FrameworkUI form when started as a module, and later steers that same
 * form from new startup arguments. InitializeModule builds the form from the module table.
 * ModuleDisposed, ShutDown and FrameworkUI read or close that form. ModifyRunningOptions can pick
 * a page for a device and then brings the window to the front. It uses _mainForm without a null
 * check, so InitializeModule must run first.
 */
using System;
using Com.HP.App.HPTools;
using System.Runtime.InteropServices;

namespace Com.HP.FrameworkUI
{
	/// <summary>
	/// Summary description for InitFrameworkUI.
	/// </summary>
	public class InitFrameworkUI : IStartupModule, IModifyRunningOptions
	{
		#region Member Variables

		private FrameworkUIForm _mainForm;

		//Declare BringWndToForeground in native code.
        [DllImport("NativeUtils")]
        public static extern bool BringWndToForeground(IntPtr hWnd);
           
		#endregion member variables

		public InitFrameworkUI()
		{
		}

		#region IStartupModule Members

		public void InitializeModule(System.Collections.Hashtable modules)
		{
			_mainForm = new FrameworkUIForm(modules);
			_mainForm.Show();
		}


		public bool ModuleDisposed
		{
			get
			{
				// False until InitializeModule has created the form.
				return _mainForm != null && _mainForm.ModuleDisposed;
			}
		}

		public void ShutDown()
		{
			if (_mainForm != null)
			{
				_mainForm.Close();
			}
		}

		public FrameworkUIForm FrameworkUI
		{
			get
			{
				return _mainForm;
			}
		}

        public void ModifyRunningOptions(String[] args)
        {
            String upperCaseDevice = String.Empty;
            String upperCasePageName = String.Empty;

            foreach (String word in args)
            {
               
                // The match is a case-sensitive substring test. The value is the text after the
                // first '=', so "device=a=b" gives "a". If several arguments match, the last one
                // wins.
                if (word.IndexOf("device=") != -1)
                {
                    String[] temp = word.Split('=');
                    upperCaseDevice = temp[1].Trim();
                }
               
                if (word.IndexOf("pageName=") != -1)
                {
                    String[] temp1 = word.Split('=');
                    upperCasePageName = temp1[1].Trim();
                }
            }

            // Both values are needed to change the selection. If either is missing the selection
            // stays, but the window is still raised.
            if ((upperCasePageName.Equals(String.Empty) == false) && (upperCaseDevice.Equals(String.Empty) == false))
            {
                _mainForm.SetListTreeItemSelected(upperCasePageName, upperCaseDevice);
            }  
          
            //Bring this app to the foreground
            BringWndToForeground(_mainForm.Handle);
        }

		public bool StartIfStopped
		{
			get
			{
				return true;
			}
		}
		#endregion
	}
}
