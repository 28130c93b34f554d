/*
 * Keeps the list of supported printers found among the print queues, keyed by port name, in step
 * with what each enumeration finds. InitializeModule enumerates once and starts a one-shot timer;
 * Poll enumerates again and re-arms it with the rate read at that moment, so the interval follows
 * whether a window is open. Each pass adds newly found printers (registering them with the device
 * service, recording whether they answer, attaching their object managers), removes vanished ones
 * and rechecks the connection of the rest, raising the matching events. Connection checks go
 * through BeldaFenServiceWrapper, so a printer must be registered there before it is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Com.HP.App.Device;
using Com.HP.App.Device.DeviceSearch;
using Com.HP.App.HPTools;
using Com.HP.App.HPTools.HPDebug;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;
using Com.HP.HPXML.DD.LEDMObjects;
using HPServiceCommunicator;

namespace Com.HP.App.HPToolkit.HPDevice
{
    /// <summary>
    /// The "Enumeration" module: the supported printers among the print queues (the simulated ones
    /// of DeviceSimulator.xml when that file is in the working directory), keyed by port name. It
    /// enumerates again at the polling rate of the preferences (WMIEnumPollRateDefault seconds, or
    /// WMIEnumPollRateUIOpen while a window is open), raising the addition and removal events, and
    /// the connection-state event when a printer stops or starts answering. Each LEDM printer
    /// (product property dataModelName "LEDM") holds its LedmXmlObjectManager as "XmlObjectManager".
    /// </summary>
    public class EnumerateClientDeviceList : IStartupModule
    {
        /// <summary>
        /// Port name to ClientDevice; a printer enters only after its construction succeeded and
        /// its managers were attached.
        /// </summary>
        private readonly Hashtable _deviceList = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Port name to the boolean of the last connection check; a missing entry reads as
        /// disconnected.
        /// </summary>
        private readonly Hashtable _connected = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Serializes Enumerate between the timer thread and any direct caller, so two passes never
        /// add or remove the same printer at once.
        /// </summary>
        private readonly object _enumerateLock = new object();
        /// <summary>
        /// One-shot: started with Timeout.Infinite as period and re-armed at the end of each Poll,
        /// so passes never overlap.
        /// </summary>
        private System.Threading.Timer _timer;
        private bool _disposed;

        public event DeviceEnumAddEventHandler ClientEnumerationAdditionEvent;
        public event DeviceEnumRemoveEventHandler ClientEnumerationRemoveEvent;
        public event DeviceConnectionStateEventHandler DeviceConnectionStateEvent;

        /// <summary>
        /// Port name to ClientDevice.
        /// </summary>
        public Hashtable DeviceList
        {
            get { return _deviceList; }
        }

        /// <summary>
        /// The printer on a port, or at an address; null when none is known.
        /// </summary>
        public ClientDevice this[string devRef]
        {
            get
            {
                // A null reference matches nothing, rather than reaching the Hashtable lookup,
                // which throws on a null key.
                if (devRef == null)
                {
                    return null;
                }
                ClientDevice device = (ClientDevice)_deviceList[devRef];
                if (device == null)
                {
                    // Not a port name: scans a snapshot of the values for a printer whose
                    // enumerated addresses include devRef, and the first match wins.
                    foreach (ClientDevice candidate in new ArrayList(_deviceList.Values))
                    {
                        if (candidate.AddressesListFromEnumeration.Contains(devRef))
                        {
                            return candidate;
                        }
                    }
                }
                return device;
            }
        }

        public bool IsDeviceConnected(string portName)
        {
            // The is check makes an unknown port, whose entry is null, answer false instead of
            // failing on the unboxing.
            return _connected[portName] is bool && (bool)_connected[portName];
        }

        public void InitializeModule(Hashtable modules)
        {
            _disposed = false;
            Enumerate();
            _timer = new System.Threading.Timer(new TimerCallback(Poll), null, PollRate, Timeout.Infinite);
        }

        public void ShutDown()
        {
            _disposed = true;
            if (_timer != null)
            {
                _timer.Dispose();
            }
        }

        public bool ModuleDisposed
        {
            get { return _disposed; }
        }

        private int PollRate
        {
            get
            {
                // Application.OpenForms counts the windows open at this moment, so the UI-open
                // preference applies while any window is shown.
                string rate = (string)Preferences.GetValue(Application.OpenForms.Count > 0 ? "WMIEnumPollRateUIOpen" : "WMIEnumPollRateDefault");
                // The preference is in seconds and defaults to 120; for example "30" gives 30000
                // ms and a missing value gives 120000 ms.
                return (rate == null ? 120 : int.Parse(rate)) * 1000;
            }
        }

        private void Poll(object state)
        {
            try
            {
                Enumerate();
            }
            catch (Exception e)
            {
                // The failure is logged, not rethrown, so the pass still reaches the re-arm below
                // and polling continues.
                DebugOutput.WriteLine("EnumerateClientDeviceList.Poll() failed: {0}", DebugOutput.ERROR_WARNING_LEVEL, e.Message);
            }
            // Once ShutDown has disposed the timer, it is not re-armed.
            if (!_disposed)
            {
                _timer.Change(PollRate, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Lists the printers now present, adds the new ones, removes the ones gone, and checks
        /// whether each answers.
        /// </summary>
        public void Enumerate()
        {
            lock (_enumerateLock)
            {
                // A fresh logger, registry and queue list are built on each pass; the log goes to
                // devices.log under the LogDirectory preference.
                ILogger logger = new FileLogger(Path.Combine((string)Preferences.GetValue("LogDirectory"), "devices.log"));
                IRegistry registry = new Com.HP.App.HPTools.Registry.Registry();
                // The presence of DeviceSimulator.xml in the working directory switches the whole
                // pass to simulated queues.
                IDeviceList queues = File.Exists("DeviceSimulator.xml") ? (IDeviceList)new DeviceListSimulator(logger, registry) : new DeviceInstanceList(logger, registry);
                List<IHPDevice> found = new LocalDevices(logger, registry, queues).FindDevices(SupportedDevices());

                Hashtable present = new Hashtable();
                foreach (IHPDevice hpDevice in found)
                {
                    // Only the first printer found on a port counts; later ones with the same port
                    // name, and null entries, are skipped.
                    if (hpDevice == null || present.ContainsKey(hpDevice.PortName))
                    {
                        continue;
                    }
                    present[hpDevice.PortName] = hpDevice;
                    // Printers already listed are not rebuilt; their connection is rechecked in
                    // the loop below instead.
                    if (!_deviceList.ContainsKey(hpDevice.PortName))
                    {
                        Add(hpDevice);
                    }
                }
                // Iterates a snapshot so that removing entries from _deviceList inside the loop is
                // allowed.
                foreach (ClientDevice device in new ArrayList(_deviceList.Values))
                {
                    if (!present.ContainsKey(device.PortName))
                    {
                        _deviceList.Remove(device.PortName);
                        _connected.Remove(device.PortName);
                        // Unregistering also drops any event subscription the service holds for
                        // this GUID.
                        BeldaFenServiceWrapper.Instance().Unregister(device.DevGuid);
                        DebugOutput.WriteLine("EnumerateClientDeviceList: removed {0}", DebugOutput.TRACEINIT, device.PortName);
                        if (ClientEnumerationRemoveEvent != null)
                        {
                            ClientEnumerationRemoveEvent(this, new DevEnumEventArgs(device.PortName));
                        }
                    }
                    else
                    {
                        CheckConnection(device);
                    }
                }
            }
        }

        private void Add(IHPDevice hpDevice)
        {
            ClientDevice device;
            // A ClientDevice that cannot be built marks the printer unsupported: it is logged and
            // left out of the list, so the next pass tries it again.
            try
            {
                device = new ClientDevice(this, hpDevice);
            }
            catch (Exception e)
            {
                DebugOutput.WriteLine("EnumerateClientDeviceList: {0} on {1} is not supported: {2}", DebugOutput.ERROR_WARNING_LEVEL, hpDevice.MakeAndModel, hpDevice.PortName, e.Message);
                return;
            }
            // Registration must come before Answers, which reaches the printer through the service
            // by DevGuid and would otherwise get false.
            BeldaFenServiceWrapper.Instance().Register(device.DevGuid, hpDevice);
            // The first connection state is recorded without raising DeviceConnectionStateEvent;
            // only later changes, found by CheckConnection, raise it.
            _connected[device.PortName] = Answers(device);
            if ((string)device["dataModelName"] == "LEDM")
            {
                // Reads and writes the printer's LEDM documents; follows DeviceConnectionStateEvent.
                device["XmlObjectManager"] = new LedmXmlObjectManager(device, device.DevGuid, BeldaFenServiceWrapper.Instance(), IsDeviceConnected(device.PortName));
                DebugOutput.WriteLine("EnumerateClientDeviceList: {0} holds its LedmXmlObjectManager", DebugOutput.TRACEINIT, device.PortName);
            }
            else if ((string)device["dataModelName"] == "PLSXML")
            {
                // PLSXML printers get their own manager under the same key; any other data model
                // gets none.
                device["XmlObjectManager"] = new Com.HP.HPXML.PLSXML.PlsdmXmlObjectManager(device, device.DevGuid, BeldaFenServiceWrapper.Instance(), IsDeviceConnected(device.PortName));
                DebugOutput.WriteLine("EnumerateClientDeviceList: {0} holds its PlsdmXmlObjectManager", DebugOutput.TRACEINIT, device.PortName);
            }
            device["ViewProcessor"] = new Com.HP.App.HPAppTools.GuidoViewProcessor(device);
            // The printer enters the list only after its managers are attached, so handlers of the
            // addition event below find it complete.
            _deviceList[device.PortName] = device;
            DebugOutput.WriteLine("EnumerateClientDeviceList: added {0} ({1}, {2}, model {3}, address {4}, guid {5}, {6})", DebugOutput.TRACEINIT, device.PortName, device.FriendlyName,
                device.ModelName, device["model"], device.DefaultIpAddress, device.DevGuid, IsDeviceConnected(device.PortName) ? "connected" : "disconnected");
            if (ClientEnumerationAdditionEvent != null)
            {
                ClientEnumerationAdditionEvent(this, new DevEnumEventArgs(device.PortName));
            }
        }

        private void CheckConnection(ClientDevice device)
        {
            bool connected = Answers(device);
            // Raises only on a change; for example the checks true, true, false raise a single
            // disconnect event, on the third check.
            if (connected != IsDeviceConnected(device.PortName))
            {
                _connected[device.PortName] = connected;
                DebugOutput.WriteLine("EnumerateClientDeviceList: {0} {1}", DebugOutput.TRACEINIT, device.PortName, connected ? "connected" : "disconnected");
                if (DeviceConnectionStateEvent != null)
                {
                    DeviceConnectionStateEvent(device.DevGuid, connected
                        ? ServiceCommunicator.ConnectionState.ConnectionState_Device_Connect
                        : ServiceCommunicator.ConnectionState.ConnectionState_Device_Disconnect);
                }
            }
        }

        /// <summary>
        /// Whether the printer answers a request for its product file's "pollingUrl" document
        /// through the device service (200, or 401 when the document needs a password).
        /// </summary>
        private static bool Answers(ClientDevice device)
        {
            DeviceResponse response = null;
            // The URL is the product file's "pollingUrl" property, and the request uses the
            // transport's default timeout.
            bool sent = BeldaFenServiceWrapper.Instance().HttpGetRequest(device.DevGuid, new DeviceRequest((string)device["pollingUrl"], null, null), ref response);
            // The conditional avoids reading response when the GUID was not registered and it
            // stayed null.
            DebugOutput.WriteLine("EnumerateClientDeviceList: {0} answers {1} for {2}", DebugOutput.FLOW_LEVEL, device.PortName, sent ? ((int)response.ResponseCode).ToString() : "nothing", device["pollingUrl"]);
            // A false from the service short-circuits before response, which is then null;
            // anything but 200 or 401, such as the 904 of a failed transport, reads as
            // disconnected.
            return sent && (response.ResponseCode == DeviceResponse.ResponseCodeEnum.ResponseCode_Ok || (int)response.ResponseCode == 401);
        }

        private static SupportedDeviceList SupportedDevices()
        {
            // The supported-printer list is an embedded resource of the assembly defining
            // SupportedDeviceList, read afresh on each enumeration.
            using (Stream stream = typeof(SupportedDeviceList).Assembly.GetManifestResourceStream("HPDevice.DeviceSearch.SupportedDeviceList.xml"))
            {
                return (SupportedDeviceList)new XmlSerializer(typeof(SupportedDeviceList)).Deserialize(stream);
            }
        }
    }
}
