// Stand-in for the Boo runtime: the one call that the scripts make, Boo's equality operator.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object left, object right) => left == null ? right == null : left.Equals(right);
	}
}
