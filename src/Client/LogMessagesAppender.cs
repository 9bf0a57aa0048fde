using System;
using Brarovo.Troubleshooter.Client.ViewModel;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;

namespace Brarovo.Troubleshooter.Client {
	// Shows in the window's log what the client logs, added on the UI thread.
	internal sealed class LogMessagesAppender : AppenderSkeleton {
		private readonly MainWindowModel mainWindowModel;

		internal LogMessagesAppender(MainWindowModel mainWindowModel) {
			this.mainWindowModel = mainWindowModel;
			// Times show hours, minutes and seconds only, as in "14:03:27 message".
			Layout = new PatternLayout("%date{HH:mm:ss} %message");
		}

		/// <summary>
		/// Logging can come from any thread. The text is rendered here, and only the add is queued
		/// to the model's dispatcher.
		/// </summary>
		protected override void Append(LoggingEvent loggingEvent) {
			string message = RenderLoggingEvent(loggingEvent);
			mainWindowModel.Dispatcher.BeginInvoke(new Action(() => mainWindowModel.AddLogMessage(message)));
		}
	}
}
