using System.Globalization;

namespace Fentaza.Framework
{
	/// <summary>
	/// The device's language and country, sent as REST headers ("en", "US").
	/// </summary>
	public static class TTLocale
	{
		public static string Language {
			get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName; }
		}

		/// <summary>
		/// Empty when the culture names no country (the invariant culture).
		/// </summary>
		public static string Country {
			get {
				string name = CultureInfo.CurrentCulture.Name;
				return name.Length > 0 && !CultureInfo.CurrentCulture.IsNeutralCulture ? new RegionInfo (name).TwoLetterISORegionName : string.Empty;
			}
		}
	}
}
