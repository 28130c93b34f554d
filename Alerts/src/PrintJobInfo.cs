/*
 * Holds the details of one print job: the job id is fixed at construction, while driver name, port
 * name, friendly name and printer status are filled in later through setters.
 */
using System;
using System.Management;

namespace Com.HP.App.Alerts
{
    public class PrintJobInfo
    {
        private uint _jobid;
        private string _driverName;
        private string _devPortName;
        private string _friendlyName;
        private PrinterStatusType _printerStatus;

        /// <summary>
        /// The string fields stay null and the status keeps its enum default until they are set.
        /// </summary>
        public PrintJobInfo(uint jobid)
        {
            _jobid = jobid;
        }

        public uint JobId
        {
            get { return _jobid; }
        }

        public String DriverName
        {
            get { return _driverName; }
            set { _driverName = value; }
        }

        public String DevPortName
        {
            get { return _devPortName; }
            set { _devPortName = value; }
        }

        public String FriendlyName
        {
            get { return _friendlyName; }
            set { _friendlyName = value; }
        }

        public PrinterStatusType PrinterStatus
        {
            get { return _printerStatus; }
            set { _printerStatus = value; }
        }
        
    }
}
