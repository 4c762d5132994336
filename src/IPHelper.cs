/*
 * Returns the first IPv4 address resolved for the local host name; an empty result makes the index
 * throw.
 */
using System.Net;

namespace brirelio.Next.Net.IP;

public static class IPHelper
{
    public static IPAddress GetLocalAddressIPv4() => Dns.GetHostAddresses(Dns.GetHostName(), System.Net.Sockets.AddressFamily.InterNetwork)[0];
}
