using UnityEngine;

/// <summary>
/// One ground piece of a platform section, named "PlatformBase-xx-NN" (NN: PlatformNames value).
/// Its colliders mark how far right the section reaches.
/// </summary>
public class PlatformBase : MonoBehaviour {
}
