// Stand-in for Brarovo.Framework, which can't be had: only the paths that the client builds,
// a collection read from the root combined with a dependency property of its items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Brarovo.Framework.Common.ObjectPaths {
	public static class ObjectPath {
		public static LinearPath Create<T>(Func<T, IEnumerable> getter) where T : DependencyObject {
			return new LinearPath(root => getter((T)root), null);
		}

		public abstract class Path {
			public event Action<Path, DependencyObject> PathDataChanged;

			public abstract void StartTrackingChanges(DependencyObject root);

			public abstract void StopTrackingChanges(DependencyObject root);

			protected void OnPathDataChanged(DependencyObject dependencyObject) {
				PathDataChanged?.Invoke(this, dependencyObject);
			}
		}

		public sealed class LinearPath : Path {
			private readonly Func<DependencyObject, IEnumerable> getter;
			private readonly DependencyProperty property;
			private readonly Dictionary<DependencyObject, NotifyCollectionChangedEventHandler> collectionHandlers = new Dictionary<DependencyObject, NotifyCollectionChangedEventHandler>();
			private readonly Dictionary<DependencyObject, HashSet<DependencyObject>> trackedItems = new Dictionary<DependencyObject, HashSet<DependencyObject>>();

			internal LinearPath(Func<DependencyObject, IEnumerable> getter, DependencyProperty property) {
				this.getter = getter;
				this.property = property;
			}

			public LinearPath Combine(DependencyProperty dependencyProperty) {
				return new LinearPath(getter, dependencyProperty);
			}

			public override void StartTrackingChanges(DependencyObject root) {
				var collection = getter(root);
				trackedItems[root] = new HashSet<DependencyObject>();
				TrackItems(root, collection);
				NotifyCollectionChangedEventHandler handler = (sender, e) => {
					TrackItems(root, collection);
					OnPathDataChanged(root);
				};
				collectionHandlers[root] = handler;
				if (collection is INotifyCollectionChanged notifyingCollection) {
					notifyingCollection.CollectionChanged += handler;
				}
			}

			public override void StopTrackingChanges(DependencyObject root) {
				if (getter(root) is INotifyCollectionChanged collection) {
					collection.CollectionChanged -= collectionHandlers[root];
				}
				TrackItems(root, new DependencyObject[0]);
				collectionHandlers.Remove(root);
				trackedItems.Remove(root);
			}

			// Tracks the items that came into the root's collection and releases those that left it.
			private void TrackItems(DependencyObject root, IEnumerable collection) {
				var items = trackedItems[root];
				var current = collection.OfType<DependencyObject>().ToList();
				foreach (var item in items.Except(current).ToList()) {
					DependencyPropertyDescriptor.FromProperty(property, item.GetType()).RemoveValueChanged(item, ItemValueChanged);
					items.Remove(item);
				}
				foreach (var item in current.Where(items.Add)) {
					DependencyPropertyDescriptor.FromProperty(property, item.GetType()).AddValueChanged(item, ItemValueChanged);
				}
			}

			private void ItemValueChanged(object sender, EventArgs e) {
				OnPathDataChanged((DependencyObject)sender);
			}
		}
	}
}
