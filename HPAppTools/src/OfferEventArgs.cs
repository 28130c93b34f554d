/*
 * Event data pairing a client device with a flag, passed at construction, telling whether the
 * device timer is running.
 */
using System;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit.HPDevice;

namespace Com.HP.App.HPAppTools
{
    public class OfferEventArgs : EventArgs
    {
        private ClientDevice _device;
        private bool _isTimerRunning;
        public OfferEventArgs(ClientDevice device, bool timerRunning)
        {
            this._device = device;
            this._isTimerRunning = timerRunning;
        }

        /// <summary>
        /// Settable after construction, unlike the timer flag.
        /// </summary>
        public ClientDevice Device
        {
            get
            {
                return this._device;
            }
            set
            {
                this._device = value;
            }
        }

        /// <summary>
        /// No setter; fixed by the constructor's timerRunning argument.
        /// </summary>
        public bool IsDeviceTimerRunning
        {
            get
            {
                return this._isTimerRunning;
            }
        }
    }
}
