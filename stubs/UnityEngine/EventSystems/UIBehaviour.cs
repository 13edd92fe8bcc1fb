// Stand-in for UnityEngine.EventSystems.UIBehaviour: base of the UI components
namespace UnityEngine.EventSystems
{
	/// <summary>Base of Graphic, Button, Slider, ScrollRect.</summary>
	public abstract class UIBehaviour : MonoBehaviour { }
}
