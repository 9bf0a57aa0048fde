/*
 * Groups a component's collectors under a three-state IsSelected that stays in step with them in
 * both directions. Setting IsSelected to true or false pushes that value to every collector. An
 * ObjectPath watching the collectors' IsSelected recomputes the parent whenever a child changes.
 * Uninstalling a component forces its selection, and so its collectors', to false. Dispose stops
 * the tracking.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.ObjectPaths;

namespace Brarovo.Troubleshooter.Client.ViewModel {
	public sealed class ComponentModel : DependencyObject, IDisposable {
		public static DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool?), typeof(ComponentModel), new HandleChangesPropertyMetadata(true, IsSelectedPropertyChanged));
		public static DependencyProperty IsInstalledProperty = DependencyProperty.Register("IsInstalled", typeof(bool), typeof(ComponentModel), new HandleChangesPropertyMetadata(true, IsInstalledPropertyChanged));
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(ComponentModel), new HandleChangesPropertyMetadata());

		private readonly ObservableCollection<CollectorModel> collectors;
		private readonly ObjectPath.LinearPath childIsSelectedPath;

		public bool? IsSelected {
			get { return (bool?)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		public bool IsInstalled {
			get { return (bool)GetValue(IsInstalledProperty); }
			set { SetValue(IsInstalledProperty, value); }
		}

		public string Name {
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
		}

		public ReadOnlyObservableCollection<CollectorModel> Collectors { get; private set; }

		public ComponentModel(string name, bool isInstalled) {
			Name = name;
			collectors = new ObservableCollection<CollectorModel>();
			Collectors = new ReadOnlyObservableCollection<CollectorModel>(collectors);
			IsInstalled = isInstalled;
			// Tracking starts only after Collectors has been assigned, because the path reads it
			// from this instance.
			childIsSelectedPath = ObjectPath
				.Create<ComponentModel>(model => model.Collectors)
				.Combine(CollectorModel.IsSelectedProperty);
			childIsSelectedPath.PathDataChanged += childIsSelectedPath_PathDataChanged;
			childIsSelectedPath.StartTrackingChanges(this);

		}

		private void childIsSelectedPath_PathDataChanged(ObjectPath.Path path, DependencyObject dependencyObject) {
			// For example, 3 collectors with 2 selected gives null, 0 selected gives false, and 3
			// gives true. With no collectors, 0 equals Count, so the result is true.
			int selectedCount = Collectors.Count(collector => collector.IsSelected);
			if (selectedCount == Collectors.Count) {
				IsSelected = true;
				return;
			}
			IsSelected = selectedCount == 0 ? (bool?)false : null;
		}

		private static void IsSelectedPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs changedEventArgs) {
			var componentModel = (ComponentModel)dependencyObject;
			bool? isSelected = componentModel.IsSelected;
			// A null (mixed) state is not pushed down, so the children keep their individual
			// selections.
			if (!isSelected.HasValue) {
				return;
			}
			// The loop assigns the captured value, so a recount that changes IsSelected while the
			// children update does not alter what the remaining collectors receive.
			foreach (var collector in componentModel.Collectors) {
				collector.IsSelected = isSelected.Value;
			}
		}

		private static void IsInstalledPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs changedEventArgs) {
			var componentModel = (ComponentModel)dependencyObject;
			// Forcing false also clears every collector through IsSelectedPropertyChanged.
			if (!componentModel.IsInstalled) {
				componentModel.IsSelected = false;
			}
		}

		public void AddCollector(CollectorModel collector) {
			if (collector == null) {
				throw new ArgumentNullException(nameof(collector));
			}
			collectors.Add(collector);
		}

		public void Dispose() {
			childIsSelectedPath.StopTrackingChanges(this);
		}
	}
}
