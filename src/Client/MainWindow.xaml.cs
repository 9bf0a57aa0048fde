/*
 * Finds troubleshooter services on the network by listening for multicast announces, each decoded
 * into an IP and name pair. Each new name gets one background WCF call for its computer info, and
 * a reply is added to the view model on the UI thread. ServicesPoolInfo stops a name from being
 * called twice at once, or again after it succeeded. lockedByFirewallAddresses, keyed by IP, keeps
 * an unreachable host from flooding the log, and the clear button resets both.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Brarovo.Framework.Common;
using Brarovo.Framework.Src.WcfCommon;
using Brarovo.Troubleshooter.Client.ViewModel;
using Brarovo.Troubleshooter.Core;
using Brarovo.Troubleshooter.Core.Contracts;
using Brarovo.Troubleshooter.Core.Extensions;
using Brarovo.Troubleshooter.Core.Multicast;
using log4net;
using ServiceModel = System.ServiceModel;

namespace Brarovo.Troubleshooter.Client {
	public sealed partial class MainWindow {
		private readonly IPAddress multicastIpAddress;
		private readonly int multicastPort;

		private readonly ILog log = LogManager.GetLogger(typeof(MainWindow));
		private readonly ServicesPoolInfo servicesPoolInfo = new ServicesPoolInfo();
		/// <summary>
		/// Holds the IPs whose last call failed with EndpointNotFoundException; while an IP is
		/// present, its per-call info line and repeated firewall errors are not logged.
		/// </summary>
		private readonly ConcurrentDictionary<string, bool> lockedByFirewallAddresses = new ConcurrentDictionary<string, bool>();
		private MainWindowModel mainWindowModel;

		public MainWindow() {
			InitializeComponent();
			Loaded += MainWindow_Loaded;
			var port = ConfigurationManager.AppSettings["AnnounceMulticastPort"];
			if ((port == null) || !int.TryParse(port, out multicastPort)) {
				log.WarnFormat("Invalid AnnounceMulticastPort from current application's default configuration. Setting default value = {0}", 8511);
				multicastPort = 8511;
			}
			var ipAddress = ConfigurationManager.AppSettings["AnnounceMulticastIPAddress"];
			// An address that does not parse returns early with the default, which skips the
			// multicast check; a parsed address must still pass that check below.
			if ((ipAddress == null) || !IPAddress.TryParse(ipAddress, out multicastIpAddress)) {
				log.WarnFormat("Invalid AnnounceMulticastIPAddress from current application's default configuration. Setting default value = {0}", "224.7.8.9");
				multicastIpAddress = IPAddress.Parse("224.7.8.9");
				return;
			}
			if (!multicastIpAddress.IsMulticastIpv4()) {
				log.WarnFormat("AnnounceMulticastIPAddress from current application's default configuration not multicast ipv4 address. Setting default value = {0}", "224.7.8.9");
				multicastIpAddress = IPAddress.Parse("224.7.8.9");
			}
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e) {
			mainWindowModel = new MainWindowModel();
			DataContext = mainWindowModel;
			MulticastServer multicastAnnounceServer = new MulticastServer(multicastIpAddress.ToString(), multicastPort);
			multicastAnnounceServer.Start();
			const int receiveTimeout = 10000;
			multicastAnnounceServer
				.GetSocketData(receiveTimeout)
				.Where(IsWellFormedAnnounce)
				.Select(
					buf => {
						// Announce layout: bytes 0–3 are the IPv4 address, bytes 4–7 an Int32 name
						// length in BitConverter's byte order, then that many UTF-8 name bytes.
						// For example, the name "PC1" gives length 3 and an 11-byte buffer.
						var addressBytes = new byte[4];
						Array.Copy(buf, addressBytes, 4);
						var address = new IPAddress(addressBytes);
						var nameLength = BitConverter.ToInt32(buf, 4);
						var name = Encoding.UTF8.GetString(buf, 8, nameLength);
						return Tuples.Pair(address.ToString(), name);
					})
				.Repeat()
				.Subscribe(ProcessComputerInfo);
		}

		/// <summary>
		/// Protects the decoder from reading out of range. It rejects buffers too short for the
		/// 8-byte header and lengths that are negative or run past the end; for example, a 10-byte
		/// buffer claiming length 3 fails because 3 &gt; 2.
		/// </summary>
		private static bool IsWellFormedAnnounce(byte[] buf) {
			if (buf == null || buf.Length < 8) {
				return false;
			}
			var nameLength = BitConverter.ToInt32(buf, 4);
			return nameLength >= 0 && nameLength <= buf.Length - 8;
		}

		private void ProcessComputerInfo(Pair<string, string> computer) {
			// The model belongs to the window's dispatcher, so the name lookup runs there through
			// a blocking Invoke.
			bool isPooled = Dispatcher.Invoke(() => mainWindowModel.Computers.Any(model => model.Name == computer.Second));
			if (isPooled) {
				return;
			}
			// The UI check misses names still in flight, or ones that succeeded but are not yet
			// added; TryStartPooling covers both under its lock.
			if (!servicesPoolInfo.TryStartPooling(computer.Second)) {
				return;
			}
			Task.Factory.StartNew(() => PoolService(computer), TaskCreationOptions.LongRunning);
		}

		private void PoolService(Pair<string, string> computer) {
			if (!lockedByFirewallAddresses.ContainsKey(computer.First)) {
				log.InfoFormat("Calling GetComputerInfo of {0} with ip {1}", computer.Second, computer.First);
			}
			try {
				var computerInfo = ServiceCaller.Call<ITroubleshooterWcfService, ComputerInfo>(service => service.GetComputerInfo(), computer.First);
				// Marking success before the UI add means later announces for this name are
				// already refused.
				servicesPoolInfo.PoolingSucceeded(computer.Second);
				Dispatcher.Invoke(() => mainWindowModel.AddComputer(ModelFactory.GetComputerModel(computerInfo, computer)));
				log.InfoFormat("{0} replied", computer.Second);
				lockedByFirewallAddresses.TryRemove(computer.First, out _);
			} catch (Exception e) {
				// Clearing the in-flight mark lets the next announce from this computer trigger a
				// new call.
				servicesPoolInfo.PoolingFailed(computer.Second);
				string errorString = computer.Second + " (IP: " + computer.First + ") is not replied";
				switch (e) {
					case ServiceModel.EndpointNotFoundException _: {
						// TryAdd is true only on the first such failure since the IP last
						// succeeded or was cleared, so the firewall hint is logged once.
						if (lockedByFirewallAddresses.TryAdd(computer.First, true)) { 
							log.Error(errorString + ", please check the firewall rules for incoming connections on this machine. " + e.Message);
						}

						break;
					}

					case TimeoutException _:
						log.Error(errorString + ", timeout expired. " + e.Message);
						break;
					default:
						log.Error(errorString + ".", e);
						break;
				}
			}
		}

		private void btnClearComputerList_Click(object sender, RoutedEventArgs routedEventArgs) {
			// In-flight names are left alone so running calls stay guarded; clearing pooled names
			// and blocked IPs lets every announcing computer be called and logged again.
			servicesPoolInfo.ClearPooledComputers();
			mainWindowModel.ClearComputers();
			mainWindowModel.ClearLogMessages();
			lockedByFirewallAddresses.Clear();
		}
	}
}
