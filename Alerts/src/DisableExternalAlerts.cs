/*
 * Writes a registry setting that turns off the driver's own status notifications for every device
 * that asks for it, at most once per process. The device list and the done-flag are static, so
 * every instance shares them, and each new instance replaces the list. For each flagged device,
 * three device strings are joined with each friendly driver name into a path under the
 * local-machine hive. If that key exists, the named DWORD is set to zero. Errors are logged per
 * device, and the loop moves on to the next one.
 */
namespace Com.HP.App.Alerts
{
	using System;
	using System.Text;
	using Com.HP.HPXML;
	using Com.HP.App.HPToolkit;
	using Com.HP.App.HPTools;
	using Com.HP.App.HPTools.HPDebug;
	using HPDebug = Com.HP.App.HPTools.HPDebug;
	using System.Collections;
	using System.Web;

	class DisableExternalAlerts
	{
		/// <summary>
		/// Set after the first full pass, whatever each device's outcome. Later calls do nothing
		/// even if the device list changes.
		/// </summary>
		static bool _SNPDisabled = false;

		static HPToolkit.HPDevice.EnumerateClientDeviceList _deviceList;

		public DisableExternalAlerts(HPToolkit.HPDevice.EnumerateClientDeviceList deviceList)
		{
			_deviceList = deviceList;
		}

		public void DisableSNPAlerts()
		{
			if (!_SNPDisabled)
			{
				int index = 0;
				Hashtable devices = _deviceList.DeviceList;
				foreach (HPToolkit.HPDevice.ClientDevice device in devices.Values)
				{
					try
					{
						// A missing or non-boolean value makes this cast throw. The catch below
						// logs it and the device is skipped.
						bool disableSNP = (bool)device["disableSNPAlerts"];

						if (disableSNP)
						{
							HPDebug.DebugOutput.WriteLine("DisableSNPAlerts: device (" + device.ModelName + ") indicates to disable SNP Alerts", 3);

							string[] driverNames = device.DriverList;

							string driverBase  = (string)device["SNPAlerts_driverRegBase"];
							string printerDriverData = (string)device["SNPAlerts_printerDriverData"];
							string notifyEventSetting = (string)device["SNPAlerts_notifyEventSetting"];
							
							HPDebug.DebugOutput.WriteLine(" SNPAlert strings retrieved from device object: ", 3);
							HPDebug.DebugOutput.WriteLine("  SNPAlerts_driverRegBase = " + driverBase, 3);
							HPDebug.DebugOutput.WriteLine("  SNPAlerts_printerDriverData = " + printerDriverData, 3);
							HPDebug.DebugOutput.WriteLine("  SNPAlerts_notifyEventSetting = " + notifyEventSetting, 3);

							// All three strings must be present. An empty string or the literal
							// text "null" counts as missing, and the device is then skipped.
							if ((driverBase == null || driverBase.Equals(string.Empty) || driverBase.Equals("null")) ||
								(printerDriverData == null || printerDriverData.Equals(string.Empty) || printerDriverData.Equals("null")) ||
								(notifyEventSetting == null || notifyEventSetting.Equals(string.Empty) || notifyEventSetting.Equals("null")))
							{
								HPDebug.DebugOutput.WriteLine("!!!SNP not disabled.  SNPAlerts strings are not set up properly for this device.", 3);
								continue;
							}

							int driverIndex = 0;
							foreach (string driverName in device.FriendlyNames)
							{
								HPDebug.DebugOutput.WriteLine("   driverName  (" + driverName + ") listed in the driver list.", 3);
								// reg modifications
								StringBuilder sb = new StringBuilder(driverBase);
								// The key path is base + driver name + suffix. Example: "A\" + "X"
								// + "\B" gives "A\X\B".
								sb.Append(driverName).Append(printerDriverData);
								HPDebug.DebugOutput.WriteLine("   ...looking for print driver registry key: " + sb.ToString(), 3);

								// Opens read-only just to test that the driver's key exists. A
								// driver that is not installed is logged and left alone.
								Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sb.ToString());
								if (key != null)
								{
									HPDebug.DebugOutput.WriteLine("   ....registry key ( " + sb.ToString() + " ) found.  Preparing to create new value.", 3);
									// Reopens the same path with write access, because the key
									// from OpenSubKey cannot be written.
									key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(sb.ToString(), Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
									if (key != null)
									{
										HPDebug.DebugOutput.WriteLine("   .....registry key ( " + sb.ToString() + "  ) found.  Preparing to create new key/value.", 3);
										key.SetValue(notifyEventSetting, 0, Microsoft.Win32.RegistryValueKind.DWord);	// 0x00000000
										HPDebug.DebugOutput.WriteLine("   ......registry value ( " + notifyEventSetting + " = 0x00000000 ) set.", 3);
										HPDebug.DebugOutput.WriteLine("   SNP should be disabled for this driver!", 3);
									}
									else
									{
										HPDebug.DebugOutput.WriteLine("   !!!SNP not disabled.  Could not open registry key ( " + sb.ToString() + " ) for writing.  ", 3);
										continue;
									}
								}
								else
								{
									HPDebug.DebugOutput.WriteLine("   ...print driver registry key ( " + sb.ToString() + " ) not found.  Driver not installed.", 3);
								}
								driverIndex++;
							}
						}
					}
					catch(Exception e1)
					{
						HPDebug.DebugOutput.WriteLine("Exception thrown in DisableSNPAlerts():  " + e1.Message, 3);
					}
					index++;
				}
				_SNPDisabled = true;
			}
		}
	}
}
