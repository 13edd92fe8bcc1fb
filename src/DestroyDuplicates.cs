using UnityEngine;

/// <summary>
/// DestroyDuplicates
/// </summary>
public class DestroyDuplicates : MonoBehaviour
{
    private DestroyDuplicates tempDestroyDuplicates;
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
        DestroyDuplicates[] tempDestroyDuplicatesArray = FindObjectsOfType(typeof(DestroyDuplicates)) as DestroyDuplicates[];
        for (int i = 0; i < tempDestroyDuplicatesArray.Length; i++)
        {
            tempDestroyDuplicates = tempDestroyDuplicatesArray[i];
            if (gameObject.name == tempDestroyDuplicates.name + "(Clone)" || gameObject.name == tempDestroyDuplicates.name)
            {
                if (gameObject != tempDestroyDuplicates.gameObject && tempDestroyDuplicates.awakeFrame >= awakeFrame)
                {
                    DestroyImmediate(tempDestroyDuplicates.gameObject);
                    return;
                }
            }
        }
    }
}
