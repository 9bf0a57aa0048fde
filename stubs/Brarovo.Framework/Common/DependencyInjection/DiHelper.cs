// Stand-in for Brarovo.Framework, which can't be had.
namespace Brarovo.Framework.Common.DependencyInjection {
	public static class DiHelper {
		public static LegacyRuntimeProxyContainer Container { get; set; }
	}
}
