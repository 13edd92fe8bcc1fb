// Stand-in for UnityEngine.Random: random numbers from one shared generator
namespace UnityEngine
{
	/// <summary>Random numbers (System.Random underneath).</summary>
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		/// <summary>Integer in [min, max); min when max &lt;= min.</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}
}
