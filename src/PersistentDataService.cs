/*
 * Key-based save, load and delete of text data, with results arriving through events. The download
 * event carries only the loaded text, not the key requested.
 */
using UnityEngine;

public delegate void PersistentUploadCompleteHandler(bool isSuccess);
public delegate void PersistentDownloadCompleteHandler(string dataText);
public delegate void PersistentDeleteCompleteHandler(bool isSuccess);

public interface IPersistentDataService{

	event PersistentUploadCompleteHandler onPersistentUploadCompleteE;
	event PersistentDownloadCompleteHandler onPersistentDownloadCompleteE;
	event PersistentDeleteCompleteHandler onPersistentDeleteCompleteE;

	void Save(string key, string dataText);
	void Load(string key);
	void Delete(string key);
}
