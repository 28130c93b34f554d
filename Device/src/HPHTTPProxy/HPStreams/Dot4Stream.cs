/*
 * Exposes a channel opened through the native d4channel library as an HPStream.
 * Dot4StreamsInterface declares the entry points: OpenConnection takes an address, a port number,
 * a service name and a stream flag. Read, Write, Available and SetTimeout take no handle, so they
 * act on whatever connection the library has open. Dot4Stream opens the connection in its
 * constructor and passes reads and writes through temporary arrays. Unlike the USB composite
 * streams, a failed three-argument read returns -1 instead of throwing, and writes are not
 * followed by a pause.
 */
using System;
using System.Runtime.InteropServices;

using Com.HP.App.Device.HPHTTPProxy.HPStreams;

#region Globals
using CHAR = System.Byte;
using INT = System.Int32;
using UINT = System.UInt32;
using LONG = System.Int32;
using ULONG = System.UInt64;
using SHORT = System.Int16;
using USHORT = System.UInt16;
using BYTE = System.Byte;
using BOOL = System.Boolean;
using FLOAT = System.Single;
using HANDLE = System.IntPtr;
using LONGLONG = System.Int64;
using ULONGLONG = System.UInt64;
using ULONG_PTR = System.UIntPtr;
using PVOID = System.IntPtr;
using size_t = System.UInt32;
#endregion

namespace Com.HP.App.Device.HPHTTPProxy.HPStreams
{
    /// <summary>
    /// All members are static, and the constructor only writes a console line.
    /// </summary>
    public class Dot4StreamsInterface
    {
        [DllImport("d4channel", EntryPoint = "OpenConnection")]
        public static extern BOOL OpenConnection(string address, int port, string serviceName, BOOL stream);

        [DllImport("d4channel", EntryPoint = "Close")]
        public static extern BOOL Close();

        [DllImport("d4channel", EntryPoint = "Read")]
        public static extern BOOL Read(byte[] bytes, ref ULONG size);

        [DllImport("d4channel", EntryPoint = "Write")]
        public static extern BOOL Write(byte[] bytes, ref ULONG size);

        [DllImport("d4channel", EntryPoint = "Available")]
        public static extern ULONG Available();

        [DllImport("d4channel", EntryPoint = "SetTimeout")]
        public static extern void SetTimeout(ULONG timeout);

        public Dot4StreamsInterface()
        {
            Console.WriteLine("StreamInterface constructor: initializing...");
        }
    }

    public class Dot4Stream : HPStream
    {
        #region Data Members

        private BOOL m_didChannelOpen;
        private string m_serviceName;

        #endregion

        #region Constructors

        /// <summary>
        /// Throws when OpenConnection fails. The portNum, serviceName and useStream arguments are
        /// passed to the native call unchanged.
        /// </summary>
        public Dot4Stream(string address, INT portNum, string serviceName, BOOL useStream)
            : base(address)
        {
            m_serviceName = serviceName;

            m_didChannelOpen = Dot4StreamsInterface.OpenConnection(address, portNum, serviceName, useStream);
            if (!m_didChannelOpen)
                throw new Exception("Dot4Stream constructor, could not connect: " + this.Address);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// A failed native Close throws with the flag still true and without running base.Close.
        /// After a successful close, later calls only run base.Close.
        /// </summary>
        public override void Close()
        {
            if (m_didChannelOpen)
            {
                BOOL retVal = Dot4StreamsInterface.Close();
                if (!retVal)
                    throw new Exception("Dot4Stream.Close(), could not close connection: " + this.Address);
                m_didChannelOpen = false;
            }

            base.Close();
        } // Close

        #endregion

        #region Properties

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override long Length
        {
            get { return 0; }
        }

        public override long Position
        {
            get { return 0; }
            set
            {
                if (this.Position > 0)
                    this.Position = value;
            }
        }

        #endregion

        #region Read and Write methods

        public override int Read()
        {
            int result = -1;
            if (this.m_didChannelOpen)
            {
                byte[] readBuf = new byte[1];
                result = this.Read(readBuf, 0, 1);
                // Because the overload below returns -1 on failure, a failed read and a read that
                // yields no byte both give -1 here.
                result = (result > 0) ? (int)readBuf[0] : -1;
            } // if channel is open

            return result;
        } // Read


        /// <summary>
        /// Reads straight into buffer. Returns -1 on a native failure, 0 on a closed channel, and
        /// otherwise the count that Read left in count.
        /// </summary>
        public override int Read(byte[] buffer)
        {
            ULONG count = 0;
            if (this.m_didChannelOpen)
            {
                count = (ULONG)buffer.Length;
                BOOL retVal = Dot4StreamsInterface.Read(buffer, ref count);
                if (!retVal)
                    return -1;
            } // if open

            return (int)count;
        } // Read

        /// <summary>
        /// buffer must have room for offset + count bytes, because the whole count-long temporary
        /// array is copied there. Returns -1 on a native failure, 0 when the channel is closed or
        /// count is 0, and otherwise the count that Read reported.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] bufferCopy = buffer;
            ULONG countCopy = (ULONG)count;
            byte[] temp = new byte[countCopy];

            if (this.m_didChannelOpen && countCopy != 0)
            {
                // Do not copy directly into buffer.  Use a termporary array and
                // copy manually because that is how CompoIO reads.
                BOOL retVal = Dot4StreamsInterface.Read(temp, ref countCopy);
                if (!retVal)
                    return -1;

                for (int i = 0; i < temp.Length; i++)
                {
                    bufferCopy[i + offset] = temp[i];
                }

                return (int)countCopy;
            }

            return 0;
        }


        /// <summary>
        /// Copies the requested slice out, then sends it in one native Write call. A closed channel
        /// skips the send silently, and a failed send throws.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {

            // We have to copy the Buffer into a byte[] so we can
            // find the address of the start of the data.  (I haven't found
            // a better way to do this!).

            int countCopy = count;
            byte[] bufferCopy = buffer;
            byte[] temp = new byte[countCopy];

            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = bufferCopy[i + offset];
            }

            if (this.m_didChannelOpen)
            {
                ULONG countULong = (ULONG)countCopy;

                BOOL retVal = Dot4StreamsInterface.Write(temp, ref countULong);
                if (!retVal)
                    throw new Exception("Dot4Stream.Write(): " + this.Address);
            }
        } // Write

        #endregion

        #region Streaming Methods
        /* Not actually implemented. */

        public override void Flush()
        {
        }

        /// <summary>
        /// Not seekable: Seek returns 0 and Position reads 0, so setting Position has no effect.
        /// </summary>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            return 0;
        }

        public override void SetLength(long value)
        {
        }

        #endregion
    }
}
