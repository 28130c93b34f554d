using System;
using Com.HP.App.HPTools.LogTools;
using System.Text;
using System.Collections.Generic;

namespace Com.HP.App.Device.Discovery
{
    /// <summary>
    /// This file is for utilizing RBacabod.DLL via the interface 
    /// and DLL wrapper classes (found in the same location)
    /// 
    /// For details on the return values and use of the DLL methods
    /// refer to RBacabod programming Gude
    /// </summary>
    public class DeviceDiscovery: IDeviceDiscovery
    {
        /// <summary>
        /// private/injected RBacabod instance
        /// </summary>
        private readonly IRBacabod m_rBacabod;
        /// <summary>
        /// private/injected ILogger instance
        /// </summary>
        private readonly ILogger m_logger;

        /// <summary>
        /// DI constructor for RBacabod
        /// </summary>
        /// <param name="rBacabod"> the device discovery interface object </param>
        /// <param name="logger"> generic logger inteface object </param>
	    public DeviceDiscovery(IRBacabod rBacabod, ILogger logger)
        {
            m_logger = logger;
            m_rBacabod = rBacabod;
        }

        /// <summary>
        /// From API header comments: “Retrieve the IP address or IP addresses for the specified device.” 
        /// The main difference between getIPAddress and getIPv6Addresses is that getIPAddress parses and returns the 
        /// first available IPv4 address and getIPv6Addresses returns all available IPv6 addresses.  
        /// Most of the people who use these RBacabod APIs do not explicitly callgetIPv6Addresses."
        /// </summary>
        public string GetIPAddress(string macAddress)
        {
            // Every early return after Startup calls Shutdown(true), so Startup and Shutdown stay
            // paired. The exception path relies on the Shutdown at the end.
            SDIERR ret = SDIERR.SDI_SUCCESS;
            string ipAddress = null;
            m_logger.LogInfo(String.Format("Discovering IP address for MAC address {0}", macAddress), LogMessageType.BOTH);
            // Make sure the MAC address is valid
            macAddress = IsValidMAC(macAddress);
            // if null or empty, it's invalid
            if (String.IsNullOrEmpty(macAddress))
            {
                m_logger.LogError("MAC address provided is invalid.", LogMessageType.BOTH);
                return null;
            }
            // wrap API calls in a try block to catch exceptions
            try
            {
                // startup
                ret = m_rBacabod.Startup( true );
                if (SDIERR.SDI_SUCCESS != ret)
                {
                    m_logger.LogError( String.Format( "Startup failure. {0}", ret ), LogMessageType.BOTH );
                    return null;
                }

                // find the printer with the given MAC address
                ret = m_rBacabod.DiscoverMAC( macAddress, null, IntPtr.Zero, IntPtr.Zero );
                if (SDIERR.SDI_SUCCESS != ret)
                {
                    m_logger.LogError( String.Format( "DiscoverMAC failure. {0}", ret ), LogMessageType.BOTH );
                    m_rBacabod.Shutdown( true );
                    return null;
                }

                // get the number of printers found, hopefully 1!
                Int32 numDevices = 0;
                ret = m_rBacabod.GetNumDiscoveredDevices(out numDevices);
                if (SDIERR.SDI_SUCCESS != ret)
                {
                    m_logger.LogError( String.Format( "GetNumDiscoveredDevices failure. {0}", ret ), LogMessageType.BOTH );
                    m_rBacabod.Shutdown( true );
                    return null;
                }

                m_logger.LogInfo( String.Format( "{0} devices discovered with MAC address {1}", numDevices, macAddress ), LogMessageType.BOTH );
                // If several devices match, only index 0 is used below.
                if (0 == numDevices)
                {
                    m_logger.LogError( String.Format( "No device with MAC address {0} found.", macAddress ), LogMessageType.BOTH );
                    m_rBacabod.Shutdown( true );
                    return null;
                }

                // we'll assume one device found
                // now get the IP address of the first device found
                // get the buffer size required
                UInt32 numCopied = 0;
                // The first pass is only a size query: a null buffer with size 0 reports the
                // needed length in numCopied.
                ret = m_rBacabod.GetIPAddress( 0, null, 0, out numCopied );
                switch (ret)
                {
                    case SDIERR.SDI_SUCCESS:                // most likely, for IPv6
                    // Either code means numCopied holds a usable size. Any other code ends the
                    // lookup with null.
                    case SDIERR.SDI_NOT_ENOUGH_CHAR_SPACE:  // for IPv4
                        {
                            m_logger.LogInfo( String.Format( "GetIPAddress numCopied {0}", numCopied ), LogMessageType.BOTH );
                            if (numCopied > 0)
                            {
                                // get the address
                                UInt32 bufSize = numCopied;
                                // The buffer is sized exactly to numCopied. If that count already
                                // includes a terminator, the returned string is one character
                                // shorter.
                                StringBuilder addr = new StringBuilder( (int)numCopied );
                                ret = m_rBacabod.GetIPAddress( 0, addr, bufSize, out numCopied );
                                if (SDIERR.SDI_SUCCESS != ret)
                                {
                                    m_logger.LogError( String.Format( "GetIPAddress failure. {0}", ret ), LogMessageType.BOTH );
                                    m_rBacabod.Shutdown( true );
                                    return null;
                                }
                                ipAddress = addr.ToString();
                                m_logger.LogInfo( String.Format( "GetIPAddress returned {0}", ipAddress ), LogMessageType.BOTH );
                            }

                            // now retrieve the IPV6 address
                            if (String.IsNullOrEmpty( ipAddress ) || ipAddress == "0.0.0.0")
                            {
                                m_logger.LogInfo( "Attempting to aquire an IPV6 address", LogMessageType.BOTH );
                                // get the buffer size required
                                UInt32 numAddresses;
                                // The same size query as for IPv4. numAddresses is received but
                                // not used afterwards.
                                ret = m_rBacabod.GetIPv6Addresses( 0, null, 0, out numAddresses, out numCopied );
                                switch (ret)
                                {
                                    case SDIERR.SDI_SUCCESS:                // not likely
                                    case SDIERR.SDI_NOT_ENOUGH_CHAR_SPACE:  // likely
                                        {
                                            m_logger.LogInfo( String.Format( "GetIPv6Address numCopied {0}", numCopied ), LogMessageType.BOTH );
                                            if (numCopied > 0)
                                            {
                                                // get the addresses
                                                UInt32 bufSize = numCopied;
                                                StringBuilder addrList = new StringBuilder( (int)numCopied );
                                                ret = m_rBacabod.GetIPv6Addresses( 0, addrList, bufSize, out numAddresses,
                                                    out numCopied );
                                                if (SDIERR.SDI_SUCCESS != ret)
                                                {
                                                    m_logger.LogError( String.Format( "GetIPv6Addresses failure. {0}", ret ), LogMessageType.BOTH );
                                                    m_rBacabod.Shutdown( true );
                                                    return null;
                                                }

                                                // parse the ip addresses
                                                if (numCopied > 0)
                                                {
                                                    // just use first IPv6 address
                                                    var addresses = new List<string>(addrList.ToString().Split(' '));
                                                    if (addresses.Count > 0)
                                                    {
                                                        ipAddress = addresses[ 0 ];
                                                    }
                                                    else
                                                        ipAddress = null;
                                                }
                                            }
                                            // no else we want to deal with an empty string or null value
                                            break;
                                        }
                                    // fall through to here, if error value returned else
                                    default:
                                        {
                                            m_logger.LogError( String.Format( "GetIPv6Addresses failure. {0}", ret ), LogMessageType.BOTH );
                                            m_rBacabod.Shutdown( true );
                                            return null;
                                        }
                                }
                            }
                            break;
                        }
                    // fall through to here, if error value returned
                    default:
                        {
                            m_logger.LogError( String.Format( "GetIPAddress failure. {0}", ret ), LogMessageType.BOTH );
                            m_rBacabod.Shutdown( true );
                            return null;
                        }
                }
            }
            catch(Exception ex)
            {
                // After an exception, ipAddress holds whatever was found before the failure,
                // usually null, and Shutdown still runs below.
                m_logger.LogError( String.Format( "Failure getting IP address from MAC address {0}, {1}",
                    macAddress, ex.Message ), LogMessageType.BOTH );
            }
            // shutdown
            m_logger.LogInfo( String.Format( "Returned IPAddress {0}", ipAddress ), LogMessageType.FILE_ONLY );
            m_rBacabod.Shutdown( true );
            return ipAddress;
        }


