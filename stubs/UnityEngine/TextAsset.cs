// Stand-in for UnityEngine.TextAsset: a text file loaded through Resources
namespace UnityEngine
{
	/// <summary>Text content of a resource file.</summary>
	public class TextAsset : Object
	{
		readonly string content;

		public TextAsset(string text) { content = text; }

		public string text { get { return content; } }
	}
}
