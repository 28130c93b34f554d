/*
 * Watches WMI for newly created Win32_PrintJob instances and raises PrintJobChange with a
 * ManagementObject for each new job. StartTracking must be called first. StopListening stops the
 * watcher and Dispose releases it, and both do nothing when starting failed.
 */
using System;
using System.Management;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.HPToolkit
{
    public delegate void PrintJobEventHandler(object sender, ManagementObject printJob);

    /// <summary>
    /// Raises PrintJobChange for each new print job, watched through WMI. Where WMI is absent (as
    /// under Mono) it logs that and raises nothing.
    /// </summary>
    public class PrintJobMonitor : IDisposable
    {
        private ManagementEventWatcher _watcher;

        public event PrintJobEventHandler PrintJobChange;

        public void StartTracking()
        {
            try
            {
                // The one-second WITHIN interval is how often WMI checks for new Win32_PrintJob
                // instances.
                _watcher = new ManagementEventWatcher(new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 1), "TargetInstance ISA 'Win32_PrintJob'"));
                _watcher.EventArrived += new EventArrivedEventHandler(OnEventArrived);
                _watcher.Start();
            }
            catch (Exception e)
            {
                // Leaving the watcher null makes StopListening and Dispose do nothing.
                _watcher = null;
                DebugOutput.WriteLine("PrintJobMonitor.StartTracking(): print jobs are not watched: {0}", DebugOutput.ERROR_WARNING_LEVEL, e.Message);
            }
        }

        public void StopListening()
        {
            if (_watcher != null)
            {
                _watcher.Stop();
            }
        }

        public void Dispose()
        {
            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }
        }

        private void OnEventArrived(object sender, EventArrivedEventArgs e)
        {
            if (PrintJobChange != null)
            {
                // The event's TargetInstance is the new job, and its __PATH builds a
                // ManagementObject bound to that job for the handlers.
                PrintJobChange(this, new ManagementObject(((ManagementBaseObject)e.NewEvent["TargetInstance"])["__PATH"].ToString()));
            }
        }
    }
}
