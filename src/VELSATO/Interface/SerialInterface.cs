using System;
using System.IO.Ports;
using System.Threading;

namespace VELSATO.Interface
{
    /// <summary>
    /// A printer on a serial port: Port is the port name, the Com* values its settings.
    /// </summary>
    public class SerialInterface : BasicInterface
    {
        private SerialPort _SerialPort;

        public int ComBaudRate { get; set; } = 9600;
        public int ComDataBits { get; set; } = 8;
        public Parity ComParity { get; set; } = Parity.None;
        public StopBits ComStopBits { get; set; } = StopBits.One;

        public override bool IsOpen
        {
            get { return _SerialPort != null && _SerialPort.IsOpen; }
        }

        public override int OpenPort()
        {
            ClosePort();
            SerialPort port = new SerialPort(Port, ComBaudRate, ComParity, ComDataBits, ComStopBits);
            port.WriteTimeout = Timeout;
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                Log("Open failed: " + ex.Message);
                return -1;
            }
            FlushReceiveBuffer();
            _SerialPort = port;
            // A reading thread instead of SerialPort.DataReceived, which Mono does not raise.
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(port);
            return 0;
        }

        private void ReadLoop(object Port)
        {
            SerialPort port = (SerialPort)Port;
            byte[] buffer = new byte[4096];
            port.ReadTimeout = 50;
            while (port.IsOpen)
            {
                try
                {
                    int count = port.Read(buffer, 0, buffer.Length);
                    if (count > 0) OnDataArrived(buffer, count);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        public override int ClosePort()
        {
            SerialPort port = _SerialPort;
            _SerialPort = null;
            if (port != null) port.Close();
            return 0;
        }

        protected override void WritePort(byte[] Data, int Count)
        {
            _SerialPort.Write(Data, 0, Count);
        }
    }
}
