/// <summary>
/// A message in the player's inbox: its kind, text and whether it was read.
/// </summary>
[System.Serializable]
public class InboxMessage {

	public InboxMessageType type;
	public string message;
	public ReadStatus status;
}
