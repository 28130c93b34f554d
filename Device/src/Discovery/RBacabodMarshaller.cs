/// This class follows the bridge design pattern
/// It provides wrappers to functions in the RBacabod.DLL
/// (refer to the RBacabod Programming Guide regarding usage of these methods)
/// 

using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Com.HP.App.Device.Discovery
{
    /// <summary>
    /// Each method that interfaces with RBacabod.DLL
    /// is required to catch exceptions like BadImageFormatException,
    /// DllNotFoundException, EntryPointNotFoundException 
    /// Each of which can provide a hint of a DLL 
    /// specific problem
    /// This way the caller can catch a DLL or exception type specific 
    /// error when the DLL calls are made
    /// (typical exceptions message is encapsulated in the SDIERR returned)
    /// </summary>
    public class RBacabodMarshaller : IRBacabod
    {
        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="openFwApplicationException"></param> 
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll", CharSet = CharSet.Ansi)]
        static extern private SDIERR SDI_startup(
            [MarshalAs(UnmanagedType.U1)] bool openFwApplicationException);

        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="closeFwApplicationException"></param>
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll", CharSet = CharSet.Ansi)]
        static extern private SDIERR SDI_shutdown(
            [MarshalAs(UnmanagedType.U1)] bool closeFwApplicationException);

        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="modelFilter"></param>
        /// <param name="pDiscoveryCallback"></param>
        /// <param name="pPrivateData"></param>
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll")]
        static extern private SDIERR SDI_discoverMAC(
            string addr,
            string modelFilter,
            IntPtr pDiscoveryCallback,
            IntPtr pPrivateData);

        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="numDevices"></param>
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll")]
        static extern private SDIERR SDI_getNumDiscoveredDevices(out Int32 numDevices);

        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="iDeviceIndex"></param>
        /// <param name="addr"></param>
        /// <param name="bufSize"></param>
        /// <param name="sizeCopied"></param>
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll", CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern private SDIERR SDI_getIPAddress(
            [MarshalAs(UnmanagedType.I4)] int iDeviceIndex,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder addr,
            [MarshalAs(UnmanagedType.U4)] uint bufSize,
            [Out, MarshalAs(UnmanagedType.U4)] out uint sizeCopied);

        /// <summary>
        /// wrapper for RBacabod.dll method
        /// </summary>
        /// <param name="iDeviceIndex"></param>
        /// <param name="addrList"></param>
        /// <param name="bufSize"></param>
        /// <param name="numAddresses"></param>
        /// <param name="numCopied"></param>
        /// <returns>SUCCESS or error type</returns>
        [DllImport("hpzjcd01.dll", CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern private SDIERR SDI_getIPv6Addresses(
            [MarshalAs(UnmanagedType.I4)] int iDeviceIndex,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder addrList,
            [MarshalAs(UnmanagedType.U4)] uint bufSize,
            [Out, MarshalAs(UnmanagedType.U4)] out uint numAddresses,
            [Out, MarshalAs(UnmanagedType.U4)] out uint numCopied);
        #region Wrapper methods

        /// <summary>
        /// All of these wrappers pass straight through to the native library. Exceptions such as
        /// DllNotFoundException reach the caller unchanged.
        /// </summary>
        public SDIERR Startup(bool openFwApplicationException)
        {
            return SDI_startup( openFwApplicationException );
        }

        public SDIERR Shutdown(bool closeFwApplicationException)
        {
            return SDI_shutdown( closeFwApplicationException );
        }

        public SDIERR DiscoverMAC(string addr, string modelFilter, 
            IntPtr pDiscoveryCallback, IntPtr pPrivateData)
        {
            return SDI_discoverMAC( addr, modelFilter, pDiscoveryCallback, pPrivateData );
        }

        public SDIERR GetNumDiscoveredDevices(out Int32 numDevices)
        {
            return SDI_getNumDiscoveredDevices( out numDevices );
        }

        /// <summary>
        /// Called with a null buffer and bufSize 0, this reports the size needed through
        /// sizeCopied. See the two-pass use in DeviceDiscovery.
        /// </summary>
        public SDIERR GetIPAddress(Int32 iDeviceIndex, StringBuilder addr, uint bufSize, out uint sizeCopied)
        {
            return SDI_getIPAddress( iDeviceIndex, addr, bufSize, out sizeCopied );
        }

        /// <summary>
        /// Follows the same size-then-fill pattern as GetIPAddress. The filled list is split on
        /// spaces by the caller.
        /// </summary>
        public SDIERR GetIPv6Addresses(Int32 iDeviceIndex, StringBuilder addrList, uint bufSize,
            out uint numAddresses, out uint numCopied)
        {
            return SDI_getIPv6Addresses( iDeviceIndex, addrList, bufSize, out numAddresses, out numCopied );
        }
        #endregion
    }
}
