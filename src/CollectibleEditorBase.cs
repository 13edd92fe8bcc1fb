using UnityEngine;

/// <summary>
/// A collectible placed in a platform section in the editor ("Gear-NN" prefabs, NN a CollectibleType value).
/// </summary>
public class CollectibleEditorBase : MonoBehaviour {
}
