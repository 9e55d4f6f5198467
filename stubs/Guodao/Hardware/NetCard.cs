// Stand-in for the Guodao library: the machine's network cards.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Guodao.Hardware
{
    public class NetCard
    {
        public string mac { get; set; }

        /// <summary>One entry a network card, with its mac.</summary>
        public static List<NetCard> GetMacAndIP()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => new NetCard { mac = n.GetPhysicalAddress().ToString() }).ToList();
        }
    }
}
