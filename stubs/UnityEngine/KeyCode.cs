// Stand-in for UnityEngine.KeyCode: key identifiers with Unity's values
namespace UnityEngine
{
	/// <summary>Keyboard keys and mouse buttons.</summary>
	public enum KeyCode
	{
		Escape = 27, Alpha1 = 49, Alpha2 = 50, A = 97, E = 101, Q = 113, S = 115, Delete = 127,
		Keypad5 = 261, Home = 278, End = 279, PageDown = 281, LeftShift = 304, Mouse0 = 323
	}
}
