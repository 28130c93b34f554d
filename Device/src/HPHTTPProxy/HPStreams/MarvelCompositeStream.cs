/*
 * Wraps MarvelUSBCompStreamsInterface bulk-pipe calls as an HPStream for a USB composite channel.
 * The constructor opens the pipe for the given address, and a flag records whether it is open.
 * Reads and writes copy through temporary arrays, and each write is followed by a 500 ms pause.
 * CloseBulk, ReadBulk and WriteBulk are called without a handle, so the channel belongs to the
 * native interface rather than to the instance.
 */
using System;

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
    public class MarvelCompositeStream : HPStream
    {
        #region Data Members
        /// <summary>
        /// Set by OpenBulk in the constructor and cleared by Close. Reads and writes do nothing
        /// when it is false.
        /// </summary>
        private BOOL _didChannelOpen;
        #endregion

        #region Constructor

        public MarvelCompositeStream(String address)
            : base(address)
        {
            this._didChannelOpen = MarvelUSBCompStreamsInterface.OpenBulk(address);
            if (!this._didChannelOpen)
                throw new Exception("MarvelCompositeStream constructor, could not connect: " + this.Address);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Here the flag is cleared before the failure check, so even a failed CloseBulk marks the
        /// stream closed. The exception then skips base.Close, and a second Close runs only
        /// base.Close.
        /// </summary>
        public override void Close()
        {
            if (this._didChannelOpen)
            {
                BOOL retVal = MarvelUSBCompStreamsInterface.CloseBulk();
                this._didChannelOpen = false;
                if (!retVal)
                    throw new Exception("MarvelCompositeStream.CloseBulk(): " + this.Address);
            }

            base.Close();
        }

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

        #region Read and Write

        /// <summary>
        /// Returns the byte value 0-255, or -1 when the channel is closed or no byte was read; a
        /// failed read through the three-argument overload throws.
        /// </summary>
        public override int Read()
        {
            int result = -1;
            if (this._didChannelOpen)
            {
                byte[] readBuf = new byte[1];
                result = this.Read(readBuf, 0, 1);
                result = result > 0 ? (int)readBuf[0] : -1;
            }

            return result;
        }

        /// <summary>
        /// Returns -1 on a native failure rather than throwing, 0 when the channel is closed, and
        /// otherwise the count ReadBulk wrote back.
        /// </summary>
        public override int Read(byte[] buffer)
        {
            ULONG count = 0;
            if (this._didChannelOpen)
            {
                count = (ULONG)buffer.Length;
                BOOL retVal = MarvelUSBCompStreamsInterface.ReadBulk(buffer, ref count);
                if (!retVal)
                    return -1;
            }

            return (int)count;
        }

        /// <summary>
        /// Returns 0 for a closed channel or a zero count; a failed read throws.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // buffer must hold offset + count bytes, because the full count-long temporary array
            // is copied in starting at offset.
            byte[] bufferCopy = buffer;
            ULONG countCopy = (ULONG)count;
            byte[] temp = new byte[countCopy];

            if (this._didChannelOpen && countCopy != 0)
            {
                // Do not copy directly into buffer.  Use a temporary array and
                // copy manually because that is how CompoIO reads.
                BOOL retVal = MarvelUSBCompStreamsInterface.ReadBulk(temp, ref countCopy);
                if (!retVal)
                    throw new Exception("MarvelCompositeStream.ReadBulk(): " + this.Address);

                for (int i = 0; i < temp.Length; i++)
                {
                    bufferCopy[i + offset] = temp[i];
                }

                return (int)countCopy;
            }

            return 0;
        }

        /// <summary>
        /// Writes the slice buffer[offset .. offset+count) in one WriteBulk call. A closed channel
        /// drops it without error, a failed write throws, and a successful write is followed by a
        /// 500 ms sleep.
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

            if (this._didChannelOpen)
            {
                ULONG countULong = (ULONG)countCopy;

                BOOL retVal = MarvelUSBCompStreamsInterface.WriteBulk(temp, ref countULong);
                if (!retVal)
                    throw new Exception("MarvelCompositeStream.WriteBulk(): " + this.Address);
                System.Threading.Thread.Sleep(500);
            }
        }

        #endregion

        #region Streaming Methods

        // Not actually implemented.

        public override void Flush()
        {
        }

        /// <summary>
        /// Seek returns 0, and Flush and SetLength do nothing. With Position fixed at 0, its setter
        /// never assigns.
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
