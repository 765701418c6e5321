// Stands in for UnityScript's runtime (UnityScript.Lang), which can't be had here: only what the game's
// scripts call.
namespace UnityScript.Lang
{
	public static class Extensions
	{
		/// <summary>UnityScript's array.length.</summary>
		public static int get_length(System.Array a)
		{
			return a.Length;
		}
	}
}
