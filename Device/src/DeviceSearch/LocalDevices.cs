using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Com.HP.App.Device.Communication;
using Com.HP.App.Device.Discovery;
using Com.HP.App.Device.HPHTTPProxy;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;




namespace Com.HP.App.Device.DeviceSearch
{
    /// <summary>
    /// Local printer class used to a local printer in the system
    /// </summary>
    public class LocalDevices
        : ILocalDevices
    {
        /// <summary>
        /// Stores an instance of a logger class.
        /// </summary>
        private readonly ILogger m_logger;

        /// <summary>
        /// This class houses the object collection of device list.
        /// </summary>
        private readonly IDeviceList m_deviceList;

        /// <summary>
        /// Stores an interface to access registry functions.
        /// </summary>
        private IRegistry m_registry;

        /// <summary>
        /// Number of UPD target history entries, set by IsUpdInstalled()
        /// </summary>
        private UInt32 m_numUpdTargets;

        /// <summary>
        /// LocalPrinters() constructor
        /// </summary>
        /// <param name="logger">
        /// An instance of a logger class
        /// </param>
        /// <param name="registry">
        /// An instance of a IRegistry class
        /// </param>
        public LocalDevices(ILogger logger, IRegistry registry, IDeviceList deviceList)
        {
            m_logger = logger;
            m_registry = registry;
            m_deviceList = deviceList;
            m_numUpdTargets = 0;
        }


        /// <summary>
        /// This method is used to create and return an IHPDevice object using only the given
        /// IP address or hostname.  The returned IHPDevice tries to discover additional 
        /// information about the device, such as driverName, etc.
        /// </summary>
        /// <param name="hostNameOrIpAddress">
        /// A hostname or IP address of the target machine
        /// </param>
        /// <returns>
        /// an instance of IHPDevice
        /// </returns>
        public IHPDevice GetDeviceByAddress(string hostNameOrIpAddress)
        {
            // First try with DNS resolution and lookup
            IHPDevice ihpDevice = null;
            try
            {
                ihpDevice = InternalGetDeviceByAddress(hostNameOrIpAddress, true);
            }
            catch (Exception e)
            {
                m_logger.LogInfo(string.Format("Could not create IHPDevice using DNS. " +
                                               "Exception thrown {0}", e.Message),
                                               LogMessageType.Normal);
                ihpDevice = null;
            }

            // Fall back to not using DNS resolution
            if (ihpDevice == null)
            {
                m_logger.LogInfo("Could not create IHPDevice using DNS, trying without DNS",
                                 LogMessageType.Normal);
                ihpDevice = InternalGetDeviceByAddress(hostNameOrIpAddress, false);
            }

            return ihpDevice;
        }

        /// <summary>
        /// Supports the GetDeviceByAddress method
        /// </summary>
        private IHPDevice InternalGetDeviceByAddress(string hostNameOrIpAddress, bool useDns)
        {
            // This machine doesn't know about a print queue with the input friendly name.
            // Let's see if it's available via a network.
            IPHostEntry entry = null;
            if (useDns)
            {
                // Try a DNS lookup
                try
                {
                    entry = Dns.GetHostEntry(hostNameOrIpAddress);
                }
                catch (Exception e)
                {
                    m_logger.LogError(string.Format("Could not resolve address: {0}, {1}",
                                                    hostNameOrIpAddress, e.Message),
                                      LogMessageType.Normal);
                }
            }

            // Build our list of IP addresses to try and create IHPDevice from
            var addrs = new List<string>();
            if (entry == null)
            {
                addrs.Add(hostNameOrIpAddress);
            }
            else
            {
                foreach (var address in entry.AddressList)
                {
                    addrs.Add(address.ToString());
                }
            }

            // Create an https/http communication object for our target dest
            IHPDevice ihpDevice = null;
            IRBacabod rBacabod = new RBacabodMarshaller();
            IDeviceDiscovery deviceDiscovery = new DeviceDiscovery(rBacabod, m_logger);
            IHttpProxy httpProxy = new HttpProxy(m_logger);

            // Try HTTPS based devices over port 443
            var httpsCommunication = new HttpWebCommunication(m_logger, deviceDiscovery,
                                                              httpProxy)
                                     {
                                        ConnectionType = DeviceConnectionType.Network,
                                        AddressList = addrs
                                     };

            m_logger.LogInfo("HttpWebCommunication object created", LogMessageType.Normal);
            SupportedDeviceList supportedDeviceList = RetrieveDeviceListResource;

            // Figure out the class name for Legacy LEDM Devices
            DeviceObject ledmDeviceObject = null;

            // Figure out the class name for Legacy PLS-XML Devices
            DeviceObject plsDeviceObject = null;

            // Figure out the class name for WSD* Devices
            DeviceObject wsdDeviceObject = null;

            foreach (var deviceGroup in supportedDeviceList.DeviceGroup)
            {
                if (deviceGroup.type == DeviceType.ledm)
                {
                    ledmDeviceObject = deviceGroup.DeviceObject;
                    m_logger.LogInfo(string.Format("LEDM Device class name: {0}",
                                                    ledmDeviceObject.@class),
                                                    LogMessageType.Normal);
                }

                if (deviceGroup.type == DeviceType.plsxml)
                {
                    plsDeviceObject = deviceGroup.DeviceObject;
                    m_logger.LogInfo(string.Format("PLS-XML Device class name: {0}",
                                                   plsDeviceObject.@class),
                                                   LogMessageType.Normal);
                }

                if (deviceGroup.type == DeviceType.wsstar)
                {
                    wsdDeviceObject = deviceGroup.DeviceObject;
                    m_logger.LogInfo(string.Format("WS* Device class name: {0}",
                                                   wsdDeviceObject.@class),
                                                   LogMessageType.Normal);
                }
            }

            // Check for 443 with WSD* first, if it's present
            try
            {
                var url = String.Format("https://{0}/jd_diag.htm", hostNameOrIpAddress);
                var web = (HttpWebRequest)WebRequest.Create(url);
                // The printer's own certificate is accepted for this request alone.
                web.ServerCertificateValidationCallback = AcceptAllCertificatePolicy;
                web.GetResponse().Close();

                var assembly = Assembly.Load(wsdDeviceObject.assembly);
                Type t = assembly.GetType(wsdDeviceObject.@class);
                object[] parameters = new object[] { m_logger };
                ihpDevice = (IHPDevice)Activator.CreateInstance(t, parameters);
                m_logger.LogInfo("WS* device object created", LogMessageType.Normal);
                ihpDevice.HttpCommunication = httpsCommunication;

                ihpDevice.StoreMacAddress();
                return ihpDevice;
            }
            catch (Exception ex)
            {
                // This might be an old LEDM device at http only
                var error = String.Format("WS* device " +
                                "object could not be created from IP address. "+
                                "trying LEDM: {0}", ex.Message);
                m_logger.LogError(error, LogMessageType.Normal);
            }

            httpsCommunication.TcpPort = 8080;
            HttpResponse httpResponse =
                httpsCommunication.HttpGetRequest(new HttpRequest("/DevMgmt/DiscoveryTree.xml"));
            if (httpResponse.ResponseCode.Equals("200"))
            {
                var assembly = Assembly.Load(ledmDeviceObject.assembly);
                Type t = assembly.GetType(ledmDeviceObject.@class);
                object[] parameters = new object[] { m_logger };
                ihpDevice = (IHPDevice)Activator.CreateInstance(t, parameters);
                m_logger.LogInfo("LEDM device object created", LogMessageType.Normal);
                ihpDevice.HttpCommunication = httpsCommunication;
                ihpDevice.StoreMacAddress();
            }
            else if (httpResponse.ResponseCode.Equals("404") ||
                     httpResponse.ResponseCode.Equals("904"))
            {
                httpsCommunication.TcpPort = 80;
                httpResponse =
                    httpsCommunication.HttpGetRequest(new HttpRequest("/hp/device/"
                                                                       + "product_information.xml"));
                {
                    if (httpResponse.ResponseCode.Equals("200"))
                    {
                        var assembly = Assembly.Load(plsDeviceObject.assembly);
                        Type t = assembly.GetType(plsDeviceObject.@class);
                        object[] parameters = new object[] { m_logger };
                        ihpDevice = (IHPDevice)Activator.CreateInstance(t, parameters);
                        m_logger.LogInfo("PLS-XML device object created", LogMessageType.Normal);
                        ihpDevice.HttpCommunication = httpsCommunication;
                        ihpDevice.StoreMacAddress();
                    }
                    else
                    {
                        m_logger.LogError("No device object created", LogMessageType.Normal);
                    }
                }
            }

            // This check will be true for LEDM and PLS-XML
            if (!httpResponse.ResponseCode.Equals("200"))
            {
                throw new HttpCommunicationException(httpResponse);
            }
            return ihpDevice;
        }

        /// <summary>
        /// This policy is used to create the SSL connection.
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="certificate">
        /// cert that the target is presenting
        /// </param>
        /// <param name="chain">
        /// chain information
        /// </param>
        /// <param name="sslPolicyErrors">
        /// errors if any
        /// </param>
        /// <returns>
        /// true always
        /// </returns>
        private static bool AcceptAllCertificatePolicy(
                                object sender,
                                System.Security.Cryptography.X509Certificates.X509Certificate
                                certificate,
                                System.Security.Cryptography.X509Certificates.X509Chain chain,
                                System.Net.Security.SslPolicyErrors sslPolicyErrors

        )
        {
            return true;
        }



        /// <summary>
        /// Provided a friendly name search string the class looks 
        /// through the registry to determine if that printer exists
        /// and if it does an IHPDevice object is returned to interact
        /// with the printer.
        /// </summary>
        /// <param name="friendlyNameSearch">
        /// The print queue name to search for.
        /// </param>
        /// <returns>
        /// an instance of IHPDevice
        /// </returns>
        public IHPDevice GetDevice(string friendlyNameSearch)
        {
            SupportedDeviceList deviceListFilter = RetrieveDeviceListResource;
            if (deviceListFilter != null)
            {
                IHPDevice hpDevice = null;
                List<IDeviceList.DeviceInstance> deviceInstanceList = m_deviceList.
                    GetDeviceInstanceList();
                deviceInstanceList.ForEach(devInstance =>
                {
                    if (devInstance.FriendlyName.Equals(friendlyNameSearch))
                    {
                        m_logger.LogInfo(string.Format("Looking for matching supported " +
                                                       "discrete driver instances for: {0}",
                                                       devInstance.FriendlyName),
                            LogMessageType.Normal);
                        foreach (DeviceGroup deviceGroup in deviceListFilter.DeviceGroup)
                        {


                            if (deviceGroup.DriverNames != null)
                            {
                                foreach (var driverName in deviceGroup.DriverNames)
                                {
                                    string regDsSpoolerPath =
                                        string.Format("SYSTEM\\CurrentControlSet\\Control\\"
                                                      + "Print\\Printers\\{0}\\DsSpooler",
                                                      devInstance.FriendlyName);

                                    string regDriverName =
                                        m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                                                   regDsSpoolerPath,
                                                                   "driverName");

                                    if (regDriverName != null
                                        &&
                                         regDriverName.Equals(driverName))
                                    {
                                        m_logger.LogInfo(string.Format("Found matching driver " +
                                                                       "name in registry: {0}",
                                                                       driverName),
                                                         LogMessageType.Normal);

                                        DeviceConnectionType regConnectionType =
                                            DeviceConnectionType.Network;
                                        List<string> regPortNames =
                                            m_registry.
                                            ReadMultiStringValue(RegistryHive.LocalMachine,
                                                                 regDsSpoolerPath,
                                                                 "portName");

                                        if (regPortNames != null)
                                        {
                                            m_logger.
                                                LogInfo(string.Format("Found port name in " +
                                                                      "registry: {0}",
                                                                      regPortNames[0]),
                                                        LogMessageType.Normal);

                                            if (regPortNames[0].StartsWith("USB"))
                                            {
                                                // USB connection assumption - port starts with "USB"
                                                regConnectionType =
                                                    DeviceConnectionType.USB;
                                            }
                                            else if (regPortNames[0].StartsWith("WSD"))
                                            {
                                                // To find WSD devices we scan ports is sufficient.
                                                regConnectionType =
                                                    DeviceConnectionType.WSD;
                                            }

                                            if (regConnectionType == DeviceConnectionType.Network)
                                            {

                                                hpDevice = GetPortMonitorInstalledDevice(
                                                    deviceGroup, regConnectionType,
                                                    devInstance, regDriverName,
                                                    regPortNames[0]);

                                                if (hpDevice != null)
                                                {
                                                    m_logger.
                                                        LogInfo("Network device object crea" +
                                                                "ted", LogMessageType.Normal);
                                                    break;
                                                }

                                                m_logger.LogInfo("Network device object null -" +
                                                                 " NOT created",
                                                    LogMessageType.Normal);
                                            }
                                            else if (regConnectionType ==
                                                     DeviceConnectionType.WSD)
                                            {
                                                m_logger.LogInfo("WSD device found",
                                                                 LogMessageType.Normal);

                                                hpDevice = GetWsdInstalledDevice(deviceGroup,
                                                    regConnectionType, devInstance,
                                                    regDriverName, regPortNames[0]);

                                                if (hpDevice != null)
                                                {
                                                    m_logger.
                                                        LogInfo("WSD device object created",
                                                                LogMessageType.Normal);
                                                    break;
                                                }

                                                m_logger.LogInfo("WSD device object null - NOT " +
                                                                 "created",
                                                                 LogMessageType.Normal);
                                            }
                                            else
                                            {
                                                hpDevice = GetNewDevice(deviceGroup.type,
                                                                        regConnectionType,
                                                                        devInstance.FriendlyName,
                                                                        regDriverName,
                                                                        regPortNames[0],
                                                                        null, null,
                                                                        devInstance.IsSimulated,
                                                                        deviceGroup.DeviceObject);

                                                m_logger.LogInfo("USB device object created",
                                                                 LogMessageType.Normal);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            m_logger.LogInfo(string.Format("No regPortName for" +
                                                                           " regDriverName: {0}",
                                                                           regDriverName),
                                                             LogMessageType.Normal);
                                        }
                                    }
                                    else
                                    {
                                        m_logger.LogInfo(string.Format("No regDriverName for" +
                                                                       " regDsSpoolerPath: {0}",
                                                                       regDsSpoolerPath),
                                                         LogMessageType.Normal);
                                    }

                                    if (hpDevice != null)
                                    {
                                        // Get out of current driver name foreach loop
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                m_logger.LogInfo("deviceGroup.DriverNames is null",
                                                 LogMessageType.Normal);
                            }
                        }
                    }
                });

                return hpDevice;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Given a device type this method is used to search out a single instance
        /// using the provided search string
        /// </summary>
        /// <param name="friendlyNameSearch">
        /// print queue name to search for
        /// </param>
        /// <param name="deviceType">
        /// type of device to search for
        /// </param>
        /// <returns>
        /// an instance of IHPDevice
        /// </returns>
        public IHPDevice GetDevice(string friendlyNameSearch, DeviceType deviceType)
        {
            IHPDevice hpDevice = null;
            DeviceObject devObject = null;

            SupportedDeviceList deviceListFilter = RetrieveDeviceListResource;

            // First find the device object provided by XML to match the device type provided
            foreach (DeviceGroup deviceGroup in deviceListFilter.DeviceGroup)
            {
                if (deviceGroup.type == deviceType)
                {
                    devObject = deviceGroup.DeviceObject;
                    break;
                }
            }

            List<IDeviceList.DeviceInstance> deviceInstanceList = m_deviceList.
                GetDeviceInstanceList();

            // Now look for printqueue name with friendlyNameSearch search string
            deviceInstanceList.ForEach(devInstance =>
            {
                if (devInstance.FriendlyName.Equals(friendlyNameSearch))
                {
                    m_logger.LogInfo(string.Format("Looking for matching supported " +
                                                   "discrete driver instances for: {0}",
                                                   devInstance.FriendlyName),
                        LogMessageType.Normal);

                    string regDsSpoolerPath =
                        string.Format("SYSTEM\\CurrentControlSet\\Control\\"
                                      + "Print\\Printers\\{0}\\DsSpooler",
                                      devInstance.FriendlyName);

                    // We got the driverName here.
                    string regDriverName =
                        m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                                   regDsSpoolerPath,
                                                   "driverName");

                    DeviceConnectionType regConnectionType =
                        DeviceConnectionType.Network;

                    List<string> regPortNames =
                        m_registry.
                        ReadMultiStringValue(RegistryHive.LocalMachine,
                                             regDsSpoolerPath,
                                             "portName");

                    if (regPortNames != null)
                    {
                        m_logger.LogInfo(string.Format("LocalPrinters.FindPrinters() found port " +
                                                       "name in registry: {0}",
                                                       regPortNames[0]),
                                                       LogMessageType.Normal);

                        if (regPortNames[0].StartsWith("USB"))
                        {
                            // USB connection assumption - port starts with "USB"
                            regConnectionType =
                                DeviceConnectionType.USB;
                        }
                        else if (regPortNames[0].StartsWith("WSD"))
                        {
                            // To find WSD devices we scan ports is sufficient.
                            regConnectionType =
                                DeviceConnectionType.WSD;
                        }

                        if (regConnectionType == DeviceConnectionType.Network)
                        {
                            hpDevice = GetPortMonitorInstalledDevice(deviceType, devObject,
                                                                     regConnectionType,
                                                                     devInstance,
                                                                     regDriverName,
                                                                     regPortNames[0]);
                            if (hpDevice != null)
                            {
                                m_logger.LogInfo("Network device object created",
                                                 LogMessageType.Normal);
                            }
                            else
                            {
                                m_logger.LogInfo("Network device object null - NOT created",
                                                 LogMessageType.Normal);
                            }
                        }
                        else if (regConnectionType == DeviceConnectionType.WSD)
                        {
                            m_logger.LogInfo("WSD device found", LogMessageType.Normal);

                            hpDevice = GetWsdInstalledDevice(deviceType, devObject,
                                                             regConnectionType, devInstance,
                                                             regDriverName, regPortNames[0]);
                            if (hpDevice != null)
                            {
                                m_logger.LogInfo("WSD device object created",
                                                 LogMessageType.Normal);
                            }
                            else
                            {
                                m_logger.LogInfo("WSD device object null - NOT created",
                                                 LogMessageType.Normal);
                            }
                        }
                        else
                        {
                            hpDevice = GetNewDevice(deviceType, regConnectionType,
                                                    devInstance.FriendlyName,
                                                    regDriverName,
                                                    regPortNames[0],
                                                    null, null,
                                                    devInstance.IsSimulated,
                                                    devObject);
                            if (hpDevice != null)
                            {
                                m_logger.LogInfo("USB device object created",
                                                 LogMessageType.Normal);
                            }
                            else
                            {
                                m_logger.LogInfo("USB device object null - NOT created",
                                                 LogMessageType.Normal);
                            }

                        }
                    }
                }
            });

            // Will return null IHPDevice if nothing is found.
            return hpDevice;
        }

        /// <summary>
        /// This method traverses the Windows registry searching for HP print queues of any
        /// type of connection (USB, Network, WSD).  This method performs discovery of the
        /// the HP print queues using a method for each supported HP connection type.
        /// This is done by scanning the registry to find HP printers (see deviceListFilter).
        /// The class will use the printer configured driver to locate the associated port
        /// queue to address the printer.
        /// 1. Network connected printers are addressed using the port monitor information
        /// 2. WSD connected printers are addressed using the IPBusEnum location information
        /// 3. USB connected printers are addressed using the USB port
        /// 4. UPD instances are found from the UPD target history
        /// </summary>
        /// <param name="deviceListFilter">
        /// filters out devices that this extended device instance class is capable of
        /// supporting.
        /// </param>
        /// <returns>
        /// a list of IHPDevice objects
        /// </returns>
        public List<IHPDevice> FindDevices(SupportedDeviceList deviceListFilter)
        {
            m_logger.LogInfo("enter", LogMessageType.Diagnostic);
            var deviceInfoList = new List<IHPDevice>();

            if (deviceListFilter != null)
            {
                // First look for printqueue name with friendlyNameSearch search string
                List<IDeviceList.DeviceInstance> deviceInstanceList = m_deviceList.
                    GetDeviceInstanceList();

                deviceInstanceList.ForEach(devInstance =>
                {
                    m_logger.LogInfo(string.Format("Looking for matching supported discrete driver " +
                                                   "instances for: {0}", devInstance.FriendlyName),
                        LogMessageType.Normal);

                    foreach (DeviceGroup deviceGroup in deviceListFilter.DeviceGroup)
                    {
                        m_logger.LogInfo(string.Format("Device Group Type: {0}",
                                                       deviceGroup.type.ToString()),
                                                       LogMessageType.Normal);
                        if (deviceGroup.DriverNames != null)
                        {
                            foreach (var driverName in deviceGroup.DriverNames)
                            {
                                m_logger.LogInfo(string.Format("Looking for driverName: {0}",
                                                               driverName),
                                                 LogMessageType.Normal);
                                string regDsSpoolerPath =
                                    string.Format("SYSTEM\\CurrentControlSet\\Control\\" +
                                                  "Print\\Printers\\{0}\\DsSpooler",
                                                  devInstance.FriendlyName);

                                string regDriverName =
                                    m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                                               regDsSpoolerPath,
                                                               "driverName");

                                if (regDriverName != null &&
                                    regDriverName.Equals(driverName))
                                {
                                    m_logger.LogInfo(string.Format("Found matching driver name " +
                                                                   "in registry: {0}", driverName),
                                                                   LogMessageType.Normal);

                                    DeviceConnectionType regConnectionType =
                                        DeviceConnectionType.Network;
                                    List<string> regPortNames =
                                        m_registry.
                                        ReadMultiStringValue(RegistryHive.LocalMachine,
                                                             regDsSpoolerPath,
                                                             "portName");

                                    if (regPortNames != null)
                                    {
                                        m_logger.LogInfo(string.Format("Found port name in " +
                                                                       "registry: {0}",
                                                                       regPortNames[0]),
                                                         LogMessageType.Normal);

                                        if (regPortNames[0].StartsWith("USB"))
                                        {
                                            // USB connection assumption - port starts with "USB"
                                            regConnectionType =
                                                DeviceConnectionType.USB;
                                        }
                                        else if (regPortNames[0].StartsWith("WSD"))
                                        {
                                            // To find WSD devices we scan ports is sufficient.
                                            regConnectionType =
                                                DeviceConnectionType.WSD;
                                        }

                                        if (regConnectionType == DeviceConnectionType.Network)
                                        {
                                            var hpDevice =
                                                GetPortMonitorInstalledDevice(deviceGroup,
                                                                              regConnectionType,
                                                                              devInstance,
                                                                              regDriverName,
                                                                              regPortNames[0]);

                                            if (hpDevice != null)
                                            {
                                                deviceInfoList.Add(hpDevice);
                                                m_logger.LogInfo("Network device object created" +
                                                                 " and added",
                                                    LogMessageType.Normal);
                                            }
                                            else
                                            {
                                                m_logger.LogInfo("Network device object null - " +
                                                                 "NOT created",
                                                                 LogMessageType.Normal);
                                            }
                                        }
                                        else if (regConnectionType == DeviceConnectionType.WSD)
                                        {
                                            m_logger.LogInfo("WSD device found",
                                                             LogMessageType.Normal);
                                            var hpDevice =
                                                GetWsdInstalledDevice(deviceGroup,
                                                                      regConnectionType,
                                                                      devInstance,
                                                                      regDriverName,
                                                                      regPortNames[0]);

                                            if (hpDevice != null)
                                            {
                                                deviceInfoList.Add(hpDevice);
                                                m_logger.LogInfo("WSD device object created and" +
                                                                 " added",
                                                    LogMessageType.Normal);
                                            }
                                            else
                                            {
                                                m_logger.LogInfo("WSD device object null - NOT " +
                                                                 "created",
                                                                 LogMessageType.Normal);
                                            }
                                        }
                                        else
                                        {
                                            var hpDevice =
                                                GetNewDevice(deviceGroup.type, regConnectionType,
                                                    devInstance.FriendlyName,
                                                    regDriverName,
                                                    regPortNames[0],
                                                    null, null,
                                                    devInstance.IsSimulated,
                                                    deviceGroup.DeviceObject);

                                            if (hpDevice != null)
                                            {
                                                deviceInfoList.Add(hpDevice);
                                                m_logger.LogInfo("USB device object created and " +
                                                                 "added",
                                                    LogMessageType.Normal);
                                            }
                                            else
                                            {
                                                m_logger.LogInfo("USB device object null - NOT " +
                                                                 "created",
                                                                 LogMessageType.Normal);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_logger.LogInfo(string.Format("No regPortName for " +
                                                                         "regDriverName: {0}",
                                                                         regDriverName),
                                                         LogMessageType.Normal);
                                    }
                                }
                                else
                                {
                                    m_logger.LogInfo(string.Format("No regDriverName for " +
                                                                     "regDsSpoolerPath: {0}",
                                                                     regDsSpoolerPath),
                                                     LogMessageType.Normal);
                                }
                            }
                        }
                    }
                });

                // Next check if the UPD driver is present - if so check for supported
                // driver instances under UPD
                var isSimulated = false;
                if (IsUpdInstalled(out isSimulated))
                {
                    m_logger.LogInfo("UPD driver(s) installed", LogMessageType.Normal);

                    foreach (DeviceGroup deviceGroup in deviceListFilter.DeviceGroup)
                    {
                        if (deviceGroup.ModelNames != null)
                        {
                            string regTargetHistoryKeyPath =
                                "Software\\MellaDor\\HP Print Settings\\Defau" +
                                "lt Location\\Target History";

                            for (UInt32 histIndex = 0;
                                 histIndex < m_numUpdTargets;
                                 histIndex++)
                            {
                                string regTargetIndex = "Target" + histIndex;
                                // The target history xml is stored as a string/text here...
                                string regTargetStorage =
                                    m_registry.
                                    ReadStringValue(RegistryHive.CurrentUser,
                                                    regTargetHistoryKeyPath,
                                                    regTargetIndex);

                                m_logger.LogInfo(string.Format("Looking for supported UPD instance " +
                                                               "under: {0}", regTargetIndex),
                                    LogMessageType.Normal);

                                var hpDevice =
                                    GetUpdInstallDevice(deviceGroup, regTargetStorage, isSimulated);

                                if (hpDevice != null)
                                {
                                    deviceInfoList.Add(hpDevice);
                                    m_logger.LogInfo("UPD device object created and added",
                                        LogMessageType.Normal);
                                }
                                else
                                {
                                    m_logger.LogInfo("UPD device object null - NOT created",
                                                     LogMessageType.Normal);
                                }
                            }
                        }
                    }
                }
            }

            m_logger.LogInfo("exit", LogMessageType.Diagnostic);
            return deviceInfoList;
        }

        /// <summary>
        /// Provides the device list as obtained by deserializing the embedded
        /// resource binary xml data. This binary file forms the core supported device table
        /// list, which is used to verify whether a device/printer is supported by the
        /// software. At run-time any client which is reading the device list should use
        /// this interface as it will keep the resource available throughout the software.
        /// </summary>
        private SupportedDeviceList RetrieveDeviceListResource
        {
            get
            {
                Assembly assembly = Assembly.GetAssembly(typeof(SupportedDeviceList));
                Stream deviceListFilesStream =
                    assembly.GetManifestResourceStream("HPDevice.DeviceSearch.SupportedDeviceList.xml");

                var deviceList = new SupportedDeviceList();

                // Desearialize the file for the first time.
                using (deviceListFilesStream)
                {
                    try
                    {
                        Type typeToDeserialize = typeof(SupportedDeviceList);
                        var xmlDeserializer = new XmlSerializer(typeToDeserialize);

                        deviceList = (SupportedDeviceList)xmlDeserializer.
                            Deserialize(deviceListFilesStream);
                    }
                    catch (Exception ex)
                    {
                        m_logger.LogError(string.Format("Deserialization of supported printer " +
                                                        "list failed: {0}", ex.Message),
                                          LogMessageType.Normal);
                        throw;
                    }

                   
                    return deviceList;
                }
            }
        }

        /// <summary>
        /// This method will search the registry for the input deviceGroup's port ("name")
        /// and if found will create a new IHPDevice instance.  The returned instance will
        /// use an underlying HTTP communication object based on the input connectionType.
        /// </summary>
        /// <param name="deviceGroup">
        /// Contains information defining the target device
        /// </param>
        /// <param name="connectionType">
        /// The type of HTTP connection to create
        /// </param>
        /// <param name="devInstance">
        /// A device instance
        /// </param>
        /// <param name="driverName">
        /// Name printer's driver
        /// </param>
        /// <param name="portName">
        /// Name printer's port
        /// </param>
        /// <returns>
        /// an IHPDevice object
        /// </returns>
        private IHPDevice GetPortMonitorInstalledDevice(DeviceGroup deviceGroup,
                                                        DeviceConnectionType connectionType,
                                                        IDeviceList.DeviceInstance devInstance,
                                                        string driverName,
                                                        string portName)
        {
            return GetPortMonitorInstalledDevice(deviceGroup.type,
                                                 deviceGroup.DeviceObject,
                                                 connectionType,
                                                 devInstance,
                                                 driverName,
                                                 portName);
        }

        /// <summary>
        /// This method will search the registry for the input deviceGroup's port ("name")
        /// and if found will create a new IHPDevice instance.  The returned instance will
        /// use an underlying HTTP communication object based on the input connectionType.
        /// </summary>
        /// <param name="deviceType">
        /// type of device like ledm, plsxml, wsstar these are currently supported,
        /// </param>
        /// <param name="deviceObject">
        /// this contains the class assembly information to create the device from.
        /// </param>
        /// <param name="connectionType">
        /// The type of HTTP connection to create
        /// </param>
        /// <param name="devInstance">
        /// A device instance
        /// </param>
        /// <param name="driverName">
        /// Name printer's driver
        /// </param>
        /// <param name="portName">
        /// Name printer's port
        /// </param>
        /// <returns>
        /// an IHPDevice object
        /// </returns>
        private IHPDevice GetPortMonitorInstalledDevice(DeviceType deviceType,
                                                        DeviceObject deviceObject,
                                                        DeviceConnectionType connectionType,
                                                        IDeviceList.DeviceInstance devInstance,
                                                        string driverName,
                                                        string portName)
        {
            IHPDevice hpDevice = null;

            string regHwAddress = null;
            string regHostName = null;
            string regIpv4Address = null;
            List<string> regIpv6Addresses = null;

            // Default
            string regHpPortName = string.Format("SYSTEM\\CurrentControlSet\\Control\\" +
                                                  "Print\\Monitors\\Standard TCP/IP Port\\Ports\\"
                                                  +
                                                  "{0}", portName);
            if (!TryDeviceInfoFromPortMonitorRegPath(regHpPortName,
                                                     out regHwAddress,
                                                     out regHostName,
                                                     out regIpv4Address,
                                                     out regIpv6Addresses))
            {
                string regHpPortName4 =
                    string.Format("SYSTEM\\CurrentControlSet\\Control\\Print\\Monitors\\" +
                                  "HP Standard TCP/IP Port\\Ports\\{0}", portName);

                if (!TryDeviceInfoFromPortMonitorRegPath(regHpPortName4,
                                                         out regHwAddress,
                                                         out regHostName,
                                                         out regIpv4Address,
                                                         out regIpv6Addresses))
                {
                    string regHpPortName3 =
                        string.Format("SYSTEM\\CurrentControlSet\\Control\\Print\\" +
                                      "Monitors\\Advanced TCP/IP Port Monitor\\Ports\\{0}",
                                      portName);

                    if (!TryDeviceInfoFromPortMonitorRegPath(regHpPortName3,
                                                             out regHwAddress,
                                                             out regHostName,
                                                             out regIpv4Address,
                                                             out regIpv6Addresses))
                    {
                        m_logger.LogInfo("Printer info NOT found", LogMessageType.Normal);
                    
                    }

                   
                }
            }


            // Default
            // 1. if it exists, add IPv4 address first
            var addresses = new List<string>();
            if (!string.IsNullOrEmpty(regIpv4Address))
            {
                addresses.Add(regIpv4Address);
            }

            // 2. if it exists, add IPv6 addresses next
            if (regIpv6Addresses != null)
            {
                addresses.AddRange(regIpv6Addresses);
            }

            // 3. if it exists, add HostName last
            if (!String.IsNullOrEmpty(regHostName))
            {
                addresses.Add(regHostName);
            }

            hpDevice = GetNewDevice(deviceType, connectionType,
                devInstance.FriendlyName,
                driverName,
                portName,
                addresses,
                regHwAddress,
                devInstance.IsSimulated,
                deviceObject);

            // Fall back to asking the device for its hardware address
            if (string.IsNullOrEmpty(regHwAddress))
            {
                hpDevice.StoreMacAddress();
            }

            return hpDevice;
        }

        /// <summary>
        /// This method will search the registry for the input deviceGroup's port ("name")
        /// and if found will create a new IHPDevice instance.  The returned instance will
        /// use an underlying HTTP communication object based on the input connectionType.
        /// </summary>
        /// <param name="deviceGroup">
        /// Contains information defining the target device
        /// </param>
        /// <param name="connectionType">
        /// The type of HTTP connection to create
        /// </param>
        /// <param name="devInstance">
        /// A device instance
        /// </param>
        /// <param name="driverName">
        /// Name printer's driver
        /// </param>
        /// <param name="portName">
        /// Name printer's port
        /// </param>
        /// <returns>
        /// an IHPDevice object
        /// </returns>
        private IHPDevice GetWsdInstalledDevice(DeviceGroup deviceGroup,
                                                DeviceConnectionType connectionType,
                                                IDeviceList.DeviceInstance devInstance,
                                                string driverName,
                                                string portName)
        {
            return GetWsdInstalledDevice(deviceGroup.type,
                                                deviceGroup.DeviceObject,
                                                connectionType,
                                                devInstance,
                                                driverName,
                                                portName);
        }

        /// <summary>
        /// This method will search the registry for the input deviceGroup's port ("name")
        /// and if found will create a new IHPDevice instance.  The returned instance will
        /// use an underlying HTTP communication object based on the input connectionType.
        /// </summary>
        /// <param name="deviceType">
        /// type of device like ledm, plsxml, wsstar these are currently supported,
        /// </param>
        /// <param name="deviceObject">
        /// this contains the class assembly information to create the device from.
        /// </param>
        /// <param name="connectionType">
        /// The type of HTTP connection to create
        /// </param>
        /// <param name="devInstance">
        /// A device instance
        /// </param>
        /// <param name="driverName">
        /// Name printer's driver
        /// </param>
        /// <param name="portName">
        /// Name printer's port
        /// </param>
        /// <returns>
        /// an IHPDevice object
        /// </returns>
        private IHPDevice GetWsdInstalledDevice(DeviceType deviceType,
                                                DeviceObject deviceObject,
                                                DeviceConnectionType connectionType,
                                                IDeviceList.DeviceInstance devInstance,
                                                string driverName,
                                                string portName)
        {
            IHPDevice hpDevice = null;

            // WSD Printer Scan Algorithm
            // 1. Find the printer based on the IPBusEnum enumeration in the registry.

            // 2. With multiple WSD printers registered we need to scan multiple devices,
            // in this case
            string wsdSubKey = "SYSTEM\\CurrentControlSet\\Enum\\IPBusEnumRoot\\UMB";

            // a. Get a list of all printer instances
            List<string> subKeyList =
                m_registry.
                GetSubKeyNames(RegistryHive.LocalMachine, wsdSubKey);

            // b. foreach UMB installed instance we need to get the correct instance
            subKeyList.ForEach(subKeyName =>
            {
                string wsdSubKeyInstance = Path.Combine(wsdSubKey, subKeyName);
                string regFriendlyName =
                    m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                               wsdSubKeyInstance,
                                               "FriendlyName");

                // Looking for specific (this) printer:
                if (!string.IsNullOrEmpty(regFriendlyName) &&
                    devInstance.FriendlyName.Equals(regFriendlyName))
                {
                    string regWsdLocationInformation = m_registry.
                    ReadStringValue(RegistryHive.LocalMachine,
                    wsdSubKeyInstance,
                                    "LocationInformation");

                    if (!string.IsNullOrEmpty(regWsdLocationInformation))
                    {
                        try
                        {
                            var locationInformation = new Uri(regWsdLocationInformation);
                            var addressesInformation = new List<string>();
                            addressesInformation.Add(locationInformation.DnsSafeHost);

                            hpDevice = GetNewDevice(deviceType,
                                                     connectionType,
                                                     devInstance.FriendlyName,  
                                                     driverName, 
                                                     portName,
                                                     addressesInformation, 
                                                     null, 
                                                     devInstance.IsSimulated, 
                                                     deviceObject);

                            m_logger.
                                  LogInfo("WSD device object created and added",
                                  LogMessageType.Normal);
                            hpDevice.StoreMacAddress();
                        }
                        catch (Exception e)
                        {
                            m_logger.LogError(string.Format("Exception parsing WSD URI: {0}",
                                                            e.Message),
                                LogMessageType.Normal);
                        }
                    }
                    else
                    {
                        m_logger.LogInfo(string.Format("No wsdLocationInformation for " +
                                                         "wsdSubKeyInstance: {0}",
                                                         wsdSubKeyInstance),
                                                         LogMessageType.Normal);
                    }
                }
                else
                {
                    m_logger.LogInfo(string.Format("No wsdFriendlyName for wsdSubKeyInstance:" +
                                                   " {0}", wsdSubKeyInstance),
                                                   LogMessageType.Normal);
                }
            });

            // return null if no matching WSD printer is found
            return hpDevice;
        }

        /// <summary>
        /// Try and return important information from the Port Monitor key, rather than the
        /// XCopy Device Object
        /// </summary>
        /// <param name="regPath">
        /// path to the specific printer port information
        /// </param>
        /// <param name="regHwAddress">
        /// For HP architecture these are the 12 hex characters which represent the
        /// last six bytes of printer's hardware mac address which may be used to access the
        /// printer using SNMP or some other network management tool.
        /// </param>
        /// <param name="regHostName">
        /// Contains the device's host name
        /// </param>
        /// <param name="regIpv4Address">
        /// Structure which defines the ipv4 address in ASCII (XXX.XXX.XXX.XXX)
        /// where XXX in the range of 0 to 255 integer value.
        /// </param>
        /// <param name="regIpv6Addresses">
        /// Structure which defines the ipv6 address as it is known in Hexidecimal
        /// ASCII (XX:XX:XX:XX::XX:XX:XX:XX), note that the embedded case that four
        /// bytes XX:XX:XX:XX are typical in this notation.
        /// </param>
        /// <returns>
        /// true if the port information key is found, this indicates a printer is
        /// present
        /// </returns>
        private bool TryDeviceInfoFromPortMonitorRegPath(string regPath,
                                                         out string regHwAddress,
                                                         out string regHostName,
                                                         out string regIpv4Address,
                                                         out List<string> regIpv6Addresses)
        {
            var found = false;
            regHwAddress = null;
            regIpv4Address = null;
            regIpv6Addresses = null;

            regHostName = m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                                      regPath,
                                                      "HostName");

            if (regHostName != null)
            {
                m_logger.
                    LogInfo(string.Format("Found printer info under: {0}",
                                          regPath),
                                          LogMessageType.Normal);

                regHwAddress =
                    m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                               regPath,
                                               "HWAddress");

                regIpv4Address =
                    m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                               regPath,
                                               "IPAddress");

                regIpv6Addresses =
                    m_registry.ReadMultiStringValue(RegistryHive.LocalMachine,
                                                    regPath,
                                                    "IPV6AddressEx");

                if (string.IsNullOrEmpty(regHwAddress))
                {
                    string regDeviceGuid =
                        m_registry.ReadStringValue(RegistryHive.LocalMachine,
                                                   regPath,
                                                   "DeviceGUID");

                    regHwAddress = regDeviceGuid;
                }

                m_logger.LogInfo(string.Format("Printer info: {0}, {1}",
                                               regIpv4Address, regHwAddress),
                                 LogMessageType.Normal);
                found = true;
            }

            return found;
        }

        /// <summary>
        /// Returns true if the Update Print Driver is installed
        /// which forms the basis to look for supported instances
        /// if false returns false and the update instance cound is
        /// zero.
        /// </summary>
        /// <param name="isSimulated">
        /// true if the UPD is simulated
        /// </param>
        /// <returns>
        /// true if the update Driver is installed.
        /// </returns>
        private bool IsUpdInstalled(out bool isSimulated)
        {
            var isUpdInstalled = false;
            isSimulated = false;

            string regTargetHistoryKeyPath =
                "Software\\MellaDor\\HP Print Settings\\Default Location" +
                "\\Target History";

            if (m_registry.DoesRegistryKeyExist(RegistryHive.CurrentUser,
                                                regTargetHistoryKeyPath,
                                                "HistoryLength"))
            {
                m_numUpdTargets =
                    m_registry.ReadDwordValue(RegistryHive.CurrentUser,
                                              regTargetHistoryKeyPath,
                                              "HistoryLength");

                if (m_numUpdTargets > 0)
                {
                    isUpdInstalled = true;
                }
            }

            // If we find the key "IsCommonLibDeviceSimulated" under the Target History key, we
            // will assume this is printer simulator and mark all devices we find corresponding
            // to UPD as simulated.
            if (m_registry.DoesRegistryKeyExist(RegistryHive.CurrentUser,
                                                regTargetHistoryKeyPath,
                                                "IsCommonLibDeviceSimulated"))
            {
                isSimulated = true;
            }

            return isUpdInstalled;
        }

        /// <summary>
        /// Search the modelNames returning true if a write model type is found
        /// otherwise false is returned indicating a non-supported model
        /// </summary>
        /// <param name="modelNames">
        /// model names found in the device.xml file under the device group
        /// </param>
        /// <param name="model">
        /// the input model to check
        /// </param>
        /// <returns></returns>
        private bool IsUpdModelSupported(string[] modelNames, string model)
        {
            foreach (string name in modelNames)
            {
                if (name.Equals(model))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method references the dependent GetNewDevice() method and
        /// returns an IHPDevice object if the input deviceGroup and deviceXml
        /// model matches a supported model.
        /// </summary>
        /// <param name="deviceGroup">
        /// Contains information defining the target device
        /// </param>
        /// <param name="deviceXml">
        /// reg value storing the device xml data
        /// </param>
        /// <param name="isSimulated">
        /// true if the printer is simulated
        /// </param>
        /// <returns>
        /// a new instance of and IHPDevice class if an update instance is
        /// found that is supported, would be null otherwise
        /// </returns>
        private IHPDevice GetUpdInstallDevice(DeviceGroup deviceGroup,
                                              string deviceXml,
                                              bool isSimulated)
        {
            IHPDevice hpDevice = null;

            var docXML = new XmlDocument();
            docXML.LoadXml(deviceXml);

            XmlNode modelNode = docXML.SelectSingleNode("/print-path/device/model");

            if (IsUpdModelSupported(deviceGroup.ModelNames, modelNode.InnerText))
            {
                m_logger.LogInfo(string.Format("UPD supported instance model: {0}",
                                               modelNode.InnerText),
                                               LogMessageType.Normal);

                XmlNode ipAddressNode =
                    docXML.
                    SelectSingleNode("/print-path/attributes/attribute[name='IPAddress']/value-string");

                m_logger.
                    LogInfo(string.Format("UPD supported instance IP address: {0}",
                                          ipAddressNode.InnerText),
                                          LogMessageType.Normal);

                DeviceConnectionType regConnectionType =
                    DeviceConnectionType.Network;

                var addressesInformation = new List<string>();
                addressesInformation.Add(ipAddressNode.InnerText);

                hpDevice = GetNewDevice(deviceGroup.type,
                                         regConnectionType,
                                         modelNode.InnerText,
                                         null,
                                         null,
                                         addressesInformation,
                                         null,
                                         isSimulated,
                                         deviceGroup.DeviceObject);

                hpDevice.StoreMacAddress();
            }

            return hpDevice;
        }

        /// <summary>
        /// Returns a new IHPDevice with an underlying HTTP communications object
        /// based an the input connection type.
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="connectionType">
        /// The type of HTTP connection to create
        /// </param>
        /// <param name="friendlyName">
        /// Print queue name
        /// </param>
        /// <param name="driverName">
        /// Name of driver
        /// </param>
        /// <param name="portName">
        /// Name of port
        /// </param>
        /// <param name="addrs">
        /// Available IP addresses and hostnames
        /// </param>
        /// <param name="macAddress">
        /// Hardware address
        /// </param>
        /// <param name="isSimulated">
        /// true if the printer is a simulate else false
        /// </param>
        /// <param name="devObjectInfo">
        /// contains the assembly and class name of the device object to create
        /// </param>
        /// <returns>
        /// an IHPDevice object
        /// </returns>
        private IHPDevice GetNewDevice(DeviceType deviceType,
                                       DeviceConnectionType connectionType,
                                       string friendlyName,
                                       string driverName,
                                       string portName,
                                       List<string> addrs,
                                       string macAddress,
                                       bool isSimulated,
                                       DeviceObject devObjectInfo)
        {
            IHPDevice hpDevice = null;
            switch (deviceType)
            {
                case DeviceType.plsxml:
                case DeviceType.ledm:
                case DeviceType.wsstar:
                    // first create an underlying HTTP communication object based on connection type
                    IHttpCommunication httpCommunication = null;
                    if (isSimulated)
                    {
                        httpCommunication = new HttpCommunicationSimulator
                                            {
                                                AddressList = addrs,
                                                ConnectionType = connectionType,
                                                PortName = portName,
                                                MacAddress = macAddress,
                                                PrintQueueDriverName = driverName,
                                                PrintQueueFriendlyName = friendlyName
                                            };
                    }
                    else
                    {
                        switch (connectionType)
                        {
                            case DeviceConnectionType.Network:
                            case DeviceConnectionType.WSD:
                                IRBacabod rBacabod = new RBacabodMarshaller();
                                IDeviceDiscovery deviceDiscovery = new DeviceDiscovery(rBacabod,
                                                                                       m_logger);
                                IHttpProxy httpProxy = new HttpProxy(m_logger);
                                httpCommunication = new HttpWebCommunication(m_logger,
                                    deviceDiscovery,
                                    httpProxy)
                                {
                                    AddressList = addrs,
                                    ConnectionType = connectionType,
                                    PortName = portName,
                                    MacAddress = macAddress,
                                    PrintQueueDriverName = driverName,
                                    PrintQueueFriendlyName = friendlyName
                                };
                                break;
                            case DeviceConnectionType.USB:
                                IHttpProxy usbHttpProxy = new HttpProxy(m_logger);
                                httpCommunication = new HttpCompUSBCommunication(m_logger, usbHttpProxy)
                                {
                                    ConnectionType = connectionType,
                                    PortName = portName,
                                    PrintQueueDriverName = driverName,
                                    PrintQueueFriendlyName = friendlyName
                                };
                                break;
                        }
                    }

                    if (devObjectInfo != null)
                    {
                        var assembly = Assembly.Load(devObjectInfo.assembly);
                        Type t = assembly.GetType(devObjectInfo.@class);
                        object[] parameters = new object[] { m_logger };
                        hpDevice = (IHPDevice)Activator.CreateInstance(t, parameters);
                        hpDevice.HttpCommunication = httpCommunication;
                    }
                    break;
            }

            return hpDevice;
        }
    }
}
