/*
 * Checks IsMulticastIpv4 on an IPv4 group address, an IPv4 loopback address and an IPv6 multicast
 * address, which is refused because only IPv4 counts.
 */
using System.Net;
using Brarovo.Troubleshooter.Core.Extensions;
using Xunit;

namespace Brarovo.Troubleshooter.Tests {
	public class IPAddressExtensionsTests {
		[Theory]
		[InlineData("224.7.8.9", true)]
		[InlineData("127.0.0.1", false)]
		[InlineData("ff02::1", false)]
		public void IsMulticastIpv4OnlyForIpv4Groups(string address, bool expected) {
			Assert.Equal(expected, IPAddress.Parse(address).IsMulticastIpv4());
		}
	}
}
