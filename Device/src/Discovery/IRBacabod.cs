/*
 * Declares numbered status codes and a discovery interface whose methods all return one of them.
 * Callers pass a callback as a raw pointer and receive addresses into StringBuilder buffers sized
 * by explicit arguments, as in native interop.
 */
namespace Com.HP.App.Device.Discovery
{
    using System;
    using System.Text;

    public enum SDIERR : int
    {
        SDI_SUCCESS = 0,
        /// <summary>
        /// Members after SDI_SUCCESS take consecutive values, so SDI_FALSE is 1, SDI_SYNTAX_ERROR
        /// is 2 and SDI_NO_V6_ADDRESSES is 33.
        /// </summary>
        SDI_FALSE,
        SDI_SYNTAX_ERROR,
        SDI_GENERAL_ERROR,
        SDI_NETWORK_ERROR,
        SDI_INVALID_INDEX,
        SDI_INVALID_FILE_PATH,
        SDI_INVALID_LANGUAGE,
        SDI_INVALID_FILTER,
        SDI_INVALID_PRINT_PATH,
        SDI_INVALID_JETDIRECT_COMMUNITY_NAME,
        SDI_INVALID_JETDIRECT_PASSWORD,
        SDI_NOT_CONFIGURED_IP,
        SDI_NOT_CONFIGURED_IPX,
        SDI_NOT_CONFIGURED_BINDERY,
        SDI_NOT_CONFIGURED_NDS,
        SDI_NOT_LOGGED_IN,
        SDI_NOT_ENOUGH_CHAR_SPACE,
        SDI_DISCOVERY_IN_PROGRESS,
        SDI_NO_DISCOVERY_IN_PROGRESS,
        SDI_NO_PRINT_PATH_FOUND,
        SDI_BINDERY_NOT_SUPPORTED,
        SDI_NDS_NOT_SUPPORTED,
        SDI_IPX_NOT_SUPPORTED,
        SDI_IP_NOT_SUPPORTED,
        SDI_NDS_ILLEGAL_CONTEXT,
        SDI_NDS_DUPLICATE_OBJECT,
        SDI_NDS_INSUFFICIENT_RIGHTS,
        SDI_PORT_MONITOR_ERROR,
        SDI_DUPLICATE_PORT_NAME,
        SDI_FUNCTION_NOT_SUPPORTED,
        SDI_INVALID_IP,
        SDI_INVALID_TICKET,
        SDI_NO_V6_ADDRESSES,
    }

    public interface IRBacabod
    {
        SDIERR Startup(bool openFWApplicationException);

        SDIERR Shutdown(bool closeFwApplicationException);

        /// <summary>
        /// The callback and its private data are untyped IntPtr values, so nothing on the managed
        /// side checks what they point to.
        /// </summary>
        SDIERR DiscoverMAC(
            String addr,
            String modelFilter,
            IntPtr pDiscoveryCallback,
            IntPtr pPrivateData);

        SDIERR GetNumDiscoveredDevices(out int numDevices);

        /// <summary>
        /// The caller owns the buffer and states its capacity in bufSize; sizeCopied reports how
        /// much was written.
        /// </summary>
        SDIERR GetIPAddress(
            int iDeviceIndex,
            StringBuilder addr,
            uint bufSize,
            out uint sizeCopied);

        /// <summary>
        /// Two separate out values come back: a count of addresses and a count copied.
        /// </summary>
        SDIERR GetIPv6Addresses(
            int iDeviceIndex,
            StringBuilder addrList,
            uint bufSize,
            out uint numAddresses,
            out uint numCopied);
    }
}
