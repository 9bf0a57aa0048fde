/*
 * Sets up process-wide services when the WPF application starts. It installs the
 * dependency-injection container and configures log4net from the config file beside the
 * executable, with a folder under the user's roaming application data as the second path. Only
 * after that does it attach handlers that log exceptions escaping the UI dispatcher or any other
 * thread.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.DependencyInjection;
using log4net;

namespace Brarovo.Troubleshooter.Client {
	public partial class App {
		protected override void OnStartup(StartupEventArgs e) {
			base.OnStartup(e);

			DiHelper.Container = new LegacyRuntimeProxyContainer("factoryContainer");
			LogFactory.Instance.ConfigureFromConfig(
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"),
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "braratro", "Troubleshooter"));

			DispatcherUnhandledException += App_DispatcherUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
			LogFactory.Instance.GetLogger(typeof(App)).Error(e.ExceptionObject);
		}

		/// <summary>
		/// The handler leaves e.Handled unset, so WPF's default handling still follows the log
		/// entry.
		/// </summary>
		private static void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {
			LogFactory.Instance.GetLogger(typeof(App)).Error("Unhandled exception", e.Exception);
		}
	}
}
