/*
 * Describes one printer by wrapping the print-queue device it was built from, copying the typed
 * properties of its model's product file into its own indexer, and adding the model name and
 * product folder. The constructor needs the ProductsDirectory preference and a readable product
 * file, and derives a stable DevGuid from the port name. Most other members pass values through
 * from the wrapped device.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Com.HP.App.HPTools;
using IHPDevice = Com.HP.App.Device.IHPDevice;

namespace Com.HP.App.HPToolkit.HPDevice
{
    /// <summary>
    /// A printer known to the program: the device (Device) found for its print queue, with the
    /// properties of its model. The model is the printer's base make and model without spaces; its
    /// product file is ProductsDirectory/model/model.xml, holding
    /// &lt;Property key=".." type=".."&gt;value&lt;/Property&gt; elements.
    /// </summary>
    public class ClientDevice : Device
    {
        private readonly IHPDevice _hpDevice;
        private readonly EnumerateClientDeviceList _deviceList;
        private readonly ArrayList _addresses = new ArrayList();

        public ClientDevice(EnumerateClientDeviceList deviceList, IHPDevice hpDevice)
        {
            _deviceList = deviceList;
            _hpDevice = hpDevice;
            // Spaces are removed to form the folder and file name, so "Model X 100" reads
            // ProductsDirectory/ModelX100/ModelX100.xml.
            string model = hpDevice.MakeAndModelBase.Replace(" ", string.Empty);
            string productPath = Path.Combine((string)Preferences.GetValue("ProductsDirectory"), model);
            XmlDocument product = new XmlDocument();
            // A missing or malformed product file throws here, so no ClientDevice is created.
            product.Load(Path.Combine(productPath, model + ".xml"));
            foreach (XmlElement property in product.DocumentElement.SelectNodes("Property"))
            {
                // Each value is converted from its text by the type attribute before it is stored
                // under its key.
                this[property.GetAttribute("key")] = Preferences.ToValue(property.GetAttribute("type"), property.InnerText);
            }
            this["model"] = model;
            this["ProductPath"] = productPath;
            // Null or empty addresses are left out, so DefaultIpAddress then returns null.
            if (!string.IsNullOrEmpty(hpDevice.Address))
            {
                _addresses.Add(hpDevice.Address);
            }
            using (MD5 md5 = MD5.Create())
            {
                // An MD5 hash is 16 bytes, the size the Guid byte constructor needs, so the same
                // port name always gives the same DevGuid.
                DevGuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(PortName))).ToString();
            }
        }

        public string PortName
        {
            get { return _hpDevice.PortName; }
        }

        public string ModelName
        {
            get { return _hpDevice.MakeAndModel; }
        }

        public string FriendlyName
        {
            get { return _hpDevice.PrinterFriendlyName; }
        }

        /// <summary>
        /// Identifies the printer in the device list, as its port name does.
        /// </summary>
        public string DeviceIdentifier
        {
            // Equal to PortName, so a lookup by DeviceIdentifier matches a table keyed by port
            // name.
            get { return PortName; }
        }

        public string DefaultIpAddress
        {
            get { return _addresses.Count > 0 ? (string)_addresses[0] : null; }
        }

        public bool IsNetworked
        {
            get { return _hpDevice.IsNetworkConnected; }
        }

        public IList AddressesListFromEnumeration
        {
            get { return _addresses; }
        }

        /// <summary>
        /// The printer's HTTP port.
        /// </summary>
        public int PortNumber
        {
            get { return 80; }
        }

        public string DevGuid { get; private set; }

        public ConnectionOverride OverrideConnection
        {
            get { return ConnectionOverride.None; }
        }

        public EnumerateClientDeviceList DeviceList
        {
            get { return _deviceList; }
        }

        public string[] DriverList
        {
            // Each call builds a new one-element array.
            get { return new string[] { _hpDevice.PrinterDriverName }; }
        }

        public string[] FriendlyNames
        {
            get { return new string[] { FriendlyName }; }
        }
    }
}
