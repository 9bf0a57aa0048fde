/*
 * Data contract for one collector as the service sends it: its Id, name and whether it is
 * installed.
 */
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts {
	[DataContract]
	public sealed class CollectorInfo {
		[DataMember]
		public string Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool IsInstalled { get; set; }
	}
}
