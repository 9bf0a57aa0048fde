/*
 * Data contract that carries a computer's components as the service's answer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Troubleshooter.Core.Contracts {
	[DataContract]
	public sealed class ComputerInfo {
		[DataMember]
		public List<ComponentInfo> Components { get; set; }
	}
}
