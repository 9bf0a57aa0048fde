// Stand-in for the troubleshooter service, which can't be had: announces this computer by multicast and answers GetComputerInfo.
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Brarovo.Troubleshooter.Core.Contracts;

namespace Brarovo.Troubleshooter.Service {
	internal static class Program {
		private static void Main() {
			var settings = ConfigurationManager.AppSettings;
			var address = IPAddress.Parse(settings["ListenIPAddress"]);
			var group = new IPEndPoint(IPAddress.Parse(settings["AnnounceMulticastIPAddress"]), int.Parse(settings["AnnounceMulticastPort"]));
			var uri = new Uri("net.tcp://" + address + ":8512/TroubleshooterService");
			using (var host = new ServiceHost(typeof(TroubleshooterWcfService)))
			using (var sender = new UdpClient()) {
				host.AddServiceEndpoint(typeof(ITroubleshooterWcfService), new NetTcpBinding(SecurityMode.None), uri);
				host.Open();
				Console.WriteLine("Listening on {0}", uri);
				var name = Encoding.UTF8.GetBytes(Environment.MachineName);
				var announce = address.GetAddressBytes().Concat(BitConverter.GetBytes(name.Length)).Concat(name).ToArray();
				using (new Timer(state => {
					sender.Send(announce, announce.Length, group);
					Console.WriteLine("Announced {0} at {1} to {2}", Environment.MachineName, address, group);
				}, null, 0, 3000)) {
					Console.WriteLine("Press Enter to stop");
					Console.ReadLine();
				}
			}
		}
	}
}
