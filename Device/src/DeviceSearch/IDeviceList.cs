using System.Collections.Generic;

namespace Com.HP.App.Device.DeviceSearch
{
    /// <summary>
    /// this is the interface class for accessing the list of USB printers.
    /// It is a required interface since a more generic method call (other than enumeration over USB)
    /// to get friendly names is a part of the battery of HPTools that are
    /// utilized by the Epica (Alchemist) code base.
    /// 
    /// The contract described in this interface class provides a common interface
    /// for all implemntation classes of this interface -
    /// including device and local simulator (vm) environments
    /// 
    /// As a side note the simulator code is not a reference implementation, however 
    /// it is intended to jumpstart a hacker who wishes to use a virtual machine as a robust
    /// device simulator for automated or manual testing.
    /// </summary>
    public abstract class IDeviceList
    {
        /// <summary>
        /// list of DeviceInstance objects
        /// </summary>
        /// <returns></returns>
        public abstract List<DeviceInstance> GetDeviceInstanceList();

        /// <summary>
        /// Class to contating the friendly name associated with a device
        /// and also determines if this is a simulated device
        /// </summary>
        public class DeviceInstance
        {
            /// <summary>
            /// DI constructor
            /// </summary>
            /// <param name="friendlyName"> friendly name string value </param>
            /// <param name="isSimulated"> boolean to determine if simulated device </param>
            public DeviceInstance(string friendlyName, bool isSimulated)
            {
                // Nothing here checks friendlyName, so null or a duplicate name can appear in a
                // list.
                FriendlyName = friendlyName;
                IsSimulated = isSimulated;
            }

            /// <summary>
            /// Get/Set accessor props for friendly name
            /// </summary>
            public string FriendlyName { get; private set; }
            /// <summary>
            /// Get/Accessor for isSimulated property
            /// </summary>
            public bool IsSimulated { get; private set; }
        }
    }
}
