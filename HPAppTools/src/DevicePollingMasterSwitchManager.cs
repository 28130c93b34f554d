using System;
using System.Text;
using System.Collections;
using Com.HP.App.HPTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Keeps track, per device, of the clients that receive status polling master switch notifications.
	/// </summary>
	public class DevicePollingMasterSwitchManager : Hashtable, IStartupModule, IModifyRunningOptions
	{
		/// <summary>
		/// All registered clients share this one event whatever device they registered for, so
		/// every off notice reaches every client, and each client must check the address in the
		/// arguments.
		/// </summary>
		protected event DevicePollingEventHandler DevicePolling;
		private  EnumerateClientDeviceList _devList = null;
		private	 bool _disposed;

		public DevicePollingMasterSwitchManager()
		{
			_disposed = false;
		}

		/// <summary>
		/// For each device found by the EnumerateClientDeviceList, add it
		/// to our list of devices, keeping any registrations it already had.
		/// </summary>
		/// <param name="devices">From the Module listing</param>
		protected void EnumerateSettings(EnumerateClientDeviceList devices)
		{
			// Registrar lists are saved before Clear so a device still present after
			// re-enumeration keeps its registered clients, while devices no longer listed are
			// dropped.
			Hashtable oldSettingsList = GetAllDeviceSettings();
			
			Clear();

			Hashtable devList = devices.DeviceList;
			foreach(ClientDevice dev in devList.Values)
			{
				if (oldSettingsList.ContainsKey(dev.PortName))
				{
					AddDeviceRegistrar(dev.PortName, (ArrayList)oldSettingsList[dev.PortName]);
				}
				else
				{
					// Each device gets its own synchronized list because registrations can arrive
					// on other threads than enumeration events.
					AddDeviceRegistrar(dev.PortName, ArrayList.Synchronized(new ArrayList()));
				}
			}
			AppUtilities.RefreshMemory();
		}

		protected Hashtable GetAllDeviceSettings()
		{
			Hashtable settingsList = new Hashtable();
			// Copies only the references, so the lists re-added afterwards are the same instances,
			// not copies.
			foreach (string address in this.Keys)
			{
				settingsList[address] = GetDeviceRegistrar(address);
			}
			return settingsList;
		}

		/// <summary>
		/// When we are first initializd, we need to know when new devices are added
		/// or removed from our master list.
		/// </summary>
		protected void RegisterForEnumerationChanges()
		{
			_devList.ClientEnumerationAdditionEvent += new DeviceEnumAddEventHandler(OnAddDevice);
			_devList.ClientEnumerationRemoveEvent += new DeviceEnumRemoveEventHandler(OnRemoveDevice);
		}

		protected void UnregisterForEnumChanges()
		{
			_devList.ClientEnumerationAdditionEvent -= new DeviceEnumAddEventHandler(OnAddDevice);
			_devList.ClientEnumerationRemoveEvent -= new DeviceEnumRemoveEventHandler(OnRemoveDevice);
		}

		/// <summary>
		/// Event handler that is called when a new device is added to our master list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnAddDevice(object sender, DevEnumEventArgs e)
		{
			try
			{
				// The enumeration module is looked up by port name; a failure here is logged and
				// the device simply gets no registrar.
				ClientDevice dev = _devList[e.PortName];
				Hashtable oldSettingsList = GetAllDeviceSettings();
				if (oldSettingsList.ContainsKey(dev.PortName))
				{
					AddDeviceRegistrar(dev.PortName, (ArrayList)oldSettingsList[dev.PortName]);
				}
				else
				{
					AddDeviceRegistrar(dev.PortName, ArrayList.Synchronized(new ArrayList()));
				}
				AppUtilities.RefreshMemory();
			}
			catch (Exception ex)
			{
				DebugOutput.WriteLine("DevicePollingMasterSwitchManager.OnAddDevice(): exception {0}", 3, ex.Message);
			}
		}

		/// <summary>
		/// Event handler that is called when a device is removed from our master list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRemoveDevice(object sender, DevEnumEventArgs e)
		{
			try
			{
				// Removing a missing key does nothing in a Hashtable, so a duplicate remove is
				// harmless.
				Remove(e.PortName);
			}
			catch (Exception ex)
			{
				DebugOutput.WriteLine("DevicePollingMasterSwitchManager.OnRemoveDevice() Exception occurred: {0}", 1, ex.Message);
			}
		}

		/// <summary>
		/// Turn polling off for a particular device.
		/// </summary>
		/// <param name="devAddress"></param>
		public void TurnPollingOff(string devAddress)
		{
			//Turn status polling off for this device:
			if (DevicePolling != null)
			{
				DevicePollingEventArgs pollingArgs = new DevicePollingEventArgs(devAddress,false);
				// Only raises the event; whether polling really stops is up to each subscriber,
				// and the registrar lists are left as they are.
				DevicePolling(this, pollingArgs);
			}
			AppUtilities.RefreshMemory();
		}

		/// <summary>
		/// Turn polling off for all devices registered.
		/// </summary>
		public void TurnAllPollingOff()
		{
			// Goes over the enumeration module's devices, not this table's keys, so a device that
			// has no registrar is still notified.
			Hashtable devs = _devList.DeviceList;
			foreach(ClientDevice dev in devs.Values)
			{
				TurnPollingOff(dev.PortName);
			}
		}

		/// <summary>
		/// Calls a message box that displays the polling status of each device in the
		/// device listing.
		/// </summary>
		public void DisplayPollingStatusMsgBox()
		{
			StringBuilder msg = new StringBuilder();
			msg.Append("ToolboxFX Polling status:");
			Hashtable devs = _devList.DeviceList;
			if (devs.Count > 0)
			{
				foreach(ClientDevice dev in devs.Values)
				{
					msg.Append("\r\n   " + dev.ModelName + " ("+ dev.PortName + "):  Polling is ");
					// A device reads ON while any client is still registered, so after an off
					// command the dialog only shows OFF if the clients have unregistered.
					if(IsPollingTurnedOn(dev.PortName))
					{
						msg.Append("ON");
					}
					else
					{
						msg.Append("OFF");
					}

				}
			}
			else
			{
				msg.Append("\r\n   No devices.");
			}
			System.Windows.Forms.MessageBox.Show(msg.ToString(), "Polling Status", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			AppUtilities.RefreshMemory();
		}

		/// <summary>
		/// Connect a master switch polling client to receive status polling changes.
		/// </summary>
		/// <param name="devAddress">address at which the client is registering polling requests</param>
		/// <param name="masterSwitchClient">the client that wishes to receive status polling master switch change notifications.</param>
		public void Register(string devAddress, IMasterSwitch masterSwitchClient)
		{
			ArrayList list = GetDeviceRegistrar(devAddress);
			// Clients are keyed by their type's full name, so a second instance of the same type
			// on one device is ignored and its callback is never hooked.
			if (list != null && !list.Contains(masterSwitchClient.GetType().FullName))
			{
				// The callback is added to the shared event once per device registration, so a
				// client registered on two devices gets every notice twice.
				DevicePolling += new DevicePollingEventHandler(masterSwitchClient.MasterSwitchCallBack);
				list.Add(masterSwitchClient.GetType().FullName);
				DebugOutput.WriteLine("DevicePollingMasterSwitchManager.Register(): {0} has registered with device {1}.", 3, 
											masterSwitchClient.GetType().FullName, devAddress);
			}
		}

		/// <summary>
		/// Disconnect a master switch polling client from receiving status polling changes.
		/// </summary>
		/// <param name="devAddress">address at which the client is registering polling requests</param>
		/// <param name="masterSwitchClient">the client that wishes to be disconnected.</param>
		public void UnRegister(string devAddress, IMasterSwitch masterSwitchClient)
		{
			// Throws on a null address, since Hashtable rejects null keys; an unknown address just
			// returns null, which the check below handles.
			ArrayList list = GetDeviceRegistrar(devAddress);
			if (list != null)
			{
				if (list.Contains(masterSwitchClient.GetType().FullName))
				{

					// Removing the delegate drops one of possibly several copies this client has
					// on the shared event.
					DevicePolling -= new DevicePollingEventHandler(masterSwitchClient.MasterSwitchCallBack);
					list.Remove(masterSwitchClient.GetType().FullName);
					DebugOutput.WriteLine("DevicePollingMasterSwitchManager.UnRegister(): {0} has unregistered with device {1}.", 3, 
												masterSwitchClient.GetType().FullName, devAddress);
				}
			}
		}

		/// <summary>
		/// Checks the status of the polling for a given device.  If the device has subscribers to
		/// the polling function, then polling is considered turned on, otherwise polling is off.
		/// </summary>
		/// <param name="devAddress"></param>
		/// <returns></returns>
		public bool IsPollingTurnedOn(string devAddress)
		{
			ArrayList list = GetDeviceRegistrar(devAddress);
			// An address with no registrar, such as a device removed since the last enumeration,
			// reports polling off.
			if (list != null && list.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Adds a client device to our registrar.
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <param name="registerList"></param>
		protected void AddDeviceRegistrar(string deviceAddress, ArrayList registerList)
		{
			this[deviceAddress] = registerList;
		}

		/// <summary>
		/// Returns the list of subscribers associated with this registrar.
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <returns></returns>
		protected ArrayList GetDeviceRegistrar(string deviceAddress)
		{
			// Returns null for an unknown address instead of throwing.
			return (ArrayList)this[deviceAddress];
		}

		/// <summary>
		/// Clears the subscribers of a client device in our registrar.
		/// </summary>
		/// <param name="deviceAddress"></param>
		protected void RemoveDeviceRegistrar(string deviceAddress)
		{
			ArrayList list = GetDeviceRegistrar(deviceAddress);
			// Throws if the address has no registrar.
			list.Clear();
		}

		public override string ToString()
		{
			return this.GetType().FullName;
		}


		#region IApplicationModule Members

		public bool ModuleDisposed
		{
			get {return _disposed;}
		}

		/// <summary>
		/// Obtains references to other application modules when the IApplicationModule interface was released.
		/// </summary>
		/// <param name="modules">A list of application modules.</param>
		public void InitializeModule(Hashtable modules)
		{
			// Expects the module table to hold the enumeration module under "Enumeration"; without
			// it the cast gives null and the call below throws.
			EnumerateClientDeviceList enumModule = (EnumerateClientDeviceList)modules["Enumeration"];
			_devList = enumModule;
			//We need to know when new devices are added or removed
			//from our master list: 
			RegisterForEnumerationChanges();
			//Populate our list with the devices already found.
			EnumerateSettings(enumModule);
		}
		/// <summary>
		/// Called by the control to indicate that the application module is no longer
		/// needed or has been requested to shut down.
		/// </summary>
		public void ShutDown()
		{
			// Clears the registrars before unhooking events, but a device add arriving in between
			// can still put an entry back.
			Clear();
			UnregisterForEnumChanges();
			_disposed = true;
			AppUtilities.RefreshMemory();
		}

		#endregion

		#region IModifyRunningOptions Members

		/// <summary>
		/// Used for startup parameters
		/// </summary>
		/// <param name="args"></param>
		public void ModifyRunningOptions(string[]args)
		{
			// Assumes at least one argument; an empty array throws here. Only the first argument
			// is lowercased for the command, so device addresses are matched as typed.
			if (args[0].ToLower().Equals("/polling:status") || args[0].ToLower().Equals("/polling:info"))
			{
				DisplayPollingStatusMsgBox();
			}
			else
				if (args[0].ToLower().Equals("/polling:off") && args.Length > 1)
					{
					if (args[1].ToLower().Equals("all"))
					{
						TurnAllPollingOff();
						ErrorLog.WriteEvent(
							Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,
							IHPAppTools_ErrorConstants.Non_Error_Event,
							"User command: All polling off."
							);
					}
					else
					{
						// An address must match an enumeration key exactly, including case.
						if (_devList.DeviceList.Contains(args[1]))
						{
							TurnPollingOff(args[1]);
							ErrorLog.WriteEvent(
								Com.HP.App.AppConstants.IAssembly_Errors.HPAppTools_ErrorVer,
                                IHPAppTools_ErrorConstants.Non_Error_Event,
								"User command: Polling off for " + args[1] + "."
								);
						}
						else
						{
							if (args.Length == 2)
							{
								StringBuilder inputMsg = new StringBuilder();
								inputMsg.Append("Invalid device address:\r\n").Append("    ").Append(args[1]);
								System.Windows.Forms.MessageBox.Show(inputMsg.ToString(), "HP Printer Status and Alerts Polling:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
							else
								if (args.Length > 2)
							{
								// A third argument other than /s still shows the error, so /s only
								// suppresses the message and never changes what is turned off.
								if (!args[2].ToLower().Equals("/s"))
								{
									StringBuilder inputMsg = new StringBuilder();
									inputMsg.Append("Invalid device address:\r\n").Append("    ").Append(args[1]);
									System.Windows.Forms.MessageBox.Show(inputMsg.ToString(), "HP Printer Status and Alerts Polling:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								}
							}
						}
					}
				}
				else
				{
                    // Shown for any unknown command and for /polling:off with no address.
                    StringBuilder inputMsg = new StringBuilder();
                    inputMsg.Append("Valid command line parameters for polling commands:\r\n")
                        .Append("  /polling:status       \t\t- Shows the current status of polling.\r\n")
                        .Append("  /polling:off all      \t\t- Turns polling off for all devices.\r\n")
                        .Append("  /polling:off <address>\t- Turns polling off for device at <address>.\r\n")
                        .Append("  /polling:off <address> /s\t- Turns polling off for device at <address>, and suppresses any error messages.\r\n");
					System.Windows.Forms.MessageBox.Show(inputMsg.ToString(), "HP Printer Status and Alerts Polling:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}
		}
		/// <summary>
		/// Because the /status module starts when this app starts.
		/// </summary>
		public bool StartIfStopped
		{
			// Returning false means this module is never started again just to handle options.
			get{return false;}
		}

		#endregion
	}
}
