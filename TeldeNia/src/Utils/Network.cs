/*
 * Finds this machine's IPv4 addresses by resolving its own host name through DNS.
 * GetLocalIPAddress returns the first IPv4 entry, or "." when there is none. GetLocalIPAddresses
 * returns every IPv4 entry except those in two fixed 10.x prefixes, and its array may be empty.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace TeldeNia.Utils {
    internal class Network {
        public static string GetLocalIPAddress() {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList) {
                if (ip.AddressFamily == AddressFamily.InterNetwork) {
                    return ip.ToString();
                }
            }
            return ".";
        }

        public static string[] GetLocalIPAddresses() {
            List<string> addrs = new List<string>();
            var addresses = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (var ip in addresses) {
                if (ip.AddressFamily == AddressFamily.InterNetwork) {
                    // Does not include IPs from the GPON extensor default gateway
                    if (!ip.ToString().StartsWith("10.2.2.") && !ip.ToString().StartsWith("10.3.3.")) {
                        addrs.Add(ip.ToString());
                    }
                }
            }
            return addrs.ToArray();
        }
    }
}
