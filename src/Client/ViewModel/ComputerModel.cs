/*
 * Holds a computer's name, bindable as a dependency property, and a fixed list of its components,
 * and disposes each component on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Brarovo.Troubleshooter.Client.ViewModel {
	public sealed class ComputerModel : DependencyObject, IDisposable {
		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(ComputerModel));

		public string Name {
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
		}

		public ReadOnlyCollection<ComponentModel> Components { get; private set; }

		public ComputerModel(string name, IEnumerable<ComponentModel> components) {
			Name = name;
			// Enumerates the sequence once here, so the list stays fixed from construction on.
			Components = new List<ComponentModel>(components).AsReadOnly();
		}

		public void Dispose() {
			foreach (var component in Components) {
				component.Dispose();
			}
		}
	}
}
