// Stand-in for Brarovo.Framework, which can't be had.
using System;
using System.IO;
using log4net;
using log4net.Config;

namespace Brarovo.Framework.Common {
	public sealed class LogFactory {
		public static LogFactory Instance { get; } = new LogFactory();

		// log4net.config can name the directory as %property{LogDirectory}.
		public void ConfigureFromConfig(string configFile, string logDirectory) {
			Directory.CreateDirectory(logDirectory);
			GlobalContext.Properties["LogDirectory"] = logDirectory;
			XmlConfigurator.Configure(new FileInfo(configFile));
		}

		public ILog GetLogger(Type type) {
			return LogManager.GetLogger(type);
		}
	}
}
