using System;
using System.Collections;
using HPServiceCommunicator;

namespace Com.HP.App.HPToolkit.HPDevice
{
    public delegate void DeviceEnumAddEventHandler(object sender, DevEnumEventArgs e);
    public delegate void DeviceEnumRemoveEventHandler(object sender, DevEnumEventArgs e);
    public delegate void DeviceConnectionStateEventHandler(string deviceGuid, ServiceCommunicator.ConnectionState state);

    /// <summary>
    /// Names the printer that was added to or removed from the device list.
    /// </summary>
    public class DevEnumEventArgs : EventArgs
    {
        public DevEnumEventArgs(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; private set; }
    }

    /// <summary>
    /// A printer's property bag: the values of its model's product file and the objects the
    /// program keeps for it.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// How the printer's data is reached other than through its connection.
        /// </summary>
        public enum ConnectionOverride
        {
            None,
            File
        }

        protected Hashtable _properties = Hashtable.Synchronized(new Hashtable());

        public object this[string key]
        {
            get { return _properties[key]; }
            set { _properties[key] = value; }
        }

        public bool Contains(string key)
        {
            return _properties.ContainsKey(key);
        }

        /// <summary>
        /// The models whose files serve this printer, most specific first: its own model.
        /// </summary>
        public ArrayList InheritanceList
        {
            get { return new ArrayList(new object[] { this["model"] }); }
        }
    }
}
