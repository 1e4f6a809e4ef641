// Replacement for the library type PWLib.Net.SocketUtils: written from its callers in this program.
using System.Net;
using System.Net.Sockets;

namespace PWLib.Net
{
    public static class SocketUtils
    {
        /// <summary>The local address the system would use to reach remoteAddress. Connecting a UDP
        /// socket only picks the route; nothing is sent.</summary>
        public static IPAddress GetLocalIPAddress(IPAddress remoteAddress)
        {
            using (var socket = new Socket(remoteAddress.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.Connect(remoteAddress, 9);
                return ((IPEndPoint)socket.LocalEndPoint).Address;
            }
        }
    }
}