        /// <summary>
        /// Checks if the given macaddress is valid
        /// </summary>
        /// <param name="macAddress"> the MAC address to verify </param>
        /// <returns>Checks if the given macaddress is valid
        /// checks for all valid HP MAC formats by checking different regular expressions
        /// </returns>
        public string IsValidMAC( string macAddress )
        {
            // Returns an empty string, not null, when nothing matches or the input is null or
            // empty. GetIPAddress treats both as invalid.
            string strMac = "";
            if (!string.IsNullOrEmpty( macAddress ))
            {
                // check for "00-1B-78-E3-CB-E5"
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(
                    @"([0-9a-fA-F][0-9a-fA-F]-){5}([0-9a-fA-F][0-9a-fA-F]$)",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase
                    );
                System.Text.RegularExpressions.Match matchResult = regex.Match( macAddress );
                // Groups[0] is the whole match, or the empty string when there is no match, so the
                // length check is enough.
                strMac = matchResult.Groups[ 0 ].Value; // could be empty or null if match not found
                // Two hex digits times six plus five dashes gives 17 characters.
                if (17 == strMac.Length)         // check if full match found
                    return strMac.Replace( "-", "" );       // yes return this valid mac
                else
                {
                    // check for "00:1B:78:E3:CB:E5"
                    regex = new System.Text.RegularExpressions.Regex(
                        @"([0-9a-fA-F][0-9a-fA-F]:){5}([0-9a-fA-F][0-9a-fA-F]$)",
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase
                        );
                    matchResult = regex.Match( macAddress );
                    strMac = matchResult.Groups[ 0 ].Value; // could be empty or null if match not found
                    if (17 == strMac.Length)         // check if full match found
                        return strMac.Replace( ":", "" );       // yes return this valid mac
                    else
                    {
                        // check for 001B78E3CBE5
                        regex = new System.Text.RegularExpressions.Regex(
                            @"([0-9a-fA-F][0-9a-fA-F]){5}([0-9a-fA-F][0-9a-fA-F]$)",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase
                            );
                        matchResult = regex.Match( macAddress );
                        // Any hex string of 12 or more characters passes, and its last 12
                        // characters are returned.
                        strMac = matchResult.Groups[ 0 ].Value; // could be empty or null if match not found
                        if (12 == strMac.Length)         // check if full match found
                            return strMac;                      // yes return this valid mac
                    }
                }
            }
            // Anything here is an unmatched remainder, or the empty string, never a valid MAC.
            return strMac;
        }
    }
}
