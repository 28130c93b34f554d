using System;
using System.Collections;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Alerts
{
	/// <summary>
	/// Summary description for init Notifications.
	/// </summary>
	public class InitNotifications : IStartupModule, IModifyRunningOptions
    {
        #region Private Memeber Data
		private bool moduleDisposed;
		/// <summary>What is the current clientDeviceList as found and maintained in HPC (HP Client Access Layer)</summary>
		private static EnumerateClientDeviceList deviceEnumList;
		/// <summary>List of Startup modules</summary>
		private Hashtable _modules;
		/// <summary>What is the Master Reference to a state manager instance for InitNotifications</summary>
		private StateManager _masterStateManager;
		/// <summary>Additional flag if initialization is required to be cancelled even before startup.</summary>
		private bool _isStartIfStopped;
        /// <summary>Flag to signify that notifications is running.</summary>
        private static bool _isNotificationsInitialized = false;
        
        #endregion Private Members

        #region Constructor(s)
		/// <summary>
		/// Constructor for Class init Notifications
		/// </summary>	 
		public InitNotifications()
		{
			// Starts as true and is never changed in this class, so StartIfStopped always reports
			// true.
			DebugOutput.WriteLine("InitAlerts:InitNotifications InitNotifications() Constructor >>", DebugOutput.TRACEINIT);
			this.moduleDisposed = false;
			_isStartIfStopped = true;	// Set to true as a Startup module - see initialization().
			DebugOutput.WriteLine("InitAlerts:InitNotifications InitNotifications() Constructor <<", DebugOutput.TRACEINIT);

		}
		#endregion
		#region IStartUp Interface Implementation
		/// <summary>
		/// Initializes the module for InitNotifications.
		/// <seealso cref="Com.HP.App.HPTools.IStartupModule"/>
		/// </summary>
		/// <param name="modules">Reference to the 'loaded' modules; 
		/// this is controlled by the start up module called InitStartup</param>
		public void InitializeModule(Hashtable modules)
		{
			DebugOutput.WriteLine("InitAlerts:InitNotifications InitializeModule >>", DebugOutput.TRACEINIT);
			// No null check, unlike InitAlerts; a null table throws at the first lookup below.
			this._modules = modules;
			// Get the module data
			InitNotifications.deviceEnumList = (EnumerateClientDeviceList)modules["Enumeration"];
			DevicePollingMasterSwitchManager devicePollingMasterSwitchManager = 
				(DevicePollingMasterSwitchManager)modules["MasterPollingSwitch"];
			// Get a reference to the Alerts StateManager
			// ================== Changes for Device Listing on February 22, 2005 =============================
			InitAlerts alertsModule = (InitAlerts)modules["Alerts"];
			// Shares the static StateManager owned by InitAlerts instead of creating a second one.
			this._masterStateManager = alertsModule.GetMasterManager;
			// ================== Changes for Device listing on February 22, 2005 =============================
            _isNotificationsInitialized = true;
			DebugOutput.WriteLine("InitAlerts:InitNotifications InitializeModule <<", DebugOutput.TRACEINIT);
		}

        /// <summary>
        /// Returns whether notifications system has been initialized or not.
        /// </summary>
        public static bool IsNotificationsInitialized
        {
            get { return _isNotificationsInitialized; }
        }
		#endregion IStartUp Interface Implementation	
		#region IUnInitialization Methods
		/// <summary>
		/// Shutdown Method for Class InitNotifications.  Called at application stop or exit.
		/// <seealso cref="Com.HP.App.HPTools.IStartupModule">IStartupModule</seealso>
		/// </summary>
		public void ShutDown()
		{
			DebugOutput.WriteLine("InitAlerts:InitNotifications Shutdown >>", DebugOutput.TRACEINIT);
			// Only records that shutdown happened; nothing is released.
			this.moduleDisposed = true;
			DebugOutput.WriteLine("InitAlerts:InitNotifications Shutdown <<", DebugOutput.TRACEINIT);

		}
		#endregion ShutDown
		#region Public Property Methods
        
        /// <summary>
		/// Modifies options if any that were provided on the command line.
		/// </summary>
		/// <param name="args">convenient array values</param>
		public void ModifyRunningOptions(String[] args)
		{
			DebugOutput.WriteLine("InitAlerts:InitNotifications ModifyRunningOptions >>", DebugOutput.TRACEINIT);

			String notificationsDevAddrString = null;
			String notificationsDeviceStatusString = null;
			String notificationsHostIdString = null;
			// A null array exits before the closing trace line is written.
			if (args == null) { return; }
			IEnumerator argsEnumerator = args.GetEnumerator();
			String arg = null;
			while (argsEnumerator.MoveNext()) {
				arg = (String)argsEnumerator.Current;
				// Only the /notifications form of DevAddr is read here. The value is the text
				// after the first '=', trimmed, and a repeated option keeps the last one.
				if (arg.IndexOf("/notifications:DevAddr=") != -1) {
					notificationsDevAddrString = arg.Substring(arg.IndexOf("=") + 1).Trim();
					DebugOutput.WriteLine("InitAlerts:InitNotifications ModifyRunningOptions :: Device Ref passed in: {0}", DebugOutput.TRACEINIT, notificationsDevAddrString);
				}
				else if (arg.IndexOf("DevMon=") != -1) {
					notificationsDeviceStatusString = arg.Substring(arg.IndexOf("=") + 1).Trim();
					DebugOutput.WriteLine("InitAlerts:InitNotifications ModifyRunningOptions :: DevMon passed in: {0}", DebugOutput.TRACEINIT, notificationsDeviceStatusString);
				}
				else if (arg.IndexOf("DevHostId=") != -1) {
					notificationsHostIdString = arg.Substring(arg.IndexOf("=") + 1).Trim();
					DebugOutput.WriteLine("InitAlerts:InitNotifications ModifyRunningOptions :: DevHostID passed in: {0}", DebugOutput.TRACEINIT, notificationsHostIdString);
				}
			}


			//->SwitchA
			if ((notificationsDevAddrString != null) && (notificationsDevAddrString.Length > 0)) {
				//THIS REQUEST WAS REDIRECTED HERE BECAUSE /notificaitons was provided on the command line.
				//Now that the the specific DevAddr and the specific request are available we need to redirect
				// this request tot he device that was specified.
				// Find the State Device associated with /notifications:DevAddr
				Hashtable deviceCollection = deviceEnumList.DeviceList;
				String foundPortNameInEnumerationList = null;
				StateDevice sdFound = null;
				// Same exact, case-sensitive port-name match as in InitAlerts; it depends on
				// deviceEnumList having been set by InitializeModule.
				foreach( ClientDevice cd in deviceCollection.Values )
				{
					if( cd.PortName.Equals(notificationsDevAddrString) )
					{
						foundPortNameInEnumerationList = cd.PortName;
						break;
					}
				}
				if( foundPortNameInEnumerationList != null )
				{
					sdFound = _masterStateManager.GetStateDevice(foundPortNameInEnumerationList);
				}

				// An unmatched address logs the address and returns without changing any polling.
				if( sdFound == null )
				{
					DebugOutput.WriteLine("InitAlerts:InitNotifications ModifyRunningOptions << :: No Device Found with {0}",
						DebugOutput.TRACEINIT, notificationsDevAddrString);
					return;
				}
				else
				{
					if( notificationsDeviceStatusString != null )
					{
						// Only the exact strings "On" and "Off" act; any other DevMon value leaves
						// polling unchanged.
						if( notificationsDeviceStatusString.Equals("On") ) 
						{
							DebugOutput.WriteLine("InitNotifications ModifyRunningOptions :: Turning ON Polling", DebugOutput.TRACEINIT);
							sdFound.TurnOnScanTo(notificationsDevAddrString, notificationsDeviceStatusString, notificationsHostIdString);
						}else if( notificationsDeviceStatusString.Equals("Off") )
						{
							DebugOutput.WriteLine("InitNotifications ModifyRunningOptions :: Turning OFF Polling", DebugOutput.TRACEINIT);
							sdFound.StopAllScanToPolling();
						}
					}
				}
			}

			DebugOutput.WriteLine("InitNotifications ModifyRunningOptions <<", DebugOutput.TRACEINIT);

		}

		/// <summary>
		/// Provides whether startup module needs initialize method to be called
		/// </summary>
		/// <returns>value indicating whether to continue with initialization process.</returns>
		public bool StartIfStopped
		{
			get
			{
				return _isStartIfStopped;
			}
		}
		/// <summary>
		/// Provides whether the startup module has been shutdown
		/// </summary>
		/// <returns>value indicating whether the module has been shut down</returns>
		public bool ModuleDisposed
		{
			get
			{
				return this.moduleDisposed;
			}
		}
		#endregion Public Property Methods
	}
}
