using UnityEngine;

/// <summary>
/// A tiled run of collectibles placed in a platform section in the editor (CollectibleType.gear_tiled).
/// </summary>
public class CollectibleTiledEditorBase : MonoBehaviour {
}
