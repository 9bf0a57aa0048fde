// Stand-in for the troubleshooter service, which can't be had: answers from the collectors of its App.config.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Brarovo.Troubleshooter.Core.Contracts;

namespace Brarovo.Troubleshooter.Service {
	public sealed class TroubleshooterWcfService : ITroubleshooterWcfService {
		public ComputerInfo GetComputerInfo() {
			Console.WriteLine("GetComputerInfo called");
			var settings = ConfigurationManager.AppSettings;
			var collectors = settings.AllKeys
				.Where(key => key.StartsWith("Collector."))
				.Select(key => {
					var values = settings[key].Split('|');
					var isInstalled = Directory.Exists(values[2]) || File.Exists(values[2]);
					return new { Component = values[0], Collector = new CollectorInfo { Id = key.Substring("Collector.".Length), Name = values[1], IsInstalled = isInstalled } };
				});
			return new ComputerInfo {
				Components = collectors
					.GroupBy(item => item.Component, item => item.Collector)
					.Select(group => new ComponentInfo { Name = group.Key, IsInstalled = group.Any(collector => collector.IsInstalled), Collectors = group.ToList() })
					.ToList()
			};
		}
	}
}
