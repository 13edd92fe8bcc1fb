/*
 * Mail from a sender carrying a gift of giftAmount of giftType; the constructor passes id,
 * description and the shown period on to Mail.
 */
using System;

/// <summary>
/// A mail from a sender that carries a gift.
/// </summary>
[Serializable]
public class MessageMail : Mail {

	public const string SENDER_NAME = "senderName";
	public const string GIFT_TYPE = "giftType";
	public const string GIFT_AMOUNT = "giftAmount";

	public string senderName;
	public GiftType giftType;
	public int giftAmount;

	/// <summary>
	/// giftAmount is not checked, so zero or negative values are stored as given.
	/// </summary>
	public MessageMail(int id, string description, DateTime startTime, DateTime endTime, string senderName, GiftType giftType, int giftAmount)
		: base(id, description, startTime, endTime) {
		this.senderName = senderName;
		this.giftType = giftType;
		this.giftAmount = giftAmount;
	}
}
