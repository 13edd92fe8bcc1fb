// Stand-in for UnityEngine.WaitForSeconds: resumes a coroutine after scaled seconds
namespace UnityEngine
{
	/// <summary>Coroutine wait of a number of scaled seconds.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
