/*
 * Reports this machine's MAC and IPv4 address as strings, taking the first matching adapter or
 * address in enumeration order.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DordaVik.Common
{
    /// <summary>
    /// 本机网卡 MAC 与 IP 地址
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// 第一块启用的非回环网卡的 MAC 地址，形如 00-1A-2B-3C-4D-5E
        /// </summary>
        public string GetMAC()
        {
            // Only the first adapter that is up and not loopback is used, whatever its kind.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            if (nic == null)
            {
                return "";
            }
            // Each byte becomes two uppercase hex digits joined by hyphens; e.g. bytes 0 and 26
            // give 00-1A.
            return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 本机第一个 IPv4 地址，没有时为 127.0.0.1
        /// </summary>
        public string GetIP()
        {
            // Only IPv4 results of the host name's DNS lookup count; IPv6 addresses are skipped.
            IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? "127.0.0.1" : ip.ToString();
        }
    }
}
