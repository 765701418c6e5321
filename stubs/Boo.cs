// Stands in for Boo's runtime (Boo.Lang), which can't be had here: only what the game's scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's + on a string and any value: both joined as text.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
