/*
 * Runs MulticastServer on real sockets: two datagrams sent to its group arrive in order, one per
 * subscription, and a silent group gives null.
 */
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brarovo.Troubleshooter.Core.Multicast;
using Xunit;

namespace Brarovo.Troubleshooter.Tests {
	public class MulticastServerTests {
		[Fact]
		public async Task EachSubscriptionGetsTheNextDatagramSentToTheGroup() {
			var server = new MulticastServer("224.7.8.9", 18511);
			server.Start();
			using (var sender = new UdpClient()) {
				// Both datagrams are sent before anyone subscribes; the joined socket holds them,
				// so the receives get them in order.
				sender.Send(new byte[] { 1, 2, 3 }, 3, new IPEndPoint(IPAddress.Parse("224.7.8.9"), 18511));
				sender.Send(new byte[] { 4, 5 }, 2, new IPEndPoint(IPAddress.Parse("224.7.8.9"), 18511));
			}

			var receiving = Task.Run(() => server.GetSocketData(5000).Repeat().Take(2).ToList().Wait());

			// Fails instead of hanging if the two receives take longer than 10 seconds.
			Assert.Same(receiving, await Task.WhenAny(receiving, Task.Delay(10000)));
			var received = await receiving;
			Assert.Equal(new byte[] { 1, 2, 3 }, received[0]);
			Assert.Equal(new byte[] { 4, 5 }, received[1]);
		}

		[Fact]
		public void GivesNullWhenNothingComesInTime() {
			var server = new MulticastServer("224.7.8.9", 18512);
			server.Start();

			Assert.Null(server.GetSocketData(200).Wait());
		}
	}
}
