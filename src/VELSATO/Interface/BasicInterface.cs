using System;
using System.Threading;

namespace VELSATO.Interface
{
    /// <summary>
    /// Common part of every transport to a printer. Received bytes are kept in a DataRingBuffer
    /// and read with ReceiveData; while Asyncron is set and DataReceived has a handler, they are
    /// handed to that handler instead, as soon as MinDataToRead bytes have arrived or, with fewer,
    /// when Timeout has passed.
    /// </summary>
    public abstract class BasicInterface
    {
        private readonly DataRingBuffer _RxBuffer = new DataRingBuffer(1 << 20);
        private Timer _AsyncTimer;

        public bool Asyncron { get; set; }
        public int MinDataToRead { get; set; }
        public object Parent { get; set; }
        public string Port { get; set; } = "";
        public int Timeout { get; set; } = 1000;
        public Logger Logger { get; set; }

        public abstract bool IsOpen { get; }
        public int BytesAvailable { get { return _RxBuffer.DataCount; } }

        public event DataReceivedEventHandler DataReceived;

        /// <summary>Opens the connection to Port: 0 on success, a negative number on failure.</summary>
        public abstract int OpenPort();
        public abstract int ClosePort();
        protected abstract void WritePort(byte[] Data, int Count);

        public int SendData(byte[] Data, int Count)
        {
            if (!IsOpen) return -1;
            // Logged before the write, so that the answer never stands above its request.
            Log("TX " + Count + ": " + BitConverter.ToString(Data, 0, Count));
            try
            {
                WritePort(Data, Count);
            }
            catch (Exception ex)
            {
                Log("TX error: " + ex.Message);
                return -2;
            }
            return Count;
        }

        /// <summary>Waits up to Timeout for Count bytes and returns how many were read.</summary>
        public int ReceiveData(byte[] Buffer, int Count)
        {
            int available = Math.Min(Count, WaitForData(Count));
            if (available > 0 && _RxBuffer.ReadData(ref Buffer, available) != 0) return 0;
            return available;
        }

        private int WaitForData(int Count)
        {
            DateTime end = DateTime.Now.AddMilliseconds(Timeout);
            while (_RxBuffer.DataCount < Count && DateTime.Now < end)
                Thread.Sleep(1);
            return _RxBuffer.DataCount;
        }

        public void FlushReceiveBuffer()
        {
            _RxBuffer.FlushBuffer();
        }

        /// <summary>Called by a transport with the bytes it has just received.</summary>
        protected void OnDataArrived(byte[] Data, int Count)
        {
            Log("RX " + Count + ": " + BitConverter.ToString(Data, 0, Count));
            _RxBuffer.AddData(Data, Count);
            if (!Asyncron || DataReceived == null) return;
            if (_RxBuffer.DataCount >= Math.Max(1, MinDataToRead))
                DeliverAsync(false);
            else
            {
                if (_AsyncTimer != null) _AsyncTimer.Dispose();
                _AsyncTimer = new Timer(delegate { DeliverAsync(true); }, null, Timeout, System.Threading.Timeout.Infinite);
            }
        }

        private void DeliverAsync(bool TimeoutOccured)
        {
            int count = _RxBuffer.DataCount;
            DataReceivedEventHandler handler = DataReceived;
            if (count == 0 || handler == null) return;
            byte[] data = new byte[count];
            _RxBuffer.ReadData(ref data, count);
            handler(this, new DataReceivedEventArgs(MinDataToRead, count, data, TimeoutOccured));
        }

        protected void Log(string Text)
        {
            Logger logger = Logger;
            if (logger != null)
                logger.LogToFile(DateTime.Now.ToString("HH:mm:ss.fff") + " " + Port + " " + Text);
        }
    }
}
