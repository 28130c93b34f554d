/*
 * Carries one success flag, fixed at construction, that the proxy passes to its write and read
 * notification handlers.
 */
namespace Com.HP.App.Device.HPHTTPProxy {
    using System;

    public class ConnectionEventArgs : EventArgs {
        private bool _success;

        public ConnectionEventArgs(bool success) {
            this._success = success;
        }

        public bool Success {
            get {
                return _success;
            }
        }
    }
}
