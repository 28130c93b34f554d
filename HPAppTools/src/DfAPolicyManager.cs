using System;
using System.Collections;

using Microsoft.Win32;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPTools.Storage;
using System.Net;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Reads and writes DfA care pack and policy values in the Windows registry.
    /// </summary>
    public class DfAPolicyManager
    {
        /// <summary>
        /// The current Device getting managed
        /// </summary>
        private ClientDevice _currentDevice;

        /// <summary>
        /// The name of the application
        /// </summary>
        private string _appName;

        /// <summary>
        /// DfAPolicyManager constructor
        /// </summary>
        public DfAPolicyManager()
        {
            // Without a device, every Device method fails inside its try block and returns its
            // default (-1 or null) or writes nothing.
            _currentDevice = null;
            // AppName is read once here, so later changes to the preference do not affect this
            // instance. A missing or non-string preference leaves null or throws
            // InvalidCastException from the constructor.
            _appName = (string)Preferences.GetValue("AppName");
        }

        /// <summary>
        /// DfAPolicyManager constructor
        /// </summary>
        /// <param name="device">HP .Net CSA Toolkit Device to manage</param>
        public DfAPolicyManager(ClientDevice device)
        {
            _currentDevice = device;
            _appName = (string)Preferences.GetValue("AppName");
        }

        /// <summary>
        /// The guid for this application instance.
        /// </summary>
        public static string ApplicationInstanceID
        {
            get
            {
                // Unlike the instance methods, this getter has no try block. A missing DfA section
                // or CarePack throws NullReferenceException to the caller.
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string appId = cp.appID;
                return appId;
            }
        }

        /**************************  Get Immediate Data Methods - CarePack Registry Key Data DWORD *************************/

        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the CarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        public int GetDfACarePackRegDWORDValue(string key)
        {
            int retValue = -1;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // The care pack path is the manifest RegKey, then the app name, then DfA. Example:
                // "Software\X" with AppName "App" gives "Software\X\App\DfA". A null AppName
                // leaves an empty segment, "Software\X\\DfA".
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                // Unlike the policy readers, care pack paths get no $$HostID$$ substitution. A
                // placeholder in the manifest value is opened literally.
                retValue = RetrieveCarePackDWORDValueFromDfARegKey(regKey, cp.RegKey.hive, key);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfACarePackRegDWORDValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the DeviceCarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        public int GetDfACarePackDeviceRegDWORDValue(string key)
        {
            int retValue = -1;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // This needs a device. With the parameterless constructor, _currentDevice is null,
                // and this line throws and is caught, giving -1.
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                retValue = RetrieveCarePackDWORDValueFromDfARegKey(regKey, cp.RegKey.hive, key);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfACarePackDeviceRegDWORDValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }


        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the PolicyManagementApplicationRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        public int GetDfAPolicyRegDWORDValue(string key)
        {
            int retValue = -1;
            
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
                // A null ManagementApplication array throws here, and the catch below returns -1.
                // Entries with an empty or null RegKey path are skipped, not treated as failures.
                foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
                {
                    string regKey = mngmntApp.RegKey.Value;
                    if ((regKey != null) && !regKey.Equals(String.Empty))
                    {
                        retValue = RetrieveDWORDValueFromDfARegKey(regKey, mngmntApp.RegKey.hive, key);
                        // -1 means "not found here", so the next management application is tried.
                        // A value genuinely stored as -1 is therefore skipped over as if absent.
                        if (retValue != -1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfAPolicyRegDWORDValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }

       /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the PolicyManagementApplicationDeviceRegKey specified in the xml file.
       /// </summary>
       /// <param name="key">the Registry key you want to get.</param>
       /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        public int GetDfAPolicyDeviceRegDWORDValue(string key)
       {
           int retValue = -1;

           try
           {
               //get the DfA runtime section
               ManifestDfA manifestDfA = Preferences.GetDfASection();
               ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
               // A null array or a null RegKey on an entry throws here, and the catch below
               // returns -1.
               foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
               {
                   string regKey = mngmntApp.RegKey.Value;
                   if ((regKey != null) && !regKey.Equals(String.Empty))
                   {
                       retValue = RetrieveDWORDValueFromDfADeviceRegKey(regKey, mngmntApp.RegKey.hive, key);
                       // -1 doubles as "absent", so a stored -1 makes the search continue to the
                       // next management application.
                       if (retValue != -1)
                       {
                           break;
                       }
                   }
               }
           }
           catch (Exception e)
           {
               DebugOutput.WriteLine("DfaPolicatManager.GetDfAPolicyDeviceRegDWORDValue() exception: {0}", 5, new object[] { e.Message });
           }
           return retValue;
       }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as an DWORD values from the CarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>Always null.</returns>
        public Hashtable GetDfACarePackRegDWORDValues(string[] keys)
        {
            // These four bulk DWORD readers never touch the registry. Callers must handle null.
            return null;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as an DWORD values from the DeviceCarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>Always null.</returns>
        public Hashtable GetDfACarePackDeviceRegDWORDValues(string[] keys)
        {
            return null;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as an DWORD values from the PolicyManagementApplicationRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>Always null.</returns>
        public Hashtable GetDfAPolicyRegDWORDValues(string[] keys)
        {
            return null;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as an DWORD values from the PolicyManagementApplicationDeviceRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>Always null.</returns>
        public Hashtable GetDfAPolicyDeviceRegDWORDValues(string[] keys)
        {
            return null;
        }

        /**************************  Get Policy Non-Immediate Data Methods - CarePack Registry Key Data String Values*************************/

        /// <summary>
        /// Retrieve the Windows Registry Value as a string value from the CarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as an string if Key Exists. null if the key does not exist or an exception is thrown.</returns>
        public string GetDfACarePackRegStringValue(string key)
        {
            string retValue = null;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // No placeholder substitution happens on this path before the read, although the
                // helper itself replaces $$HostID$$.
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                retValue = RetrieveCarePackStringValueFromDfARegKey(regKey, cp.RegKey.hive, key);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfACarePackRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as a string value from the DeviceCarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as an string if Key Exists. null if the key does not exist or an exception is thrown.</returns>
        public string GetDfACarePackDeviceRegStringValue(string key)
        {
            string retValue = null;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // A null _currentDevice throws here and is caught, giving null.
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                retValue = RetrieveCarePackStringValueFromDfARegKey(regKey, cp.RegKey.hive, key);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfACarePackDeviceRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as a string value from the PolicyManagementApplicationRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as a string if Key exists, or null if no value exists.</returns>
        public string GetDfAPolicyRegStringValue(string key)
        {
            string retValue = null;
            
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
                // Entries are tried in manifest order. A null entry or RegKey throws, ends the
                // search and yields null.
                foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
                {
                    string regKey = mngmntApp.RegKey.Value;
                    if ((regKey != null) && !regKey.Equals(String.Empty))
                    {
                        retValue = RetrieveStringValueFromDfARegKey(regKey, mngmntApp.RegKey.hive, key);
                        // The first management application whose key holds the value wins. Order
                        // is the manifest's array order.
                        if (retValue != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfAPolicyRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }


        /// <summary>
        /// Retrieve the Windows Registry Value as a string value from the PolicyManagementApplicationDeviceRegKey specified in the xml file.
        /// </summary>
        /// <param name="key">the Registry key you want to get.</param>
        /// <returns>The Value as a string if Key exists, or null if no value exists.</returns>
        public string GetDfAPolicyDeviceRegStringValue(string key)
        {
            string retValue = null;
            
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
                // Entries are tried in manifest order. Any exception ends the whole search and
                // yields null.
                foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
                {
                    string regKey = mngmntApp.RegKey.Value;
                    if ((regKey != null) && !regKey.Equals(String.Empty))
                    {
                        retValue = RetrieveStringValueFromDfADeviceRegKey(regKey, mngmntApp.RegKey.hive, key);
                        // The first non-null result wins. Manifest order sets the priority between
                        // management applications.
                        if (retValue != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfAPolicyDeviceRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValue;
        }
        

        /// <summary>
        /// Retrieve the Array of Windows Registry values as a string values from the CarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>A hashtable with the values of the keys that exist, or null if the registry key cannot be opened.</returns>
        public Hashtable GetDfACarePackRegStringValues(string[] keys)
        {
            Hashtable retValues = null;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                // Returns a table holding only the names present, possibly empty. It is null only
                // when the key cannot be opened or an exception occurs.
                retValues = RetrieveCarePackValuesFromDfARegKey(regKey, cp.RegKey.hive, keys);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("DfaPolicatManager.GetDfACarePackRegStringValues() exception: {0}", 5, new object[] { e.Message });
            }
            return retValues;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as string values from the DeviceCarePackRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>A hashtable with the values of the keys that exist, or null if the registry key cannot be opened.</returns>
        public Hashtable GetDfACarePackDeviceRegStringValues(string[] keys)
        {
            Hashtable retValues = null;

            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // The per-device key is one level below the app's DfA key. Example:
                // "...\App\DfA\D1".
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                retValues = RetrieveCarePackValuesFromDfARegKey(regKey, cp.RegKey.hive, keys);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("DfaPolicatManager.GetDfACarePackDeviceRegStringValues() exception: {0}", 5, new object[] { e.Message });
            }
            return retValues;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as string values from the PolicyManagementApplicationRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>A hashtable with the values if each key has a value, otherwise the last partial result or null.</returns>
        public Hashtable GetDfAPolicyRegStringValues(string[] keys)
        {
            Hashtable retValues = null;
            
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
                // A null keys array throws at keys.Length once a key has been opened. The catch
                // returns whatever retValues held before.
                foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
                {
                    string regKey = mngmntApp.RegKey.Value;
                    if ((regKey != null) && !regKey.Equals(String.Empty))
                    {
                        retValues = RetrieveValuesFromDfARegKey(regKey, mngmntApp.RegKey.hive, keys);
                        // The search stops only when one key supplies every requested name.
                        // retValues is reassigned on each pass, so the result is whatever the last
                        // key examined returned. Example: with 3 names, the first key has 2 of
                        // them and the second key cannot be opened. The method then returns null,
                        // not the 2 found earlier.
                        if ((retValues != null) && retValues.Count == keys.Length)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfAPolicyRegStringValues() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValues;
        }

        /// <summary>
        /// Retrieve the Array of Windows Registry values as string values from the PolicyManagementApplicationDeviceRegKey specified in the xml file.
        /// </summary>
        /// <param name="keys">An array of the Registry keys you want to get.</param>
        /// <returns>A hashtable with the values if each key has a value, otherwise the last partial result or null.</returns>
        public Hashtable GetDfAPolicyDeviceRegStringValues(string[] keys)
        {
            Hashtable retValues = null;
            
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfAManagementApplication[] managementAppArray = manifestDfA.ManagementApplication;
                // A null keys array throws once a key has been opened. The catch returns whatever
                // retValues held before.
                foreach (ManifestDfAManagementApplication mngmntApp in managementAppArray)
                {
                    string regKey = mngmntApp.RegKey.Value;
                    if ((regKey != null) && !regKey.Equals(String.Empty))
                    {
                        retValues = RetrieveValuesFromDfADeviceRegKey(regKey, mngmntApp.RegKey.hive, keys);
                        // The search stops only when one device key supplies all requested names.
                        // Otherwise the result of the last key tried wins, and that may be
                        // partial, empty or null. Duplicate names in keys collapse in the
                        // Hashtable, so Count can never reach keys.Length and every entry is
                        // tried.
                        if ((retValues != null) && retValues.Count == keys.Length)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.GetDfAPolicyDeviceRegStringValues() exception: {0}", 5,
                    new object[] { e.Message });
            }
            return retValues;
        }


        /**************************  Set Non-Immediate Data Methods - CarePack Registry Key Data DWORD Values*************************/

        /// <summary>
        /// This function sets the CarePack Reg DWORD value at the regKey specified in the PrintTech.xml with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="value">The value for the key.</param>
        public void SetDfACarePackRegDWORDVal(string key, int value)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                // Care pack writes always target HKEY_CURRENT_USER, even when the manifest hive is
                // HKLM. A value written here is then not seen by reads of an HKLM care pack key.
                // Example: RegKey "Software\X" and AppName "App" give "Software\X\App\DfA".
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    // CreateSubKey also creates any missing intermediate keys. A failure here, for
                    // example from access denial, throws and is logged, and nothing is written.
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    // SetValue with DWord stores the int's 32 bits as is, so negative values
                    // round-trip through the int cast on read.
                    openedCarePackKey.SetValue(key, value, RegistryValueKind.DWord);
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfACarePackRegDWORDVal() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the Device CarePack Reg DWORD value at the regKey specified in the PrintTech.xml with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="value">The value for the key.</param>
        public void SetDfACarePackDeviceRegDWORDVal(string key, int value)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                // The device key is the app's DfA key plus DeviceIdentifier. Example:
                // "Software\X\App\DfA\D1". A null _currentDevice throws and nothing is written.
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    openedCarePackKey.SetValue(key, value, RegistryValueKind.DWord);
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("DfaPolicatManager.SetDfACarePackDeviceRegDWORDVal() exception: {0}", 5, new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the PolicyManagement Reg DWORD value under the host's policy key with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="value">The value for the key.</param>
        public void SetDfAPolicyRegDWORDVal(string key, int value)
        {
            try
            {
                // Writes always go under HKEY_CURRENT_USER at this fixed path, whatever hive and
                // RegKey the manifest names. Readers look at the manifest's keys, so a value set
                // here is only read back if a manifest key resolves to this same path.
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();
                
                RegistryKey openedPolicyMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedPolicyMgmtKey == null)
                {
                    openedPolicyMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedPolicyMgmtKey != null)
                {
                    openedPolicyMgmtKey.SetValue(key, value, RegistryValueKind.DWord);
                    openedPolicyMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfAPolicyRegDWORDVal() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the Device PolicyManagement Reg DWORD value under the host's policy key with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="value">The value for the key.</param>
        public void SetDfAPolicyDeviceRegDWORDVal(string key, int value)
        {
            try
            {
                // Device policy writes use the host address path, the same key as the non-device
                // setter. A device value and an application value with the same name therefore
                // overwrite each other. deviceKey still dereferences _currentDevice, so a null
                // device throws before anything is written.
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();
                string deviceKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + _currentDevice.DefaultIpAddress;
                RegistryKey openedDeviceMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedDeviceMgmtKey == null)
                {
                    openedDeviceMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedDeviceMgmtKey != null)
                {
                    openedDeviceMgmtKey.SetValue(key, value, RegistryValueKind.DWord);
                    openedDeviceMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("DfaPolicatManager.SetDfAPolicyDeviceRegDWORDVal() exception: {0}", 5, new object[] { e.Message });
            }
        }

 
        /**************************  Set Non-Immediate Data Methods - CarePack Registry Key Data String Values*************************/

        /// <summary>
        /// This function sets the CarePack Reg String Value at the regKey specified in the PrintTech.xml with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="val">The value for the key.</param>
        public void SetDfACarePackRegStringValue(string key, string val)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    // The kind is inferred from the string, so a REG_SZ is written. A null val
                    // throws ArgumentNullException, which is caught and logged.
                    openedCarePackKey.SetValue(key, val);
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfACarePackRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the Device CarePack Reg String Value at the regKey specified in the PrintTech.xml with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="val">The value for the key.</param>
        public void SetDfACarePackDeviceRegStringValue(string key, string val)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    // A null val throws and is logged, and the key is not closed on that path.
                    openedCarePackKey.SetValue(key, val);
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfACarePackDeviceRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the PolicyManagement Reg String Value under the host's policy key with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="val">The value for the key.</param>
        public void SetDfAPolicyRegStringValue(string key, string val)
        {
            try
            {
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();

                RegistryKey openedPolicyMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedPolicyMgmtKey == null)
                {
                    openedPolicyMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedPolicyMgmtKey != null)
                {
                    openedPolicyMgmtKey.SetValue(key, val);
                    openedPolicyMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfAPolicyRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }


        /// <summary>
        /// This function sets the Device PolicyManagement Reg String Value under the host's policy key with the Key and Value specified.
        /// </summary>
        /// <param name="key">The key to set the value for.</param>
        /// <param name="val">The value for the key.</param>
        public void SetDfAPolicyDeviceRegStringValue(string key, string val)
        {
            try
            {
                // The value lands under the host's key, shared with SetDfAPolicyRegStringValue.
                // Building deviceKey still needs a non-null _currentDevice.
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();
                string deviceKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + _currentDevice.DefaultIpAddress;
                RegistryKey openedDeviceMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedDeviceMgmtKey == null)
                {
                    openedDeviceMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedDeviceMgmtKey != null)
                {
                    openedDeviceMgmtKey.SetValue(key, val);
                    openedDeviceMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfAPolicyDeviceRegStringValue() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }


        /**************************  Set Non-Immediate Data Methods - CarePack Registry Key Data String Values - Hashtables *************************/

        /// <summary>
        /// This function sets the CarePack Reg String Values at the regKey specified in the PrintTech.xml with the Keys and Values specified.
        /// </summary>
        /// <param name="dfaKeyValues">The keys and values to set.</param>
        public void SetDfACarePackRegStringVals(Hashtable dfaKeyValues)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA";
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    // Each value is cast to string, so a non-string value throws part way. Entries
                    // written before it stay written, and the key is left open. A null table
                    // throws before any write.
                    foreach (string stringKey in dfaKeyValues.Keys)
                    {
                        string stringValue = (string)dfaKeyValues[stringKey];
                        openedCarePackKey.SetValue(stringKey, stringValue);
                    }
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfACarePackRegStringVals() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the Device CarePack Reg String Values at the regKey specified in the PrintTech.xml with the Keys and Values specified.
        /// </summary>
        /// <param name="dfaKeyValues">The keys and values to set.</param>
        public void SetDfACarePackDeviceRegStringVals(Hashtable dfaKeyValues)
        {
            try
            {
                //get the DfA runtime section
                ManifestDfA manifestDfA = Preferences.GetDfASection();
                ManifestDfACarePack cp = manifestDfA.CarePack;
                string regKey = cp.RegKey.Value + @"\" + _appName + @"\DfA\" + _currentDevice.DeviceIdentifier;
                RegistryKey openedCarePackKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedCarePackKey == null)
                {
                    openedCarePackKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedCarePackKey != null)
                {
                    // Iteration order of a Hashtable is unspecified, so on a mid-loop failure
                    // which entries were already written is not predictable.
                    foreach (string stringKey in dfaKeyValues.Keys)
                    {
                        string stringValue = (string)dfaKeyValues[stringKey];
                        openedCarePackKey.SetValue(stringKey, stringValue);
                    }
                    openedCarePackKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfACarePackDeviceRegStringVals() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }

        /// <summary>
        /// This function sets the PolicyManagement Reg String Values under the host's policy key with the Keys and Values specified.
        /// </summary>
        /// <param name="dfaKeyValues">The keys and values to set.</param>
        public void SetDfAPolicyRegStringVals(Hashtable dfaKeyValues)
        {
            try
            {
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();

                RegistryKey openedPolicyMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedPolicyMgmtKey == null)
                {
                    openedPolicyMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedPolicyMgmtKey != null)
                {
                    // Non-string values throw on the cast and stop the loop. Earlier entries
                    // remain written.
                    foreach (string stringKey in dfaKeyValues.Keys)
                    {
                        string stringValue = (string)dfaKeyValues[stringKey];
                        openedPolicyMgmtKey.SetValue(stringKey, stringValue);
                    }
                    openedPolicyMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfAPolicyRegStringVals() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }


        /// <summary>
        /// This function sets the Device PolicyManagement Reg String Values under the host's policy key with the Keys and Values specified.
        /// </summary>
        /// <param name="dfaKeyValues">The keys and values to set.</param>
        public void SetDfAPolicyDeviceRegStringVals(Hashtable dfaKeyValues)
        {
            try
            {
                // Values go to the host key, shared with the non-device policy setter. A null
                // _currentDevice throws here before any write.
                string regKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + GetHostIPAddress();
                string deviceKey = @"Software\Policies\MellaDor\HP-IPG-CSA\" + _currentDevice.DefaultIpAddress;
                RegistryKey openedDeviceMgmtKey = Registry.CurrentUser.OpenSubKey(regKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (openedDeviceMgmtKey == null)
                {
                    openedDeviceMgmtKey = Registry.CurrentUser.CreateSubKey(regKey);
                }
                if (openedDeviceMgmtKey != null)
                {
                    // A non-string or null value stops the loop. Entries before it stay in the
                    // registry.
                    foreach (string stringKey in dfaKeyValues.Keys)
                    {
                        string stringValue = (string)dfaKeyValues[stringKey];
                        openedDeviceMgmtKey.SetValue(stringKey, stringValue);
                    }
                    openedDeviceMgmtKey.Close();
                }
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine(
                    "DfaPolicatManager.SetDfAPolicyDeviceRegStringVals() exception: {0}", 5,
                    new object[] { e.Message });
            }
        }


        #region private methods

        /// <summary>
        /// IP Address of the host of the CSA.
        /// </summary>
        /// <returns>The first address of the host, or an empty string if there is none.</returns>
        private string GetHostIPAddress()
        {
            // The first address in the order the resolver returns it is used. That may be an IPv6
            // address, and on a multi-homed host it may differ between runs. A resolver failure
            // throws SocketException to the caller.
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
            string ipaddress = string.Empty;

            // The loop only takes the first element. With no addresses, the empty string is kept,
            // and the policy path then ends with an empty segment.
            foreach (IPAddress ip in ips)
            {
                ipaddress = ip.ToString();
                break;
            }
            
            return ipaddress;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an string value from the RegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an string if Key exists, or null if no value exists.</returns>
        private string RetrieveCarePackStringValueFromDfARegKey(string regKey, string hive, string targetKey)
        {
            string retValue = null;
            RegistryKey rk = null;
            
            // Every occurrence of the host placeholder is replaced, so one address is resolved per
            // call even with several occurrences.
            int keyIndex = regKey.IndexOf("$$HostID$$");
            if (keyIndex != -1)
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());
            
            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // This cast throws for non-string value kinds such as DWORD or multi-string.
                    // The caller then logs the exception and returns null.
                    retValue = (string)rk.GetValue(targetKey);
                }
                // Closed only on the normal path. If the cast above throws, the key stays open
                // until finalized.
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an string value from the RegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an string if Key exists, or null if no value exists.</returns>
        private string RetrieveStringValueFromDfARegKey(string regKey, string hive, string targetKey)
        {
            string retValue = null;
            RegistryKey rk = null;

            //   Check for host IP:
            int keyIndex = regKey.IndexOf("$$HostID$$");
            if (keyIndex != -1)
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());

            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // This cast throws for non-string value kinds. The caller then abandons its
                    // search over the remaining management applications and returns null.
                    retValue = (string)rk.GetValue(targetKey);
                }
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an string value from the DeviceRegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an string if Key exists, or null if no value exists.</returns>
        private string RetrieveStringValueFromDfADeviceRegKey(string regKey, string hive, string targetKey)
        {
            string retValue = null;
            RegistryKey rk = null;

            int keyIndex = regKey.IndexOf("$$HostID$$");
            // $$DeviceID$$ is only substituted when $$HostID$$ is present in the same path. This
            // path dereferences _currentDevice, which is null after the parameterless constructor,
            // so the call then throws and the caller catches it.
            if (keyIndex != -1)
            {
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());
                regKey = regKey.Replace("$$DeviceID$$", _currentDevice.DefaultIpAddress);
            }

            if (hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            }
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // This cast throws for non-string value kinds. The caller's loop then ends and
                    // null is returned.
                    retValue = (string)rk.GetValue(targetKey);
                }
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the RegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        private int RetrieveCarePackDWORDValueFromDfARegKey(string regKey, string hive, string targetKey)
        {
            int retValue = -1;
            RegistryKey rk = null;
            
            // Care pack DWORD reads take the path as given. No $$HostID$$ replacement is done
            // here.
            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // The cast only succeeds for a value stored as a DWORD. A string or QWORD
                    // value throws InvalidCastException here, and the public caller turns that
                    // into -1. A stored DWORD of -1 is also returned as -1, so callers cannot tell
                    // it apart from a missing value.
                    retValue = (int)rk.GetValue(targetKey);
                }
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the RegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        private int RetrieveDWORDValueFromDfARegKey(string regKey, string hive, string targetKey)
        {
            int retValue = -1;
            RegistryKey rk = null;

            // Only $$HostID$$ is replaced. Every occurrence is replaced, not just the first one
            // found.
            int keyIndex = regKey.IndexOf("$$HostID$$");
            if (keyIndex != -1)
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());

            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // The cast only succeeds for a value stored as a DWORD. An exception here
                    // propagates to GetDfAPolicyRegDWORDValue, which stops its loop, so later
                    // management keys are not tried.
                    retValue = (int)rk.GetValue(targetKey);
                }
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the Windows Registry Value as an DWORD value from the DeviceRegKey specified in the xml file.
        /// </summary>
        /// <param name="regKey">The registry key path to open.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="targetKey">the Registry value you want to get.</param>
        /// <returns>The Value as an int if Key exists, or -1 if no value exists.</returns>
        private int RetrieveDWORDValueFromDfADeviceRegKey(string regKey, string hive, string targetKey)
        {
            int retValue = -1;
            RegistryKey rk = null;

            int keyIndex = regKey.IndexOf("$$HostID$$");
            if (keyIndex != -1)
            {
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());
                regKey = regKey.Replace("$$DeviceID$$", _currentDevice.DefaultIpAddress);
            }

            if (hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            }
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                string[] mngmntAppValueNames = rk.GetValueNames();
                if (DoesKeyExist(mngmntAppValueNames, targetKey))
                {
                    // The cast only succeeds for a value stored as a DWORD. An exception here
                    // stops the caller's search over management applications, so later entries are
                    // never read.
                    retValue = (int)rk.GetValue(targetKey);
                }
                rk.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Retrieve the string values from the Care Pack of a HashTable of keys.
        /// </summary>
        /// <param name="regKey">The Care Pack Reg Key to search for the keys.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="keys">The keys to search for.</param>
        /// <returns>The values of the keys that exist, or null if the registry key cannot be opened.</returns>
        private Hashtable RetrieveCarePackValuesFromDfARegKey(string regKey, string hive, string[] keys)
        {
            Hashtable retValues = null;
            RegistryKey rk = null;

            // The path is used literally, with no placeholder replacement.
            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                // Names that are absent are simply left out, so Count below keys.Length signals
                // missing values rather than an error.
                retValues = new Hashtable(keys.Length);
                string[] mngmntAppValueNames = rk.GetValueNames();
                foreach (string aKey in keys)
                {
                    if (DoesKeyExist(mngmntAppValueNames, aKey))
                    {
                        string retrievedString = (string)rk.GetValue(aKey);
                        retValues[aKey] = retrievedString;
                    }
                }
                rk.Close();
            }
            return retValues;
        }
      
        /// <summary>
        /// Retrieve the string values from the policy Reg Key of a HashTable of keys.
        /// </summary>
        /// <param name="regKey">The policy Reg Key to search for the keys.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="keys">The keys to search for.</param>
        /// <returns>The values of the keys that exist, or null if the registry key cannot be opened.</returns>
        private Hashtable RetrieveValuesFromDfARegKey(string regKey, string hive, string[] keys)
        {
            Hashtable retValues = null;
            RegistryKey rk = null;

            // Every occurrence of $$HostID$$ is replaced by the host's first address.
            int keyIndex = regKey.IndexOf("$$HostID$$");
            if (keyIndex != -1)
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());
            
            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                // Missing names are omitted, so callers compare Count with keys.Length to detect
                // completeness.
                retValues = new Hashtable(keys.Length);

                string[] mngmntAppValueNames = rk.GetValueNames();
                foreach (string aKey in keys)
                {
                    if (DoesKeyExist(mngmntAppValueNames, aKey))
                    {
                        string retrievedString = (string)rk.GetValue(aKey);
                        retValues[aKey] = retrievedString;
                    }
                }
                rk.Close();
            }
            return retValues;
        }

        /// <summary>
        /// Retrieve the string values from the device policy Reg Key of a HashTable of keys.
        /// </summary>
        /// <param name="regKey">The device policy Reg Key to search for the keys.</param>
        /// <param name="hive">The hive of the key, HKLM or HKCU.</param>
        /// <param name="keys">The keys to search for.</param>
        /// <returns>The values of the keys that exist, or null if the registry key cannot be opened.</returns>
        private Hashtable RetrieveValuesFromDfADeviceRegKey(string regKey, string hive, string[] keys)
        {
            Hashtable retValues = null;
            RegistryKey rk = null;

            int keyIndex = regKey.IndexOf("$$HostID$$");
            // As in the other device readers, the device placeholder is only substituted alongside
            // the host placeholder. A null _currentDevice throws here.
            if (keyIndex != -1)
            {
                regKey = regKey.Replace("$$HostID$$", GetHostIPAddress());
                regKey = regKey.Replace("$$DeviceID$$", _currentDevice.DefaultIpAddress);
            }
                
            if(hive.Equals("HKLM"))
            {
                rk = Registry.LocalMachine.OpenSubKey(regKey);
            } 
            else if (hive.Equals("HKCU"))
            {
                rk = Registry.CurrentUser.OpenSubKey(regKey);
            }
            if (rk != null)
            {
                retValues = new Hashtable(keys.Length);

                string[] mngmntAppValueNames = rk.GetValueNames();
                foreach (string aKey in keys)
                {
                    if (DoesKeyExist(mngmntAppValueNames, aKey))
                    {
                        string retrievedString = (string)rk.GetValue(aKey);
                        retValues[aKey] = retrievedString;
                    }
                }
                rk.Close();
            }
            return retValues;
        }

        
        /// <summary>
        /// Function that determines if the specified key exists in the list of key names.
        /// </summary>
        /// <param name="keys">list of keys from a registry key to compare.</param>
        /// <param name="key">the key you are trying to verify exists.</param>
        /// <returns>true if the key exists, false if the key does not exist.</returns>
        private bool DoesKeyExist(string[] keys, string key)
        {
            foreach (string aKey in keys)
            {
                // Ordinal, case-sensitive comparison. A value name differing only in case is
                // reported as absent, although the registry itself would find it. A null key never
                // matches, because Equals(null) returns false.
                if (aKey.Equals(key))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
