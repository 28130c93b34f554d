using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Runtime.Remoting;
using System.Web;

using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPAppTools
{
	/// <summary>
	/// Container for all TM CarePack devices.
	/// </summary>
	public class TMCarePack : Hashtable, IStartupModule, IModifyRunningOptions
	{
		/// <summary>
		/// Reference to device enumeration list.
		/// </summary>
		private EnumerateClientDeviceList _deviceList;

		/// <summary>
		/// Disposal indicator.
		/// </summary>
		protected bool	_disposed;

		/// <summary>
		/// Should the module be started if it is stopped.
		/// </summary>
		private bool _isStartIfStopped;

        public TMCarePack()
		{
			_disposed = false;
			_isStartIfStopped = true;
		}

		public override string ToString()
		{
			// return formatted name
			return this.GetType().FullName;
		}

		public void ShutDown()
		{
			// set dispose flag
			_disposed = true;
		}

		public bool ModuleDisposed
		{
			get 
			{
				return _disposed;
			}
		}

		/// <summary>
		/// Reads the "Enumeration" module, subscribes to device changes, then processes the devices
		/// already present. Subscribing first means a device added during enumeration is still
		/// handled.
		/// </summary>
		public void InitializeModule(Hashtable modules)
		{
			DebugOutput.WriteLine("TMCarePack: entering constructor...", 3);		
			
			_deviceList = (EnumerateClientDeviceList)modules["Enumeration"];
			
			// register for PrinterAdded/PrinterRemoved		
			RegisterForEnumerationChanges();
			
			// enumerate devices and perform a Get
			EnumerateSettings();
			

			DebugOutput.WriteLine("TMCarePack: ...exiting constructor", 3);		
		}

		//______________________________________________________
		#region Management of arriving or disappearing devices
		//------------------------------------------------------
		private void RegisterForEnumerationChanges()
		{
			_deviceList.ClientEnumerationAdditionEvent +=  
				new DeviceEnumAddEventHandler(OnAddDevice);
			_deviceList.ClientEnumerationRemoveEvent +=  
				new DeviceEnumRemoveEventHandler(OnRemoveDevice);
		}

		//______________________________________________________
		private void UnregisterForEnumChanges()
		{
			_deviceList.ClientEnumerationAdditionEvent -=  
				new DeviceEnumAddEventHandler(OnAddDevice);
			_deviceList.ClientEnumerationRemoveEvent -=  
				new DeviceEnumRemoveEventHandler(OnRemoveDevice);
		}

		//______________________________________________________
		/// <summary>
		/// Device has been added.
		/// </summary>
		/// <param name="e">DevEnumEventArgs</param>
		private void OnAddDevice(object sender, DevEnumEventArgs e)
		{
			try 
			{
				// The policy is checked again on every arrival, so a change in registry policy
				// applies without a restart.
				if (this.EnableNotifications())
				{
					// obtain the newly added device
					ClientDevice newDevice = _deviceList[e.PortName];

					// create new TM CarePack device
					TMCarePackDevice tmcpDevice = new TMCarePackDevice(newDevice);

					// go perform offers processing
					int errCode = tmcpDevice.ProcessDevice();
					
					// add new device to local list
					this[newDevice.PortName] = tmcpDevice;

					DebugOutput.WriteLine("TMCarePack.OnAddDevice({0}), error code = {1}", 3, newDevice.PortName, errCode);
				}
			}
			catch (Exception ex)
			{
				DebugOutput.WriteLine("TMCarePack.OnAddDevice() Exception occurred: {0}", 1, ex.Message);
			}
		}

		//______________________________________________________
		/// <summary>
		/// Device has been removed.
		/// </summary>
		/// <param name="e">DevEnumEventArgs</param>
		private void OnRemoveDevice(object sender, DevEnumEventArgs e)
		{
			try 
			{
				string keyName = null;

				// find the TMCareDevice based on the supplied PortName
				foreach (TMCarePackDevice tmcpDevice in this.Values)
				{
					if (tmcpDevice.Device.PortName.Equals(e.PortName))
					{
						keyName = tmcpDevice.Device.PortName;
						break;					
					}
				}

				// remove device from local list
				this.Remove(keyName);
			}
			catch (Exception ex)
			{
				DebugOutput.WriteLine("TMCarePack.OnRemoveDevice() Exception occurred: {0}", 1, ex.Message);
			}
		}
		#endregion

		#region Gets
		//______________________________________________________
		protected void EnumerateSettings()
		{
			// Should TM CarePacks be enabled; toggle via appropriate enabled mechanism?
			if (this.EnableNotifications())
			{
				// obtain list of devices previously enumerated
				Hashtable devList = _deviceList.DeviceList;

				// for each device, perform device initialization and discovery
				foreach (ClientDevice device in devList.Values)
				{
					// create new TM CarePack device
					TMCarePackDevice tmcpDevice = new TMCarePackDevice(device);

					// go perform offers processing
					int errCode = tmcpDevice.ProcessDevice();
					
					// add new device to local list
					this[device.PortName] = tmcpDevice;

					DebugOutput.WriteLine("TMCarePack.EnumerateSettings({0}), error code = {1}", 3, device.PortName, errCode);
				}
			}
			else
			{
				DebugOutput.WriteLine("TMCarePack.EnumerateSettings(), notifications DISABLED", 3);
			}
		}

		//______________________________________________________
		/// <summary>
		/// Get offers XML file.
		/// </summary>
		/// <param name="devRef">Device address.</param>
		/// <param name="offerType">Offer type.</param>
		/// <returns>error code of the offers processing</returns>
		public int FindOffers(string devRef, string offerType)
		{
			// initial error code setting
			int errCode = IDfAConstants.DEV_ERR_UNKNOWN;

			// did we find this device?
			if (this.Contains(devRef))
			{
				// standardize offerType
				int result = String.Compare(offerType, "all", true);
				// "all" in any case becomes an empty string, which DisplayOffers is given to mean
				// no filter.
				if (result == 0)
					offerType = string.Empty;

				// obtain the device
				TMCarePackDevice tmcpDevice = (TMCarePackDevice)this[devRef];

				// go process offers
				errCode = tmcpDevice.DisplayOffers(offerType);
			}
			else
			{
				// Unknown devices return this code instead of throwing.
				errCode = IDfAConstants.DEV_ERR_DEV_REF_NOT_SUPPORTED;			
			}
			
			DebugOutput.WriteLine("TMCarePack.FindOffers({0}), error code = {1}", 3, devRef, errCode);

			return errCode;
		}
		#endregion				

		#region Application options

		/// <summary>
		/// Should TM CarePacks be enabled.
		/// </summary>
		/// <returns>Indication whether TM CarePacks are enabled or disabled.</returns>
		public bool EnableNotifications()
		{
			bool enabled = true;

			DfAPolicyManager policies = new DfAPolicyManager();

			// Learn about debug notifications
			int _ceementTrace = policies.GetDfACarePackRegDWORDValue(IDfAConstants._CEEMENT_TRACE);
			int _debug        = policies.GetDfACarePackRegDWORDValue(IDfAConstants._DEBUG);

			// Learn about TM CarePack notifications
			string _domain =  policies.GetDfACarePackRegStringValue(IDfAConstants._DFA_DOMAIN);
			string _path   =  policies.GetDfACarePackRegStringValue(IDfAConstants._DFA_PATH);

			// Learn about admin enable/admin disable TM CarePack.
			int _entNotification = policies.GetDfACarePackRegDWORDValue(IDfAConstants.ENT_NOTIFICATION);
			int _entNotApp       = policies.GetDfACarePackRegDWORDValue(IDfAConstants.ENT_APP_MANAGED);

			// Get the expiration time (UT date/time format) when the app's OOV display logic processing is to
			//  stop and defer to a normal app launch.
			string _entDelayOfferLookupUntilUTDate = policies.GetDfACarePackRegStringValue(IDfAConstants._DELAY_OFFER_LOOKUP_UNTIL);


			if (_ceementTrace == -1)
			{
				// if registry d.n.e, initialize with current application manager setting
				_ceementTrace = (int)Preferences.GetValue(IDfAConstants._CEEMENT_TRACE);
				// The registry is seeded from preferences so that later reads no longer return -1.
				policies.SetDfACarePackRegDWORDVal(IDfAConstants._CEEMENT_TRACE, _ceementTrace);
			}

			if (_debug == -1)
			{
				// if registry d.n.e, initialize with current application manager setting
				_debug = (int)Preferences.GetValue(IDfAConstants._DEBUG);
				policies.SetDfACarePackRegDWORDVal(IDfAConstants._DEBUG, _debug);
			}

			if (_domain == null)
			{
				// domain for treaty association messages
				_domain = (string)Preferences.GetValue(IDfAConstants._DFA_DOMAIN);

				// if we successfully read domain from preferences
				if (_domain != null && !_domain.Equals(string.Empty))
				{
					// save domain to registry
					policies.SetDfACarePackRegStringValue(IDfAConstants._DFA_DOMAIN, _domain);
				}
				else
				{
					// Fallback domain
					policies.SetDfACarePackRegStringValue(IDfAConstants._DFA_DOMAIN, 
						"cots.rssx");
					// The fallback domain is written to the registry, but null is kept for this
					// call.
					_domain = null;
				}
			}

			if (_path == null)
			{
				// path for treaty association messages
				_path = (string)Preferences.GetValue(IDfAConstants._DFA_PATH);

				// if we successfully read path from preferences
				if (_path != null && !_path.Equals(string.Empty))
				{
					// save path to registry
					policies.SetDfACarePackRegStringValue(IDfAConstants._DFA_PATH, _path);
				}
			}

			if (_entNotification == -1)
			{
				// if registry d.n.e, initialize with current application manager setting				
				_entNotification = 1;				
				policies.SetDfACarePackRegDWORDVal(IDfAConstants.ENT_NOTIFICATION, _entNotification);
			}
			else if (_entNotification == 0)
			{
				enabled = false;
			}

			if (_entNotApp == -1)
			{
				// if registry d.n.e, initialize with current application manager setting
				_entNotApp = 0;				
				policies.SetDfACarePackRegDWORDVal(IDfAConstants.ENT_APP_MANAGED, _entNotApp);
			}
			else if (_entNotApp == 1)
			{
				enabled = false;
			}

			if( _entDelayOfferLookupUntilUTDate != null && 
				!_entDelayOfferLookupUntilUTDate.Equals(string.Empty)) 
			{
				// Expects "yyyy-MM-ddTHH:mm". Seconds are ignored. A value without a 'T' or with
				// too few parts throws here.
				string[] dateNTime =  _entDelayOfferLookupUntilUTDate.Split('T');
				string myDate = dateNTime[0];
				string myTime = dateNTime[1];
				string[] dateParts = myDate.Split('-');
				string[] timeParts = myTime.Split(':');
				
				int year       = int.Parse(dateParts[0]);
				int month      = int.Parse(dateParts[1]);
				int dayOfMonth = int.Parse(dateParts[2]);

				int hour       = int.Parse(timeParts[0]);
				int minute     = int.Parse(timeParts[1]);

				DateTime dtExpiration = new DateTime(year, month, dayOfMonth, hour, minute, 0);
				// The expiration is compared with local time, not UTC. Offers stay off up to and
				// including the expiration minute.
				DateTime dtNow = DateTime.Now;
				
				if( dtExpiration >= dtNow) 
				{
					enabled = false;
				}
			}

			return enabled;
		}
		#endregion

		#region IModifyRunningOptions implementation
		/// <summary>
		/// Modify the start options (based on the commandline arguments).
		/// </summary>
		/// <param name="args"></param>
		public void ModifyRunningOptions(string [] args)
		{						
			string addrStr = null;
			string offerCat = null;
			int errCode = IDfAConstants.DEV_ERR_UNKNOWN;

			if (this.EnableNotifications())
			{
				// Parse command line parameters
				IEnumerator enumerator = args.GetEnumerator();
				string temp = null;
				while (enumerator.MoveNext())
				{
					temp = (string)enumerator.Current;
					if (temp.IndexOf("/tmcp:DevAddr=" ) != -1)
					{						
						addrStr = temp.Substring(temp.IndexOf("=")+1).Trim();
					}
					else if(temp.IndexOf("OfferCategory=") !=-1)
					{						
						offerCat = temp.Substring(temp.IndexOf("=")+1).Trim();
					}
				}

				// was address found
				if (addrStr != null) 
				{
					// was offerCat supplied
					if (offerCat == null || offerCat.Equals(string.Empty))
						// provide default in this case...
						offerCat = IDfAConstants.EVENT_TYPE_TIMER;

					// validate specified offer type
					if (offerCat.Equals(IDfAConstants.EVENT_TYPE_ENTITLEMENT) ||
						offerCat.Equals(IDfAConstants.EVENT_TYPE_INSTALL) ||
						offerCat.Equals(IDfAConstants.EVENT_TYPE_SUPPLY) ||
						offerCat.Equals(IDfAConstants.EVENT_TYPE_SUPPORT) ||
						offerCat.Equals(IDfAConstants.EVENT_TYPE_TIMER))
					{												
						// get hold of associated device
						ClientDevice device = (ClientDevice)_deviceList[addrStr];

						if (device != null)
						{
							// has the client device been discovered capable for TM CarePacks
							if (device.Contains("supportsTMCarePack"))	
							{
								bool _supportsTMCarepack = (bool)device["supportsTMCarePack"];

								// does the client device support TM CarePacks?
								if (_supportsTMCarepack)
								{								
									// Offers are looked up by DeviceIdentifier, while devices are
									// stored by port name. The two must agree for FindOffers to
									// find the device.
									errCode = this.FindOffers(device.DeviceIdentifier, offerCat);
								}
								else
								{
									// CarePack processing for device not supported
									errCode = IDfAConstants.DEV_ERR_CAREPACK_NOT_SUPPORTED;
								}
							}
							else
							{
								// CarePack processing for device not supported
								errCode = IDfAConstants.DEV_ERR_CAREPACK_NOT_SUPPORTED;
							}
						}
						else
						{
							// device not supported
							errCode = IDfAConstants.DEV_ERR_DEV_REF_NOT_SUPPORTED;
						}
					}
					else
					{
						// offer category not supported
						errCode = IDfAConstants.DEV_ERR_OFFER_CAT_NOT_SUPPORTED;
					}
				}
				else
				{
					// device not supported
					errCode = IDfAConstants.DEV_ERR_DEV_REF_NOT_SUPPORTED;
				}
			}
			else
			{
				// CarePack processing not enabled
				errCode = IDfAConstants.DEV_ERR_OFFERS_NOT_ENABLED;
			}
			
			DebugOutput.WriteLine("TMCarePack.ModifyRunningOptions(), error code = {0}", 3, errCode);

			StringBuilder errorMsg = null;
			// A usage box is shown only for a bad address or a bad category. Other codes are
			// silent apart from the debug log.
			if (errCode == IDfAConstants.DEV_ERR_DEV_REF_NOT_SUPPORTED)
			{
				errorMsg = new StringBuilder();                
                errorMsg.Append( "Unsupported device.\r\n") ;
				
			}
			else if (errCode == IDfAConstants.DEV_ERR_OFFER_CAT_NOT_SUPPORTED)
			{
				errorMsg = new StringBuilder();                
                errorMsg.Append("Unknown offer category.\r\n");
			}

			if (errorMsg != null)
			{
				errorMsg.Append( "  Valid command line parameters for launching TM application:\r\n") 
					.Append( "  /tmcp:DevAddr=<address>\t\t- Launch app for device <address> requesting all offer categories, where <address> is either the IP address (network connected) or port name (USB connected) of the device.\r\n") 
					.Append( "  /tmcp:DevAddr=<address> /OfferCategory=<offer_category>\t\t- Launch app for device <address> requesting a specific offer category, where <address> is either the IP address (network connected) or port name (USB connected) of the device.\r\n")
					.Append( "  \t\t- Valid offer categories:\r\n")
					.Append( "  \t\t\t- Application:Entitlement\r\n")
					.Append( "  \t\t\t- Application:Installation\r\n") 
					.Append( "  \t\t\t- Application:Supply\r\n") 
					.Append( "  \t\t\t- Application:Support\r\n") 
					.Append( "  \t\t\t- Application:Timed\r\n") ;
				System.Windows.Forms.MessageBox.Show( errorMsg.ToString(),
					"HP Printer Status and Alerts Offer Application:",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		#region IStartupModule properties
		public bool StartIfStopped
		{
			get { return _isStartIfStopped; }
		}
		#endregion
	}
}
