using System;
using System.Collections;
using Com.HP.App.HPTools;
using Microsoft.Win32;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Polling on or off for a printer: DeviceRef is its port name, or null for all printers.
    /// </summary>
    public class DevicePollingEventArgs : EventArgs
    {
        public DevicePollingEventArgs(string deviceRef, bool pollingState)
        {
            DeviceRef = deviceRef;
            PollingState = pollingState;
        }

        public string DeviceRef { get; private set; }
        public bool PollingState { get; private set; }
    }

    /// <summary>
    /// Told when the user's session is switched away from (polling off) and back (polling on).
    /// </summary>
    public interface IFUSEvents
    {
        void FUSCallBack(Object sender, DevicePollingEventArgs e);
    }

    /// <summary>
    /// The "FUS" module: follows the user-session switches of this desktop and tells the
    /// registered objects to stop polling the printers while the session is switched away.
    /// </summary>
    public class FUSManager : IStartupModule
    {
        private readonly ArrayList _registered = ArrayList.Synchronized(new ArrayList());
        private bool _disposed;

        public void Register(IFUSEvents fusEvents)
        {
            _registered.Add(fusEvents);
        }

        public void InitializeModule(Hashtable modules)
        {
            _disposed = false;
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(OnSessionSwitch);
        }

        public void ShutDown()
        {
            SystemEvents.SessionSwitch -= new SessionSwitchEventHandler(OnSessionSwitch);
            _disposed = true;
        }

        public bool ModuleDisposed
        {
            get { return _disposed; }
        }

        public void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            bool polling;
            switch (e.Reason)
            {
                case SessionSwitchReason.ConsoleDisconnect:
                case SessionSwitchReason.RemoteDisconnect:
                case SessionSwitchReason.SessionLock:
                    polling = false;
                    break;
                case SessionSwitchReason.ConsoleConnect:
                case SessionSwitchReason.RemoteConnect:
                case SessionSwitchReason.SessionUnlock:
                    polling = true;
                    break;
                default:
                    return;
            }
            foreach (IFUSEvents fusEvents in _registered.ToArray())
            {
                fusEvents.FUSCallBack(this, new DevicePollingEventArgs(null, polling));
            }
        }
    }
}
