using UnityEngine;

/// <summary>
/// An enemy placed in a platform section ("Enemy-xx-NN" prefabs, NN an EnemyTypes value).
/// </summary>
public class Enemy : MonoBehaviour {
}
