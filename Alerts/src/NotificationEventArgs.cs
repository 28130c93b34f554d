using System;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Custom Arguments NotificationEventArgs carry the device port name in _devicePort 
    /// </summary>
    internal class NotificationEventArgs : EventArgs
    {
        /// <summary>
        /// This is a public field holding the port that NotificationCustomEvent captured when it
        /// was created.
        /// </summary>
        public string _devicePort;

        /// <summary>
        /// Constructor for NotificationEventArgs
        /// </summary>
        /// <param name="devicePort">Device port name.</param>
        public NotificationEventArgs(string devicePort)
        {
            _devicePort = devicePort;
        }
    }
}
