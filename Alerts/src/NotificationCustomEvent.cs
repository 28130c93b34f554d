using System;

namespace Com.HP.App.Alerts
{
    /// <summary>
    /// Custom event NotificationEvent to cowork with NotificationEventArgs.
    /// </summary>
    internal class NotificationCustomEvent
    {
        private string _devicePort;
        /// <summary>
        /// This delegate is invoked without a null check, so it must be non-null before DoIt runs.
        /// </summary>
        private NotificationDelegate YouDoIt;

        /// <summary>
        /// Constructor of NotificationCustomEvent.
        /// </summary>
        /// <param name="d"> Delegate variable for c# event</param>
        /// Add the following code to your class in order to declare a respective event. 
        /// <code>
        /// public delegate void NotificationDelegate(object sender, NotificationEventArgs args);
        /// public event NotificationDelegate NotificationEvent;
        /// </code>
        /// <param name="devicePort">Device port name.</param>
        public NotificationCustomEvent(NotificationDelegate d, string devicePort)
        {
            // The port is stored when the object is created, so every later DoIt call reports this
            // same port.
            YouDoIt = d;
            _devicePort = devicePort;
        }


        /// <summary>
        /// Whenever this event occurs, we could handle it with this DoIt function. 
        /// </summary>
        /// <param name="sender">An object object means who/where it came from.</param>
        /// <param name="e">The event arguments.</param>
        public void DoIt(object sender, EventArgs e)
        {
            // The incoming EventArgs is discarded and replaced with one that carries the stored
            // port.
            YouDoIt(sender, new NotificationEventArgs(_devicePort));

        }

    }
}
