// Stand-in for Brarovo.Framework, which can't be had.
using System.Windows;

namespace Brarovo.Framework.Common {
	public class HandleChangesPropertyMetadata : PropertyMetadata {
		public HandleChangesPropertyMetadata() {
		}

		public HandleChangesPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
			: base(defaultValue, propertyChangedCallback) {
		}
	}
}
