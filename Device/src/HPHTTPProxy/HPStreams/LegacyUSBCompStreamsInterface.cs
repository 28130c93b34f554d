using System;
using System.Runtime.InteropServices;

namespace Com.HP.App.Device.HPHTTPProxy.HPStreams
{

	/// <summary>
	/// This class is used to open a CompositeStream to the printer.  At the beginning of the 
	/// session from the from the host it opens the streams to the device using the
	/// legacy or marvel compositeusb stream library, by calling methods in the legacy
	/// or marvel library (defined in the next block of code).  Each call after the 
	/// very first open call just doesn't do anything in the composite stream dlls for the 
	/// channel -- other than increment a use counter -- which is decremented by CompositeStream::Close()
	/// 
	/// The way the streams will operate is 
	///	1)	3 bytes   of "firmware level" communicate in that the PString class is used to push 
	///	    out address and indendex information (for now).   This may well go away and be replaced
	///	    with cookie/record information since the communication is not needed
	///		to keep track of sequence numbers may fit better into a database methodology
	///
	///	2)	a) our internal CompositeStream class calls LegacyLibStream or MarvelLibStream (when in Marvel mode) to "open, read and/or write" data 
	///		  to the composite USB connection.   this library provides the proper API's for the different L & M connections

	///		b) The USBTransfer.dll library is used as a wrapper to the USB Bulk
	///			transfer APIs and is used by the LegacyLibStream and Marvell library streams to actually get 
	///			the bytes to and from the device
	///
	///		c)  The CUSBChannel library is used by the USBTransfer.dll and provides
	///			the USB composite support in general and specifically for providing
	///			"decoding/encoding and mux/demux" abstraction over the bulk transport level. 
	///			
	///	  d)    When the commcanl.cpp or commsam.cpp file is dropped into a device build that supports the UNISTREAM transport 
	///			The call to CUSBChannel::read(data, length) will block internally
	///			off the bulk transport level until composite channel is properly serviced and we guarantee that the
	///			request/response is sent or received
	/// 
	/// </summary>
	public class LegacyUSBCompStreamsInterface
	{
		// The following block is the wrapper for the 
		// composite usb streams library used
		// These methods are used by the LegacyLibStream object
		// to provide the Marvel USB Composite Streams support
		// These methods in turn invoke the USBTransfer.cpp (required for the legacy USB)
		// which invokes  the CUSBChannel.cpp (shared by all composite USB channels)
		// This CUSBChannel.cpp is invoked for 2 reasons
		// 1.  Composite USB support for the windows host in general (fix CPS issues, whatever) 
		// 2.  As an inexpensive way to test the composite interface at the device side
		//     (for debugging the interface at the device level or solely testing the
		//	  communcation interface during development)
		//
		

		/// <summary>
		/// This API is used at the beginning of a host session to 
		/// open the connection at the lower level.  As this is the first
		/// composite connection from the host and the composite protocol requires
		/// 2 concurrent connections (stream 0 for fwAPP requests and stream 1 for
		/// Unistream, everything is opened up on this initial call to OpenBulk
		/// 
		/// As this library is compatible with both legacy and marvel USB connections,
		/// only a single call (OpenBulk) is required to ready the channel for use.
		/// After OpenBulk this object (LegacyLibStream) can read (and/or) write on 
		/// either stream through the other stream API set.
		/// 
		/// Subsequent calls to openBulk from the host CompositeStream constructor will just latch a 
		/// counter that is decremented by the host CompositeStream destructor to prevent the library
		/// from closing up all the channels until that final CompositeStream::Close() call is made
		/// 
		/// Of course OpenBulk from the host side must be called before any reads and/or writes
		/// are attempted.
		///
		/// In the future the user may desire an interface to more than 2 streams on the
		/// device side (Force/Cartridge access (silicon access) stream, device to server communication
		/// stream (alert notification), etc.
		/// 
		/// In this case the Open should not be called by fwAPP (device side GETREQ/POSREQ) _ever_
		/// and all composite calls in this class library should be nondestructive (device open/close)
		/// and WriteBulk should be able to deal with sending 4 bytes instead of 16 bytes for the
		/// lower stream data
		/// 
		/// </summary>
		/// <param name="port"></param>
		/// <returns></returns>
		[DllImport("FXCompChannel", EntryPoint = "OpenBulk")]
		public static extern bool OpenBulk( string port );

