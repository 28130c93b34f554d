/*
 * Declares the native hppccompio bulk-pipe functions, and beside them LegacyCompositeStream, an
 * HPStream that reads and writes a USB composite channel through LegacyUSBCompStreamsInterface.
 * The stream opens the pipe for its address in the constructor and records the result in one flag
 * that gates every read and write. It copies data through temporary arrays and pauses 500 ms after
 * each write. ReadBuffer calls ReadBulk from the static-only USBCompStreamsInterface. Native
 * failures become exceptions, except in the one-argument Read, which returns -1.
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
    /// Entry points into hppccompio. With ULONG aliased to UInt64, sizes cross as 64-bit values
    /// passed by reference, and bool results use the default Win32 BOOL marshalling.
    /// </summary>
    public class USBCompStreamsInterface
    {
        #region Methods from USBCompStreamsInterface.h

        /* Use this get the handle for the USB data pipe. */
        [DllImport( "hppccompio", EntryPoint="OpenBulk")]
        public static extern BOOL OpenBulk(string port);

        [DllImport( "hppccompio", EntryPoint="CloseBulk")]
        public static extern BOOL CloseBulk();

        /// <summary>
        /// ReadBulk fills bytes and leaves in size the count its callers treat as read. ReadBuffer
        /// requests 2048 bytes at a time.
        /// </summary>
        [DllImport( "hppccompio", EntryPoint="ReadBulk")]
        public static extern BOOL ReadBulk(byte[] bytes, ref ULONG size);

        [DllImport( "hppccompio", EntryPoint="WriteBulk")]
        public static extern BOOL WriteBulk(byte[] bytes, ref ULONG size);


        /* Timeout | Specification if the Read/Write timeout in milli-seconds.
         *
         * This is an asynchronous setting; it will effect all threads that
         * are using this interface.
         */
        [DllImport( "hppccompio", EntryPoint="SetTimeout")]
        public static extern void SetTimeout(ULONG timeout);

        [DllImport( "hppccompio", EntryPoint="SetOpenTimeout")]
        public static extern void SetOpenTimeout(ULONG timeout);

        [DllImport( "hppccompio", EntryPoint="WaitForInterruptEvent")]
        public static extern BOOL WaitForInterruptEvent(IntPtr InterruptEvent);

        [DllImport( "hppccompio", EntryPoint="ExclusiveBulkLock")]
        public static extern BOOL ExclusiveBulkLock(string port, string key, ULONG duration);

        [DllImport( "hppccompio", EntryPoint="ExclusiveBulkUnlock")]
        public static extern BOOL ExclusiveBulkUnlock(string port, string key);

        [DllImport( "hppccompio", EntryPoint="ExclusiveBulkCheckPermission")]
        public static extern BOOL ExclusiveBulkCheckPermission(string port, string key);

        #endregion

        /// <summary>
        /// The instance constructor only prints a line; all members are static.
        /// </summary>
        public USBCompStreamsInterface()
        {
            Console.WriteLine("USBCompStreamsInterface constructor: initializing...");
        }

    }

    public class LegacyCompositeStream : HPStream
    {
        #region Data Members

        /// <summary>
        /// True between a successful OpenBulk and a successful CloseBulk. Reads and writes transfer
        /// nothing while it is false.
        /// </summary>
        private BOOL _didChannelOpen;

        #endregion

        #region Constructor

        /// <summary>
        /// Traces entry, the port address and exit through DebugOutput. When OpenBulk fails, it
        /// throws before the exit trace, with a message naming the address argument.
        /// </summary>
        public LegacyCompositeStream( String address)
            : base(address)
        {
            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("LegacyCompositeStream: Entering Constructor", Com.HP.App.HPTools.HPDebug.DebugOutput.Category.Trace);
            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("LegacyCompositeStream: Constructor - Address of Port is: " + address, Com.HP.App.HPTools.HPDebug.DebugOutput.Category.Trace);
            this._didChannelOpen = LegacyUSBCompStreamsInterface.OpenBulk(address);
            if (!this._didChannelOpen)
                throw new Exception("LegacyCompositeStreams constructor, could not connect: " + address);
            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("LegacyCompositeStream: Exiting Constructor", Com.HP.App.HPTools.HPDebug.DebugOutput.Category.Trace);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A failed CloseBulk throws before the flag is cleared and before base.Close runs, so the
        /// stream still counts as open. After a successful close, further calls only run
        /// base.Close.
        /// </summary>
        public override void Close()
        {
            if (this._didChannelOpen)
            {
                BOOL retVal = LegacyUSBCompStreamsInterface.CloseBulk();
                if (!retVal)
                    throw new Exception("LegacyCompositeStreams.CloseBulk(): " + this.Address);
                this._didChannelOpen = false;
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
        /// Returns the byte value 0-255, or -1 when closed or when the read yields no byte; a
        /// failed read throws.
        /// </summary>
        public override int Read()
        {
            int result = -1;
            if (this._didChannelOpen)
            {
                byte[] readBuf = new byte[1];
                // The three-argument overload throws on a native failure, so this returns -1 only
                // when the channel is closed or when zero bytes come back.
                result = this.Read(readBuf, 0, 1);              
                if (result > 0)
                    result = (int)readBuf[0];
                else
                    result = -1;
            }

            return result;
        }

        /// <summary>
        /// Reads directly into buffer. Returns -1 on a native failure instead of throwing, 0 when
        /// the channel is closed, and otherwise the count ReadBulk wrote back. For example, a
        /// 64-byte buffer requests 64 bytes.
        /// </summary>
        public override int Read(byte[] buffer)
        {
            ULONG count = 0;
            if (this._didChannelOpen)
            {
                count = (ULONG)buffer.Length;
                BOOL retVal = LegacyUSBCompStreamsInterface.ReadBulk(buffer, ref count);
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
            // buffer must have offset + count bytes of room, because the whole temporary array of
            // count bytes is copied in starting at offset.
            byte[] bufferCopy = buffer;
            ULONG countCopy = (ULONG)count;          
            byte[] temp = new byte[countCopy];
            
            if (this._didChannelOpen && countCopy != 0)
            {
                // Do not copy directly into buffer.  Use a temporary array and
                // copy manually because that is how CompoIO reads.
                BOOL retVal = LegacyUSBCompStreamsInterface.ReadBulk(temp, ref countCopy);
                             
                if (!retVal)
                    throw new Exception("LegacyCompositeStreams.ReadBulk(): " + this.Address);

                for (int i = 0; i < temp.Length; i++)
                {
                    bufferCopy[i + offset] = temp[i];
                }

                return (int)countCopy;
            }

            return 0;
        }

        /// <summary>
        /// Copies the slice, sends it in one WriteBulk call, then sleeps 500 ms. If the channel is
        /// closed, the data is dropped without error.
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

                BOOL retVal = LegacyUSBCompStreamsInterface.WriteBulk(temp, ref countULong);                
                if (!retVal)
                    throw new Exception("LegacyCompositeStreams.WriteBulk(): " + this.Address);
                System.Threading.Thread.Sleep(500);
            }
        }

        #endregion

        #region Streaming methods

        // Not implmented.

        public override void Flush()
        {
        }

        /// <summary>
        /// Not seekable; Seek always returns 0, and Flush and SetLength do nothing.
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
