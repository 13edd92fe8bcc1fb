/*
 * Holds the in-app purchase configuration as a Unity ScriptableObject asset and exposes static
 * lookups over it. A lazily loaded singleton backs every static member. The first access loads the
 * asset by name from Resources, or builds an empty in-memory instance when no asset exists, in
 * which case lookups find no records. Each record pairs a key with a store product id, and the two
 * TryGet methods translate between them in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Fentaza.Framework
{
	public class FentazaIAPSettings : ScriptableObject {
		private const string fentazaIAPSettingsAssetName = "FentazaIAPSettings";
		private const string fentazaIAPSettingsPath = "Fentaza Configuration/Resources";
		private const string fentazaIAPSettingsAssetExtension = ".asset";

		private static FentazaIAPSettings _instance;

		/// <summary>
		/// Once set, the instance is reused, including one created after a failed load, so
		/// Resources.Load runs at most once per successful or failed first access.
		/// </summary>
		private static FentazaIAPSettings Instance {
			get {
				if (_instance == null)
				{
					_instance = Resources.Load(fentazaIAPSettingsAssetName) as FentazaIAPSettings;
					if (_instance == null) 
					{
						// If not found, autocreate the asset object.
						_instance = CreateInstance<FentazaIAPSettings>();
					}
				}
				return _instance;
			}
		}

		public static bool TryGetIAPId (string IAPkey, out string IAPid) {
			try
			{
				// Single throws when no record or more than one record matches, ignoring case
				// under the current culture. The catch turns that, or any other exception, into
				// false with an empty id.
				IAPid = Instance._fentazaIAPs.Single(item => item.IAPkey.Equals(IAPkey, System.StringComparison.CurrentCultureIgnoreCase)).IAPid;
			}
			catch 
			{
				IAPid = string.Empty;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when exactly one record's IAPid matches, ignoring case; IAPkey is its key.
		/// </summary>
		public static bool TryGetIAPkey(string IAPid, out string IAPkey) {
			try
			{
				IAPkey = Instance._fentazaIAPs.Single(item => item.IAPid.Equals(IAPid, System.StringComparison.CurrentCultureIgnoreCase)).IAPkey;
			}
			catch 
			{
				IAPkey = string.Empty;
				return false;
			}
			return true;
		}

		public static string IAPMerchantID {
			get {
				return Instance._merchantID;
			}
		}

		[SerializeField]
		private FentazaIAPEnum _activeIAPplugin;

		[SerializeField]
		private string _merchantID;

		[SerializeField]
		private List<FentazaIAPRecord> _fentazaIAPs = new List<FentazaIAPRecord>();

		public List<FentazaIAPRecord> fentazaIAPs
		{
			get { return _fentazaIAPs; }
		}

		public FentazaIAPEnum activeIAPplugin {
			get { return _activeIAPplugin; }
			set {
				if (_activeIAPplugin != value) {
					_activeIAPplugin = value;

					DirtyEditor();
				}
			}
		}

		public string merchantId
		{
			get { return _merchantID; }
			set {
				if (_merchantID != value) {
					_merchantID = value;

					DirtyEditor();
				}
			}
		}

		private static void DirtyEditor()
		{
		}
	}

	[Serializable]
	public class FentazaIAPRecord {
		public string IAPkey;
		public string IAPid;
	}
}
