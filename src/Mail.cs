using System;

/// <summary>
/// An item of the player's online mailbox, shown from startTime to endTime.
/// The constants are its property names in the online database.
/// </summary>
[Serializable]
public class Mail {

	public const string ID = "id";
	public const string DESCRIPTION = "description";
	public const string START_TIME = "startTime";
	public const string END_TIME = "endTime";

	public int id;
	public string description;
	public DateTime startTime;
	public DateTime endTime;

	public Mail(int id, string description, DateTime startTime, DateTime endTime) {
		this.id = id;
		this.description = description;
		this.startTime = startTime;
		this.endTime = endTime;
	}
}
