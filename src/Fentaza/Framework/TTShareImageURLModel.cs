namespace Fentaza.Framework
{
	/// <summary>
	/// A social post of a message with an image given by its address.
	/// </summary>
	public class TTShareImageURLModel
	{
		public TTShareImageURLModel (string message, string imageURL)
		{
			Message = message;
			ImageURL = imageURL;
		}

		public string Message {
			get;
			private set;
		}

		public string ImageURL {
			get;
			private set;
		}
	}
}
