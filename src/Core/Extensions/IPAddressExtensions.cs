/*
 * Tells IPv4 multicast addresses apart: the first byte's top four bits must be 1110, so 224 to 239
 * pass.
 */
using System.Net;
using System.Net.Sockets;

namespace Brarovo.Troubleshooter.Core.Extensions {
	public static class IPAddressExtensions {
		public static bool IsMulticastIpv4(this IPAddress address) {
			return address.AddressFamily == AddressFamily.InterNetwork && (address.GetAddressBytes()[0] & 0xF0) == 224;
		}
	}
}
