/*
 * Stream over a bulk channel opened through USBCompStreamsInterface for one address. Construction
 * opens the channel and throws if that fails; reads go through a ReadBuffer, and writes go
 * straight to WriteBulk with a pause after each call. _didChannelOpen is the shared gate: once
 * Close clears it, reads return 0 or -1 and writes send nothing. The stream is forward-only,
 * reporting zero length and position and ignoring seek, flush and length changes.
 */
namespace Com.HP.App.Device.HPHTTPProxy.HPStreams { 
    using System;
    using System.IO;
    using System.Threading;

    using Com.HP.App.Device.HPHTTPProxy;
    using Com.HP.App.Device.HPHTTPProxy.CompioWorkaround;

    public class CompositeStream : HPStream {
        /// <summary>
        /// True from a successful OpenBulk until a successful CloseBulk; every read and write
        /// checks it first.
        /// </summary>
        private bool _didChannelOpen;
        ReadBuffer _readBuffer;

        public CompositeStream(string address, int timeOut)
        : base(address) {
            if (timeOut == -1) {
                timeOut = 60000;
            } 

            // A failure here throws before _readBuffer is created, so no instance ever starts with
            // a closed channel.
            _didChannelOpen = USBCompStreamsInterface.OpenBulk(address);

            if (!_didChannelOpen) {
                throw new Exception("CompositeStreams constructor, could not connect: " + address);
            }

            _readBuffer = new ReadBuffer();
        }

        /// <summary>
        /// Closes the channel at most once. The flag is cleared only after CloseBulk succeeds, so a
        /// failed close throws before base.Close runs and leaves the flag set, and a later Close
        /// tries again.
        /// </summary>
        public override void Close() {
            if (_didChannelOpen) {
                bool fCloseBulk = USBCompStreamsInterface.CloseBulk();
                if (!fCloseBulk) {
                    throw new Exception("CompositeStreams.CloseBulk(): " + Address);
                }
                _didChannelOpen = false;
            }
            base.Close();
        }

        public override bool CanRead {
            get { return true; }
        }

        public override bool CanWrite {
            get { return true; }
        }

        public override bool CanSeek {
            get {
                return false;
            }
        }

        public override long Length {
            get { return 0; }
        }

        public override long Position {
            get {
                return 0;
            }
            set {
                if (Position > 0) {
                    Position = value;
                }
            }
        }

        /// <summary>
        /// Returns the next byte as 0 to 255, or -1 when the channel is closed or no byte arrived;
        /// a failed buffered read throws from the three-argument overload rather than yielding -1.
        /// </summary>
        public override int Read() {
            int retVal = -1;
            if (_didChannelOpen) {

                byte[] buffer = new byte[1];
                retVal = Read(buffer, 0, 1);
                if (retVal > 0) {
                    retVal = buffer[0];
                } else {
                    retVal = -1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// byteCount goes in as the buffer length, and the value BufferedRead leaves in it by
        /// reference is returned. A failed read returns -1 as end of stream, and a closed channel
        /// returns 0.
        /// </summary>
        public override int Read(byte[] buffer) {
            UInt64 byteCount = 0;


            if (_didChannelOpen) {
                byteCount = (UInt64)buffer.Length;
                bool successRead = _readBuffer.BufferedRead(buffer, ref byteCount);
                if (!successRead)   // esentially for the LDE, EOF is a -1
                {
                    return -1;  // Flag the caller that the stream is closed
                }
            }
            return (int)byteCount;
        }

        /// <summary>
        /// Fills a scratch array of count bytes, then copies it into buffer starting at offset. A
        /// count of 0 or a closed channel returns 0, and a failed read throws instead of returning
        /// -1.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            byte[] buf = buffer;
            UInt64 byteCount = (UInt64)count;

            byte[] temporaryBuffer = new byte[byteCount];


            if (offset >= 0 && byteCount >= 0) {
                int end = offset + count;
                int length = buf.Length;
            }

            if (_didChannelOpen) {
                if (byteCount != 0) {
                    bool successRead = _readBuffer.BufferedRead(temporaryBuffer, ref byteCount);
                    if (!successRead)
                    {
                        throw new Exception("CompositeStreams.ReadBulk(): " + Address);
                    }
                    // Copy the data read back into original array.
                    // But don't adjust the bytes read, because the buffer array
                    // had offset bytes added in the beginning of it, and so the
                    // caller needs to know that much has been read in total.
		            for (int i=0; i < temporaryBuffer.Length; i++)
                    {
                        buf[i + offset] = temporaryBuffer[i];
                    }
                    return (int)byteCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// WriteBulk takes a whole array with no offset, so count bytes from offset are copied into
        /// a new array first; offset 4 and count 3 sends buffer[4] to buffer[6]. When the channel
        /// is closed the copy still runs, but nothing is sent and no error is raised.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) {
            int numBytesToWrite = count;

            byte[] buf = buffer;


            byte[] temporaryBuffer = new byte[numBytesToWrite];

            if (offset >= 0 && numBytesToWrite >= 0) {
                int end = offset + numBytesToWrite;
                int length = buf.Length;
            }


            for (int i = 0; i < temporaryBuffer.Length; i++) {
                temporaryBuffer[i] = buf[i + offset];
            }

            if (_didChannelOpen) {
                UInt64 bytesActuallyWritten = (UInt64)numBytesToWrite;

                bool fWriteBulk = USBCompStreamsInterface.WriteBulk(temporaryBuffer, ref bytesActuallyWritten);
                if (!fWriteBulk) {
                    throw new Exception("CompositeStreams.WriteBulk(): " + Address);
                }
                // Sleep here for 500 milliseconds. This essentially controls how often requests 
                // are made to the OS.
                Thread.Sleep(500);
            }
        }

        public override void Flush() {
           // do nothing!
        }

        public override long Seek(long offset, SeekOrigin origin) {
           return 0;
        }

        public override void SetLength(long value) {
            // do nothing!
        }
    }
}
