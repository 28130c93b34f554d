/*
 * Wraps a device's I/O management interface: construction loads the I/O management manifest
 * through the shared object manager, picks the best namespace version and sets Supported, or marks
 * the device as not wireless when no manifest exists. Each reader asks the manifest for a
 * resource's URI and root element type, issues a GET through the manager and casts the result,
 * returning a freshly constructed empty object instead of null on any failure. The network-listing
 * readers call themselves again while the device answers with status 202. Status queries scan the
 * adapter list for the first adapter whose name contains "wifi" or whose port type contains
 * "ethernet". Setters build partially filled XML objects and send them as PUT requests to manifest
 * URIs.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Threading;
using Com.HP.HPXML.DD.LEDMObjects.IOMgmt;
using Com.HP.HPXML.DD;
using Com.HP.HPXML.DD.DDWifi;
using Com.HP.App.HPTools.LogTools;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    public class LedmIoMgmtInterface : LowEndDataModel
    {
        /// <summary>
        /// Compared as a string against the manager's CurrentResponseCode after a failed network
        /// listing; 202 is the HTTP Accepted status, meaning the device took the request but has no
        /// result ready yet.
        /// </summary>
        private const string ACCEPT_RESPONSE = "202";
        /// <summary>
        /// Upper bound for m_retryCounter; retrying stops once the counter reaches this value.
        /// </summary>
        private const int MAX_RETRIES = 120;

        /// <summary>
        /// The single namespace set this class registers as a supported interface version; the
        /// constructor passes it to the base class through RegisterInterfaceVersions.
        /// </summary>
        private static readonly string[] V1 = new string[]{"http://www.hp.com/schemas/imaging/con/ledm/iomgmt/2008/11/30", 
                                                        "http://www.hp.com/schemas/imaging/con/ledm/iomgmtcap/2009/07/21"};
        /// <summary>
        /// Shared with every LedmIoMgmtInterface created internally by the status and setter
        /// methods, so they all issue requests and read response codes through the same manager.
        /// </summary>
        private LedmXmlObjectManager m_ledmXmlObjManager;
        /// <summary>
        /// Stays null when the constructor catches NoIoMgmtManifestException; GetAdapters guards
        /// against that, while the other readers rely on m_wirelessDevice being false in that case.
        /// </summary>
        private hpLedmIoMgmt m_ioMgmtManifest;
        /// <summary>
        /// Counts consecutive 202 answers across the recursive calls of GetWifiNetworks and
        /// GetWifiNetworksSSID; a short is enough because it never passes MAX_RETRIES.
        /// </summary>
        private short m_retryCounter;
        private HPLogger m_logger;
        /// <summary>
        /// Starts true and is cleared only when the manifest is missing, so a device whose manifest
        /// loads but whose version is not supported still counts as wireless.
        /// </summary>
        private bool m_wirelessDevice;

        #region Constructor
        /// <summary>
        /// Default constructor is private and should not be used by clients.
        /// </summary>
        private LedmIoMgmtInterface()
        {
            // Defaults are set before the public constructor body runs, because that constructor
            // chains to this one first.
            m_wirelessDevice = true;
            Supported = false;
            // Only one version entry is registered, so version negotiation can only match the
            // namespaces in V1.
            RegisterInterfaceVersions = new string[][] { V1 };
        }

        /// <summary>
        /// Throws InvalidOperationException for a null manager rather than ArgumentNullException.
        /// Exceptions other than NoIoMgmtManifestException from the manifest fetch or the version
        /// check are not caught and leave construction failing.
        /// </summary>
        public LedmIoMgmtInterface(LedmXmlObjectManager ledmXmlObjManager)
            : this()
        {
            if (ledmXmlObjManager == null)
            {
                throw new InvalidOperationException("ledmXmlObjManager parameter cannot be null");
            }
            m_ledmXmlObjManager = ledmXmlObjManager;
            // The logger comes from the manager, so every instance built on the same manager
            // writes to the same log.
            m_logger = m_ledmXmlObjManager.CurrentLogger;
            m_logger.LogInfo("**** Entering LedmIoMgmtInterface Constructor ****", LogMessageType.NotSpecified);
            m_logger.LogInfo("Logger instantiated in LedmIoMgmtInterface.", LogMessageType.Informational);
            m_logger.LogInfo("Calling GetInterfaceObject.", LogMessageType.Informational);
            try
            {
                // The manager returns a general object that is cast to the manifest type; the cast
                // assumes the manager honours the requested type.
                m_ioMgmtManifest = (hpLedmIoMgmt)ledmXmlObjManager.GetInterfaceObject(typeof(hpLedmIoMgmt));
                m_logger.LogInfo("Successfully returned from GetInterfaceObject.", LogMessageType.Informational);
                m_logger.LogInfo("Calling DetermineBaseInterfaceVersion.", LogMessageType.Informational);
                // The manifest's namespaces are checked against the registered versions; the
                // outcome is read back through TreeTypeVersion right after.
                DetermineBestInterfaceVersion(m_ioMgmtManifest.GetInterfaceNamespaces());

                // Supported stays false when no registered version matched, even though the
                // manifest itself loaded.
                if (TreeTypeVersion != null)
                {
                    Supported = true;
                }
            }
            catch (NoIoMgmtManifestException ex)
            {
                m_logger.LogError("LedmIoMgmtInterface exception/", LogMessageType.Informational);
                m_logger.LogError(ex.Message, LogMessageType.Informational);
                // Turning off the wireless flag makes every reader except GetAdapters return its
                // empty default without touching the null manifest.
                m_wirelessDevice = false;
            }
            m_logger.LogInfo("---- Exiting LedmIoMgmtInterface Constructor ----", LogMessageType.NotSpecified);
        }
        #endregion

        /// <summary>
        /// Returns the parsed statistics, or a new empty NetworkStats when the device is not
        /// wireless, the manifest has no entry for the resource, or the GET yields null; callers
        /// cannot tell these cases apart by the result.
        /// </summary>
        public NetworkStats GetWifiAdapterNetworkStats()
        {
            m_logger.LogInfo("**** Entering GetWifiAdapterNetworkStats ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                // The manifest supplies both the URI and the root element type, and the manager
                // uses the type to deserialize the response.
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiAdapterNetworkStatsManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    NetworkStats networkStats = (NetworkStats)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    // A null here means the GET produced no object; unlike the network listings,
                    // this reader does not retry on 202.
                    if (networkStats != null)
                    {
                        m_logger.LogInfo("Network stats are valid.", LogMessageType.Informational);
                        return networkStats;
                    }
                    m_logger.LogError("Network stats are null.", LogMessageType.Informational);
                    m_logger.LogError("---- Exiting GetWifiAdapterNetworkStats ----", LogMessageType.NotSpecified);
                    return new NetworkStats();
                }
                m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
                m_logger.LogError("---- Exiting GetWifiAdapterNetworkStats ----", LogMessageType.NotSpecified);
                return new NetworkStats();
            }
            m_logger.LogError("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetWifiAdapterNetworkStats ----", LogMessageType.NotSpecified);
            return new NetworkStats();
        }

        /// <summary>
        /// Unlike the other readers, this method does not check the wireless flag. It returns
        /// empty adapters when no manifest was loaded in the constructor.
        /// </summary>
        public Adapters GetAdapters()
        {
            m_logger.LogInfo("**** Entering GetAdapters ****", LogMessageType.NotSpecified);
            // The explicit null check replaces the wireless-flag test used by the other readers,
            // so this method is safe to call after the constructor caught a missing manifest.
            LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest == null ? null : m_ioMgmtManifest.GetAdaptersManifestDetails();
            if (manifestDetails != null)
            {
                m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                Adapters adapters = (Adapters)
                m_ledmXmlObjManager.LedmManifestGetRequest(
                    manifestDetails.Uri,
                    manifestDetails.RootElementType);
                if (adapters != null)
                {
                    m_logger.LogInfo("Device adapters are valid.", LogMessageType.Informational);
                    return adapters;
                }
                m_logger.LogError("Device adapters are null.", LogMessageType.Informational);
                m_logger.LogError("---- Exiting GetAdapters ----", LogMessageType.NotSpecified);
                return new Adapters();
            }
            m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetAdapters ----", LogMessageType.NotSpecified);
            return new Adapters();
        }

        /// <summary>
        /// The id is passed to the manifest to build the URI of one profile; what happens for an
        /// unknown id depends on the manifest lookup, and a null lookup result yields an empty
        /// Profile.
        /// </summary>
        public Profile GetSpecificProfile(string id)
        {
            m_logger.LogInfo("**** Entering GetSpecificProfile ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                // The id is forwarded unchanged; no validation happens here.
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiProfileManifestDetails(id);
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    Profile profile = (Profile)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    if (profile != null)
                    {
                        m_logger.LogInfo("Device profile is valid.", LogMessageType.Informational);
                        return profile;
                    }
                    m_logger.LogError("Device profile is null.", LogMessageType.Informational);
                    m_logger.LogError("---- Exiting GetSpecificProfile ----", LogMessageType.NotSpecified);
                    return new Profile();
                }
                m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
                m_logger.LogError("---- Exiting GetSpecificProfile ----", LogMessageType.NotSpecified);
                return new Profile();
            }
            m_logger.LogError("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetSpecificProfile ----", LogMessageType.NotSpecified);
            return new Profile();
        }

        /// <summary>
        /// Same request pattern as GetSpecificProfile but for the whole profile collection.
        /// </summary>
        public Profiles GetProfiles()
        {
            m_logger.LogInfo("**** Entering GetProfiles ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiProfilesManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    Profiles profiles = (Profiles)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    if (profiles != null)
                    {
                        m_logger.LogInfo("Device profiles are valid.", LogMessageType.Informational);
                        return profiles;
                    }
                    m_logger.LogError("Device profiles are null.", LogMessageType.Informational);
                    m_logger.LogInfo("---- Exiting GetProfiles ----", LogMessageType.NotSpecified);
                    return new Profiles();
                }
                m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
                m_logger.LogError("---- Exiting GetProfiles ----", LogMessageType.NotSpecified);
                return new Profiles();
            }
            m_logger.LogError("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetProfiles ----", LogMessageType.NotSpecified);
            return new Profiles();
        }

        /// <summary>
        /// When the device answers 202 the method sleeps and calls itself again, so the wait is
        /// synchronous and grows the call stack by one frame per retry.
        /// </summary>
        public WifiNetworks GetWifiNetworks()
        {
            m_logger.LogInfo("**** Entering GetWifiNetworks ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiNetworksManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    WifiNetworks wifiNetworks = (WifiNetworks)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    if (wifiNetworks != null)
                    {
                        m_logger.LogInfo("Device Wifi Networks are valid.", LogMessageType.Informational);
                        // The counter is cleared on success so the next listing call starts a
                        // fresh retry budget.
                        m_retryCounter = 0;
                        return wifiNetworks;
                    }
                    m_logger.LogError("Device accepted the request but has not yet given us a valid response.", LogMessageType.Informational);
                    // Only a 202 response code leads to a retry; any other code ends the call with
                    // an empty result at once.
                    if (m_ledmXmlObjManager.CurrentResponseCode.Equals(ACCEPT_RESPONSE))
                    {
                        // The retry counter is a field, so both network-listing methods add to it
                        // and it is cleared when a call finishes. Each retry waits 500
                        // ms, so 120 attempts allow roughly one minute of waiting.
                        m_retryCounter++;
                        m_logger.LogError("Sleeping 500 miliseconds.", LogMessageType.Informational);
                        Thread.Sleep(500);
                        if (m_retryCounter < MAX_RETRIES)
                        {
                            m_logger.LogError("Retrying GetWifiNetworks call again.", LogMessageType.Informational);
                            // Trace: the first failed request raises the counter to 1 and
                            // recurses; the 120th failed request raises it to 120, which is not
                            // below MAX_RETRIES, so that frame returns an empty WifiNetworks and
                            // each outer frame returns it unchanged.
                            return GetWifiNetworks();
                        }
                        m_logger.LogError("Maximum retries hit. Exiting.", LogMessageType.Informational);
                        // Clearing here keeps a later call from starting near the limit.
                        m_retryCounter = 0;
                        m_logger.LogInfo("---- Exiting GetWifiNetworks ----", LogMessageType.NotSpecified);
                        return new WifiNetworks();
                    }
                    m_logger.LogError("A valid response was not received.", LogMessageType.Informational);
                    // A null result without 202 also clears the counter, since no retry chain
                    // continues.
                    m_retryCounter = 0;
                    m_logger.LogError("---- Exiting GetWifiNetworks ----", LogMessageType.NotSpecified);
                    return new WifiNetworks();
                }
                m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
                m_logger.LogError("---- Exiting GetWifiNetworks ----", LogMessageType.NotSpecified);
                return new WifiNetworks();
            }
            m_logger.LogError("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetWifiNetworks ----", LogMessageType.NotSpecified);
            return new WifiNetworks();
        }

        /// <summary>
        /// Same retry scheme as GetWifiNetworks, with the ssid forwarded to the manifest lookup and
        /// to every recursive call, so each retry queries the same network name.
        /// </summary>
        public WifiNetworks GetWifiNetworksSSID(string ssid)
        {
            m_logger.LogInfo("**** Entering GetWifiNetworksSSID ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiNetworksSsidManifestDetails(ssid);
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    WifiNetworks wifiNetworks = (WifiNetworks)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    if (wifiNetworks != null)
                    {
                        m_logger.LogInfo("Returned Networks are valid.", LogMessageType.Informational);
                        m_retryCounter = 0;
                        return wifiNetworks;
                    }
                    m_logger.LogError("Device accepted the request but has not yet given us a valid response.", LogMessageType.Informational);
                    // Shares m_retryCounter with GetWifiNetworks, so both methods read and update
                    // one counter on this instance.
                    if (m_ledmXmlObjManager.CurrentResponseCode.Equals(ACCEPT_RESPONSE))
                    {
                        m_retryCounter++;
                        m_logger.LogError("Sleeping 500 miliseconds.", LogMessageType.Informational);
                        Thread.Sleep(500);
                        if (m_retryCounter < MAX_RETRIES)
                        {
                            m_logger.LogError("Retrying GetWifiNetworksSSID call again.", LogMessageType.Informational);
                            return GetWifiNetworksSSID(ssid);
                        }
                        m_logger.LogError("Maximum retries hit. Exiting.", LogMessageType.Informational);
                        m_retryCounter = 0;
                        m_logger.LogInfo("---- Exiting GetWifiNetworksSSID ----", LogMessageType.NotSpecified);
                        return new WifiNetworks();
                    }
                    m_logger.LogError("A valid response was not received.", LogMessageType.Informational);
                    m_retryCounter = 0;
                    m_logger.LogInfo("---- Exiting GetWifiNetworksSSID ----", LogMessageType.NotSpecified);
                    return new WifiNetworks();
                }
                m_logger.LogError("Manifest details are null.", LogMessageType.Informational);
                m_logger.LogInfo("---- Exiting GetWifiNetworksSSID ----", LogMessageType.NotSpecified);
                return new WifiNetworks();
            }
            m_logger.LogError("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogError("---- Exiting GetWifiNetworksSSID ----", LogMessageType.NotSpecified);
            return new WifiNetworks();
        }

        /// <summary>
        /// Uses this instance's GetAdapters, so it works without a wireless manifest check and
        /// returns false when no Ethernet adapter is connected.
        /// </summary>
        public bool GetIsEthernetCableConnected()
        {
            bool ethernetCableConnected = false;
            m_logger.LogInfo("**** Entering GetIsEthernetCableConnected ****", LogMessageType.NotSpecified);
            Adapters adapters = GetAdapters();
            // Unlike the wifi queries, the loop does not stop at the first Ethernet adapter: a
            // disconnected one is skipped and later ones are still checked. Example: adapters
            // [ethernet off, ethernet on] yield true.
            for (int item = 0; item < adapters.Adapter.Length; ++item)
            {
                Adapter adapter = adapters.Adapter[item];
                // The port type is lowercased with the invariant culture, so "Ethernet" and
                // "ETHERNET" both match the substring test.
                if (adapter.HardwareConfig.DeviceConnectivityPortType.ToLowerInvariant().Contains("ethernet"))
                {
                    m_logger.LogInfo("Ethernet adapter found.", LogMessageType.Informational);
                    if (adapter.HardwareConfig.IsConnected)
                    {
                        m_logger.LogInfo("Ethernet adapter is connected.", LogMessageType.Informational);
                        ethernetCableConnected = true;
                        break;
                    }
                }
            }
            m_logger.LogInfo("Result equals " + ethernetCableConnected, LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting GetIsEthernetCableConnected ----", LogMessageType.NotSpecified);
            return ethernetCableConnected;
        }

        public WifiNetwork GetCurrentWiFiNetwork()
        {
            WifiNetwork wifi_network = null;
            m_logger.LogInfo("**** Entering GetCurrentWiFiNetwork ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                // A second interface is built on the same manager, which fetches the manifest and
                // negotiates the version again; its Supported flag decides the query, not this
                // instance's.
                LedmIoMgmtInterface ioMgmtInterface = new LedmIoMgmtInterface(m_ledmXmlObjManager);
                if (ioMgmtInterface.Supported)
                {
                    m_logger.LogInfo("Ledm interface is supported.", LogMessageType.Informational);
                    Adapters adapters = ioMgmtInterface.GetAdapters();
                    for (int item = 0; item < adapters.Adapter.Length; ++item)
                    {
                        Adapter adapter = adapters.Adapter[item];
                        // Only the first adapter whose lowercased name contains "wifi" is
                        // considered; later matches are never reached because every path out of
                        // this branch ends the loop or returns.
                        if (adapter.HardwareConfig.Name.ToLowerInvariant().Contains("wifi"))
                        {
                            m_logger.LogInfo("Wifi adapter found.", LogMessageType.Informational);
                            // When the connection state is absent from the response or is false,
                            // the loop exits and the method returns null.
                            if (!adapter.HardwareConfig.IsConnectedSpecified || !adapter.HardwareConfig.IsConnected) break;
                            m_logger.LogInfo("Wifi adapter is connected.", LogMessageType.Informational);
                            m_logger.LogInfo("Returning a WifiNetwork object.", LogMessageType.Informational);
                            // Returns the network object embedded in the adapter's hardware
                            // configuration as received from the device.
                            return adapter.HardwareConfig.WifiNetwork;
                        }
                    }
                }
            }
            m_logger.LogInfo("WifiNetwork is null.", LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting GetCurrentWiFiNetwork ----", LogMessageType.NotSpecified);
            return wifi_network;
        }

        /// <summary>
        /// Returns the MAC address of the first adapter named with "wifi", whether or not it is
        /// connected, and an empty string when none is found or the device is not wireless.
        /// </summary>
        public string GetCurrentWiFiHardwareAddress()
        {
            string wifi_hardware_address = string.Empty;
            m_logger.LogInfo("**** Entering GetCurrentWiFiHardwareAddress ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmIoMgmtInterface ioMgmtInterface = new LedmIoMgmtInterface(m_ledmXmlObjManager);
                if (ioMgmtInterface.Supported)
                {
                    m_logger.LogInfo("Ledm interface is supported.", LogMessageType.Informational);
                    Adapters adapters = ioMgmtInterface.GetAdapters();
                    for (int item = 0; item < adapters.Adapter.Length; ++item)
                    {
                        Adapter adapter = adapters.Adapter[item];
                        if (adapter.HardwareConfig.Name.ToLowerInvariant().Contains("wifi"))
                        {
                            m_logger.LogInfo("Wifi adapter found.", LogMessageType.Informational);
                            m_logger.LogInfo("Returning the hardware address.", LogMessageType.Informational);
                            return adapter.HardwareConfig.MacAddress;
                        }
                    }
                }
            }
            m_logger.LogInfo("WifiNetwork is null.", LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting GetCurrentWiFiHardwareAddress ----", LogMessageType.NotSpecified);
            return wifi_hardware_address;
        }

        /// <summary>
        /// True when any adapter's lowercased name contains "wifi"; connection and power state are
        /// not consulted.
        /// </summary>
        public bool GetIsWirelessSupported()
        {
            bool wifi_supported = false;
            m_logger.LogInfo("**** Entering GetIsWirelessSupported ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmIoMgmtInterface ioMgmtInterface = new LedmIoMgmtInterface(m_ledmXmlObjManager);
                if (ioMgmtInterface != null)
                {
                    if (ioMgmtInterface.Supported)
                    {
                        m_logger.LogInfo("Ledm interface is supported.", LogMessageType.Informational);
                        Adapters adapters = ioMgmtInterface.GetAdapters();
                        for (int item = 0; item < adapters.Adapter.Length; ++item)
                        {
                            Adapter adapter = adapters.Adapter[item];
                            // Name matching is the only test, so an adapter named for example
                            // "WiFi Direct" also counts.
                            if (adapter.HardwareConfig.Name.ToLowerInvariant().Contains("wifi"))
                            {
                                wifi_supported = true;
                                break;
                            }
                        }
                    }
                }
            }
            m_logger.LogInfo("The IsWirelesSupported value is " + wifi_supported, LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting GetIsWirelessSupported ----", LogMessageType.NotSpecified);
            return wifi_supported;
        }

        /// <summary>
        /// Reports the connection flag of the first adapter named with "wifi"; it returns false
        /// when no such adapter exists, when the flag is absent, or when the device is not
        /// wireless.
        /// </summary>
        public bool GetIsDeviceAssociatedWithANetwork()
        {
            bool associatedWithNetwork = false;
            m_logger.LogInfo("**** Entering GetIsDeviceAssociatedWithANetwork ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmIoMgmtInterface ioMgmtInterface = new LedmIoMgmtInterface(m_ledmXmlObjManager);
                if (ioMgmtInterface.Supported)
                {
                    m_logger.LogInfo("Ledm interface is supported.", LogMessageType.Informational);
                    Adapters adapters = ioMgmtInterface.GetAdapters();
                    for (int item = 0; item < adapters.Adapter.Length; ++item)
                    {
                        Adapter adapter = adapters.Adapter[item];
                        if (adapter.HardwareConfig.Name.ToLowerInvariant().Contains("wifi"))
                        {
                            m_logger.LogInfo("Wifi adapter found.", LogMessageType.Informational);
                            // An absent flag is treated as not associated rather than reading
                            // IsConnected's default.
                            if (!adapter.HardwareConfig.IsConnectedSpecified) break;
                            associatedWithNetwork = adapter.HardwareConfig.IsConnected;
                            m_logger.LogInfo("The IsAssociatedWithANetwork value is " + associatedWithNetwork, LogMessageType.Informational);
                            break;
                        }
                    }
                }
            }
            m_logger.LogInfo("---- Exiting GetIsDeviceAssociatedWithANetwork ----", LogMessageType.NotSpecified);
            return associatedWithNetwork;
        }

        /// <summary>
        /// Follows the same lookup-and-GET pattern as the other readers and returns an empty
        /// VsaCodes when nothing can be fetched; all outcomes are logged at info level.
        /// </summary>
        public VsaCodes GetVSAErrorCodes()
        {
            m_logger.LogInfo("**** Entering GetVSAErrorCodes ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiVsaCodesManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    VsaCodes vsaCodes = (VsaCodes)
                    m_ledmXmlObjManager.LedmManifestGetRequest(
                        manifestDetails.Uri,
                        manifestDetails.RootElementType);
                    if (vsaCodes != null)
                    {
                        m_logger.LogInfo("VSA codes are found.", LogMessageType.Informational);
                        m_logger.LogInfo("---- Exiting GetVSAErrorCodes ----", LogMessageType.NotSpecified);
                        return vsaCodes;
                    }
                    m_logger.LogInfo("No VSA codes are found.", LogMessageType.Informational);
                    m_logger.LogInfo("---- Exiting GetVSAErrorCodes ----", LogMessageType.NotSpecified);
                    return new VsaCodes();
                }
                m_logger.LogInfo("No VSA codes are found.", LogMessageType.Informational);
                m_logger.LogInfo("---- Exiting GetVSAErrorCodes ----", LogMessageType.NotSpecified);
                return new VsaCodes();
            }
            m_logger.LogInfo("Not a wireless device.", LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting GetVSAErrorCodes ----", LogMessageType.NotSpecified);
            return new VsaCodes();
        }

        /// <summary>
        /// Returns true only when a read-back after the PUT shows the first adapter named with
        /// "wifi" with power On; the PUT's own response is not inspected.
        /// </summary>
        public bool SetWifiAdapterRadioOn()
        {
            bool ret_val = false;
            m_logger.LogInfo("**** Entering SetWifiAdapterRadioOn ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                // The adapter object is intentionally sparse: only the power setting is filled so
                // the PUT carries just that change.
                Adapter adapter = new Adapter();
                adapter.HardwareConfig = new HardwareConfig();
                adapter.HardwareConfig.Power = OnOff.On;
                // With XmlSerializer an optional value-type element is written only when its
                // matching Specified flag is true, so without this line the power setting would be
                // left out of the request.
                adapter.HardwareConfig.PowerSpecified = true;
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiAdapterManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    // No PUT is sent, and false is returned, when the manifest has no wifi adapter
                    // entry.
                    m_ledmXmlObjManager.LedmManifestPutRequest(manifestDetails.Uri, adapter);
                    m_logger.LogInfo("Put request completed.", LogMessageType.Informational);
                    // A new interface re-reads the manifest before the read-back; its Supported
                    // flag is not checked before GetAdapters is called.
                    LedmIoMgmtInterface ioMgmtInterface = new LedmIoMgmtInterface(m_ledmXmlObjManager);
                    m_logger.LogInfo("Verifying radio is on.", LogMessageType.Informational);
                    Adapters adapters = ioMgmtInterface.GetAdapters();
                    for (int item = 0; item < adapters.Adapter.Length; ++item)
                    {
                        Adapter tmpAdapter = adapters.Adapter[item];
                        if (tmpAdapter.HardwareConfig.Name.ToLowerInvariant().Contains("wifi"))
                        {
                            m_logger.LogInfo("Wifi adapter found.", LogMessageType.Informational);
                            // Stops at the first wifi-named adapter either way, so a second wifi
                            // adapter is never checked.
                            if (tmpAdapter.HardwareConfig.Power != OnOff.On)
                            {
                                break;
                            }
                            ret_val = true;
                            break;
                        }
                    }
                }
            }
            m_logger.LogInfo("SetWifiAdapterRadioOn value is " + ret_val, LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting SetWifiAdapterRadioOn ----", LogMessageType.NotSpecified);
            return ret_val;
        }

        /// <summary>
        /// Builds an infrastructure-mode profile from the credentials and PUTs it to the
        /// active-profile URI; true means the PUT was sent, not that the device joined the network.
        /// </summary>
        public bool SetWifiNetworkAssociation(LedmWiFiNetworkArchitecture accessCredentials)
        {
            bool ret_val = false;
            m_logger.LogInfo("**** Entering SetWifiNetworkAssociation ****", LogMessageType.NotSpecified);
            if (m_wirelessDevice)
            {
                m_logger.LogInfo("Verified this is a wireless device.", LogMessageType.Informational);
                Profile profile = new Profile();
                profile.AdapterProfile = new AdapterProfile();
                WifiProfile wifiProfile = new WifiProfile();
                // The SSID and later the WPA pass phrase are sent as ASCII bytes.
                wifiProfile.SSID = Encoding.ASCII.GetBytes(accessCredentials.AccessPointSSID);
                wifiProfile.EncryptionType = accessCredentials.AccessPointEncryptionType;
                wifiProfile.EncryptionTypeSpecified = true;
                m_logger.LogInfo("SSID value is " + wifiProfile.SSID, LogMessageType.Informational);
                wifiProfile.CommunicationMode = DDWifi.CommunicationMode.Infrastructure;
                wifiProfile.CommunicationModeSpecified = true;
                m_logger.LogInfo("Communication mode is infrastructure.", LogMessageType.Informational);
                // For NoEncryption no key information or authentication mode is attached to the
                // profile.
                if (wifiProfile.EncryptionType != DDWifi.EncryptionType.NoEncryption)
                {
                    KeyInfo keyInfo = new KeyInfo();
                    // Encryption types outside this group and WEP get a KeyInfo object that is
                    // never attached to the profile.
                    if (wifiProfile.EncryptionType == DDWifi.EncryptionType.TKIP ||
                        wifiProfile.EncryptionType == DDWifi.EncryptionType.AES ||
                        wifiProfile.EncryptionType == DDWifi.EncryptionType.AES_TKIP ||
                        wifiProfile.EncryptionType == DDWifi.EncryptionType.TKIP_AES)
                    {
                        wifiProfile.AuthenticationMode = DDWifi.AuthenticationMode.WPA_PSK;
                        wifiProfile.AuthenticationModeSpecified = true;
                        m_logger.LogInfo("Authentication mode is WPA_PSK.", LogMessageType.Informational);
                        WpaPassPhraseInfo info = new WpaPassPhraseInfo();
                        info.PassPhrase = Encoding.ASCII.GetBytes(accessCredentials.AccessPointPassPhrase);
                        // RsnAuthorization is chosen from the original encryption type: TKIP and
                        // AES give WPA, AES_TKIP and TKIP_AES give WPA2.
                        if (wifiProfile.EncryptionType == DDWifi.EncryptionType.TKIP || wifiProfile.EncryptionType == DDWifi.EncryptionType.AES)
                        {
                            info.RsnAuthorization = DDWifi.RsnAuthorization.WPA;
                            info.RsnAuthorizationSpecified = true;
                            m_logger.LogInfo("RsnAuthorization is WPA.", LogMessageType.Informational);
                        }
                        else
                        {
                            info.RsnAuthorization = DDWifi.RsnAuthorization.WPA2;
                            info.RsnAuthorizationSpecified = true;
                            m_logger.LogInfo("RsnAuthorization is WPA2.", LogMessageType.Informational);
                        }
                        // The rewrite happens after RsnAuthorization is fixed, so AES_TKIP still
                        // gets WPA2 but is sent with encryption type TKIP; TKIP_AES is sent
                        // unchanged.
                        if (wifiProfile.EncryptionType == DDWifi.EncryptionType.AES_TKIP)
                        {
                            wifiProfile.EncryptionType = DDWifi.EncryptionType.TKIP;
                        }
                        info.RsnEncryption = accessCredentials.AccessPointRsnEncryption;
                        info.RsnEncryptionSpecified = true;
                        keyInfo.Item = info;
                        wifiProfile.KeyInfo = keyInfo;
                    }
                    // Checked after the WPA block, which is safe because the rewrite above only
                    // produces TKIP, never WEP.
                    if (wifiProfile.EncryptionType == DDWifi.EncryptionType.WEP)
                    {
                        m_logger.LogInfo("Encryption type is WEP.", LogMessageType.Informational);
                        WepKeys keys = new WepKeys();
                        wifiProfile.AuthenticationMode = DDWifi.AuthenticationMode.openThenShared;
                        wifiProfile.AuthenticationModeSpecified = true;
                        m_logger.LogInfo("AuthenticationMode is openThenShared.", LogMessageType.Informational);

                        // The bit depth is chosen from the raw phrase length: 5 or 10 characters
                        // give WEP40, 13 or 26 give WEP104.
                        if (accessCredentials.AccessPointPassPhrase.Length > 10)
                        {
                            keys.WEPBitDepth = DDWifi.WEPBitDepth.WEP104;
                            m_logger.LogInfo("WEPBitDepth is WEP104.", LogMessageType.Informational);
                        }
                        else
                        {
                            keys.WEPBitDepth = DDWifi.WEPBitDepth.WEP40;
                            m_logger.LogInfo("WEPBitDepth is WEP40.", LogMessageType.Informational);
                        }
                        keys.WEPBitDepthSpecified = true;
                        // The key index always names the first item, independent of the array
                        // index passed in the credentials.
                        keys.WEPKeyIndex = WEPKeyIndex.Item1;
                        // Four slots are allocated but only slot 1 is filled; slots 0, 2 and 3
                        // stay null.
                        keys.WepKey = new WepKey[4];

                        // Only one phrase allowed use array index of one
                        keys.WepKey[1] = new WepKey();
                        // GetWEPPassPhrase decides between ASCII and hex decoding from the phrase
                        // length.
                        keys.WepKey[1].WepKey1 = GetWEPPassPhrase(accessCredentials.AccessPointPassPhrase);
                        // Use the key array index from the call
                        keys.WepKey[1].WepArrayIndex = accessCredentials.AccessPointWEPKeyArrayIndex;
                        m_logger.LogInfo("AccessPointWEPKeyArrayIndex is " + accessCredentials.AccessPointWEPKeyArrayIndex, LogMessageType.Informational);
                        keyInfo.Item = keys;
                        wifiProfile.KeyInfo = keyInfo;
                    }
                }
                // The profile is completed before the manifest lookup, so the work is discarded
                // when the lookup returns null.
                profile.AdapterProfile.Item = wifiProfile;
                // When the manifest has no active-profile entry, no request is sent and false is
                // returned.
                LedmManifestHelper.ManifestDetails manifestDetails = m_ioMgmtManifest.GetWifiActiveProfileManifestDetails();
                if (manifestDetails != null)
                {
                    m_logger.LogInfo("Manifest details are valid.", LogMessageType.Informational);
                    // The logger's private-data flag is set only around the PUT that carries the
                    // pass phrase or key bytes, and cleared right after it.
                    m_logger.SetPrivateData = true;
                    m_ledmXmlObjManager.LedmManifestPutRequest(manifestDetails.Uri, profile);
                    m_logger.SetPrivateData = false;
                    m_logger.LogInfo("Executed Put request.", LogMessageType.Informational);
                    // Reaching here only means LedmManifestPutRequest returned; its result is not
                    // checked.
                    ret_val = true;
                }
            }
            m_logger.LogInfo("SetWifiNetworkAssociation return value is " + ret_val, LogMessageType.Informational);
            m_logger.LogInfo("---- Exiting SetWifiNetworkAssociation ----", LogMessageType.NotSpecified);
            return ret_val;
        }

        #region Private methods

        /// <summary>
        /// Phrases of length 5 or 13 are sent as their ASCII bytes; any other length is decoded as
        /// hex digits. Example: a 10-character hex phrase becomes 5 bytes and a 26-character one
        /// becomes 13 bytes, matching the ASCII lengths.
        /// </summary>
        private byte[] GetWEPPassPhrase(string passPhrase)
        {
            m_logger.LogInfo("**** Entering GetWEPPassPhrase ****", LogMessageType.NotSpecified);
            int phraseLen = passPhrase.Length;
            // The switch looks only at the length, so a 5-character phrase made of hex digits is
            // still treated as ASCII text.
            switch (phraseLen)
            {
                case 5:
                    return Encoding.ASCII.GetBytes(passPhrase);
                case 13:
                    return Encoding.ASCII.GetBytes(passPhrase);
                // Only this path logs the length and the exit message; the ASCII cases return
                // without an exit log.
                default:
                    m_logger.LogInfo("Pass phrase length is " + phraseLen, LogMessageType.Informational);
                    m_logger.LogInfo("---- Exiting GetWEPPassPhrase ----", LogMessageType.NotSpecified);
                    return HexStringToByteArray(passPhrase);
            }
        }

        /// <summary>
        /// Converts each pair of characters into one byte, the first character giving the high four
        /// bits and the second the low four bits.
        /// </summary>
        private static byte[] HexStringToByteArray(string Hex)
        {
            // Integer division sizes the output, so an odd-length string drops its last character:
            // 11 characters give 5 bytes.
            byte[] bytes = new byte[Hex.Length / 2];
            int[] hexValue = new int[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09,
                                    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                    0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };
            int x = 0, i = 0;
            // The condition i + 1 < Hex.Length guarantees both characters of a pair exist before
            // they are read.
            for (i = 0; i + 1 < Hex.Length; i += 2, x += 1)
            {
                // Each character is uppercased and offset by '0' to index the lookup table, so
                // lowercase and uppercase digits give the same value.
                bytes[x] = (byte)((hexValue[Char.ToUpper(Hex[i + 0]) - '0'] << 4) |
                        (hexValue[Char.ToUpper(Hex[i + 1]) - '0']));
            }
            return bytes;
        }

        #endregion

        /// <summary>
        /// The base class requires this override, but this interface only reads through the
        /// manifest and sends its own PUT bodies, so building XML from the object itself throws
        /// NotSupportedException.
        /// </summary>
        public override string ExtractXmlData()
        {
            throw new System.NotSupportedException("Set operation not supported with Manifest");
        }
    }
}
