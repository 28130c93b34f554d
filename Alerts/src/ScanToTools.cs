using System;
using Microsoft.Win32;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// This class is in charge of cirrus apps to connect with scan to scan apps
    /// </summary>
    public class ScanToTools
    {
        /// <summary>
        /// Create a default Scan-to tools.
        /// </summary>
        public ScanToTools()
        {
        }

        /// <summary>
        /// <para>Initialization of scantools</para>
        /// </summary>
        /// <param name="devPort">Device port name.</param>
        /// <param name="clientDevice">The MyDevice object associated with this device.</param>
        public void InitializeScanTo(string devPort, ClientDevice clientDevice)
        {
            // Every launch below builds "/DevAddr" plus a context ID; when the registry lookup
            // finds nothing, the port name is used instead, so the scan app still gets a device
            // address.
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:ScanToTools Device is initalized.", 3);
            
            //
            // Get the context ID - get this from the device port.
            //
            string sDeviceContextID = GetDeviceContextStr(devPort);
            // The lookup already falls back to the port name, so an empty or null result here
            // comes only from a Strings key whose ContextID value is absent or blank.
            if (sDeviceContextID == null || sDeviceContextID.Length == 0)
            {
                sDeviceContextID = devPort;
            }

            // A per-device ScanAppName overrides the global preference; the same lookup order is
            // repeated in every launcher in this class.
            string sAppName;
            if (clientDevice.Contains("ScanAppName"))
            {
                sAppName = (string)clientDevice["ScanAppName"];
            }
            else
            {
                sAppName = (string)HPTools.Preferences.GetValue("ScanAppName");
            }

            // Task 14 is sent at initialization; the other launchers use 10 to 13, and the scan
            // app tells the tasks apart only by this number.
            string sParam = "/DevAddr \"" + sDeviceContextID + "\" /Task 14";
            NotifyScanAppTask(clientDevice, sAppName, sParam);
        }

        /// <summary>
        /// <para>Notifcation for oscAppStart.</para>
        /// </summary>
        /// <param name="clientDevice">This is the device object.</param>
        /// <param name="scanAppName">This is the name of the scan to app.</param>
        /// <param name="cmdParams">This is the parameter list for the Scan to app.</param>
        public bool NotifyScanAppTask(ClientDevice clientDevice, string scanAppName, string cmdParams)
        {
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask >>", 3);

            // A null scanAppName is not rejected here; it falls through to the final false return
            // without a launch.
            if (clientDevice == null || cmdParams == null)
            {
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask clientDevice or cmdParmas is null", 3);
                return false;
            }
            
            // Both keys are read without a Contains check, so the device object must tolerate
            // missing keys or this throws outside the try block.
            string prodRegKey = (string)clientDevice["productRegKey"];
            string scanAppInstallFolderKey = (string)clientDevice["scanAppInstallFolderKey"];

            try
            {
                if (prodRegKey != null && scanAppInstallFolderKey != null)
                {
                    string path = HPAppTools.AppUtilities.GetScanAppPath(prodRegKey, scanAppInstallFolderKey);
                    if (path != null && scanAppName != null)
                    {
                        // Avoids a doubled separator when the install path already ends in a
                        // backslash, e.g. "C:\App\" + "scan.exe" becomes "C:\App\scan.exe".
                        if (path.LastIndexOf("\\") == path.Length - 1)
                        {
                            path = path + scanAppName;
                        }
                        else
                        {
                            path = path + @"\" + scanAppName;
                        }

                        HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask scan-to params: {0}",3, new object[]{cmdParams});
                        HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask Scan-to app path: {0}",3, new object[]{path});

                        HPAppTools.AppUtilities.LaunchNativeApp(path, cmdParams);
                        HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask NotifyScanAppTask <<",3);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while resolving the path or launching is logged at level 1 and ends
                // in the same false return as a missing value.
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask Exception in NotifyScanAppTask() - {0}", 
                    1,
                    new object[] {ex.Message});
            }

            // Reached both when a value was null and after a caught exception, so this message
            // does not always describe the cause.
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask Scan-to app was not launched because some value was null - return false",3);
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:NotifyScanAppTask NotifyScanAppTask <<",3);
            return false;
        }

        /// <summary>
        /// <para>This method is in charge of Scan Button Pressed Scenario</para>
        /// </summary>
        public void StartScanButtonPressed(string devPort, ClientDevice clientDevice)
        {
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:StartScanButtonPressed Start Scan Button Pressed", 3);

            // Unlike InitializeScanTo, there is no empty-string check here; GetDeviceContextStr
            // returns the port name only when no matching instance is found.
            string sDeviceContextID = GetDeviceContextStr(devPort);
            string sAppName;
            string sParam;

            bool useCUEScanApp = false;
            if (clientDevice.Contains("useCUEScanApp"))
            {
                // The cast assumes the stored value is a boxed bool; any other type throws
                // InvalidCastException here.
                useCUEScanApp = (bool)(clientDevice["useCUEScanApp"]);
            }

            if (useCUEScanApp)
            {
                sAppName = (string)HPTools.Preferences.GetValue("CUEScanAppName");
                // The alternate scan app takes a different argument syntax (-n, -a, -f), so the
                // two branches cannot share a parameter string.
                sParam = "-n\"" + sDeviceContextID + "\" -a\"SCAN\" -f\"SCAN_DOCUMENT\"";
            }
            else
            {
                if (clientDevice.Contains("ScanAppName"))
                {
                    sAppName = (string)clientDevice["ScanAppName"];
                }
                else
                {
                    sAppName = (string)HPTools.Preferences.GetValue("ScanAppName");
                }

                sParam = "/DevAddr \"" + sDeviceContextID + "\" /Task 12";
            }
            
            //
            // Notify the TMNS BCM scan app of the scan to button pressed status
            //
            if (!NotifyScanAppTask(clientDevice, sAppName, sParam))
            {
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:StartScanButtonPressed NotifyScaAppTask returned false",3);
            }
        }


        /// <summary>
        /// <para>This method is in charge of ScanTo To button pressed scenario</para>
        /// </summary>
        /// <param name="devPort">Port name to determine the device</param>
        /// <param name="DisplayName">The name of the remote host for scan to</param>
        /// <param name="ActionHostId">Host Id</param>
        /// <param name="OurHostId">Device Host Id</param>
        /// <param name="clientDevice">The MyDevice object to get the device information for scan to</param>
        public void StartScanToButtonPressed(string devPort, string DisplayName, string ActionHostId, string OurHostId, ClientDevice clientDevice)
        {

            // Task 13 adds the destination display name, which comes from outside, so it is passed
            // through SanitizeArgument before it is quoted.
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:StartScanToButtonPressed SCAN TO Button pressed.", 3);

            string sDeviceContextID = GetDeviceContextStr(devPort);
            string sAppName;

            if (clientDevice.Contains("ScanAppName"))
            {
                sAppName = (string)clientDevice["ScanAppName"];
            }
            else
            {
                sAppName = (string)HPTools.Preferences.GetValue("ScanAppName");
            }
            
            //
            //Construct the parameter string which is going to be passed to the
            //Scan to application along with its full path to spawn the application
            //
            string sParam = "/DevAddr \"" + sDeviceContextID + "\" /Task 13 /DevDest \"" + SanitizeArgument(DisplayName) + "\"";

            //
            //Find out if the device is network connected or not. The notifications
            //can only be sent if the device is a network connected device
            //
            bool m_networkDevice = clientDevice.IsNetworked;
            // The network state is only logged; it does not change whether the app is launched.
            if (m_networkDevice == false)
            {
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:StartScanToButtonPressed Device is direct-connect",3);
            }
            else
            {
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:StartScanToButtonPressed Device is network-connect",3);
            }

            //
            //Notify the TMNS BCM ABC scan app of the scan to
            //destinations change
            //
            if (string.Compare(ActionHostId, OurHostId, true) == 0)
            {
                // Launch only when the action targets this host; the comparison ignores case, so
                // host IDs differing only in letter case still match.
                if (!NotifyScanAppTask(clientDevice, sAppName, sParam))
                {
                    HPTools.HPDebug.DebugOutput.WriteLine("NotifyScanAppTask(..) returned false",3);
                    return;
                }
            }
            else
            {
                HPTools.HPDebug.DebugOutput.WriteLine("The hostId is not for this computer", 3);
            }
        }

        /// <summary>
        /// Removes characters that would end a quoted command line argument early.
        /// </summary>
        /// <param name="value">The value to place inside quotes.</param>
        /// <returns>The value without quotes and trailing backslashes.</returns>
        private static string SanitizeArgument(string value)
        {
            // A null name becomes an empty quoted value once it is concatenated.
            if (value == null)
            {
                return value;
            }
            // Removing quotes stops the value from closing the argument early, and trimming
            // trailing backslashes stops "\" from escaping the closing quote; for example, a\"b\
            // becomes ab.
            return value.Replace("\"", string.Empty).TrimEnd('\\');
        }

        /// <summary>
        /// <para>This is in charge of notification about SCAN_TO_RESPONCE case</para>
        /// </summary>
        /// <param name="devPort">Port name to determine the device</param>
        /// <param name="clientDevice">The MyDevice object to get the device information for scan to</param>
        public void ReSendDestination(string devPort, ClientDevice clientDevice)
        {
            // Task 11 asks the scan app to send its destinations to the device again.
            HPTools.HPDebug.DebugOutput.WriteLine("Resend Destinations to the device.", 3);

            string sDeviceContextID = GetDeviceContextStr(devPort);
            string sAppName;

            if (clientDevice.Contains("ScanAppName"))
            {
                sAppName = (string)clientDevice["ScanAppName"];
            }
            else
            {
                sAppName = (string)HPTools.Preferences.GetValue("ScanAppName");
            }

            //
            //Construct the parameter string which is going to be passed to the
            //Scan to application along with its full path to spawn the application
            //
            string sParam = "/DevAddr \"" + sDeviceContextID + "\" /Task 11";

            if (!(NotifyScanAppTask(clientDevice, sAppName, sParam)))
            {
                HPTools.HPDebug.DebugOutput.WriteLine("NotifyScanApp() returned false.",3);
            }
        }

        /// <summary>
        /// <para>This is in charge of Master Polling Swtich Scenario</para>
        /// </summary>
        /// <param name="devPort">Device port name.</param>
        /// <param name="clientDevice">The MyDevice object associated with this device.</param>
        public void MasterPollingSwitchShutdown(string devPort, ClientDevice clientDevice)
        {
            HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:MasterPollingSwitchShutdown MasterSwitch turned off polling. Notify Scan-to app.", 3);

            string sDeviceContextID = GetDeviceContextStr(devPort);
            string sAppName;

            if (clientDevice.Contains("ScanAppName"))
            {
                sAppName = (string)clientDevice["ScanAppName"];
            }
            else
            {
                sAppName = (string)HPTools.Preferences.GetValue("ScanAppName");
            }

            // Task 10 with /Poll 0 tells the scan app that polling was switched off.
            string sParam = "/DevAddr \"" + sDeviceContextID + "\" /Task 10 /Poll 0";
            NotifyScanAppTask(clientDevice, sAppName, sParam);
        }

        /// <summary>
		/// 	Get the context ID.  The context ID is the string contained in the "IdentifyPrinter" tag
		/// 	of any XML data format. We use the port name to determine what device to retrieve the context ID for 
		/// </summary>
		/// <param name="portName">This is the port name to get the context ID for</param>
		/// <returns> The device context ID is returned.  If there was a problem, the port name will be returned.</returns>
		private string GetDeviceContextStr(string portName)
		{
			// Looks in
			// Software\MellaDor\DigitalImaging\<product>\DeviceInstances\<instance>\Functions\Device
			// for a Port value equal to portName, then returns ContextID from that instance's
			// Strings key. The first match wins.
			try
			{
				RegistryKey oHPKey = Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\DigitalImaging");

				if (oHPKey != null)
				{
					// Get the first level subkeys.
					string[] sSubKeys = oHPKey.GetSubKeyNames();

					// Close the registry key.
					oHPKey.Close();

					//Loop Thru subkeys
					foreach (string sSubKey in sSubKeys)
					{
						// Create the backoff subkey reference. 
						string sBackoffSubKeyStr = "Software\\MellaDor\\DigitalImaging\\" + sSubKey;
						// Each parent key is closed before its children are opened, so only one
						// registry handle is held at a time on the normal path.
						RegistryKey oBackoffSubKey = Registry.LocalMachine.OpenSubKey(sBackoffSubKeyStr);

						// If the sub key was null, keep looking.
						if (oBackoffSubKey != null)
						{
							// Get the backoff subkey subkey names.
							string[] sBackoffSubKeys = oBackoffSubKey.GetSubKeyNames();

							// Close the backoffsubkey.
							oBackoffSubKey.Close();

							foreach (string sKey in sBackoffSubKeys)
							{
								if (sKey.Equals("DeviceInstances"))
								{
									string sDevInstancesSubKeyStr = "Software\\MellaDor\\DigitalImaging\\" + sSubKey + "\\" + sKey;
									RegistryKey oDevInstancesSubKey = Registry.LocalMachine.OpenSubKey(sDevInstancesSubKeyStr);

									if (oDevInstancesSubKey != null)
									{
										string[] sDeviceInstances = oDevInstancesSubKey.GetSubKeyNames();
										oDevInstancesSubKey.Close();

										foreach (string sDevInstance in sDeviceInstances)
										{
											// Now build the last key to get the port names.
											string sInstDevicePortKeyStr = "Software\\MellaDor\\DigitalImaging\\" + sSubKey + "\\" + sKey + "\\" + sDevInstance + "\\Functions\\Device";
											RegistryKey oInstDevicePortKey = Registry.LocalMachine.OpenSubKey(sInstDevicePortKeyStr);

											// Get the devicePort name.
											if (oInstDevicePortKey != null)
											{
												// A missing Port value gives null, and the Equals
												// call then throws; the catch ends the whole search
												// and the port name is returned.
												string sDevicePortName = (string)oInstDevicePortKey.GetValue("Port");
												oInstDevicePortKey.Close();

												// Return the found value if it matches the port name passed in.
												if (sDevicePortName.Equals(portName))
												{
													// The DI agent will write this key out.
													string sInstancesStringsStr = "Software\\MellaDor\\DigitalImaging\\" + sSubKey + "\\" + sKey + "\\" + sDevInstance + "\\Strings";
													RegistryKey oInstancesStrings = Registry.LocalMachine.OpenSubKey(sInstancesStringsStr);
													if (oInstancesStrings != null)
													{
														// This may be null if the value is absent; callers
														// other than InitializeScanTo pass it straight into
														// the parameter string.
														string sID = (string)oInstancesStrings.GetValue("ContextID");
														oInstancesStrings.Close();

														if (IsContextIDFirstInstaller(sDevInstance))
														{
															return sID;
														}
													} // end if
												} //end if
											} // end if (oInstDevicePortKey != null)
										} // end for each sDevInstance
									} // end if (oDevInstancesSubKey != null)
								} // end if (sKey.Equals("DeviceInstances"))
							} // end for each sKey 
						}// end if (oBackoffSubKey != null)
					} // end foreach sSubKey.
				}//end if (oHPKey != null)
			}

			catch (Exception e)
			{
                // Any registry failure, including access denied, falls back to the port name
                // below.
                HPTools.HPDebug.DebugOutput.WriteLine("AlertTools:GetDeviceContextStr() registry error: ", 5, new object[] { e.Message });
			}
			return portName;
		}//end of GetDeviceContextStr

        /// <summary>
        /// <para>When there was multiple installation, installed TMNS scan to apps might not be installed by first installer. This method is to 
        /// determine if it is appropriate ID for Scan to app to use.</para>
        /// <para>This always returns true.</para>
        /// </summary>
        /// <param name="devInstance">A device instance name on registry.</param>
        /// <returns>Always true.</returns>
        public bool IsContextIDFirstInstaller(string devInstance)
        {
            // Every instance is accepted, so the first instance whose port matches is used.
            return true;
        }
	}//end of calss ScanToTools
}
