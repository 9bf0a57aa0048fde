/*
 * Holds one data collector's id, name, installed flag and selection flag as WPF dependency
 * properties, so bindings see every change. ComponentModel pushes IsSelected into these objects
 * and recounts them whenever one changes.
 */
using System.Windows;

namespace Brarovo.Troubleshooter.Client.ViewModel {
	public sealed class CollectorModel : DependencyObject {
		public static DependencyProperty IsInstalledProperty = DependencyProperty.Register("IsInstalled", typeof(bool), typeof(CollectorModel));
		public static DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(CollectorModel));
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(CollectorModel));
		public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(CollectorModel));

		public bool IsInstalled {
			get { return (bool)GetValue(IsInstalledProperty); }
			set { SetValue(IsInstalledProperty, value); }
		}

		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		public string Name {
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
		}

		public string Id {
			get { return (string)GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// IsSelected is not set here and keeps the registered default of false. As a
		/// DependencyObject, the instance is tied to the thread that creates it.
		/// </summary>
		public CollectorModel(string id, string name, bool isInstalled) {
			Id = id;
			Name = name;
			IsInstalled = isInstalled;
		}
	}
}
