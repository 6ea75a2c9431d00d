using System;
using System.Net.Sockets;
using System.Threading;

namespace VELSATO.Interface
{
    /// <summary>
    /// A printer on the network: connects to Port (an IP address) at TcpPort.
    /// </summary>
    public class TcpInterface : BasicInterface
    {
        private TcpClient _Client;
        private NetworkStream _Stream;

        public int TcpPort { get; set; }

        public override bool IsOpen
        {
            get { return _Client != null && _Client.Connected; }
        }

        public override int OpenPort()
        {
            ClosePort();
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(Port, TcpPort).Wait(Timeout))
                    throw new TimeoutException("No connection to " + Port + ":" + TcpPort);
            }
            catch (Exception ex)
            {
                client.Close();
                Log("Open failed: " + ex.GetBaseException().Message);
                return -1;
            }
            _Client = client;
            _Stream = client.GetStream();
            FlushReceiveBuffer();
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(_Stream);
            return 0;
        }

        private void ReadLoop(object Stream)
        {
            NetworkStream stream = (NetworkStream)Stream;
            byte[] buffer = new byte[8192];
            try
            {
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    OnDataArrived(buffer, count);
            }
            catch (Exception)
            {
            }
            // The printer closed the connection.
            if (_Stream == stream) ClosePort();
        }

        public override int ClosePort()
        {
            TcpClient client = _Client;
            _Client = null;
            _Stream = null;
            if (client != null) client.Close();
            return 0;
        }

        protected override void WritePort(byte[] Data, int Count)
        {
            _Stream.Write(Data, 0, Count);
        }
    }
}
