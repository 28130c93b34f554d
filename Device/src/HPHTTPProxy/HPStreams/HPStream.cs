/*
 * Abstract base stream that keeps the device address it was built for and requires single-byte and
 * whole-buffer Read overloads from subclasses.
 */
namespace Com.HP.App.Device.HPHTTPProxy.HPStreams { 
    using System.IO;

    using Com.HP.App.Device.HPHTTPProxy;


    public abstract class HPStream : System.IO.Stream {

        public HPStream(string address) {
            this.Address = address;
        }

        public abstract int Read();

	    public abstract int Read(byte[] buf);

        public string Address {
            get;
            private set;
        }
    }
}