		/// <summary>
		/// This close method is called by the caller at the end of the calling sequence.
		/// It could be called multiple times in succession without penality but is really just
		/// here for completeness.  These should all be matched up with OpenBulk calls by the
		/// clients to decrement a use counter wthin the library
		/// </summary>
		/// <returns></returns>
		[DllImport("FXCompChannel", EntryPoint = "CloseBulk")]
		public static extern bool CloseBulk();

		/// <summary>
		/// This method is called by the client to read raw data from the channel that it
		/// has selected to operate on (stream 0 or 1).  Stream 0 is used usually on the
		/// device side to GET and POST I/O data from the host HTTP proxy.  Stream 1 is allocated
		/// to the UniStream communication.
		/// 
		/// Note that since it is possible that multiple USB transactions could be required to 
		/// service the request (UNISTREAM requests sometimes require multiple packets since they are
		/// greater than 512 bytes and sometimes USB systems can delay the transfers (especially under
		/// Win98/2k/XP OS's( then multiple read transactions will take place before data
		/// is complete.
		///          
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport("FXCompChannel", EntryPoint = "ReadBulk")]
		public static extern bool ReadBulk(Byte[] bytes, ref UInt64 size);

		/// <summary>
		/// This method is used by the client to send data to the device either on stream 0 or stream 1 (default)
		/// 
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		[DllImport("FXCompChannel", EntryPoint = "WriteBulk")]
		public static extern bool WriteBulk(Byte[] bytes, ref UInt64 size);

		// This method is used by the Legacy USB implementation only  (though it is a nop for the Marvel USB implementation)
		// since the Marvel API handles the return of the buffer in the API itself
		// 
		// It returns the amount of data channel buffered at the composite library in byte counts
		//
		//The return value should be multiplied by the apprpriate value depending on stream 
		//selected to find the total byte count for the buffered data associated with that channel
		// stream0size = 1
		// stram1Size = 64
		// where bytecount = retvalue*stream#size
		//see above where OpenBulk is commentd for more detail
		// 
		[DllImport("FXCompChannel", EntryPoint = "BytesAvailable")]
		public static extern UInt64 BytesAvailable();

		/// <summary>
		/// Returns a status code from the native library. Its values are not interpreted anywhere
		/// in this code.
		/// </summary>
		[DllImport("FXCompChannel", EntryPoint = "GetLastStatus")]
		public static extern UInt64 GetLastStatus();

		/// <summary>
		/// This method is used by the LegacyLibStream to retrieve the frabjous timeout value
		/// taht was set fromthe clients use of the SetTimeout method
		/// </summary>
		/// <returns></returns>
		[DllImport("FXCompChannel", EntryPoint = "GetTimeout")]
		public static extern UInt64 GetTimeout();

		/// <summary>
		/// This method sets the timeout value (armed as a periodic timer for future waits) so that 
		/// reads and writes can time themselves out when clients pass in the ctor for CompositeStream.
		///
		/// Some clients (GETREQ POSREQ) need to wait an infinite amount of time for streams0, whereas 
		/// TransformerControlProxy wants a 10 second timeout for instance on the stream1 because 
		/// MTC may be comm'ing with another engine out of the box and could be there for quite a while
		/// but TCP really only wants 10 seconds to determine if it should recover
		/// </summary>
		/// <param name="timeout"></param>
		[DllImport("FXCompChannel", EntryPoint = "SetTimeout")]
		public static extern void SetTimeout(UInt64 timeout);

		/// <summary>
		/// Holds no state: every member is static, and making an instance only writes a line to the
		/// console.
		/// </summary>
		public LegacyUSBCompStreamsInterface()
		{
			Console.WriteLine("CompositeStreamInterface constructor: initializing...");
		}
	}
}
