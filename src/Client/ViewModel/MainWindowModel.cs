/*
 * Keeps the computers and log lines that the main window shows, exposing them only through
 * read-only wrappers over private observable collections, so changes go through its methods. Its
 * constructor adds an appender to the root logger of this assembly's log4net repository, so logged
 * messages reach LogMessages.
 */
using System.Collections.ObjectModel;
using System.Windows;
using log4net;
using log4net.Repository.Hierarchy;

namespace Brarovo.Troubleshooter.Client.ViewModel {
	public sealed class MainWindowModel : DependencyObject {
		private readonly ObservableCollection<ComputerModel> computers = new ObservableCollection<ComputerModel>();
		private readonly ObservableCollection<string> logMessages = new ObservableCollection<string>();

		public ReadOnlyObservableCollection<ComputerModel> Computers { get; private set; }

		public ReadOnlyObservableCollection<string> LogMessages { get; private set; }

		public MainWindowModel() {
			Computers = new ReadOnlyObservableCollection<ComputerModel>(computers);
			LogMessages = new ReadOnlyObservableCollection<string>(logMessages);
			((Hierarchy)LogManager.GetRepository(typeof(MainWindowModel).Assembly)).Root.AddAppender(new LogMessagesAppender(this));
		}

		public void AddComputer(ComputerModel computer) {
			computers.Add(computer);
		}

		public void ClearComputers() {
			foreach (var computer in computers) {
				computer.Dispose();
			}
			computers.Clear();
		}

		/// <summary>
		/// Reached from LogMessagesAppender through the Dispatcher, so it runs on the UI thread.
		/// </summary>
		internal void AddLogMessage(string message) {
			logMessages.Add(message);
		}

		public void ClearLogMessages() {
			logMessages.Clear();
		}
	}
}
