using System.Net.Sockets;

namespace VELSATO.Interface
{
    /// <summary>
    /// A printer on the network reached with the socket protocol ProtType at UdpPort.
    /// </summary>
    public class NetworkInterface : TcpInterface
    {
        public ProtocolType ProtType { get; set; }

        public int UdpPort
        {
            get { return TcpPort; }
            set { TcpPort = value; }
        }
    }
}
