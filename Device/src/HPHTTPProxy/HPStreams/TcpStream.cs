/*
 * Wraps a TCP connection to one host and port as an HPStream, so callers can read and write raw
 * bytes through the same stream type. The constructor picks IPv6 when the address contains a colon
 * and IPv4 otherwise. It opens the connection through a MyTcpClient and keeps that client's
 * NetworkStream for all later reads and writes. A failed IPv4 attempt is retried once over IPv6
 * before the original error is rethrown. Read and Write check the client field first, and Close
 * clears it, so after a close reads return 0 (-1 for the single-byte read) and writes do nothing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Com.HP.App.HPTools.HPDebug;

namespace Com.HP.App.Device.HPHTTPProxy.HPStreams
{
    /// <summary>
    /// TCP stream.
    /// </summary>
    public class TcpStream : HPStream
    {
        /// <summary>
        /// The _client socket.<see cref="System.Net.Sockets.TcpClient"/>
        /// </summary>
        private MyTcpClient _clientSocket;

        /// <summary>
        /// The stream.<see cref="System.IO.Stream"/>
        /// </summary>
        private NetworkStream _stream;

        /// <summary>
        /// The _port number.
        /// </summary>
        private int _portNum;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Com.HP.App.Device.HPHTTPProxy.HPStreams.TcpStream"/> class.
        /// </summary>
        /// <param name="address">Address - The hostname or IP address we want to connect to.</param>
        /// <param name="timeOut">Time out - The give up time.</param>
        public TcpStream(string address, int portNum, int timeOut) : base(address)
        {
            // The base constructor has already received the address as passed, while Connect gets
            // this trimmed, lowercased copy.
            address = address.Trim();
            address = address.ToLower();
            _portNum = portNum;

            // -1 stands for no timeout given and becomes 12000 ms, which Connect applies to both
            // the receive and send timeouts.
            if (timeOut == (-1))
                timeOut = 12000;

            AddressFamily adrFamily = AddressFamily.Unknown;

            if(address.Contains(":"))
                adrFamily = AddressFamily.InterNetworkV6;
            else
                adrFamily = AddressFamily.InterNetwork;

            try
            {
                Connect(address, timeOut, adrFamily);
            }
            catch (Exception exp)
            {
                // Only the IPv4 path gets a second try. If the IPv6 attempt succeeds, the
                // constructor returns with the new client and stream in place.
                if (adrFamily == AddressFamily.InterNetwork)
                {
                    try
                    {
                        Connect(address, timeOut, AddressFamily.InterNetworkV6);
                        return;
                    }
                    catch (Exception exp2)
                    {
                        Console.WriteLine("Still could not connect" + exp2.Message);
                    }
                }
                // Connect assigns _clientSocket before connecting, so it can be set even after a
                // failed attempt. Close releases it only when a stream was also obtained.
                if (_clientSocket != null)
                    Close();

                // The first attempt's exception is the one raised; the IPv6 failure is only
                // printed.
                throw exp;
            }

            if (_clientSocket == null)
                throw new Exception("IPSocketStreams constructor, Could not connect: " + Address);
        }

        /// <summary>
        /// Each call replaces _clientSocket. The timeouts are set after Connect returns, so they
        /// govern later reads and writes, not the connect itself.
        /// </summary>
        private void Connect(string address, int timeOut, AddressFamily addrFamily)
        {
            DebugOutput.WriteLine("TcpStreams.Connect(): address: {0}, timeout: {1}",DebugLevel.ShowInternalState,address,timeOut);

            _clientSocket = new MyTcpClient(addrFamily);

            _clientSocket.Connect(address, _portNum);

            _clientSocket.ReceiveTimeout = timeOut;
            _clientSocket.SendTimeout = timeOut;

            _stream = _clientSocket.GetStream();
        }
        #endregion

        #region Access;
        /// <summary>
        /// Nulling _clientSocket is what every Read and Write checks, so it marks the stream
        /// closed. A second Close skips straight to the base close.
        /// </summary>
        public override void Close()
        {
            try
            {
                if (_stream != null && _clientSocket != null)
                {
                    _stream.Close();
                    _clientSocket.Close();
                    _clientSocket = null;
                }
            }
            catch (Exception exp)
            {
                throw new Exception("IPSocketStreams.Close(): " + Address + ", Could not close connection: " + exp.Message);
            }
            base.Close();
        }

        public override bool CanRead { get { return true; } }

        public override bool CanWrite { get { return true; } }

        public override bool CanSeek { get { return false; } }

        /// <summary>
        /// A socket has no size or position, so Length and Position stay at 0 and the setter
        /// ignores values.
        /// </summary>
        public override long Length { get { return 0; } }

        public override long Position { set {} get { return 0; } }

        /// <summary>
        /// Returns the byte as 0–255, so a received 0x41 gives 65. It returns -1 when the stream is
        /// closed or the three-argument Read returns anything but 1.
        /// </summary>
        public override int Read()
        {
            int retval = (-1);

            if (_clientSocket != null)
            {
                byte[] buffer = new byte[1];

                retval = Read(buffer, 0, 1);

                if (retval == 1)
                    retval = buffer[0];
                else
                    retval = (-1);
            }

            return retval;
        }

        /// <summary>
        /// Any read error closes the connection before the wrapped exception is thrown, so the
        /// stream is unusable afterwards.
        /// </summary>
        public override int Read(byte[] buffer)
        {
            int retval = 0;

            if (_clientSocket != null)
            {
                try
                {
                    retval = _stream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception exp)
                {
                    Close();
                    throw new Exception("IPSocketStreams.Read(): " + Address + ", Could not read from socket: " + exp.Message);
                }
            }
            return retval;
        }

        /// <summary>
        /// A return of 0 means either this stream is closed or the underlying read returned 0.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int retval = 0;

            if (_clientSocket != null)
            {
                try
                {
                    retval = _stream.Read(buffer, offset, count);
                }
                catch (Exception exp)
                {
                    Close();
                    throw new Exception("IPSocketStreams.Read(): " + Address + ", Could not read from socket: " + exp.Message);
                }
            }
            return retval;
        }

        /// <summary>
        /// When closed, this returns without writing and without an error.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (_clientSocket != null)
            {
                try
                {
                    _stream.Write(buffer, offset, count);
                }
                catch (Exception exp)
                {
                    Close();
                    throw new Exception("IPSocketStreams.Write(): " + Address + ", Could not write to socket: " + exp.Message);
                }
            }
        }

        /// <summary>
        /// Writes go directly to the NetworkStream, so this class holds nothing to flush.
        /// </summary>
        public override void Flush()
        {

        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0;
        }

        public override void SetLength(long value)
        { 

        }
        #endregion
    }

    /// <summary>
    /// TcpClient subclass whose only addition is GetSocket, which returns the Socket held in
    /// Client.
    /// </summary>
    public class MyTcpClient : TcpClient
    {
        public MyTcpClient(AddressFamily family)
            : base(family)
        {

        }

        public Socket GetSocket
        { 
            get
            {

                return this.Client;
            }
        }
    }

}
