using UnityEngine;

/// <summary>
/// DestroyDuplicates
/// </summary>
public class DestroyDuplicates : MonoBehaviour
{
    private DestroyDuplicates other;
    private int awakeFrame;

    private void Awake()
    {
        awakeFrame = Time.frameCount;
    }

    /// <summary>
    /// Runs on every instance after each scene load. The name test also accepts the "(Clone)"
    /// suffix that Instantiate adds, and the self check skips this object. Only a copy that woke no
    /// earlier than this one is destroyed, so the persistent object outlives the scene's new copy
    /// whichever handler runs first. Only the first match is destroyed.
    /// </summary>
    private void OnLevelWasLoaded(int level)
    {
        DestroyDuplicates[] allInstances = FindObjectsOfType(typeof(DestroyDuplicates)) as DestroyDuplicates[];
        for (int i = 0; i < allInstances.Length; i++)
        {
            other = allInstances[i];
            if (gameObject.name == other.name + "(Clone)" || gameObject.name == other.name)
            {
                if (gameObject != other.gameObject && other.awakeFrame >= awakeFrame)
                {
                    DestroyImmediate(other.gameObject);
                    return;
                }
            }
        }
    }
}
