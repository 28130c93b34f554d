using System;
using System.Runtime.InteropServices;

namespace Com.HP.App.Device.HPHTTPProxy.HPStreams
{
    /// <summary>
    /// P/Invoke surface for the "mvusbews" library. Its entry points have the same names as in
    /// LegacyUSBCompStreamsInterface, so the two are swapped by choosing the class.
    /// </summary>
    public class MarvelUSBCompStreamsInterface
    {
        // The following block is the wrapper for the 
        // composite usb streams library used
        // These methods are used by the MarvelLibStream object
        // to provide the Marvel USB Composite Streams support
        // These methods in turn invoke the USBTransfer.cpp (required for the Marvell USB)
        // which invokes  the CUSBChannel.cpp (shared by all composite USB channels)
        // This CUSBChannel.cpp is invoked for 2 reasons
        // 1.  Composite USB support for the windows host in general (Marvel, whatever) 
        // 2.  As a inexpensive way to test the composite interface at the device side
        //     (for debugging the interface at the device level or solely testing the
        //      device communcation interface during development)

        /// <summary>
        /// this method open the composite connection to the Marvel USB composite endpoint
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        [DllImport("mvusbews", EntryPoint = "OpenBulk")]
        public static extern bool OpenBulk( string port );

        /// <summary>
        /// this method closes the composite connection to the Marvel USB composite endpoint
        /// </summary>
        /// <returns></returns>
        [DllImport("mvusbews", EntryPoint = "CloseBulk")]
        public static extern bool CloseBulk();

        /// <summary>
        /// this method is used for reading bulk transfer bytes from the Marvel USB composite endpoint
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        [DllImport("mvusbews", EntryPoint = "ReadBulk")]
        public static extern bool ReadBulk( Byte[] bytes, ref UInt64 size );

        /// <summary>
        /// this method is used to send bulk transfer to Marvel USB composite endpoint
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        [DllImport("mvusbews", EntryPoint = "WriteBulk")]
        public static extern bool WriteBulk( Byte[] bytes, ref UInt64 size );

        /// <summary>
        /// This API is called by a thread created by the MarvellLibStream class
        /// It checks to see if a device interrupt has occurred
        /// and retains and latches the interrupt event object
        /// and returns the Windows event object to the caller (MarvellLibStream class)
        /// </summary>
        /// <param name="InterruptEvent"></param>
        /// <returns></returns>
        [DllImport("mvusbews", EntryPoint = "WaitForInterruptEvent")]
        public static extern bool WaitForInterruptEvent( IntPtr InterruptEvent );

        /// <summary>
        /// Holds no state: every member is static, and making an instance only writes a line to the
        /// console.
        /// </summary>
        public MarvelUSBCompStreamsInterface()
        {
            Console.WriteLine( "MarvelUSBCompStreamsInterface constructor: initializing..." );
        }
    } // end MarvelUSBCompStreamsInterface

}
