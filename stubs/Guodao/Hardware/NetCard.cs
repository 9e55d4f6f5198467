// Stand-in for the Guodao library: the machine's network cards.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Guodao.Hardware
{
    public class NetCard
    {
        public string mac { get; set; }
        public string ip { get; set; }

        /// <summary>One entry a network card, with its mac and IPv4 address.</summary>
        public static List<NetCard> GetMacAndIP()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Select(n => new NetCard
            {
                mac = n.GetPhysicalAddress().ToString(),
                ip = n.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => a.Address.ToString()).FirstOrDefault()
            }).ToList();
        }
    }
}
