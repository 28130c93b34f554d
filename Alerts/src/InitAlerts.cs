using System;
using System.Collections;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPAppTools;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Summary description for InitAlerts.
    /// </summary>
    public class InitAlerts : IStartupModule, IModifyRunningOptions
    {
        #region Private Data
        private bool moduleDisposed;
        /// <summary>
        /// What is the Master Reference to a state manager instance for InitAlerts
        /// </summary>
        private static StateManager _masterStateManager;

        /// <summary>
        /// What is the current clientDeviceList as found and maintained in HPC (HP Client Access Layer)
        /// </summary>
        private static EnumerateClientDeviceList _deviceEnumList;

        /// <summary>
        /// List of Startup modules
        /// </summary>
        private Hashtable _modules;

        /// <summary>
        /// Flag to signify that alerts system had been initialized
        /// </summary>
        private static bool _isAlertsInitialized = false;

        /// <summary>
        /// Flag to signify that InitAlerts has started alerts system.
        /// </summary>
        private bool _isStartIfStopped;

        /// <summary>
        /// FUS manager
        /// </summary>
        private FUSManager _fusManager;
        /// <summary>
        /// Instance of CarePack class to Gets CarePack Status of Target Device
        /// </summary>
        private TMCarePack _carePack;
        #endregion Private Data

        #region Constructor(s)
        /// <summary>
        /// Constructor for Class InitAlerts
        /// </summary>	 
        public InitAlerts()
        {
            DebugOutput.WriteLine("InitAlerts:InitAlerts Constructor >>", DebugOutput.TRACEINIT);
            this.moduleDisposed = false;
            // Starts as true and is never changed in this class, so StartIfStopped always reports
            // true.
            _isStartIfStopped = true;	// Set to true as a Startup module - see initialization().
            DebugOutput.WriteLine("InitAlerts:InitAlerts Constructor <<", DebugOutput.TRACEINIT);

        }
        #endregion
        #region IStartUp Interface Implementation
        /// <summary>
        /// Initializes the module for InitAlerts.
        /// </summary>
        /// <param name="modules">Reference to the 'loaded' modules; 
        /// this is controlled by the start up module called InitStartup</param>
        public void InitializeModule(Hashtable modules)
        {
            DebugOutput.WriteLine("InitAlerts:InitializeModule >>", DebugOutput.TRACEINIT);
            // With no module table, the alerts system is left uninitialized and every shared
            // static is cleared. Later callers of AlertsModule or GetMasterManager then receive
            // null.
            if (modules == null)
            {
                _modules = null;
                _masterStateManager = null;
                _deviceEnumList = null;
                _fusManager = null;
                _masterStateManager = null;
                _isAlertsInitialized = false;
                DebugOutput.WriteLine("InitAlerts:InitializeModule :: Startup Modules where NULL. Failed to initalize Alert System.", DebugOutput.TRACEINIT);
            }
            else
            {
                _modules = modules;
                // Each module is looked up by a fixed key. A missing key yields null, and a module
                // of the wrong type makes the cast throw.
                _deviceEnumList = (EnumerateClientDeviceList)modules["Enumeration"];
                DevicePollingMasterSwitchManager devicePollingMasterSwitchManager = (DevicePollingMasterSwitchManager)modules["MasterPollingSwitch"];
                _fusManager = (FUSManager)modules["FUS"];                
                _carePack = (TMCarePack)modules["TMCarePack"];

                // The StateManager is static, so every InitAlerts instance, and InitNotifications
                // through GetMasterManager, share the one created by the last call here.
                _masterStateManager = new StateManager(_deviceEnumList, devicePollingMasterSwitchManager, _fusManager, _carePack);
                // Set only after the StateManager exists, so a true flag means AlertsModule is
                // non-null.
                _isAlertsInitialized = true;
            }
	
            DebugOutput.WriteLine("InitAlerts:InitializeModule <<", DebugOutput.TRACEINIT);
        }

        #endregion
        #region Public Properties		

        /// <summary>
        /// Property method to allow access to the instance of the StateManager class
        /// </summary>
        internal static StateManager AlertsModule
        {
            get
            {
                return _masterStateManager;
            }
        }

        /// <summary>
        /// Property method to allow access to the instance of the StateManager class
        /// </summary>
        public StateManager GetMasterManager
        {
            get
            {
                return _masterStateManager;
            }
        }

        /// <summary>
        /// Returns whether alert system had been initialized or not.
        /// </summary>
        public static bool IsAlertsInitialized
        {
            get { return _isAlertsInitialized; }
        }

        #endregion
        #region IUnInitialization Methods
        /// <summary>
        /// Used to shutdown InitAlerts at application stop or exit.
        /// </summary>
        public void ShutDown()
        {
            DebugOutput.WriteLine("InitAlerts:Shutdown >>", DebugOutput.TRACEINIT);

            // The state manager stops watching print jobs and is disposed with its tray icon; the
            // modules are not released here.
            if (_masterStateManager != null) { _masterStateManager.ShutDown(); _masterStateManager.Dispose(); }
            this.moduleDisposed = true;

            DebugOutput.WriteLine("InitAlerts:Shutdown <<", DebugOutput.TRACEINIT);
        }

        #endregion	
        #region Public Property Methods
        /// <summary>
        /// Modifies options if any that were provided on the command line.
        /// </summary>
        /// <param name="args">convenient array values</param>
        public void ModifyRunningOptions(string[] args)
        {
            DebugOutput.WriteLine("InitAlerts:ModifyRunningOptions >>", DebugOutput.TRACEINIT);

            String alertsDevAddrString = null;
            String alertsStatusString = null;
            String notificationsDeviceStatusString = null;
            String notificationsHostIdString = null;
            // A null array exits before the closing trace line is written, unlike the other exit
            // paths.
            if (args == null) { return; }
            IEnumerator argsEnumerator = args.GetEnumerator();
            String arg = null;
            while (argsEnumerator.MoveNext()) {
                arg = (String)argsEnumerator.Current;
                // Matching uses IndexOf, so an option may appear anywhere in the argument, and the
                // first matching branch wins. The value is everything after the first '=' in the
                // argument, trimmed.
                if (arg.IndexOf("/alerts:DevAddr=") != -1) {
                    alertsDevAddrString = arg.Substring(arg.IndexOf("=") + 1).Trim();
                }
                else if (arg.IndexOf("AlertsOnOff=") != -1) {
                    alertsStatusString = arg.Substring(arg.IndexOf("=") + 1).Trim();
                }
                else if (arg.IndexOf("/notifications:DevAddr=") != -1) {
                    DebugOutput.WriteLine("InitAlerts ModifyRunningOptions :: Temporary re-entrant portion of Notifications code!", DebugOutput.TRACEINIT);
                    alertsDevAddrString = arg.Substring(arg.IndexOf("=") + 1).Trim();
                }
                else if (arg.IndexOf("DevMon=") != -1) {
                    DebugOutput.WriteLine("InitAlerts ModifyRunningOptions :: Temporary re-entrant portion of Notifications code!", DebugOutput.TRACEINIT);
                    notificationsDeviceStatusString = arg.Substring(arg.IndexOf("=") + 1).Trim();
                }
                else if (arg.IndexOf("DevHostId=") != -1) {
                    DebugOutput.WriteLine("InitAlerts ModifyRunningOptions :: Temporary re-entrant portion of Notifications code!", DebugOutput.TRACEINIT);
                    notificationsHostIdString = arg.Substring(arg.IndexOf("=") + 1).Trim();
                }
            }

            //->SwitchB
            if ((alertsDevAddrString != null) && (alertsDevAddrString.Length > 0)) {
                //The 'args' array passed in from the user contained /alerts:DevAddr= or /notifications:DevAddr=
                //-------------------------------------------------------------------------------------
                //The text AlertsOnOff=xxx indicates that the user wants to turn alerts 'off'/'on'.
                //The text DevMon=xxx indicates that the user wants to turn scan-to polling 'off'/'on'.
                //Now that the the specific DevAddr and the specific request are available we need to redirect
                // this request to the device that was specified.
                // Find the State Device associated with the DevAddr
                Hashtable deviceCollection = _deviceEnumList.DeviceList;
                String foundPortNameInEnumerationList = null;
                StateDevice sdFound = null;
                // The address must match a device's port name exactly, including case. This relies
                // on InitializeModule having set _deviceEnumList; otherwise the lookup here
                // throws.
                foreach( ClientDevice cd in deviceCollection.Values )
                {
                    if( cd.PortName.Equals(alertsDevAddrString) )
                    {
                        foundPortNameInEnumerationList = cd.PortName;
                        break;
                    }
                }
                if( foundPortNameInEnumerationList != null )
                {
                    sdFound = _masterStateManager.GetStateDevice(foundPortNameInEnumerationList);
                }

                // An unknown address, or a device the state manager does not track, ends
                // processing silently with no change to any setting.
                if( sdFound == null )
                {
                    DebugOutput.WriteLine("InitAlerts:ModifyRunningOptions <<", DebugOutput.TRACEINIT);
                    return;
                }
                else
                {
                    if( alertsStatusString != null )
                    {
                        // Only the exact values "Off" and "On" (case-sensitive) take effect; any
                        // other value is ignored.
                        if( alertsStatusString.Equals("Off") ) 
                        {
                            _masterStateManager.UpdateAlertsSettingsForADevice(sdFound.DevPort,
                                false,      // FIJI bundleOn,
                                false,
                                false,      // sureSupplyOn,
                                false,			
                                false,      // PrinterAlertsOn,
                                false,      // MonoPageOn,
                                false,      // ColorPageOn,
                                false);
                        }else if( alertsStatusString.Equals("On") )
                        {
                            // "On" enables every listed flag except the fourth and eighth
                            // arguments, which stay false in both branches.
                            _masterStateManager.UpdateAlertsSettingsForADevice(sdFound.DevPort,
                                true,       // FIJI bundleOn,
                                true,
                                true,       // sureSupplyOn,
                                false,
                                true,       // PrinterAlertsOn,
                                true,       // MonoPageOn,
                                true,       // ColorPageOn,
                                false);
                        }
                    }
                    // The scan-to change is applied on its own, after any alerts change, so one
                    // command line can set both.
                    if( notificationsDeviceStatusString != null )
                    {
                        if( notificationsDeviceStatusString.Equals("On") ) 
                        {
                            DebugOutput.WriteLine("InitAlerts:ModifyRunningOptions :: Temporary re-entrant portion of Notifications code!  Turning ON Polling", DebugOutput.TRACEINIT);
                            // The host id may be null if DevHostId was not given; it is passed on
                            // as is.
                            sdFound.TurnOnScanTo(alertsDevAddrString, notificationsDeviceStatusString, notificationsHostIdString);
                        }else if( notificationsDeviceStatusString.Equals("Off") )
                        {
                            DebugOutput.WriteLine("InitAlerts:ModifyRunningOptions :: Temporary re-entrant portion of Notifications code!  Turning OFF Polling", DebugOutput.TRACEINIT);
                            sdFound.StopAllScanToPolling();
                        }
                    }
                }
            }

            DebugOutput.WriteLine("InitAlerts:ModifyRunningOptions <<", DebugOutput.TRACEINIT);

        }

        /// <summary>
        /// Provides whether module has progressed past InitializationModule method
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
        /// Provides whether the module has been shutdown
        /// </summary>
        /// <returns>value indicating whether the module has been shut down</returns>
        public bool ModuleDisposed
        {
            get
            {
                return this.moduleDisposed;
            }
        }
        #endregion
    }
}
