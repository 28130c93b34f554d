/*
 * Buffers reads from the hppccompio bulk pipe. A 2048-byte buffer is filled by one ReadBulk call
 * and then handed out in pieces until it is empty.
 */
using System;
using System.Linq;
using Com.HP.App.Device.HPHTTPProxy.HPStreams;

namespace Com.HP.App.Device.HPHTTPProxy.CompioWorkaround
{
    public class ReadBuffer
    {
        byte[] fByteBuffer;
        ulong fByteCount;

        public ReadBuffer()
        {
            fByteBuffer = new byte[2048];
        }


        /// <summary>
        /// Refills only when the buffer is empty. It then copies min(length, buffered) bytes to the
        /// start of buffer, shifts the rest forward and sets length to the count copied. For
        /// example, with 100 bytes buffered and length 30, 30 bytes are copied and 70 are kept. A
        /// failed ReadBulk returns false with length unchanged.
        /// </summary>
        public bool BufferedRead(byte[] buffer, ref ulong length)
        {
            bool result = true;

            if (fByteCount == 0)
            {
                ulong requestLength = 2048;
                result = USBCompStreamsInterface.ReadBulk(fByteBuffer, ref requestLength);
                if (result)
                {
                    fByteCount = requestLength;
                }
            }

            // Perform the buffered read
            if (result)
            {
                // Copy data from the buffer
                ulong lengthToCopy = System.Math.Min(length, (ulong)fByteCount);
                ulong i;
                for (i = 0; i < lengthToCopy; i++)
                {
                    buffer[i] = fByteBuffer[i];
                }

                // Shift remaining bytes
                ulong newByteCount = fByteCount - lengthToCopy;
                for (ulong j = 0; j < newByteCount; j++)
                {
                    fByteBuffer[j] = fByteBuffer[j + lengthToCopy];
                }

                fByteCount = newByteCount;
                length = lengthToCopy;
            }

            return result;
        }
    }
}
