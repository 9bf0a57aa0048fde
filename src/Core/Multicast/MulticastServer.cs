/*
 * Joins an IPv4 multicast group on a UDP port and hands out datagrams sent to it, one per
 * subscription; Start must run first, as Receive reads the socket that Start binds.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;

namespace Brarovo.Troubleshooter.Core.Multicast {
	public sealed class MulticastServer {
		private readonly IPAddress multicastAddress;
		private readonly int port;
		private readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

		public MulticastServer(string multicastAddress, int port) {
			this.multicastAddress = IPAddress.Parse(multicastAddress);
			this.port = port;
		}

		public void Start() {
			// ReuseAddress, set before Bind, lets other sockets bind the same port.
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			socket.Bind(new IPEndPoint(IPAddress.Any, port));
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(multicastAddress));
		}

		// Each subscription receives one datagram on the thread pool: its bytes, or null when none came within receiveTimeout milliseconds.
		public IObservable<byte[]> GetSocketData(int receiveTimeout) {
			return Observable.Defer(() => Observable.Start(() => Receive(receiveTimeout)));
		}

		private byte[] Receive(int receiveTimeout) {
			// Poll waits in microseconds, so 200 ms becomes 200000.
			if (!socket.Poll(receiveTimeout * 1000, SelectMode.SelectRead)) {
				return null;
			}
			// A buffer of 65535 bytes fits any UDP datagram; it is then cut to the length
			// received.
			var buffer = new byte[ushort.MaxValue];
			Array.Resize(ref buffer, socket.Receive(buffer));
			return buffer;
		}
	}
}
