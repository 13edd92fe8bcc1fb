namespace SoftFentaza
{
	/// <summary>
	/// Anchors the SoftFentaza namespace that FentazaSDK.cs imports; nothing from it is used.
	/// </summary>
	public static class SoftFentazaNamespaceAnchor
	{
	}
}
