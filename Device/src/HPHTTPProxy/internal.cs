/*
 * Wrapper exceptions that HttpProxy throws to mark a failure as write-side or read-side. Each
 * keeps the original exception, and the read one can also carry bytes already received so
 * DoRequest can keep them.
 */
namespace Com.HP.App.Device.HPHTTPProxy {
    using System;
    // exceptions

    internal class WriteException : Exception {
        public WriteException(Exception e) {
            this._e = e;
        }

        public Exception ExceptionInside {
            get {
                return _e;
            }
        }

        Exception _e;
    }
    internal class ReadException : Exception {
        public ReadException(Exception e) {
            this._e = e;
        }
        public ReadException(Exception e, byte[] data) {
            this._e = e;
            this.DataRead = data;
        }
        public byte[] DataRead {
            get;
            private set;
        }

        public Exception ExceptionInside {
            get {
                return _e;
            }
        }

        Exception _e;
    }
}
