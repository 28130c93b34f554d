/*
 * Keeps a StateDevice for each client device whose model name contains "ledm", keyed by port, and
 * decides when each one polls, shows alerts and listens for print-job and service events. Devices
 * come in through InitialDeviceProcessing at construction, enumeration-add events and connect
 * events, all funnelled into InitializeALEDMXMLDevice. They are paused or stopped by disconnect,
 * enumeration-remove, master-switch and FUS callbacks through SuspendAllDevicePolling and
 * TurnOffAllDevicePolling. Shared state is _printerList, a table of disconnected ports, a table of
 * already-seen print-job ids and _alertingDeviceCount, whose 0-to-1 and 1-to-0 transitions create
 * and tear down the WMI print-job monitor. Callbacks from other threads are re-posted to the
 * form's thread with BeginInvoke and EndInvoke, which is why the class is a Form with a forced
 * window handle. Snoozed alerts are restored from persistence at start and written back through
 * StoreSnoozedAlerts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Windows.Forms;

using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

using HPServiceCommunicator;

namespace Com.HP.App.Alerts
{
	/// <summary>
	/// Summary description for StateManager.
	/// </summary>
	public class StateManager 
		: System.Windows.Forms.Form, IMasterSwitch, IFUSEvents
	{
		#region Variables

		// Delegates
		private delegate void CallChangeEnumList(string devicePortName);
		/// <summary>
		/// These signatures exist only to wrap handlers for BeginInvoke when a callback arrives off
		/// the form's thread; CallDeviceConnected serves both DeviceConnected and
		/// DeviceDisconnected, and SECC carries the bool return of ServiceEventingCallback.
		/// </summary>
		private delegate void CallDeviceConnected(Object sender, EventArgs e);
		private delegate void CallMasterSwitchCallBack(object sender, DevicePollingEventArgs e);
		private delegate void CallOnPrintJobChange(Object sender, ManagementObject printJob);
        private delegate bool SECC(EventingPacket.SubPacket packet);
		/// <summary>
		/// Port name to StateDevice for every device set up so far; print-job, service and
		/// master-switch callbacks all resolve their device through this table, and several methods
		/// lock its SyncRoot while reading or changing it.
		/// </summary>
		private Hashtable _printerList;
		private EnumerateClientDeviceList _deviceList;
		/// <summary>
		/// InitializeALEDMXMLDevice, the turn-on branch of UpdateAlertsSettingsForADevice and
		/// ResumeAllDevicePolling raise this count, while the turn-off branch,
		/// SuspendAllDevicePolling and TurnOffAllDevicePolling lower it, each refusing to go below
		/// zero.
		/// </summary>
		private int _alertingDeviceCount;
		private bool _isNotificationSystemOn;
		/// <summary>
		/// Tracks whether _printJobMonitor has been created and started; it is tested together with
		/// the alerting count so RegisterForPrinterEvent and UnRegisterForPrinterEvent run once per
		/// transition of the count.
		/// </summary>
		private bool _isRegisteredwithPrintMonitor;
		/// <summary>
		/// Set by any successful service subscription and cleared by RemoveServiceEventSubscription
		/// once _ledmDevicesRegisteredForEvents reaches zero or below.
		/// </summary>
		private bool _eventingRegistered;
		/// <summary>
		/// Number of devices with a live service subscription; raised only on a successful
		/// SubscribeToServiceEvents and lowered only when the service confirms a removal.
		/// </summary>
		private int _ledmDevicesRegisteredForEvents;
		/// <summary>
		/// Master-switch manager that this object registers with per port; its callbacks arrive in
		/// MasterSwitchCallBack.
		/// </summary>
		private DevicePollingMasterSwitchManager _dpmsm;
		private TMCarePack _carePack;
		private PrintJobMonitor _printJobMonitor;
		/// <summary>
		/// Job id (uint) to printer name for print jobs already handled, so repeated WMI events for
		/// one job start only one alert sequence; a device's entries are dropped when its alerts
		/// are turned off, resumed or newly connected.
		/// </summary>
		private Hashtable _currentWMIPrintJobs;
		/// <summary>
		/// Port name to ClientDevice for devices known to be offline; SuspendAllDevicePolling,
		/// ResumeAllDevicePolling and TurnOffAllDevicePolling do nothing for a port listed here, so
		/// adding and removing entries must be ordered around those calls.
		/// </summary>
		private Hashtable _trackingDisconnectedDevices;
		private ToolBoxSysTray _systray;
		private FUSManager _fusManager;
		/// <summary>
		/// Read at start-up and written back by StoreSnoozedAlerts; it stays null when there is no
		/// device list or no persisted object, and the Add methods then create it on first use.
		/// </summary>
		private SnoozedPersistance _snoozedPersistance;

		#endregion

		//---------------------------------------------------------------
		public StateManager(EnumerateClientDeviceList deviceList, 
			DevicePollingMasterSwitchManager DPMSM, 
			FUSManager fusManager,
			TMCarePack carePack)
		{
			DebugOutput.WriteLine("StateManager() Constructor >>", DebugSettings.DbgOutputLevel_3);

			// Forces the window handle to exist before any device work, so InvokeRequired and
			// BeginInvoke work for callbacks other threads may raise while devices are being set
			// up.
			InitializeComponent();

			_printerList = new Hashtable(); 
			_currentWMIPrintJobs = new Hashtable();
			_trackingDisconnectedDevices = new Hashtable();
			// The print job monitor is created when the count of alerting devices goes from 0 to 1
			// and released when it returns to 0.
			_alertingDeviceCount = 0;

			_isNotificationSystemOn = false;
			_isRegisteredwithPrintMonitor = false;

			_deviceList = deviceList;
			_dpmsm = DPMSM;

			_carePack = carePack;

			// The tray object must exist before InitialDeviceProcessing, because setting up each
			// device adds it to one of the tray's printer lists.
			_systray = new ToolBoxSysTray(this);

			// Builds state devices, restores snoozed alerts and starts polling; this can already
			// raise the alerting count and register print monitoring and service subscriptions.
			this.InitialDeviceProcessing();

			// Enumeration events are hooked only after the initial pass, and ChangeEnumListAdd
			// skips ports already in _printerList, so a device is not set up twice.
			this.RegisterForEnumChanged(_deviceList);

			// Runs only when the initial pass counted an alerting device yet left both the
			// print-monitor flag and the eventing flag clear; it then starts print-job monitoring
			// and subscribes each LEDM device not yet subscribed.
			if (0 < _alertingDeviceCount && !_isRegisteredwithPrintMonitor && !_eventingRegistered)
			{
				this.RegisterForPrinterEvent();
				_isRegisteredwithPrintMonitor = true;

				foreach (StateDevice tempDevice in _printerList.Values)
				{
					if (tempDevice.IsLEDMDevice && !tempDevice.IsRegisteredWithService)
					{
						HPServiceCommunicator.ServiceCommunicator.EventTypes[] evts =
							new HPServiceCommunicator.ServiceCommunicator.EventTypes[1];

						evts[0] = HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts;

						this.SubscribeToServiceEvents(evts, tempDevice);
					}
				}

				// Marks eventing as registered only when at least one subscription succeeded.
				if (_ledmDevicesRegisteredForEvents > 0)
				{
					_eventingRegistered = true;
				}
			}

            // The FUS manager is optional; when given, this object, an IFUSEvents implementer, is
            // registered with it.
            if (fusManager != null)
            {
                _fusManager = fusManager;
                _fusManager.Register(this);
            }

			DebugOutput.WriteLine("StateManager() Constructor <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		public int AlertingDeviceCount
		{
			// The public setter lets other code overwrite the count directly; inside this class it
			// only moves by one at a time and is paired with starting or stopping print
			// monitoring.
			get
			{
				return _alertingDeviceCount;
			}
			set
			{
				_alertingDeviceCount = value;
			}
		}
	
		//---------------------------------------------------------------
		public bool IsNotificationSystemOn
		{
			// The flag is stored and returned only; nothing in this class reads it to change
			// behaviour.
			get
			{
				return _isNotificationSystemOn;
			}
			set
			{
				_isNotificationSystemOn = value;
			}
		}

		//---------------------------------------------------------------
		public Hashtable GetPrinterList
		{
			// Returns the table itself, not a copy, so callers see later additions and removals
			// and any change they make affects this object.
			get
			{
				return _printerList;
			}
		}

		//---------------------------------------------------------------
		public StateDevice GetStateDevice(string deviceRef)
		{
			// An unknown port gives null rather than an exception.
			if (_printerList.ContainsKey(deviceRef))
				return (StateDevice)_printerList[deviceRef];

			return null;
		}
        
		//---------------------------------------------------------------
		private void InitialDeviceProcessing()
		{
			DebugOutput.WriteLine("StateManager() InitialDeviceProcessing >>", DebugSettings.DbgOutputLevel_3);
    
		    // The work runs in passes: create state devices, then restore snoozed alerts, then
		    // start polling; snoozed alerts need their state devices already in _printerList and
		    // are attached before any device begins polling.
		    Hashtable deviceList = this._deviceList.DeviceList;
			// With no device list nothing here runs, including the snoozed-alert restore, so
			// _snoozedPersistance stays null.
			if (deviceList != null)
			{
				DebugOutput.WriteLine("StateManager() InitialDeviceProcessing... devices retrieved from _deviceList is not null.  This is a good thing.", DebugSettings.DbgOutputLevel_3);
				string modelName;
				foreach(ClientDevice device in deviceList.Values)
				{
					// The model test is a case-insensitive substring check used throughout this
					// class: a name such as "Model-LEDM-2" lowercases to "model-ledm-2" and
					// contains "ledm"; a null name or one without it is skipped.
					modelName = (string) device["dataModelName"];

					if (modelName != null)
					{
						modelName = modelName.ToLower();
						if (-1 < modelName.IndexOf("ledm"))
						{
							// Generate LEDM XML device
							DebugOutput.WriteLine("StateManager()InitialDeviceProcessing-Marla", DebugSettings.DbgOutputLevel_3);
							DebugOutput.WriteLine("InitializeALEDMXMLDevice", DebugSettings.DbgOutputLevel_3);
							this.InitializeALEDMXMLDevice(device);
							DebugOutput.WriteLine("InitializeALEDMXMLDevice - Done", DebugSettings.DbgOutputLevel_3);
						}
					}
				}

				DebugOutput.WriteLine("StateManager() InitialDeviceProcessing... done with foreach loop calling InitializeADevice().", DebugSettings.DbgOutputLevel_3);

				// **************************************************
				// Restore snoozed alerts from the persistance object
				// **************************************************
				this._snoozedPersistance = (SnoozedPersistance) PersistenceManager.GetObject("SnoozedPersistance");
				if (this._snoozedPersistance != null)
				{
					// Each saved packet is attached only if its printer id is a port in
					// _printerList whose device is connected; other packets stay in the collection
					// but are not attached.
					ArrayList spArray = this._snoozedPersistance.CollectionOfAlerts;
					if ((spArray != null) && (spArray.Count > 0))
					{
						DebugOutput.WriteLine("StateManager() InitialDeviceProcessing... sparray retrieved from _snoozedPersistance is not null.  This is a good thing.", DebugSettings.DbgOutputLevel_3);

						foreach (SnoozedPersistance.SnoozedAlertPacket sap in spArray)
						{
							StateDevice tempStateDevice = (StateDevice)_printerList[sap.printerID] as StateDevice;
							if ((tempStateDevice != null) && tempStateDevice.IsDeviceConnected)
							{
								SnoozedAlertInfo sai = new SnoozedAlertInfo(sap.printerID, sap.timeToShow, sap.timeSpanUntilShow, sap.errorCodes, sap.alertTableData);
								tempStateDevice.AddSnoozeAlert(sai);
							}
						}
					}
				}

				// **************
				// Start Polling
				// **************
				foreach(ClientDevice device in deviceList.Values)
				{
					// Second pass over the same devices; GetStateDevice returns null for ports
					// that were recorded as offline or failed set-up, so those devices are not
					// started.
					modelName = (string) device["dataModelName"];
					if (modelName != null)
					{
						modelName = modelName.ToLower();
						if (-1 < modelName.IndexOf("ledm"))
						{
							LEDMXMLStateDevice tempStateDevice = (LEDMXMLStateDevice)GetStateDevice(device.PortName) as LEDMXMLStateDevice;
							if (tempStateDevice != null)
							{
								// Starts each device's alert polling with the same flag pattern
								// ServiceEventingCallback uses for an Alerts event.
								tempStateDevice.BeginAlertsSequence(false, true, false, false);
							}
						}
					}
				} // End foreach StateDevice
				
				AppUtilities.RefreshMemory();

				DebugOutput.WriteLine("StateManager() InitialDeviceProcessing <<", DebugSettings.DbgOutputLevel_3);
			} 
		}
		
        //---------------------------------------------------------------
        private void InitializeALEDMXMLDevice(Com.HP.App.HPToolkit.HPDevice.ClientDevice device)
        {
            DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice >>", DebugSettings.DbgOutputLevel_3);

            // Only a LedmXmlObjectManager is handled; any other object manager leaves this method
            // without any state change.
            Com.HP.HPXML.XmlObjectManager xomx = (Com.HP.HPXML.XmlObjectManager) device["XmlObjectManager"];

            string deviceModel = (string) device["Model"];

            DebugOutput.WriteLine("StateManager() after device", DebugSettings.DbgOutputLevel_3);

			if (xomx is Com.HP.HPXML.DD.LEDMObjects.LedmXmlObjectManager)
			{
				// Connect and disconnect handlers are attached before the connection test, so a
				// device found offline here can still be set up later through DeviceConnected.
				xomx.DeviceConnected += new Com.HP.HPXML.XmlObjectManager.DeviceConnectedEventHandler(this.DeviceConnected);
				xomx.DeviceDisconnected += new Com.HP.HPXML.XmlObjectManager.DeviceDisconnectedEventHandler(this.DeviceDisconnected);

				bool hasFax = false;
				bool hasScan = false;
				// **************************************************************
				// HasSuppliesAlerts introduced as an explicit (non-combinator)
				// device attribute.  NOTE:  This is distinctly different from
				// the the idea of "has supplies alert functionality", which is
				// a combination of having the service, and having at least one
				// supplies alert enabled.
				// **************************************************************
				bool hasSuppliesAlerts = true;
				// An offline device gets no state device yet and is only recorded as disconnected;
				// Hashtable.Add throws ArgumentException if the port is already recorded.
				if (!xomx.IsDeviceConnected)
				{
					lock (this._trackingDisconnectedDevices.SyncRoot)
					{
						this._trackingDisconnectedDevices.Add(device.PortName, device);
					}
				}
				else
				{
					string ecmPollRate;

					// Fax and scan start false and supplies alerts true; fax may be switched on
					// below from the alerts page mapper.
					bool isFaxDevice = hasFax;
					bool isScanDevice = hasScan;
					bool isSuppliesAlertSupported = hasSuppliesAlerts;

					int notificationPollRate;
					int alertPollRate;

					// get the notification poll rate.
					ecmPollRate = (string)device["NotificationPollRate"];
					notificationPollRate = 0;

					if (ecmPollRate == null)
					{
						// Probably can't retrieve that info right now, set a reasonable default...
						DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: Notification poll rate is null - set to 6", DebugSettings.DbgOutputLevel_3);
						ecmPollRate = "6";
					}

					// Rates arrive as strings of seconds and are stored in milliseconds: "6"
					// becomes 6000 and the alert default "10" becomes 10000. A non-numeric string
					// makes int.Parse throw before the try block below, so that exception leaves
					// this method.
					notificationPollRate = int.Parse(ecmPollRate);
					notificationPollRate = notificationPollRate * 1000; // convert to milliseconds
					// **************************************************

					// get the alert poll rate.
					ecmPollRate = (string)device["AlertPollRate"];
					alertPollRate = 0;

					if (ecmPollRate == null)
					{
						// Probably can't retrieve that info right now, set a reasonable default... 
						DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: Alert poll rate is null - set to 10", DebugSettings.DbgOutputLevel_3);
						ecmPollRate = "10";
					}

					alertPollRate = int.Parse(ecmPollRate);
					alertPollRate = alertPollRate * 1000; // convert to milliseconds
					// **************************************************


					LEDMXMLStateDevice stateDevice =
						(LEDMXMLStateDevice) PersistenceManager.GetObject(
						deviceModel, device.PortName, "LEDMXMLStateDevice") as LEDMXMLStateDevice;

					//if PersistenceManager call by device model fails, call by device.portname
					if (stateDevice == null && PersistenceManager.ObjectExists(device.PortName))
					{
						// The first lookup uses model and port; this fallback uses the port alone
						// and runs only when an object for that port exists.
						stateDevice =
							(LEDMXMLStateDevice) PersistenceManager.GetObject(device.PortName, "LEDMXMLStateDevice") as LEDMXMLStateDevice;
					}

					// A new device takes its popup, tray and printing choices from the
					// ClientDevice, starts with alerts on and gets both supplies flags from the
					// supplies capability; those casts need each key to hold a bool.
					if (stateDevice == null) //means it was never initialized
					{
						DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: stateDevice not persisted, initializng. ", DebugSettings.DbgOutputLevel_3);

						stateDevice = new LEDMXMLStateDevice(device.PortName,
							device.FriendlyName,
							device.PortName,
							this);
                
						stateDevice.IsPopup = (bool)device["isPopUpOn"];
						stateDevice.IsSystray = (bool)device["isSystrayOn"];
						stateDevice.IsPrintingAlerts = (bool)device["isPrintingAlertsOn"];
                
						stateDevice.NotificationTimerInterval = notificationPollRate;
						stateDevice.AlertTimerInterval = alertPollRate;

						stateDevice.IsAlertSystemOn = true;
						stateDevice.IsLEDMDevice = true;

						stateDevice.IsShowAlertsAnytime = false;

						//store the guid of device to help when connecting to the service
						stateDevice.LEDMGuid = device.DevGuid;

						//Get value for showalertsanytime from Preferences class
						try
						{
							// The AnytimeAlerts preference overrides the false default when it can
							// be read; any exception is only logged, leaving false.
							stateDevice.IsShowAlertsAnytime = (bool)HPTools.Preferences.GetValue("AnytimeAlerts");
							DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: AnytimeAlerts set from Preferneces object to: " + stateDevice.IsShowAlertsAnytime, DebugSettings.DbgOutputLevel_3);
						}
						catch (Exception e1)
						{
							DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: Exception thrown in prefernces acessing AnytimeAlerts: " + e1.Message, DebugSettings.DbgOutputLevel_3);
						}

						if (isSuppliesAlertSupported)
						{
							stateDevice.IsSuppliesAlertsErrors   = true;
							stateDevice.IsSuppliesAlertsWarnings = true;
						}
						else
						{
							stateDevice.IsSuppliesAlertsErrors   = false;
							stateDevice.IsSuppliesAlertsWarnings = false;
						}
					}
					else
					{
						// A persisted device keeps its saved user choices; only address, name,
						// port, parent, poll intervals, the LEDM flag and the guid are refreshed
						// from the current ClientDevice.
						DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: persisted stateDevice settings retrieved. ", DebugSettings.DbgOutputLevel_3);

						stateDevice.DevAddress = device.PortName;
						stateDevice.DevName = device.FriendlyName;
						stateDevice.DevPort = device.PortName;
						stateDevice.Parent = this;
						stateDevice.NotificationTimerInterval = notificationPollRate;
						stateDevice.AlertTimerInterval = alertPollRate;
						stateDevice.IsLEDMDevice = true;
						stateDevice.LEDMGuid = device.DevGuid;
					}
			
					// An exception from here on is logged, and IsInitialized and IsDeviceConnected
					// are then not set by this call, although the device may already have been
					// placed in _printerList.
					try
					{
						Com.HP.HPXML.Mapper.LedmAlertsUiElementMapper alertsMapper = 
							(Com.HP.HPXML.Mapper.LedmAlertsUiElementMapper) xomx.GetUiElementMapper("AlertsPageMapper");
						if (alertsMapper != null)
						{
							// Fax support comes from the mapper when one exists; otherwise it
							// keeps the false default.
							isFaxDevice = alertsMapper.FaxSupported;
						}

						if (isFaxDevice)
							stateDevice.HasFaxFunctionality = true;
					
						if (isScanDevice)
							stateDevice.HasScanFunctionality = true;

						if (isSuppliesAlertSupported)
							stateDevice.HasSuppliesAlertsFunctionality = true;
						else
						{
							stateDevice.IsSuppliesAlertsErrors = false;
							stateDevice.IsSuppliesAlertsWarnings = false;
							stateDevice.HasSuppliesAlertsFunctionality = false;
						}

						// Add online Hp offer object if applicable
						stateDevice.OnlineHPOfferObject = this._carePack;

						// Saved under the same model-and-port key the first lookup above uses, so
						// the next start finds these settings.
						PersistenceManager.SetObject(
							deviceModel, 
							stateDevice.DevPort,
							"LEDMXMLStateDevice", 
							(IObjectPersistence) stateDevice);
              
						// Update in our printer list
						_printerList[stateDevice.DevPort] = stateDevice;
            
						// Store a pointer to the client device for possible future use...
						stateDevice.ClientDevice = device;

						// Add/Remove from Systray
						if (stateDevice.IsAlertSystemOn)
						{
							// A device counts as alerting when alerts are on and printing or
							// either supplies flag is set; such devices register with the master
							// switch here and go into the tray's turn-off list, others into the
							// turn-on list.
							if (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings)
							{
								// Register with master switch
								if (!stateDevice.IsRegisteredWithMasterSwitch)
								{
									this.RegisterWithMasterSwitch(stateDevice.DevPort);
									stateDevice.IsRegisteredWithMasterSwitch = true;
								}
					
								// Add/Remove from Systray
								if (stateDevice.IsAlertSystemOn)
								{
									_systray.AddPrinterToTurnOffAlerts(
										stateDevice.DevPort, stateDevice);
								}
								else
								{
									_systray.AddPrinterToTurnOnAlerts(
										stateDevice.DevPort, stateDevice);
								}
							}
							else
							{
								_systray.AddPrinterToTurnOnAlerts(
									stateDevice.DevPort, stateDevice);
							}
						}
						else
						{
							_systray.AddPrinterToTurnOnAlerts(
								stateDevice.DevPort, stateDevice);
						}
            
						// These handlers let the device itself ask for master-switch registration
						// changes and raise or clear the tray alert state.
						stateDevice.MasterSwitchRegisterEvent += new StateDevice.MasterSwitchRegisterHandler(this.stateDevice_MasterSwitchRegisterEvent);
						stateDevice.MasterSwitchUnregisterEvent += new StateDevice.MasterSwitchUnregisterHandler(this.stateDevice_MasterSwitchUnregisterEvent);
						stateDevice.NotifyDeviceIsInErrorEvent += new StateDevice.NotifyDeviceIsInErrorHandler(this.stateDevice_NotifyDeviceIsInErrorEvent);
						stateDevice.NotifyDeviceIsOutOfErrorEvent += new StateDevice.NotifyDeviceIsOutOfErrorHandler(this.stateDevice_NotifyDeviceIsOutOfErrorEvent);

						// Register for event notifications
						if (stateDevice.IsAlertSystemOn)
						{
							// For the first alerting device, when the monitor flag is also clear,
							// print-job monitoring starts and every device in _printerList is
							// offered a subscription; later alerting devices skip the monitor
							// step. SubscribeToServiceEvents ignores non-LEDM and
							// already-subscribed devices, so repeating the loop does not
							// double-subscribe. Example: with count 0 the monitor starts and the
							// count becomes 1; a second alerting device only subscribes and makes
							// it 2.
							if (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings)
							{
								if (0 == this.AlertingDeviceCount)
								{
									if (!_isRegisteredwithPrintMonitor)
									{
										this.RegisterForPrinterEvent();
										_isRegisteredwithPrintMonitor = true;

										foreach (StateDevice tempDevice in _printerList.Values)
										{
											HPServiceCommunicator.ServiceCommunicator.EventTypes[] evts =
												new HPServiceCommunicator.ServiceCommunicator.EventTypes[1];

											evts[0] = HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts;

											this.SubscribeToServiceEvents(evts, tempDevice);
										}
									}
								}
								else // our print monitor is registered...
								{
									foreach (StateDevice tempDevice in _printerList.Values)
									{
										HPServiceCommunicator.ServiceCommunicator.EventTypes[] evts =
											new HPServiceCommunicator.ServiceCommunicator.EventTypes[1];

										evts[0] = HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts;

										this.SubscribeToServiceEvents(evts, tempDevice);
									}
								}

								this.AlertingDeviceCount++;
							}
						}
			
						// Call scan initialization if scan support
						if (stateDevice.HasScanFunctionality)
						{
							DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: Calling Scan App so it can initialize as needed", DebugSettings.DbgOutputLevel_3);

							ScanToTools scanToTools = new ScanToTools();
							scanToTools.InitializeScanTo(stateDevice.DevPort, stateDevice.ClientDevice);
						}

						// Set last, so these flags are set only when every step above succeeded;
						// SuspendAllDevicePolling and ResumeAllDevicePolling decide whether to act
						// from IsInitialized.
						stateDevice.IsInitialized = true;
						stateDevice.IsDeviceConnected = true;
					}
					catch (Exception e)
					{
                        DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice: Exception, probably trying to get data from the device: {0}", DebugSettings.DbgOutputLevel_5, e.Message);
					}
            
				}
			}
			DebugOutput.WriteLine("StateManager() InitializeALEDMXMLDevice <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		public bool SubscribeToServiceEvents(HPServiceCommunicator.ServiceCommunicator.EventTypes[] types, StateDevice stateDevice) 
		{
			// Returns true only for a new successful subscription; a non-LEDM device or one
			// already subscribed returns false without calling the service, and a false from the
			// service leaves counters and flags unchanged. The callback handed over is
			// ServiceEventingCallback, which handles calls from other threads.
			bool result = false;

			IBeldaFenService dWrapper = BeldaFenServiceWrapper.Instance();

			if(stateDevice.IsLEDMDevice && !stateDevice.IsRegisteredWithService) 
			{
				result = dWrapper.SubscribeToEvents(stateDevice.LEDMGuid, types, new HPServiceCommunicator.ServiceCommunicator.EventingCallBack(this.ServiceEventingCallback));

				if(result) 
				{
					_ledmDevicesRegisteredForEvents++;
					_eventingRegistered = true;
					stateDevice.IsRegisteredWithService = true;
				}
			}

			return result;
		}

		//---------------------------------------------------------------
		public void UpdateServiceEventSubsciptions(HPServiceCommunicator.ServiceCommunicator.EventTypes[] types, StateDevice stateDevice, bool remove) 
		{
			// Forwards a change of event types for LEDM devices only; unlike subscribe and remove
			// it changes neither the local counters nor the device's IsRegisteredWithService flag.
			IBeldaFenService dWrapper = BeldaFenServiceWrapper.Instance();

			if (stateDevice.IsLEDMDevice)
			{
				DebugOutput.WriteLine("StateManager() UpdateServiceEventSubsciptions(), adding? {0}", DebugSettings.DbgOutputLevel_3, remove.ToString());
				dWrapper.UpdateEventSubscription(stateDevice.LEDMGuid, types, remove);
			}
		}

		//---------------------------------------------------------------
		public void RemoveServiceEventSubscription(StateDevice stateDevice) 
		{
			// Only a device marked as subscribed is unsubscribed, and the counter and flag change
			// only when the service reports success.
			IBeldaFenService dWrapper = BeldaFenServiceWrapper.Instance();

			if (stateDevice.IsRegisteredWithService) 
			{
				bool result = dWrapper.RemoveEventSubscription(stateDevice.LEDMGuid);

				if(result) 
				{
					_ledmDevicesRegisteredForEvents--;
					stateDevice.IsRegisteredWithService = false;
				}
			}

			// Checked even when nothing was removed, so eventing is marked off whenever no
			// subscriptions remain.
			if (_ledmDevicesRegisteredForEvents <= 0)
			{
				_eventingRegistered = false;
			}
		}

		//---------------------------------------------------------------
		public void UpdateAlertsSettingsForADevice(string devicePortName,  // Key for Hashtable
											bool AlertsOn,
											bool Popup,
											bool Systray,
											bool Desktop,
											bool SuppliesWarnings,
											bool SuppliesErrors,
											bool PrintingAlerts,
											bool ShowAnytime)

		{
			// An unknown port changes nothing beyond the memory refresh at the end; modelName is
			// the persistence key used by the saves below.
			DebugOutput.WriteLine("StateManager() UpdateAlertsSettingsForADevice >>", DebugSettings.DbgOutputLevel_3);
			StateDevice currentStateDevice = (StateDevice)_printerList[devicePortName];
        
            // Create model name for use with persistence calls
            string modelName = currentStateDevice != null ? (string) currentStateDevice.ClientDevice["Model"] : null;

			if (currentStateDevice != null)
			{	// Wants to turn off alerts...
				if (!AlertsOn)
				{
					// wasCounted repeats the rule under which the device raised
					// _alertingDeviceCount and is computed before IsAlertSystemOn is cleared.
					// Example: initialized, alerts on and printing alerts on gives true and the
					// count drops by one; a device with only fax monitoring gives false and leaves
					// the count alone.
					bool wasCounted = currentStateDevice.IsInitialized && currentStateDevice.IsAlertSystemOn &&
						(currentStateDevice.IsPrintingAlerts || currentStateDevice.IsSuppliesAlertsErrors || currentStateDevice.IsSuppliesAlertsWarnings);

					// Set Alerts on/off settings
					currentStateDevice.IsAlertSystemOn = AlertsOn;

					if (currentStateDevice.IsLEDMDevice)
						PersistenceManager.SetObject(modelName, currentStateDevice.DevPort, "LEDMXMLStateDevice", (IObjectPersistence)currentStateDevice);
					else
						PersistenceManager.SetObject(currentStateDevice.DevName, currentStateDevice.DevPort, "PLSXMLStateDevice", (IObjectPersistence)currentStateDevice);
					
					// Only a device that was counted is subtracted, and the zero guard keeps the
					// counter from going negative.
					if (wasCounted && 0 != this.AlertingDeviceCount)
					{
						this.AlertingDeviceCount--;
               
						// The print-job monitor is torn down only when the last counted device
						// stops alerting.
						if (0 == this.AlertingDeviceCount)
						{
							if (_isRegisteredwithPrintMonitor)
							{
								_isRegisteredwithPrintMonitor = false;
								this.UnRegisterForPrinterEvent();
							}
						}
					}

					// Unregister with MasterSwitch if we are not being monitored for anything else
					if (currentStateDevice.IsRegisteredWithMasterSwitch)
					{
						// Master-switch registration is kept while any fax or scan-to monitoring
						// is on, and IsInitialized is cleared only together with that
						// unregistration.
						if (!currentStateDevice.IsFaxLogPollingEnabled && !currentStateDevice.IsMonitorFaxPrinted && !currentStateDevice.IsMonitorRecieveToPc && !currentStateDevice.IsMonitorForScanTo)
						{
							this.UnRegisterDeviceForMasterSwitchNotifications(currentStateDevice.DevPort);
							currentStateDevice.IsRegisteredWithMasterSwitch = false;

							if (currentStateDevice.IsInitialized)
								currentStateDevice.IsInitialized = false;
						}
					}

					// Add/Remove from Systray
					_systray.AddPrinterToTurnOnAlerts(currentStateDevice.DevPort, currentStateDevice);

					// Clear current jobs from current print list
					lock (this._currentWMIPrintJobs.SyncRoot)
					{
						// Keys are collected first and removed after the loop because a Hashtable
						// cannot be changed while its keys are being enumerated; entries match
						// when the stored printer name equals DevName.
						ArrayList removeEntries2 = new ArrayList();
						bool doRemove2 = false;
						foreach (uint key in this._currentWMIPrintJobs.Keys)
						{
							string printerName = (string) this._currentWMIPrintJobs[key];
							if (printerName == currentStateDevice.DevName)
							{
								removeEntries2.Add(key);
								doRemove2 = true;
							}
						}
                        
						if (doRemove2)
						{
							foreach (uint key2 in removeEntries2)
							{
								this._currentWMIPrintJobs.Remove(key2);
							}
						}
					}

					// Clear alerts
					currentStateDevice.DestroyAlertTimer();
					currentStateDevice.RetractAllAlerts();
					currentStateDevice.ResetAllAlertsPollingProperites();
				} // Wants to turn alerts on..
				else
				{
					// Determine type of notification changed
					int notificationOldState = 0;
					// Two change codes: notificationOldState records the popup change and
					// notificationNewState the tray change, each 0 for unchanged, 1 for switched
					// on and 2 for switched off. Example: popup on to off and tray off to on give
					// 2 and 1, which go to UserModifiedAlertNotificationMethod.
					int notificationNewState = 0;

					if (currentStateDevice.IsPopup)
					{
						if (!Popup)
							notificationOldState = 2;
					}
					else
					{
						if (Popup)
							notificationOldState = 1;
					}
	
					if (currentStateDevice.IsSystray)
					{
						if (!Systray)
							notificationNewState = 2;
					}
					else
					{
						if (Systray)
							notificationNewState = 1;
					}

					// For a device that already meets the alerting rule, the settings are
					// replaced, saved and polling restarted; the count is not touched here.
					if (currentStateDevice.IsAlertSystemOn &&
						(currentStateDevice.IsPrintingAlerts || currentStateDevice.IsSuppliesAlertsErrors || currentStateDevice.IsSuppliesAlertsWarnings))
					{
						// Update current state device
						currentStateDevice.IsPopup = Popup;
						currentStateDevice.IsSystray = Systray;
						currentStateDevice.IsSuppliesAlertsWarnings = SuppliesWarnings;
						currentStateDevice.IsSuppliesAlertsErrors = SuppliesErrors;
						currentStateDevice.IsPrintingAlerts = PrintingAlerts;
						currentStateDevice.IsAlertSystemOn = AlertsOn;
						currentStateDevice.IsShowAlertsAnytime = ShowAnytime;

						// Update Persistence
						if (currentStateDevice.IsLEDMDevice)
						{
							PersistenceManager.SetObject(modelName, currentStateDevice.DevPort, "LEDMXMLStateDevice", (IObjectPersistence)currentStateDevice);
						}
						else
						{
							PersistenceManager.SetObject(modelName, currentStateDevice.DevPort, "PLSXMLStateDevice", (IObjectPersistence)currentStateDevice);
						}

						currentStateDevice.BeginAlertsSequence(true, false, false, false);
						currentStateDevice.UserModifiedAlertNotificationMethod(notificationOldState, notificationNewState, 0);
					}
					else // we are turning alerts on for this device
					{
						// Update current state device
						currentStateDevice.IsPopup = Popup;
						currentStateDevice.IsSystray = Systray;
						currentStateDevice.IsAlertSystemOn = AlertsOn;
						currentStateDevice.IsShowAlertsAnytime = ShowAnytime;
						// Supplies flags are taken from the caller only for devices with supplies
						// functionality; otherwise both stay off whatever is passed.
						if (currentStateDevice.HasSuppliesAlertsFunctionality)
						{
							currentStateDevice.IsSuppliesAlertsWarnings = SuppliesWarnings;
							currentStateDevice.IsSuppliesAlertsErrors = SuppliesErrors;
						}
						else
						{
							currentStateDevice.IsSuppliesAlertsWarnings = false;
							currentStateDevice.IsSuppliesAlertsErrors = false;
						}
						currentStateDevice.IsPrintingAlerts = PrintingAlerts;

						// Update Persistence
						if (currentStateDevice.IsLEDMDevice)
						{
							PersistenceManager.SetObject(modelName, currentStateDevice.DevPort, "LEDMXMLStateDevice", (IObjectPersistence)currentStateDevice);
						}
						else
						{
							PersistenceManager.SetObject(modelName, currentStateDevice.DevPort, "PLSXMLStateDevice", (IObjectPersistence)currentStateDevice);
						}

						// Register with print monitoring if it's the first...
						if (0 == this.AlertingDeviceCount)
						{
							if (!_isRegisteredwithPrintMonitor)
							{
								this.RegisterForPrinterEvent();
								_isRegisteredwithPrintMonitor = true;
							}

						}

						this.AlertingDeviceCount++;

						// Subscribe to the service's alerts events, unless subscribed already
						this.SubscribeToServiceEvents(new HPServiceCommunicator.ServiceCommunicator.EventTypes[] { HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts }, currentStateDevice);

						// Register with MasterSwitch
						if (!currentStateDevice.IsRegisteredWithMasterSwitch)
						{
							this.RegisterWithMasterSwitch(currentStateDevice.DevPort);
							currentStateDevice.IsRegisteredWithMasterSwitch = true;
						}

						// Initialize
						if (!currentStateDevice.IsInitialized)
						{
							currentStateDevice.IsInitialized = true;
						}

						// Add/Remove from Systray
						_systray.AddPrinterToTurnOffAlerts(currentStateDevice.DevPort, currentStateDevice);

						// Polling restarts with the same flags as the branch for an already
						// alerting device.
						currentStateDevice.BeginAlertsSequence(true, false, false, false);
					}
				}
			}

			AppUtilities.RefreshMemory();

			DebugOutput.WriteLine("StateManager() UpdateAlertsSettingsForADevice <<", DebugSettings.DbgOutputLevel_3);
		}
        
		//---------------------------------------------------------------
		private void DeviceDisconnected(object sender, EventArgs e)
        {
			// We should do the same thing we do when a device is removed,
			// but not totally blast all knowledge of it either, so that if/when
			// it's connected again, we can restablish connection with a minimum of processing.
			DebugOutput.WriteLine("StateManager.DeviceDisconnected() DeviceDisconnected >>", DebugSettings.DbgOutputLevel_3);

			// Raised by the device's XML object manager, possibly on another thread; the call is
			// re-posted to the form's thread and the caller blocks in EndInvoke until it finishes,
			// so the state changes below run on the form's thread. Exceptions from the re-posted
			// call come back through EndInvoke and are logged.
			if (this.InvokeRequired)
			{
				DebugOutput.WriteLine("StateManager() DeviceDisconnected Has to merge threads", DebugSettings.DbgOutputLevel_3);
				try
				{
					CallDeviceConnected deviceCallback = new CallDeviceConnected(this.DeviceDisconnected);
					IAsyncResult deviceHandle = this.BeginInvoke(deviceCallback, new object[] { sender, e });
					this.EndInvoke(deviceHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.DeviceDisconnected() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				Com.HP.HPXML.XmlObjectManager device = (Com.HP.HPXML.XmlObjectManager) sender;
				DebugOutput.WriteLine("StateManager() DeviceDisconnected does not have to merge threads", DebugSettings.DbgOutputLevel_3);
				
				//Check here to see if this was our first time in...
				//This device might incur a Connected/Disconnected event anywhere along our uptime lifetime,
				// and we want to avoid over initialization of the same device.
				if(true == this._trackingDisconnectedDevices.Contains(device.Device.PortName))
				{
					DebugOutput.WriteLine("StateManager() DeviceDisconnected :: We already know that the device is disconnected.", DebugSettings.DbgOutputLevel_3);
				}
				else if(true == this._printerList.ContainsKey(device.Device.PortName))
				{
					// SuspendAllDevicePolling must run before the port is added to
					// _trackingDisconnectedDevices, because it does nothing for a port already
					// listed there; swapping the two steps would leave polling and the count
					// untouched. Its own lock on _printerList is taken again by the same thread,
					// which Monitor allows.
					lock (this._printerList.SyncRoot)
					{
						StateDevice stateDevice = (StateDevice) this._printerList[device.Device.PortName];
					    SuspendAllDevicePolling(stateDevice.DevPort);
					    stateDevice.IsDeviceConnected = false;

						lock (this._trackingDisconnectedDevices.SyncRoot)
						{
							this._trackingDisconnectedDevices.Add(device.Device.PortName, device.Device);

							// Only LEDM devices hold a service subscription, so only they are
							// unsubscribed; the state device stays in _printerList so a reconnect
							// can resume it with little work.
							string modelName = (string) device.Device["dataModelName"];
							if (modelName != null)
							{
								modelName = modelName.ToLower();

								if (-1 < modelName.IndexOf("ledm"))
								{
									this.RemoveServiceEventSubscription(stateDevice);
								}
							}
						}
					}
				}
			}

			DebugOutput.WriteLine("StateManager() DeviceDisconnected <<", DebugSettings.DbgOutputLevel_3);
        }

		private void DeviceConnected(object sender, EventArgs e)
		{				
			DebugOutput.WriteLine("StateManager.DeviceConnected() DeviceConnected >>", DebugSettings.DbgOutputLevel_3);

			// Re-posted to the form's thread in the same way as DeviceDisconnected.
			if (this.InvokeRequired)
			{
				DebugOutput.WriteLine("StateManager() DeviceConnected Has to merge threads", DebugSettings.DbgOutputLevel_3);
				try
				{
					CallDeviceConnected deviceCallback = new CallDeviceConnected(this.DeviceConnected);
					IAsyncResult deviceHandle = this.BeginInvoke(deviceCallback, new object[] { sender, e });
					this.EndInvoke(deviceHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.DeviceConnected() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				try
				{
					DebugOutput.WriteLine("StateManager() DeviceConnected does not have to merge threads", DebugSettings.DbgOutputLevel_3);

					Com.HP.HPXML.XmlObjectManager device = (Com.HP.HPXML.XmlObjectManager) sender;
					
					lock (this._trackingDisconnectedDevices.SyncRoot)
					{
						// The port leaves the disconnected table first because
						// ResumeAllDevicePolling returns early for listed ports; removing an
						// absent key does nothing.
						this._trackingDisconnectedDevices.Remove(device.Device.PortName);
					}

					// If we already know about the device, don't treat it as a
					// new device, because much of it's quickstart information
					// has already been initialized, prevents overinitialization
					lock (this._printerList.SyncRoot)
					{
						// Read before the Contains test; it is null for an unknown port and is
						// used only in the known-port branch.
						StateDevice currentStateDevice = (StateDevice) this._printerList[device.Device.PortName];
						string modelName = (string) device.Device["dataModelName"];
						if (this._printerList.Contains(device.Device.PortName))
						{
							// Resume the polling that was already established for this device.
							if (!currentStateDevice.IsDeviceConnected)
							{
								ResumeAllDevicePolling(device.Device.PortName);
								currentStateDevice.IsDeviceConnected = true;
							}
						}
						else
						{
							// device has never been bootstrapped into presence in lieu
							// of on start-up enumeration.
							if (modelName != null)
							{
								// An unknown port gets full set-up; for a non-LEDM model nothing
								// is created and the state device stays null below.
								modelName = modelName.ToLower();

								if (-1 < modelName.IndexOf("ledm"))
								{
									// Generate LEDM XML device
									this.InitializeALEDMXMLDevice(device.Device);
								}
							}

							// Read again after set-up; it stays null when no state device was
							// created or the device was recorded as offline, and the null test in
							// the loop below covers that.
							currentStateDevice = (StateDevice) this._printerList[device.Device.PortName];

							// Clear current jobs from current print list
							lock (this._currentWMIPrintJobs.SyncRoot)
							{
								ArrayList removeEntries2 = new ArrayList();
								bool doRemove2 = false;
								foreach (uint key in this._currentWMIPrintJobs.Keys)
								{
									string printerName = (string) this._currentWMIPrintJobs[key];
									if (currentStateDevice != null && printerName == currentStateDevice.DevName)
									{
										removeEntries2.Add(key);
										doRemove2 = true;
									}
								}
                        
								if (doRemove2)
								{
									foreach (uint key2 in removeEntries2)
									{
										this._currentWMIPrintJobs.Remove(key2);
									}
								}
							}
						}

						// **********************************
						// Subscribe to service events
						// **********************************
						if (modelName != null)
						{
							modelName = modelName.ToLower();
							if (-1 < modelName.IndexOf("ledm"))
							{
								lock(this._printerList.SyncRoot)
								{
									if (this._printerList.Contains(device.Device.PortName))
									{
										currentStateDevice = (StateDevice)this._printerList[device.Device.PortName];
										if (!currentStateDevice.IsRegisteredWithService)
										{
											HPServiceCommunicator.ServiceCommunicator.EventTypes[] evts =
												new HPServiceCommunicator.ServiceCommunicator.EventTypes[1];

											evts[0] = HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts;

											this.SubscribeToServiceEvents(evts, currentStateDevice);
										}
									}
								}
							}
						}
					}
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager() DeviceConnected exception: {0}", 
						DebugSettings.DbgOutputLevel_3, ex.Message);
				}
			}

				DebugOutput.WriteLine("StateManager() DeviceConnected <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void SuspendAllDevicePolling(string devicePort)
		{
			DebugOutput.WriteLine("StateManager() SuspendAllDevicePolling >>", DebugSettings.DbgOutputLevel_3);

			// Pauses a device without forgetting its choices: IsAlertSystemOn and the fax and scan
			// monitoring flags are left as they are so ResumeAllDevicePolling can restore the same
			// polling. Ports in the disconnected table and devices not initialized are skipped, so
			// a second suspend does nothing.
			if(false == _trackingDisconnectedDevices.Contains(devicePort))
			{
				// Now deal with printer notifications
				lock (this._printerList.SyncRoot)
				{
					// Lets see if we have this printer in our printer list
					// else something is really odd...
					StateDevice stateDevice = null;
					if (this._printerList.Contains(devicePort))
					{
						stateDevice = (StateDevice) this._printerList[devicePort];
					}//End if tempStateDevice

					if (stateDevice != null && stateDevice.IsInitialized)
					{    
						// Turn off notification and alert polling
						if (stateDevice.IsAlertSystemOn && (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings))
						{
							// An alerting device subtracts one, guarded at zero, and the last one
							// tears the print monitor down.
							if (0 != this.AlertingDeviceCount)
							{
								this.AlertingDeviceCount--;
               
								if (0 == this.AlertingDeviceCount)
								{
									if (_isRegisteredwithPrintMonitor)
									{
										_isRegisteredwithPrintMonitor = false;
										this.UnRegisterForPrinterEvent();
									}
								}
							}
						}

						// Unregister from MasterSwitch event
						if (stateDevice.IsRegisteredWithMasterSwitch)
						{
							UnRegisterDeviceForMasterSwitchNotifications(stateDevice.DevPort);
							stateDevice.IsRegisteredWithMasterSwitch = false;
						}	

						// The alert timer is destroyed here only when printing alerts are on; a
						// device with only supplies alerts keeps its timer.
						if (stateDevice.IsPrintingAlerts)
						{
							stateDevice.DestroyAlertTimer();
							stateDevice.RetractAllAlerts();
							stateDevice.ResetAllAlertsPollingProperites();
						}
           
						// Scan-to and fax share the notification timer; for fax it is destroyed
						// only when active.
						if (stateDevice.HasScanFunctionality)
						{
							if (stateDevice.IsMonitorForScanTo)
							{
								stateDevice.DestroyNotificationTimer();
							}
						}

						if (stateDevice.HasFaxFunctionality)
						{
							if (stateDevice.NotificationTimerActive)
							{
								stateDevice.DestroyNotificationTimer();
							}
						}

						// Clearing IsInitialized is what lets ResumeAllDevicePolling act on this
						// device later.
						stateDevice.IsInitialized = false;
					}
					else
					{	
						// This point shouldn't typically get hit,
						// but if it does, it's note worthy
						DebugOutput.WriteLine("StateManager() SuspendAllDevicePolling :: Couldn't find the device to shut it down Or it has already been shutdown", DebugSettings.DbgOutputLevel_3);
					}

				}
			}

			DebugOutput.WriteLine("StateManager() SuspendAllDevicePolling <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void ResumeAllDevicePolling(string devicePort)
		{
			DebugOutput.WriteLine("StateManager() ResumeAllDevicePolling >>", DebugSettings.DbgOutputLevel_3);

			// If the device is disconnected, it won't resume polling.
			if(false == _trackingDisconnectedDevices.Contains(devicePort))
			{
				// Now deal with printer notifications
				lock (this._printerList.SyncRoot)
				{
					// lets see if we have this printer in our printer list
					// else something is really odd...
					StateDevice stateDevice = null;
					if (this._printerList.Contains(devicePort))
					{
						stateDevice = (StateDevice) this._printerList[devicePort];
					}//End if tempStateDevice
            
					// Acts only on a known device that is not initialized, which is the state
					// SuspendAllDevicePolling and TurnOffAllDevicePolling leave; an initialized
					// device is treated as already running and only logged.
					if (stateDevice != null && !stateDevice.IsInitialized)
					{
						// Counting mirrors SuspendAllDevicePolling. Example: a FUS callback that
						// suspends two alerting devices takes the count from 2 to 0 and stops the
						// monitor; resuming both brings it back to 2 and starts the monitor once.
						if (stateDevice.IsAlertSystemOn && (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings))
						{
							if (0 == this.AlertingDeviceCount)
							{
								if (!_isRegisteredwithPrintMonitor)
								{
									this.RegisterForPrinterEvent();
									_isRegisteredwithPrintMonitor = true;
								}

							}

							this.AlertingDeviceCount++;
						}

						// Master-switch registration returns for any alert or fax monitoring;
						// scan-to monitoring alone does not register here.
						if (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings ||
							stateDevice.IsMonitorFaxPrinted || stateDevice.IsMonitorRecieveToPc ||
							stateDevice.IsFaxLogPollingEnabled) // restore, even if device not currently monitored
						{
							if (!stateDevice.IsRegisteredWithMasterSwitch)
							{
								// Register with MasterSwitch since we are being monitored for some reason...
								this.RegisterWithMasterSwitch(stateDevice.DevPort);
								stateDevice.IsRegisteredWithMasterSwitch = true;
							}
						}

						// Scan-to destinations are sent again before the notification timer is
						// recreated.
						if (stateDevice.HasScanFunctionality && stateDevice.IsMonitorForScanTo)
						{
							// To restore "scan-to" polling, we essentially need to
							// re-establish "scan-to" destinations, since they can
							// be time-stamped in the order of many hours...
							ScanToTools scanToTools = new ScanToTools();

							if (stateDevice.IsMonitorForScanTo)
							{
								scanToTools.ReSendDestination(stateDevice.DevPort, stateDevice.ClientDevice);
							}
							else
							{
								scanToTools.InitializeScanTo(stateDevice.DevAddress, stateDevice.ClientDevice);
							}

							stateDevice.CreateNotificationTimer();
						}

						if (stateDevice.HasFaxFunctionality)
						{
							if (stateDevice.IsMonitorFaxPrinted || stateDevice.IsMonitorRecieveToPc || stateDevice.IsFaxLogPollingEnabled)
							{
								stateDevice.CreateNotificationTimer();
							}
						}

						// Mark device as initialized
						stateDevice.IsInitialized = true;
              
						// Clearing this printer's job entries means a later WMI event carrying one
						// of those ids is treated as new by ActivePrintJob.
						lock (this._currentWMIPrintJobs.SyncRoot)
						{
							ArrayList removeEntries = new ArrayList();
							bool doRemove = false;
							foreach (uint key in this._currentWMIPrintJobs.Keys)
							{
								string printerName = (string) this._currentWMIPrintJobs[key];
								if (printerName == stateDevice.DevName)
								{
									removeEntries.Add(key);
									doRemove = true;
								}
							}

							if (doRemove)
							{
								foreach (uint key in removeEntries)
								{
									this._currentWMIPrintJobs.Remove(key);
								}
									
							}
						}
					}
					else
					{
						// This point can typically get hit,
						// if we don't start from a known series of events...
						DebugOutput.WriteLine("StateManager() ResumeAllDevicePolling :: Couldn't find the device to start up. Or it has already been initialized", DebugSettings.DbgOutputLevel_3);
					}
				}
			}
       
			DebugOutput.WriteLine("StateManager() ResumeAllDevicePolling <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void BeginAlertsSequence(
			System.Management.ManagementObject printJob)
		{
			// Finds the printer behind a WMI print job through Win32_Printer and starts alert
			// polling for the matching device when it is known, connected and has printing or
			// supplies alerts on.
			DebugOutput.WriteLine("StateManager() BeginAlertsSequence >>", DebugSettings.DbgOutputLevel_3);

			PrintJobInfo printJobInfo = new PrintJobInfo((uint)printJob["JobId"]);

			try
			{
				// A job's Name holds the printer name, a comma and the job id, so the text before
				// the first comma is the printer: "Office Printer, 17" gives "Office Printer". A
				// name with no comma makes Substring throw, and the catch below rethrows it
				// wrapped.
				string printerName = (string) printJob["Name"];
				printerName = printerName.Substring(0, printerName.IndexOf(","));

				// Backslashes are doubled and double quotes escaped so the name is a valid WQL
				// string literal; a name \\host\queue appears as \\\\host\\queue inside the query.
				string query = string.Format(
					"select * from Win32_Printer where Name = \"{0}\"",
					printerName.Replace("\\", "\\\\").Replace("\"", "\\\""));

				// Create query based on printer name as found in printJob
				WqlObjectQuery printerQuery = new WqlObjectQuery(query);

				using (ManagementObjectSearcher printSearch =
						   new ManagementObjectSearcher(printerQuery))
				{
					int printerCount = 0;

					using (ManagementObjectCollection printInfo = printSearch.Get())
					{
						// When several printers match, each overwrites the fields and the last one
						// wins; with none, the fields keep whatever PrintJobInfo started with.
						foreach (ManagementObject printerInformationObject in printInfo)
						{
							printJobInfo.DriverName = (string)printJob["DriverName"];
							printJobInfo.DevPortName = (string)printerInformationObject["PortName"];
							printJobInfo.FriendlyName = (string)printerInformationObject["DeviceID"];
							printJobInfo.PrinterStatus = this.PrinterStatusToEnum(
								(ushort)printerInformationObject["PrinterStatus"]);
                        
							printerCount++;

							printerInformationObject.Dispose();
						}
					}

					if (printerCount > 1)
					{
						DebugOutput.WriteLine("There are more than one printers return for the query - {0}", DebugSettings.DbgOutputLevel_2, printerQuery);
					}

					if (printerCount < 1)
					{
						DebugOutput.WriteLine("No printers were found in Win32_Printer for printer query = (0).", DebugSettings.DbgOutputLevel_1, printerQuery);
					}

					printSearch.Dispose();
				} // End using querySearcher()
			}
			catch (Exception e)
			{
				throw (new Exception("Error trying to get Printer info \n {0}", e));
			}

			// The Windows port name is used as the _printerList key, so a device matches only when
			// that name equals the ClientDevice port name it was stored under.
			StateDevice printerStateDevice = (StateDevice)_printerList[printJobInfo.DevPortName];
			
			if (printerStateDevice != null && printerStateDevice.IsDeviceConnected)
			{
				if (printerStateDevice.IsPrintingAlerts || printerStateDevice.IsSuppliesAlertsErrors || printerStateDevice.IsSuppliesAlertsWarnings)
				{
					// Device is up and ready to process,
					// initiate next series of events related to this printJob...
					DebugOutput.WriteLine("StateManager() BeginAlertsSequence :: We are in the green to call the device for further alerts processing", DebugSettings.DbgOutputLevel_3);
					printerStateDevice.BeginAlertsSequence(false, false, true, false);
				}
            }
			else
			{
				DebugOutput.WriteLine("StateManager() BeginAlertsSequence :: Unknown device, or device disconnected.", DebugSettings.DbgOutputLevel_3);
			}

			AppUtilities.RefreshMemory();

			DebugOutput.WriteLine("StateManager() BeginAlertsSequence <<", DebugSettings.DbgOutputLevel_3);
		}//End BeginAlertsSequence

		//---------------------------------------------------------------
		public void TestHarnessPrintJobIntercept(string PortName)
		{
			// Starts the same alert check for a port directly, with no WMI lookup and no job-id
			// deduplication, using the flag pattern of the settings update path.
			StateDevice printerStateDevice = (StateDevice)_printerList[PortName];
			
			if (printerStateDevice != null && printerStateDevice.IsDeviceConnected)
			{
				// Device is up and ready to process,
				// initiate next series of events related to this printJob...
				DebugOutput.WriteLine("StateManager() BeginAlertsSequence :: We are in the green to call the device for further alerts processing", DebugSettings.DbgOutputLevel_3);

				if (printerStateDevice.IsPrintingAlerts || printerStateDevice.IsSuppliesAlertsErrors || printerStateDevice.IsSuppliesAlertsWarnings)
				{
					printerStateDevice.BeginAlertsSequence(true, false, false, false);
				}
			}
		}

		//---------------------------------------------------------------
		protected void RegisterWithMasterSwitch(string devPortName)
		{
			DebugOutput.WriteLine("StateManager() RegisterWithMasterSwitch >>", DebugSettings.DbgOutputLevel_3);

			// Each call is paired with the caller setting IsRegisteredWithMasterSwitch, which is
			// what keeps a port from being registered twice.
			_dpmsm.Register(devPortName, this);

			DebugOutput.WriteLine("StateManager() RegisterWithMasterSwitch <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		public void MasterSwitchCallBack(object sender, DevicePollingEventArgs e)
		{
			DebugOutput.WriteLine("StateManager.MasterSwitchCallBack() >>", DebugSettings.DbgOutputLevel_3);

			// A master-switch event turns polling fully off for e.DeviceRef, after the same
			// re-posting to the form's thread as the device events.
			if(this.InvokeRequired)
			{
				DebugOutput.WriteLine("StateManager.MasterSwitchCallBack() Has to merge threads", DebugSettings.DbgOutputLevel_3);
				try
				{
					CallMasterSwitchCallBack callAddInUserInterfaceExtsForNotify =
						new CallMasterSwitchCallBack(this.MasterSwitchCallBack);
					IAsyncResult addInHandle = this.BeginInvoke(callAddInUserInterfaceExtsForNotify, new object[]{ sender, e});
					this.EndInvoke(addInHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.MasterSwitchCallBack() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				DebugOutput.WriteLine("StateManager.MasterSwitchCallBack() does not have to merge threads", DebugSettings.DbgOutputLevel_3);
                TurnOffAllDevicePolling(e.DeviceRef);
			}

			DebugOutput.WriteLine("StateManager.MasterSwitchCallBack() <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		protected void TurnOffAllDevicePolling(string devicePort)
		{
			DebugOutput.WriteLine("StateManager() TurnOffAllDevicePolling >>", DebugSettings.DbgOutputLevel_3);

			if(false == _trackingDisconnectedDevices.Contains(devicePort))
			{
				// Now deal with printer notifications
				lock (this._printerList.SyncRoot)
				{
					// Lets see if we have this printer in our printer list
					// else something is really odd...
					StateDevice stateDevice = null;

					if (this._printerList.Contains(devicePort))
					{
						stateDevice = (StateDevice) this._printerList[devicePort];
					}//End if tempStateDevice

					// Unlike SuspendAllDevicePolling this switches alerting off until settings
					// turn it on again: IsAlertSystemOn and scan-to monitoring are cleared, fax
					// polling stops and the result is saved, so a later resume neither counts nor
					// restarts alerts. The count drops only for a device that had alerts on and
					// any alert kind set.
					if (stateDevice != null && stateDevice.IsInitialized)
                    {
                        // This reads "Model", the same persistence key the other saves use.
                        string modelName = (string)stateDevice.ClientDevice["Model"];

                        // Turn off notification and alert polling
						if (stateDevice.IsPrintingAlerts || stateDevice.IsSuppliesAlertsErrors || stateDevice.IsSuppliesAlertsWarnings)
						{
							if (stateDevice.IsAlertSystemOn && 0 != this.AlertingDeviceCount)
							{
								this.AlertingDeviceCount--;
               
								if (0 == this.AlertingDeviceCount)
								{
									if (_isRegisteredwithPrintMonitor)
									{
										_isRegisteredwithPrintMonitor = false;
										this.UnRegisterForPrinterEvent();
									}
								}
							}

							// Add/Remove from Systray
							_systray.AddPrinterToTurnOnAlerts(stateDevice.DevPort, stateDevice);
						}

						// Clear current jobs from current print list
						lock (this._currentWMIPrintJobs.SyncRoot)
						{
							ArrayList removeEntries2 = new ArrayList();
							bool doRemove2 = false;
							foreach (uint key in this._currentWMIPrintJobs.Keys)
							{
								string printerName = (string) this._currentWMIPrintJobs[key];
								if (printerName == stateDevice.DevName)
								{
									removeEntries2.Add(key);
									doRemove2 = true;
								}
							}
                        
							if (doRemove2)
							{
								foreach (uint key2 in removeEntries2)
								{
									this._currentWMIPrintJobs.Remove(key2);
								}
							}
						}

						// Alerts are retracted and polling properties reset only when an alert
						// timer exists.
						if (stateDevice.AlertTimer != null)
						{
							stateDevice.DestroyAlertTimer();
							stateDevice.RetractAllAlerts();
							stateDevice.ResetAllAlertsPollingProperites();
						}

                        stateDevice.IsAlertSystemOn = false;

						// Unregister from MasterSwitch
						if (stateDevice.IsRegisteredWithMasterSwitch)
						{
							UnRegisterDeviceForMasterSwitchNotifications(stateDevice.DevPort);
							stateDevice.IsRegisteredWithMasterSwitch = false;
						}

						if (stateDevice.HasScanFunctionality && stateDevice.IsMonitorForScanTo)
						{
							stateDevice.IsMonitorForScanTo = false;

							stateDevice.StopAllScanToPolling();
						}

						if (stateDevice.HasFaxFunctionality)
						{
							if (stateDevice.IsMonitorFaxPrinted || stateDevice.IsMonitorRecieveToPc || stateDevice.IsFaxLogPollingEnabled)
							{
								stateDevice.DestroyNotificationTimer();
							}
							stateDevice.StopAllFaxPolling();
						}

                        // Saved under Model and port, the key InitializeALEDMXMLDevice reads on
                        // the next start, so the turned-off state survives a restart.
                        if (stateDevice.IsLEDMDevice)
                            PersistenceManager.SetObject(modelName, stateDevice.DevPort, "LEDMXMLStateDevice", (IObjectPersistence)stateDevice);
                        else
                            PersistenceManager.SetObject(modelName, stateDevice.DevPort, "PLSXMLStateDevice", (IObjectPersistence)stateDevice);
					
                        stateDevice.IsInitialized = false;
					}
					else
					{	
						// This point shouldn't typically get hit,
						// but if it does, it's note worthy
						DebugOutput.WriteLine("StateManager() TurnOffAllDevicePolling :: Couldn't find the device to shut it down Or it has already been shutdown", DebugSettings.DbgOutputLevel_3);
					}
				}
			}

			DebugOutput.WriteLine("StateManager() TurnOffAllDevicePolling <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void UnRegisterDeviceForMasterSwitchNotifications(string devAddress)
		{
			DebugOutput.WriteLine("StateManager() UnRegisterDeviceForMasterSwitchNotifications >>", DebugSettings.DbgOutputLevel_3);

			_dpmsm.UnRegister(devAddress, this);

			DebugOutput.WriteLine("StateManager() UnRegisterDeviceForMasterSwitchNotifications <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void InitializeComponent()
		{
			IntPtr handle = base.Handle;
		}

		#region Device Enum Added, Removed, Changed Events
		//*******************************************************************************
		// ENUM ADDED, CHANGED, AND REMOVED EVENTS FROM 
		// ENUM CLASS TO INCLUDE IN SIGNALED EVENTS
		//*******************************************************************************
		//---------------------------------------------------------------
		private void RegisterForEnumChanged(EnumerateClientDeviceList devEnum)
		{
			DebugOutput.WriteLine("StateManager() RegisterForEnumChanged >>", DebugSettings.DbgOutputLevel_3);

			// Both handlers may be raised off the form's thread and re-post themselves to it.
			devEnum.ClientEnumerationAdditionEvent += new DeviceEnumAddEventHandler(this.EnumerationHandler_EnumAddOccurred);
			devEnum.ClientEnumerationRemoveEvent += new DeviceEnumRemoveEventHandler(this.EnumerationHandler_EnumRemoveOccurred);

			DebugOutput.WriteLine("StateManager() RegisterForEnumChanged <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void EnumerationHandler_EnumAddOccurred(object sender, DevEnumEventArgs e)
		{
			DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumAddOccurred() :: Processing an add enumeration event", DebugSettings.DbgOutputLevel_3);	
			if(this.InvokeRequired)
			{
				try
				{
					// Only the port name is passed on; ChangeEnumListAdd then runs on the form's
					// thread while the raising thread waits.
					CallChangeEnumList callEnumAdd = new CallChangeEnumList(this.ChangeEnumListAdd);
					IAsyncResult enumAddHandle = this.BeginInvoke(callEnumAdd, new object[]{e.PortName});
					this.EndInvoke(enumAddHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumAddOccurred() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				try
				{
					ChangeEnumListAdd(e.PortName);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumAddOccurred() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
		}
       
		//---------------------------------------------------------------
		private void EnumerationHandler_EnumRemoveOccurred(object sender, DevEnumEventArgs e)
		{
			DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumRemoveOccurred() :: Processing a remove enumeration event", DebugSettings.DbgOutputLevel_3);
			if(this.InvokeRequired)
			{
				try
				{
					CallChangeEnumList callEnumRemove = new CallChangeEnumList(this.ChangeEnumListRemove);
					IAsyncResult enumRemoveHandle = this.BeginInvoke(callEnumRemove, new object[]{e.PortName});
					this.EndInvoke(enumRemoveHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumRemoveOccurred() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				try
				{
					ChangeEnumListRemove(e.PortName);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumRemoveOccurred() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}

			DebugOutput.WriteLine("StateManager.EnumerationHandler_EnumRemoveOccurred() <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void ChangeEnumListAdd(string devicePortName)
		{
			DebugOutput.WriteLine("StateManager() ChangeEnumListAdd >>", DebugSettings.DbgOutputLevel_3);

			Hashtable ht = this._deviceList.DeviceList;
			// The ClientDevice comes from the enumerator's current table; a port missing there
			// gives null and the model lookup throws, which the calling handler logs.
			ClientDevice device = (ClientDevice) ht[devicePortName];

			// The portName already exists in our hashtable, in theory
			// something is really wrong
			if(this._printerList.Contains(devicePortName))
			{
				DebugOutput.WriteLine("StateManager() ChangeEnumListAdd :: Trying to initalize the device again. This is an error.", DebugSettings.DbgOutputLevel_3);
			}
			else
			{
				// Generate LEDM XML device
				string modelName = (string) device["dataModelName"];

                if (modelName != null)
                {
                    modelName = modelName.ToLower();
                    if (-1 < modelName.IndexOf("ledm"))
                        this.InitializeALEDMXMLDevice(device);
                }
			}

			DebugOutput.WriteLine("StateManager() ChangeEnumListAdd <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void ChangeEnumListRemove(string devicePortName)
		{
			DebugOutput.WriteLine("StateManager() ChangeEnumListRemove >>", DebugSettings.DbgOutputLevel_3);

			// Polling is turned off while the device is still in _printerList, since
			// TurnOffAllDevicePolling looks it up there; the entry is removed last.
			this.TurnOffAllDevicePolling(devicePortName);

			// Remove from Systray
			_systray.RemovePrinterFromSystray(devicePortName);

			lock (this._trackingDisconnectedDevices.SyncRoot)
			{
				// For a port still recorded as offline, connect and disconnect handlers are
				// attached to its XML object manager before the record is dropped.
				if (this._trackingDisconnectedDevices.Contains(devicePortName))
				{
					ClientDevice cd = (ClientDevice) this._trackingDisconnectedDevices[devicePortName];
					Com.HP.HPXML.XmlObjectManager xomx = (Com.HP.HPXML.XmlObjectManager) cd["XmlObjectManager"];
					xomx.DeviceConnected += new Com.HP.HPXML.XmlObjectManager.DeviceConnectedEventHandler(DeviceConnected);
					xomx.DeviceDisconnected += new Com.HP.HPXML.XmlObjectManager.DeviceDisconnectedEventHandler(DeviceDisconnected);

					this._trackingDisconnectedDevices.Remove(devicePortName);
				}
			}

			lock (this._printerList.SyncRoot)
			{
				this._printerList.Remove(devicePortName);
			}

			DebugOutput.WriteLine("StateManager() ChangeEnumListRemove <<", DebugSettings.DbgOutputLevel_3);
		}//End ChangeEnumListRemove

		#endregion

		#region PrintJobMonitor and WMI functionality

		//---------------------------------------------------------------
		private PrinterStatusType PrinterStatusToEnum(ushort printerStatus)
		{
			ushort pStatus = printerStatus;
			// Maps Win32_Printer PrinterStatus codes 1 to 7; any other value, such as 0, becomes
			// Other. Example: 3 gives Idle and 7 gives Offline.
			switch(pStatus)
			{
				case (1):
					return PrinterStatusType.Other;
				case (2):
					return PrinterStatusType.Unknown;
				case (3):
					return PrinterStatusType.Idle;
				case (4):
					return PrinterStatusType.Printing;
				case (5):
					return PrinterStatusType.Warmup;
				case (6):
					return PrinterStatusType.Stopped_printing;
				case (7):
					return PrinterStatusType.Offline;
				default:
					return PrinterStatusType.Other;
			}
		}

		//---------------------------------------------------------------
		private void RegisterForPrinterEvent()
		{
			DebugOutput.WriteLine("StateManager() RegisterForPrinterEvent >>", DebugSettings.DbgOutputLevel_3);
			try
			{
				// A new monitor replaces any earlier one on each registration; a failure is
				// wrapped and rethrown, so callers skip setting _isRegisteredwithPrintMonitor.
				this._printJobMonitor = new PrintJobMonitor();

				this._printJobMonitor.PrintJobChange +=
					new PrintJobEventHandler(this.OnPrintJobChange);

				this._printJobMonitor.StartTracking();
			}
			catch (Exception e)
			{
				throw new Exception("Caught exception in RegisterForPrinterEvent", e);
			}

			DebugOutput.WriteLine("StateManager() RegisterForPrinterEvent <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void UnRegisterForPrinterEvent()
		{
			DebugOutput.WriteLine("StateManager() UnRegisterForPrinterEvent >>", DebugSettings.DbgOutputLevel_3);

			// Teardown goes through ShutDown, which outside code can also call.
			this.ShutDown();

			DebugOutput.WriteLine("StateManager() UnRegisterForPrinterEvent <<", DebugSettings.DbgOutputLevel_3);
		}

		//---------------------------------------------------------------
		private void OnPrintJobChange(object sender, System.Management.ManagementObject printJob)
		{
			DebugOutput.WriteLine(string.Empty, DebugSettings.DbgOutputLevel_3);
			DebugOutput.WriteLine("StateManager.OnPrintJobChange() >>", DebugSettings.DbgOutputLevel_3);

			// Job events may arrive off the form's thread; they are re-posted and the raising
			// thread waits, and exceptions, including those from a malformed job name, are logged
			// rather than passed back to the event source.
			if (this.InvokeRequired)
			{
				try
				{
					CallOnPrintJobChange callAPJC = new CallOnPrintJobChange(this.OnPrintJobChange);
					IAsyncResult addInHandle = this.BeginInvoke(callAPJC, new object[]{ sender, printJob});
					this.EndInvoke(addInHandle);
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.OnPrintJobChange() Exception occurred: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				try
				{
					ManagementObject pj = (ManagementObject) printJob.Clone();
					this.ActivePrintJob(printJob);
					pj.Dispose();
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager.OnPrintJobChange() Exception when calling ActivePrintJob(): {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}

			DebugOutput.WriteLine("StateManager.OnPrintJobChange() <<", DebugSettings.DbgOutputLevel_4);
			DebugOutput.WriteLine(string.Empty, DebugSettings.DbgOutputLevel_4);
		}
       
		//---------------------------------------------------------------
		private void ActivePrintJob(System.Management.ManagementObject printJob)
		{
			DebugOutput.WriteLine("StateManager() ActivePrintJob >>", DebugSettings.DbgOutputLevel_4);

			// This really shouldn't happen, but from experience, with WMI events,
			// a lot of non-related event's can fire off the print job watcher...
			// So, lets, isolate that our current print job in the event handler,
			// is truly new/unacknowledged...
			uint currentPrintJob = (uint)printJob["JobId"];
			string printerName = (string)printJob["Name"];
			printerName = printerName.Substring(0, printerName.IndexOf(","));
            
			DebugOutput.WriteLine("Checking to see if printJob is already being processed", 
				DebugSettings.DbgOutputLevel_4);
			
			// The job id is recorded before the alert sequence starts, so a repeated event for the
			// same id is dropped even if that sequence fails; BeginAlertsSequence, with its WMI
			// query, runs while this lock is held.
			lock (this._currentWMIPrintJobs.SyncRoot)
			{
				if (this._currentWMIPrintJobs.Contains(currentPrintJob))
				{
					DebugOutput.WriteLine("***** WE KNOW ABOUT THE PRINT JOB ALREADY. DUMPING !!!!!", 
						DebugSettings.DbgOutputLevel_4);
					DebugOutput.WriteLine("***** Printer Name: {0}", 
						DebugSettings.DbgOutputLevel_4, 
						printerName);
					DebugOutput.WriteLine("As well as the Printer Job: {0} !!!!!", 
						DebugSettings.DbgOutputLevel_4, 
						currentPrintJob);
				}
				else
				{
					DebugOutput.WriteLine("Adding Print Job {0} for {1} to Hashtable and continuing processing", 
						DebugSettings.DbgOutputLevel_4, 
						currentPrintJob, 
						printerName);
					this._currentWMIPrintJobs.Add(currentPrintJob, printerName);

					// Start the processing for the current print job...
					this.BeginAlertsSequence(printJob);
				}
			}

			DebugOutput.WriteLine("StateManager() ActivePrintJob <<", DebugSettings.DbgOutputLevel_4);
		}

		//---------------------------------------------------------------
		private bool Stop()
		{
			// Detaches the handler, stops listening and disposes the monitor even when stopping
			// throws; returns false when no monitor has been created. Removing a newly built
			// delegate works because delegates compare equal by target and method.
			if (this._printJobMonitor != null)
			{
				this._printJobMonitor.PrintJobChange -=
					new PrintJobEventHandler(this.OnPrintJobChange);

				try
				{
					this._printJobMonitor.StopListening();
				}
				catch (Exception e)
				{
					DebugOutput.WriteLine("PrintJobManager:ManagementEventWatcher exception: {0}", DebugSettings.DbgOutputLevel_1, e.Message);
				}
				finally
				{
					this._printJobMonitor.Dispose();
				}

				return true;
			}

			return false;
		}


		//---------------------------------------------------------------
		private bool Start()
		{
			// Reattaches the handler and restarts tracking on the existing monitor; returns false
			// when there is none.
			if (this._printJobMonitor != null)
			{
				this._printJobMonitor.PrintJobChange +=
					new PrintJobEventHandler(this.OnPrintJobChange);

				this._printJobMonitor.StartTracking();

				return true;
			}

			return false;
		}

		//---------------------------------------------------------------
		public void ShutDown()
		{
			// Like Stop, but errors while detaching are caught too; the field keeps the disposed
			// monitor until RegisterForPrinterEvent creates a new one.
			if (this._printJobMonitor != null)
			{
				try
				{
					this._printJobMonitor.PrintJobChange -=
						new PrintJobEventHandler(this.OnPrintJobChange);

					this._printJobMonitor.StopListening();
				}
				catch (Exception e)
				{
					DebugOutput.WriteLine("PrintJobManager:Print Job Monitor exception: {0}", DebugSettings.DbgOutputLevel_1, e.Message);
				}
				finally
				{
					this._printJobMonitor.Dispose();
				}
            }
		}

		#endregion PrintJobMonitor and WMI functionality

		#region stateDevice events handling and notification

		//---------------------------------------------------------------
		private void stateDevice_MasterSwitchRegisterEvent(string devicePort)
		{
			// Forward onward
			// Lets see if we have this printer in our printer list
			// else something is really odd...
			StateDevice stateDevice = (StateDevice)  this._printerList[devicePort];

			// The flag check makes repeated requests from a device harmless, and an unknown port
			// is ignored.
			if (stateDevice != null && !stateDevice.IsRegisteredWithMasterSwitch)
			{
				this.RegisterWithMasterSwitch(stateDevice.DevPort);
				stateDevice.IsRegisteredWithMasterSwitch = true;
			}
		}

		//---------------------------------------------------------------
		private void stateDevice_MasterSwitchUnregisterEvent(string devicePort)
		{
			// Forward onward
			// Lets see if we have this printer in our printer list
			// else something is really odd...
			StateDevice stateDevice = (StateDevice)  this._printerList[devicePort];

			if (stateDevice != null && stateDevice.IsRegisteredWithMasterSwitch)
			{
				this.UnRegisterDeviceForMasterSwitchNotifications(stateDevice.DevPort);
				stateDevice.IsRegisteredWithMasterSwitch = false;
			}
		}

		//---------------------------------------------------------------
		private void stateDevice_NotifyDeviceIsInErrorEvent(AlertToken token)
		{
			// Tray alert state is set and cleared per token, as each device raises it.
			_systray.SetAlertState(token);
		}

		//---------------------------------------------------------------
		private void stateDevice_NotifyDeviceIsOutOfErrorEvent(AlertToken token)
		{
			_systray.ClearAlertState(token);
		}
	//End region Alerts and Notifications
		#endregion

		#region Master Switch Supporting Methods

		//*********************************************************************************
		public void FUSCallBack(Object sender, DevicePollingEventArgs e)
		{
			DebugOutput.WriteLine("StateManager() FUSCallBack >>", DebugSettings.DbgOutputLevel_3);

			// Applies one polling state to every device: true resumes and false suspends; the
			// checks inside those methods skip offline ports and devices already in the requested
			// state.
			foreach (StateDevice tempStateDevice in this._printerList.Values)
			{
				string portName = tempStateDevice.DevPort;

				if (e.PollingState)
				{
					ResumeAllDevicePolling(portName);
				}
				else if (!e.PollingState)
				{
					SuspendAllDevicePolling(portName);
				}
			}

			DebugOutput.WriteLine("StateManager() FUSCallBack <<", DebugSettings.DbgOutputLevel_3);
		}

		#endregion
		#region Toolbox External Support Methods

		//---------------------------------------------------------------
		public void StoreSnoozedAlerts()
		{
			// Persist snoozed alert array
			PersistenceManager.SetObject("SnoozedPersistance", (IObjectPersistence)this._snoozedPersistance);
            // For debug only
            SnoozedPersistance snp = (SnoozedPersistance)PersistenceManager.GetObject("SnoozedPersistance");
            // Reading the object back only logs whether the store worked; it does not change what
            // is kept in memory.
            if (snp != null)
            {
                DebugOutput.WriteLine("StateManager.StoreSnoozedAlerts(): Success in storing SnoozedPersistance object.", DebugSettings.DbgOutputLevel_3);
            }
            else
            {
                DebugOutput.WriteLine("StateManager.StoreSnoozedAlerts(): Attempt to store SnoozedPersistance object failed.", DebugSettings.DbgOutputLevel_3);
            }
		}

		//---------------------------------------------------------------
		public void AddSnoozedAlert(string DevID, DateTime SpecificTimeToShow, TimeSpan TimeSpanTillShow, short[] ErrorCodes)
		{
            // The collection is created on first use and saved right after the alert is added.
            if (this._snoozedPersistance == null)
				this._snoozedPersistance = new SnoozedPersistance();
			
			this._snoozedPersistance.AddAlert(DevID, SpecificTimeToShow, TimeSpanTillShow, ErrorCodes);

			// Persist snoozed alert array
			this.StoreSnoozedAlerts();
		}

		//---------------------------------------------------------------
		public void RemoveSnoozedAlert(string DevID, DateTime SpecificTimeToShow, TimeSpan TimeSpanTillShow, short[] ErrorCodes)
		{
			// Remove from array
			if (this._snoozedPersistance != null)
			{
				// With no collection there is nothing to remove and nothing is saved.
				this._snoozedPersistance.RemoveAlert(DevID, SpecificTimeToShow, TimeSpanTillShow, ErrorCodes);

				// Persist snoozed alert array
				this.StoreSnoozedAlerts();
			}
		}
        
        //---------------------------------------------------------------
        public void AddSnoozedLEDMAlert(string DevID, DateTime SpecificTimeToShow, TimeSpan TimeSpanTillShow, Com.HP.HPXML.AlertTableData alertTableData)
        {
            if (this._snoozedPersistance == null)
            {
                this._snoozedPersistance = new SnoozedPersistance();
            }

            // Only the in-memory collection changes here; it reaches storage on the next
            // StoreSnoozedAlerts call, such as the one in the Remove methods.
            this._snoozedPersistance.AddAlert(DevID, SpecificTimeToShow, TimeSpanTillShow, alertTableData);
        }

        //---------------------------------------------------------------
        public void RemoveSnoozedLEDMAlert(string DevID, DateTime SpecificTimeToShow, TimeSpan TimeSpanTillShow, Com.HP.HPXML.AlertTableData alertTableData)
        {
            // Remove from array
            if (this._snoozedPersistance != null)
            {
                this._snoozedPersistance.RemoveAlert(DevID, SpecificTimeToShow, TimeSpanTillShow, alertTableData);
                
                // Persist snoozed alert array
				this.StoreSnoozedAlerts();
            }
        }

		#endregion Toolbox External Support Methods
		#region Service Events Subscription functions

		//---------------------------------------------------------------

		public bool ServiceEventingCallback(EventingPacket.SubPacket packet)
		{
			// Called by the service with an event for one device guid. Off the form's thread it
			// re-posts itself and returns true once that call returns, without using that call's
			// own result; on the form's thread it returns true even when processing threw, since
			// the exception is only logged.
			DebugOutput.WriteLine("StateManager: ServiceEventingCallback - Toolbox called into by the Service...", DebugSettings.DbgOutputLevel_3);

			bool _isEventProcessedSuccessfully = false;

			if(this.InvokeRequired)
			{
				DebugOutput.WriteLine("StateManager: ServiceEventingCallback - Invoke required.", DebugSettings.DbgOutputLevel_3);

				try
				{
					SECC eventCallback = new SECC(this.ServiceEventingCallback);
					IAsyncResult eventResult = this.BeginInvoke(eventCallback, new object[] { packet });
					this.EndInvoke(eventResult);

					_isEventProcessedSuccessfully = true;
				}
				catch(Exception ex)
				{
					DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: Exception occurred1: {0}", DebugSettings.DbgOutputLevel_1, ex.Message);
				}
			}
			else
			{
				DebugOutput.WriteLine("StateManager: ServiceEventingCallback - Invoke not required.", DebugSettings.DbgOutputLevel_3);

				try
				{
					StateDevice tempStateDevice = null;
					lock (this._printerList.SyncRoot)
					{
						// Devices are matched by LEDMGuid in a linear scan; the first match wins,
						// and a guid with no device ends in the logging branch below.
						foreach (StateDevice sd in this._printerList.Values)
						{
							if (sd.LEDMGuid == packet.DeviceGuid)
							{
								tempStateDevice = sd;
								break;
							}
						}//End foreach _printerList
					}

					if (tempStateDevice != null && tempStateDevice.IsDeviceConnected)
					{
						// Device is up and ready to process,
						DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: We are in the GREEN to call the device for further alerts processing", DebugSettings.DbgOutputLevel_3);

						// An Alerts event starts alert polling only when printing or supplies
						// alerts are on; a FaxRecvToPC event is passed on as a fax event for the
						// device's port; other event types are ignored.
						if (packet.EventType == HPServiceCommunicator.ServiceCommunicator.EventTypes.Alerts) 
						{
							if (tempStateDevice.IsPrintingAlerts || tempStateDevice.IsSuppliesAlertsErrors || tempStateDevice.IsSuppliesAlertsWarnings)
							{
							
								//initiate next series of events related to this printJob...
								DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: Call begin alerts sequence", DebugSettings.DbgOutputLevel_3);
								tempStateDevice.BeginAlertsSequence(false, true, false, false);
							}
						} 
						else if (packet.EventType == HPServiceCommunicator.ServiceCommunicator.EventTypes.FaxRecvToPC)
						{
							tempStateDevice.FireFaxRecieveToPcEvent(tempStateDevice.DevPort);
						}
					}
					else
					{
						if (tempStateDevice != null) 
						{
							DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: We are in RED for alerts processing.  tempStateDevice.IsDeviceConnected is false!", DebugSettings.DbgOutputLevel_3);
						}
						else 
						{
							DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: We are in RED for alerts processing.  tempStateDevice is null!", DebugSettings.DbgOutputLevel_3);
						}
					}
				}
				catch (Exception e) 
				{
					DebugOutput.WriteLine("StateManager() ServiceEventingCallback :: Exception occurred2: {0}", DebugSettings.DbgOutputLevel_1, e.Message);
				}

				_isEventProcessedSuccessfully = true;
			}

			return (_isEventProcessedSuccessfully);
		}
		#endregion

        #region Dispose Implementation

        /// <summary>
        /// Disposes the tray, then removes the service subscription of each LEDM device still
        /// listed by the enumerator; a failing removal for one device is logged and the loop moves
        /// on to the next before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Free other state (managed objects).
            _systray.Dispose();

            Hashtable ht = this._deviceList.DeviceList;
            if (ht != null)
            {
                foreach (ClientDevice device in ht.Values)
                {

                    string modelName = (string)device["dataModelName"];
                    if (modelName != null)
                    {
                        modelName = modelName.ToLower();
                        if (-1 < modelName.IndexOf("ledm"))
                        {
                            Com.HP.HPXML.XmlObjectManager xomx = (Com.HP.HPXML.XmlObjectManager)device["XmlObjectManager"];
							// The state device is found through the XML object manager's port
							// name; ports never set up give null and are only logged.
							StateDevice tempStateDevice = (StateDevice)this._printerList[xomx.Device.PortName];
							try
							{
								if(tempStateDevice != null)
								{
									if(tempStateDevice.IsRegisteredWithService)
									{
										this.RemoveServiceEventSubscription(tempStateDevice);
									}
								}
								else
								{
									DebugOutput.WriteLine("StateManager.Dispose(): stateDevice is null... ...no need to remove event subscriptions from the Service.", DebugSettings.DbgOutputLevel_3);
								}
							}
							catch (Exception ex)
							{
								// could happen if service not loaded, or is trying to quit...
								DebugOutput.WriteLine("StateManager.Dispose() Exception caught: " + ex.Message, DebugSettings.DbgOutputLevel_1);
							}
                        }
                    }
				}
			}


			// Let the base class free managed resources and set the large fields to null.
			base.Dispose(disposing);
		}
		#endregion
	}//End StateManager
}
