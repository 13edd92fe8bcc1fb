namespace Fentaza.Framework
{
	/// <summary>
	/// In-app purchase plugins FentazaIAPSettings can select.
	/// </summary>
	public enum FentazaIAPEnum
	{
		Unibill
	}
}
