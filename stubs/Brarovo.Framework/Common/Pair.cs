// Stand-in for Brarovo.Framework, which can't be had.
namespace Brarovo.Framework.Common {
	public sealed class Pair<TFirst, TSecond> {
		public TFirst First { get; }
		public TSecond Second { get; }

		public Pair(TFirst first, TSecond second) {
			First = first;
			Second = second;
		}
	}
}
