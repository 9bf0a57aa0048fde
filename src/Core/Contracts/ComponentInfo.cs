/*
 * Data contract for one component: its name, whether it is installed, and the collectors that
 * belong to it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts {
	[DataContract]
	public sealed class ComponentInfo {
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool IsInstalled { get; set; }

		[DataMember]
		public List<CollectorInfo> Collectors { get; set; }
	}
}
