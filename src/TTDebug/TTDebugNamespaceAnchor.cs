namespace TTDebug
{
	/// <summary>
	/// Anchors the TTDebug namespace that WaveCounter.cs imports. The log class itself is
	/// Fentaza.Framework.TTDebug.
	/// </summary>
	public static class TTDebugNamespaceAnchor
	{
	}
}
