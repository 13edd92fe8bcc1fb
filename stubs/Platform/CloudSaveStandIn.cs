// Stand-in for the SDK platform's cloud save: keeps each player's uploaded files in memory and hands them back.
using System.Collections.Generic;
using System.Text;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Files are kept per player (profile id) and name. Downloading a missing file gives null,
	/// deleting one reports false.
	/// </summary>
	public class CloudSaveStandIn
	{
		[Inject] public UploadSaveSignal upload { get; set; }
		[Inject] public DownloadSaveSignal download { get; set; }
		[Inject] public DeleteSaveSignal delete { get; set; }
		[Inject] public ITTPlayerProfile profile { get; set; }

		public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]> ();

		[PostConstruct]
		public void Listen ()
		{
			upload.AddListener ((name, data, done) => {
				Files [Key (name)] = data;
				Debug.Log ("[Cloud save] " + Key (name) + " stored, " + data.Length + " bytes");
				done (true);
			});
			download.AddListener ((name, done) => {
				byte[] data;
				Debug.Log ("[Cloud save] " + Key (name) + (Files.TryGetValue (Key (name), out data) ? " read" : " not found"));
				done (data != null ? Encoding.UTF8.GetString (data) : null);
			});
			delete.AddListener ((name, done) => {
				bool removed = Files.Remove (Key (name));
				Debug.Log ("[Cloud save] " + Key (name) + (removed ? " deleted" : " not found"));
				done (removed);
			});
		}

		private string Key (string fileName)
		{
			return profile.ObjectID + "/" + fileName;
		}
	}
}
