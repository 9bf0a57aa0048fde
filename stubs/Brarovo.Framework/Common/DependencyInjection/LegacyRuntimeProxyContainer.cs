// Stand-in for Brarovo.Framework, which can't be had: nothing in the client resolves from the container.
namespace Brarovo.Framework.Common.DependencyInjection {
	public sealed class LegacyRuntimeProxyContainer {
		public string SectionName { get; }

		public LegacyRuntimeProxyContainer(string sectionName) {
			SectionName = sectionName;
		}
	}
}
