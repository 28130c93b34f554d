using System;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Collections.Generic;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;

namespace Com.HP.App.Device.DeviceSearch
{
    /// <summary>
    /// Stands in for real USB enumeration: the device list and its registry entries come from
    /// DeviceSimulator.xml in the working directory.
    /// </summary>
    public class DeviceListSimulator : IDeviceList
    {
        private static readonly string DeviceSimulatorXmlFile = "DeviceSimulator.xml";

        private ILogger m_logger;
        private IRegistry m_registry;

        private DeviceSimulator m_deviceSimulator;

        private List<DeviceInstance> m_friendlyNames;

        public DeviceListSimulator(ILogger logger, IRegistry registry)
        {
            m_logger = logger;
            m_registry = registry;
            // initialize friendlyNames list from list in XML file
            m_friendlyNames = new List<DeviceInstance>();
            // read XML file if it exists
            if (File.Exists( DeviceSimulatorXmlFile ))
            {
                // The XML is read only once, at construction. Later edits to the file are not
                // seen.
                using (Stream deviceSimulatorStream = File.OpenRead( DeviceSimulatorXmlFile ))
                {
                    m_deviceSimulator = RetrieveDeviceSimulator( deviceSimulatorStream );
                }
                // Registry writes happen inside the constructor, so just creating this object
                // changes the registry.
                PopulateRegistry();
            }
        }

        /// <summary>
        /// list of "devices" from registry.xml
        /// these user friendly names will be returned  in the DeviceInstance class
        /// to the caller to allow abstraction from the USB instance count architecture
        /// used by the capabilities.DLL
        /// </summary>
        /// <returns></returns>
        public override List<DeviceInstance> GetDeviceInstanceList()
        {
            // With no XML file, or XML that fails to parse, this returns an empty list, never
            // null.
            return m_friendlyNames;
        }

        private DeviceSimulator RetrieveDeviceSimulator(Stream deviceSimulatorStream)
        {
            // Parse errors are logged and turned into a null result, so a bad file behaves like a
            // missing one.
            m_logger.LogInfo( "enter", LogMessageType.FILE_ONLY );
            DeviceSimulator deviceSimulator = null;
            // Deserialize the XML stream and create to the class instances.
            try
            {
                // Create an instance of the XmlSerializer class;
                // specify the type of object to be deserialized
                Type type = typeof( DeviceSimulator );
                XmlSerializer serializer = new XmlSerializer( type );
                deviceSimulator = (DeviceSimulator)serializer.Deserialize( deviceSimulatorStream );
            }
            catch (Exception e)
            {
                m_logger.LogError( "Exception serializing printer simulator XML" + e.Message,
                    LogMessageType.BOTH );
            }
            m_logger.LogInfo( "exit", LogMessageType.FILE_ONLY );
            return deviceSimulator;
        }

        private void PopulateRegistry()
        {
            // A null simulator, from missing or unparseable XML, means nothing is written and no
            // devices are listed.
            if (null != m_deviceSimulator)
            {
                // get each device in the simulator
                foreach ( Device simDev in m_deviceSimulator.Device )
                {
                    // variables to be used in resolving substitution strings for registry keys
                    var friendlyName = simDev.friendlyName;
                    var portName = simDev.portName;
                    // A device is listed even if every one of its registry writes fails later.
                    m_friendlyNames.Add( new DeviceInstance( friendlyName, simDev.isSimulated ) );

                    foreach ( RegKey reg in simDev.SetRegistryInfo )
                    {
                        // A failure is logged per key, so one bad entry does not stop the
                        // remaining keys or devices.
                        try
                        {
                            // string substitutions for path and value strings
                            var path = reg.Path.Replace( "##portName##", portName );
                            path = path.Replace( "##friendlyName##", friendlyName );

                            // write registry key based on registry type
                            if (reg.type == RegistryType.multiString)
                            {
                                // replace string names
                                List<string> multiString = new List<string>();
                                foreach(var s in reg.Value)
                                {
                                    var sTemp = s.Replace( "##portName##", portName );
                                    sTemp = sTemp.Replace( "##friendlyName##", friendlyName );
                                    multiString.Add( sTemp );
                                }

                                m_registry.SetMultiStringValue( reg.Hive, path, reg.Key, multiString );
                            }
                            else if (reg.type == RegistryType.dWord)
                            {
                                uint resultInt;
                                // An unparseable or negative value writes 0, with no error logged.
                                uint.TryParse( reg.Value[ 0 ], out resultInt );
                                // Only the first element of Value is used for the scalar types. An
                                // empty Value array throws, and that error is caught below.
                                m_registry.SetDwordValue( reg.Hive, path, reg.Key, resultInt );
                            }
                            else if (reg.type == RegistryType.@string)
                            {
                                var val = reg.Value[ 0 ].Replace( "##portName##", portName );
                                val = val.Replace( "##friendlyName##", friendlyName );
                                m_registry.SetStringValue( reg.Hive, path, reg.Key, val );
                            }
                        }
                        catch (Exception e)
                        {
                            m_logger.LogError( String.Format( "Exception setting registry value for key: {0}, {1}",
                                reg.Key, e.Message ), LogMessageType.BOTH );
                        }
                    }
                }
            }
        }
    }
}
