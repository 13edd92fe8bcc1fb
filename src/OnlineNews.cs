using System;

/// <summary>
/// A news item shown from startTime to endTime.
/// </summary>
[Serializable]
public class OnlineNews {

	public int id;
	public string description;
	public string imageURL;
	public DateTime startTime;
	public DateTime endTime;
	/// <summary>The player has seen it (false for news just retrieved).</summary>
	public bool isRead;

	public OnlineNews(int id, string description, string imageURL, DateTime startTime, DateTime endTime, bool isRead) {
		this.id = id;
		this.description = description;
		this.imageURL = imageURL;
		this.startTime = startTime;
		this.endTime = endTime;
		this.isRead = isRead;
	}
}
