/// <summary>
/// A message in the player's inbox.
/// </summary>
[System.Serializable]
public class InboxMessage {
}
