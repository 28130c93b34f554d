/*
 * Wraps the native hppdcompio bulk-pipe functions as an HPStream, so a USB printer channel can be
 * read and written like a stream. USBCompStreamsInterface64 only declares the P/Invoke entry
 * points. CompositeStream64 opens the pipe in its constructor, tracks whether it is open in one
 * flag, and turns native failures into exceptions or -1 returns. The native calls take no handle,
 * so the open channel is held by the native library rather than by the instance. Seeking, length
 * and flushing do nothing.
 */
using System;
using System.IO;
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
    /// All members are static, and the constructor only prints a line, so no instance is needed to
    /// call them. ULONG is aliased to UInt64 above, so each size passed by ref is a 64-bit value
    /// that callers read back after the call as the count transferred.
    /// </summary>
    public class USBCompStreamsInterface64
    {
        #region Methods from USBCompStreamsInterface.h

        /* Use this get the handle for the USB data pipe. */
        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "OpenBulk")]
        public static extern BOOL OpenBulk(string port);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "CloseBulk")]
        public static extern BOOL CloseBulk();

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "ReadBulk")]
        public static extern BOOL ReadBulk(byte[] bytes, ref ULONG size);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "WriteBulk")]
        public static extern BOOL WriteBulk(byte[] bytes, ref ULONG size);


        /* Timeout | Specification if the Read/Write timeout in milli-seconds.
             *
             * This is an asynchronous setting; it will effect all threads that
             * are using this interface.
             */
        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "SetTimeout")]
        public static extern void SetTimeout(ULONG timeout);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "SetOpenTimeout")]
        public static extern void SetOpenTimeout(ULONG timeout);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "WaitForInterruptEvent")]
        public static extern BOOL WaitForInterruptEvent(IntPtr InterruptEvent);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "ExclusiveBulkLock")]
        public static extern BOOL ExclusiveBulkLock(string port, string key, ULONG duration);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "ExclusiveBulkUnlock")]
        public static extern BOOL ExclusiveBulkUnlock(string port, string key);

        [System.Runtime.InteropServices.DllImport("hppdcompio", EntryPoint = "ExclusiveBulkCheckPermission")]
        public static extern BOOL ExclusiveBulkCheckPermission(string port, string key);

        #endregion

        public USBCompStreamsInterface64()
        {
            Console.WriteLine("USBCompStreamsInterface64 constructor: initializing...");
        }
    }

    public class CompositeStream64 : HPStream
    {
        #region Data Members

        /// <summary>
        /// True from a successful OpenBulk until a successful CloseBulk. Every read and write
        /// checks this flag and transfers nothing when it is false.
        /// </summary>
        private BOOL _didChannelOpen;

        #endregion

        #region Constructors

        /// <summary>
        /// Throws when OpenBulk fails, so every constructed instance starts with the channel open.
        /// </summary>
        public CompositeStream64(String address, INT timeOut)
            : base(address)
        {
            // A timeout of -1 stands for the default of 60 seconds.

            if (timeOut == -1)
                timeOut = 60000;

            this._didChannelOpen = USBCompStreamsInterface64.OpenBulk(address);
            if (!this._didChannelOpen)
                throw new Exception("CompositeStream64 constructor, could not connect: " + this.Address);
        }

        #endregion

        #region Public methods

        /* Close the device I/O handles. */
        public override void Close()
        {
            // If CloseBulk fails, the exception leaves the flag true and skips base.Close, so
            // Close can be called again. After a successful close, a second Close only runs
            // base.Close.
            if (this._didChannelOpen)
            {
                BOOL retVal = USBCompStreamsInterface64.CloseBulk();
                if (!retVal)
                    throw new Exception("CompositeStream64.CloseBulk(): " + this.Address);
                this._didChannelOpen = false;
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

        /// <summary>
        /// Position always reads 0, so the setter's condition is never met and assignments are
        /// ignored.
        /// </summary>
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
        /// Returns the byte value 0-255, or -1 when closed or when no byte could be read.
        /// </summary>
        public override int Read()
        {
            int result = -1;
            if (this._didChannelOpen)
            {
                byte[] readBuf = new byte[1];
                // Goes through the three-argument overload, so a failed native read throws here
                // instead of returning -1.
                result = this.Read(readBuf, 0, 1);
                result = (result > 0) ? (int)readBuf[0] : -1;
            }

            return result;
        }

        /// <summary>
        /// Unlike the three-argument overload, this reads straight into buffer and returns -1 on a
        /// native failure instead of throwing, and 0 when the channel is closed. For example, a
        /// 512-byte buffer requests 512 bytes, and the result is whatever ReadBulk leaves in count.
        /// </summary>
        public override int Read(byte[] buffer)
        {
            ULONG count = 0;
            if (this._didChannelOpen)
            {
                count = (ULONG)buffer.Length;
                BOOL retVal = USBCompStreamsInterface64.ReadBulk(buffer, ref count);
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
            // buffer must have room for offset + count bytes, because the copy below writes the
            // whole temporary array, count bytes long, starting at offset.
            byte[] bufferCopy = buffer;
            ULONG countCopy = (ULONG)count;
            byte[] temp = new byte[countCopy];

            if (this._didChannelOpen && countCopy != 0)
            {
                // Do not copy directly into buffer.  Use a temporary array and
                // copy manually because that is how CompoIO reads.
                BOOL retVal = USBCompStreamsInterface64.ReadBulk(temp, ref countCopy);
                if (!retVal)
                    throw new Exception("CompositeStream64.ReadBulk(): " + this.Address);

                for (int i = 0; i < temp.Length; i++)
                {
                    bufferCopy[i + offset] = temp[i];
                }

                // Returns the count that ReadBulk left in countCopy, not the count that was
                // requested.
                return (int)countCopy;
            }

            return 0;
        }


        /// <summary>
        /// Copies buffer[offset .. offset+count) into a new array and sends it in one WriteBulk
        /// call. On a closed channel the bytes are copied, but nothing is sent and no error is
        /// raised.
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

                BOOL retVal = USBCompStreamsInterface64.WriteBulk(temp, ref countULong);
                if (!retVal)
                    throw new Exception("CompositeStreams64.WriteBulk(): " + this.Address);
                // Each successful write then blocks the caller for 500 ms, so ten writes add five
                // seconds.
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
        /// Seek always returns 0, and Flush and SetLength do nothing, which matches CanSeek being
        /// false.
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
