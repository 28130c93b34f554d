/*
 * Builds a list of the printers installed on the local machine from
 * PrinterSettings.InstalledPrinters, one DeviceInstance per printer name, and logs each name to
 * the trace file.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Com.HP.App.HPTools.LogTools;
using Com.HP.App.HPTools.Registry;

namespace Com.HP.App.Device.DeviceSearch
{
    /// <summary>
    /// This class gets a list of all the printers currently installed on the machine.
    /// </summary>
    public class DeviceInstanceList : IDeviceList
    {
        #region Member variables

        private ILogger m_logger;
        private IRegistry m_registry;

        #endregion

        #region Constructors

        public DeviceInstanceList(ILogger logger, IRegistry registry )
        {
            m_logger = logger;
            m_registry = registry;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new list on each call, which is empty when no printer is installed. Every
        /// entry is created with false as its second argument.
        /// </summary>
        public override List<DeviceInstance> GetDeviceInstanceList()
        {
            m_logger.LogInfo("enter");

            List<DeviceInstance> deviceInstanceList = new List<DeviceInstance>();

            foreach (string installedPrinterName in PrinterSettings.InstalledPrinters)
            {
                m_logger.LogInfo(string.Format("PrinterInstanceList.GetPrinterInstanceList() adding printerFriendlyName: {0}", installedPrinterName), LogMessageType.TraceFileOnly);
                deviceInstanceList.Add( new DeviceInstance( installedPrinterName, false ) );
            }

            m_logger.LogInfo("exit");
            return deviceInstanceList;

        }

        #endregion

    }
}
