namespace VELSATO
{
    /// <summary>
    /// A fixed-size byte FIFO. When the buffer is full, writes fail instead of overwriting older
    /// data.
    /// </summary>
    public class DataRingBuffer
    {
        int _BufferSize;
        byte[] Data;

        int _Count,
            _InIdx,
            _OutIdx;

        /// <summary>
        /// This is a plain bool spin flag, not a lock: the check and the set are two separate
        /// steps, so two threads can both pass the check.
        /// </summary>
        bool _Busy;

        public int DataCount
        {
            get { return _Count; }
        }


        public DataRingBuffer()
        {
            InitBuffer(4096);
            _Busy = false;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="SizeInBytes">The buffer size in byte.</param>
        public DataRingBuffer(int SizeInBytes)
        {
            InitBuffer(SizeInBytes);
            _Busy = false;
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
            while (_Busy) System.Threading.Thread.Sleep(5);

            _Busy = true;

            _Count = 0;
            _InIdx = 0;
            _OutIdx = 0;

            _Busy = false;
        }

        public int AddData(byte InData)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            _Busy = true;

            if (_Count < _BufferSize)
            {
                Data[_InIdx++] = InData;
                _Count++;
                if (_InIdx >= _BufferSize) _InIdx = 0;
            }
            else
            {
                _Busy = false;
                // Returns -1 if the buffer is full; the byte is dropped.
                return -1;
            }

            _Busy = false;
            return 0;
        }

        public int AddData(byte[] InData, int Count)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            _Busy = true;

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
                    _Busy = false;
                    // The bytes copied before the buffer filled up stay in the buffer, and -1 is
                    // returned anyway.
                    return -1;
                }
            }
            _Busy = false;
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
            int Count = 0;

            while (_Busy)
                System.Threading.Thread.Sleep(5);

            // get count untile seperator
            int lCount = 0;
            // The scan works on a local index, so nothing is consumed unless a separator is found.
            int lOutIdx = _OutIdx;
            lCount = 0;
            while (lCount < _Count)
            {
                if (Data[lOutIdx++] == Seperator) break;

                if (lOutIdx >= _BufferSize) lOutIdx = 0;
                lCount++;
            }

            // -1 means no separator yet, and the data stays for a later call. Otherwise the
            // separator is included in the returned count.
            if (lCount < _Count)
            {
                if (ReadData(ref OutData, lCount + 1) == 0)
                    Count = lCount + 1;
                else
                    Count = -2;
            }
            else
                Count = -1;


            return Count;
        }


        public int ReadData(ref byte[] OutData, int Count)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            _Busy = true;

            // An all-or-nothing read: -2 is returned and nothing is consumed when fewer than Count
            // bytes are stored.
            if (_Count < Count)
            {
                _Busy = false;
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
                    _Busy = false;
                    return -1;
                }
            }
            _Busy = false;
            return 0;
        }

        /// <summary>
        /// Waits with no time limit; this hangs if Count is larger than the buffer size or the data
        /// never arrives.
        /// </summary>
        public int ReadDataBlocking(ref byte[] OutData, int Count)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            while (_Count < Count)
            {
                System.Threading.Thread.Sleep(10);
            }

            _Busy = true;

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
                    _Busy = false;
                    return -1;
                }
            }
            _Busy = false;
            return 0;
        }

        public int ReadDataBlocking(ref byte[] OutData, int Count, int Timeout)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            // After the timeout, whatever is there is read; -1 comes back if the data ran out,
            // with the bytes already read consumed.
            while ((_Count < Count) && (Timeout > 0))
            {
                System.Threading.Thread.Sleep(10);
                Timeout -= 10;
            }

            _Busy = true;

            int _iCount = 0;
            for (int i = 0; i < Count; i++)
            {
                if (_Count > 0)
                {
                    OutData[_iCount++] = Data[_OutIdx++];
                    _Count--;
                    if (_OutIdx >= _BufferSize) _OutIdx = 0;
                }
                else
                {
                    _Busy = false;
                    return -1;
                }
            }
            _Busy = false;
            return 0;
        }

        public int ReadByte(ref byte OutData)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(5);

            _Busy = true;

            if (_Count > 0)
            {
                OutData = Data[_OutIdx++];
                _Count--;
                if (_OutIdx >= _BufferSize) _OutIdx = 0;
            }
            else
            {
                // 0xff is written as a placeholder, and -2 signals that the buffer is empty.
                OutData = 0xff;
                _Busy = false;
                return -2;
            }
            _Busy = false;

            return 0;
        }

        public int ReadByteBlocking (ref byte OutData)
        {
            while (_Busy)
                System.Threading.Thread.Sleep(10);

            // Waits until at least one byte has arrived, with no time limit.
            while (_Count == 0)
                System.Threading.Thread.Sleep(10);

            _Busy = true;
            OutData = Data[_OutIdx++];
            _Count--;
            if (_OutIdx >= _BufferSize) _OutIdx = 0;
            
            _Busy = false;

            return 0;
        }
    }
}
