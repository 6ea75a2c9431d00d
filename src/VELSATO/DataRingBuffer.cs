/*
 * Keeps a fixed-size circular FIFO of bytes shared between a writer and a reader. Writes go to
 * _InIdx and reads come from _OutIdx. Both indices wrap to 0 at _BufferSize, and _Count tracks how
 * many bytes are stored. Every change to these three happens under _Lock. Methods return 0 on
 * success and a negative code on failure; a refused write or read leaves the buffer unchanged. The
 * blocking reads poll _Count every 10 ms before taking the lock.
 */
namespace VELSATO
{
    public class DataRingBuffer
    {
        int _BufferSize;
        byte[] Data;

        /// <summary>
        /// _Count stays between 0 and _BufferSize. When both indices are equal, _Count alone tells
        /// an empty buffer from a full one.
        /// </summary>
        int _Count,
            _InIdx,
            _OutIdx;

        /// <summary>
        /// Held while the count and the indices change, so a producer and a consumer thread never
        /// update them at the same time.
        /// </summary>
        readonly object _Lock = new object();

        public int DataCount
        {
            get { return _Count; }
        }


        /// <summary>
        /// Uses a 4096-byte buffer.
        /// </summary>
        public DataRingBuffer()
        {
            InitBuffer(4096);
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="SizeInBytes">The buffer size in byte.</param>
        public DataRingBuffer(int SizeInBytes)
        {
            InitBuffer(SizeInBytes);
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~DataRingBuffer()
        {
            Data = null;
        }

        /// <summary>
        /// Init buffer and counters.
        /// </summary>
        /// <param name="SizeInBytes">The buffer size in byte.</param>
        private void InitBuffer(int SizeInBytes)
        {
            _Count = 0;
            _InIdx = 0;
            _OutIdx = 0;

            _BufferSize = SizeInBytes;
            Data = new byte[_BufferSize];
        }

        /// <summary>
        /// Reinit buffer and counters.
        /// </summary>
        public void FlushBuffer()
        {
            // Only the counters are reset. Old bytes stay in Data but can no longer be reached.
            System.Threading.Monitor.Enter(_Lock);

            _Count = 0;
            _InIdx = 0;
            _OutIdx = 0;

            System.Threading.Monitor.Exit(_Lock);
        }

        /// <summary>
        /// Returns -1 when the buffer is full. Wrap example with size 4: _InIdx 3 stores at index
        /// 3, becomes 4 and is set back to 0.
        /// </summary>
        public int AddData(byte InData)
        {
            System.Threading.Monitor.Enter(_Lock);

            if (_Count < _BufferSize)
            {
                Data[_InIdx++] = InData;
                _Count++;
                if (_InIdx >= _BufferSize) _InIdx = 0;
            }
            else
            {
                System.Threading.Monitor.Exit(_Lock);
                return -1;
            }

            System.Threading.Monitor.Exit(_Lock);
            return 0;
        }

        public int AddData(byte[] InData, int Count)
        {
            System.Threading.Monitor.Enter(_Lock);

            // A block that does not fit is refused whole, so -1 means nothing of it was stored.
            if (Count > _BufferSize - _Count)
            {
                System.Threading.Monitor.Exit(_Lock);
                return -1;
            }

            for (int i = 0; i < Count; i++)
            {
                if (_Count < _BufferSize)
                {
                    Data[_InIdx++] = InData[i];
                    _Count++;
                    if (_InIdx >= _BufferSize) _InIdx = 0;
                }
                else
                {
                    System.Threading.Monitor.Exit(_Lock);
                    return -1;
                }
            }
            System.Threading.Monitor.Exit(_Lock);
            return 0;
        }

        /// <summary>
        /// Read data up to and including the separator byte.
        /// </summary>
        /// <param name="OutData"></param>
        /// <param name="Seperator"></param>
        /// <returns></returns>
        public int ReadDataUntilSeperator(ref byte[] OutData, byte Seperator)
        {
            // Scans from _OutIdx for the first separator without consuming anything. lCount ends
            // as the number of bytes before it. Example: stored 'A','B',sep gives lCount 2, reads
            // 3 bytes and returns 3. Returns -1 when no separator is stored; the bytes stay in the
            // buffer. OutData must hold at least lCount + 1 bytes.
            int Count = 0;

            System.Threading.Monitor.Enter(_Lock);

            // get count untile seperator
            int lCount = 0;
            int lOutIdx = _OutIdx;
            lCount = 0;
            while (lCount < _Count)
            {
                if (Data[lOutIdx++] == Seperator) break;

                if (lOutIdx >= _BufferSize) lOutIdx = 0;
                lCount++;
            }

            if (lCount < _Count)
            {
                // ReadData takes _Lock again while this method already holds it. Monitor is
                // reentrant, so the nested Enter succeeds, and the lock is released only after
                // both Exits.
                if (ReadData(ref OutData, lCount + 1) == 0)
                    Count = lCount + 1;
                else
                    Count = -2;
            }
            else
                Count = -1;

            System.Threading.Monitor.Exit(_Lock);
            return Count;
        }


        /// <summary>
        /// Returns -2 and consumes nothing when fewer than Count bytes are stored. OutData must
        /// have room for Count bytes.
        /// </summary>
        public int ReadData(ref byte[] OutData, int Count)
        {
            System.Threading.Monitor.Enter(_Lock);

            if (_Count < Count)
            {
                System.Threading.Monitor.Exit(_Lock);
                return -2;
            }

            for (int i = 0; i < Count; i++)
            {
                if (_Count > 0)
                {
                    OutData[i] = Data[_OutIdx++];
                    _Count--;
                    if (_OutIdx >= _BufferSize) _OutIdx = 0;
                }
                else
                {
                    System.Threading.Monitor.Exit(_Lock);
                    return -1;
                }
            }
            System.Threading.Monitor.Exit(_Lock);
            return 0;
        }

        /// <summary>
        /// Waits with no limit until Count bytes are stored. Count must not exceed the buffer size,
        /// because _Count never goes above it.
        /// </summary>
        public int ReadDataBlocking(ref byte[] OutData, int Count)
        {
            while (_Count < Count)
            {
                System.Threading.Thread.Sleep(10);
            }

            System.Threading.Monitor.Enter(_Lock);

            for (int i = 0; i < Count; i++)
            {
                if (_Count > 0)
                {
                    OutData[i] = Data[_OutIdx++];
                    _Count--;
                    if (_OutIdx >= _BufferSize) _OutIdx = 0;
                }
                else
                {
                    System.Threading.Monitor.Exit(_Lock);
                    return -1;
                }
            }
            System.Threading.Monitor.Exit(_Lock);
            return 0;
        }

        public int ReadDataBlocking(ref byte[] OutData, int Count, int Timeout)
        {
            // After the timeout, -1 comes back if fewer than Count bytes are stored, and they stay
            // in the buffer for a later call.
            while ((_Count < Count) && (Timeout > 0))
            {
                // Timeout is in milliseconds and drops by 10 per sleep. For example, 25 allows
                // sleeps at 25, 15 and 5, so the wait is about 30 ms.
                System.Threading.Thread.Sleep(10);
                Timeout -= 10;
            }

            System.Threading.Monitor.Enter(_Lock);

            if (_Count < Count)
            {
                System.Threading.Monitor.Exit(_Lock);
                return -1;
            }

            for (int i = 0; i < Count; i++)
            {
                if (_Count > 0)
                {
                    OutData[i] = Data[_OutIdx++];
                    _Count--;
                    if (_OutIdx >= _BufferSize) _OutIdx = 0;
                }
                else
                {
                    System.Threading.Monitor.Exit(_Lock);
                    return -1;
                }
            }
            System.Threading.Monitor.Exit(_Lock);
            return 0;
        }

        /// <summary>
        /// On an empty buffer, OutData is set to 0xff and -2 is returned, so callers must check the
        /// return code before using the byte.
        /// </summary>
        public int ReadByte(ref byte OutData)
        {
            System.Threading.Monitor.Enter(_Lock);

            if (_Count > 0)
            {
                OutData = Data[_OutIdx++];
                _Count--;
                if (_OutIdx >= _BufferSize) _OutIdx = 0;
            }
            else
            {
                OutData = 0xff;
                System.Threading.Monitor.Exit(_Lock);
                return -2;
            }
            System.Threading.Monitor.Exit(_Lock);

            return 0;
        }

        /// <summary>
        /// Waits with no limit for at least one byte, then always returns 0.
        /// </summary>
        public int ReadByteBlocking (ref byte OutData)
        {
            while (_Count == 0)
                System.Threading.Thread.Sleep(10);

            System.Threading.Monitor.Enter(_Lock);
            OutData = Data[_OutIdx++];
            _Count--;
            if (_OutIdx >= _BufferSize) _OutIdx = 0;
            
            System.Threading.Monitor.Exit(_Lock);

            return 0;
        }
    }
}
