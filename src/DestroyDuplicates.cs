using UnityEngine;

/// <summary>
/// DestroyDuplicates
/// </summary>
public class DestroyDuplicates : MonoBehaviour
{
    private DestroyDuplicates tempDestroyDuplicates;


    /// <summary>
    /// Runs on every instance after each scene load. The name test also accepts the "(Clone)"
    /// suffix that Instantiate adds, and the self check skips this object. Only the first match is
    /// destroyed.
    /// </summary>
    private void OnLevelWasLoaded(int level)
    {
        DestroyDuplicates[] tempDestroyDuplicatesArray = FindObjectsOfType(typeof(DestroyDuplicates)) as DestroyDuplicates[];
        for (int i = 0; i < tempDestroyDuplicatesArray.Length; i++)
        {
            tempDestroyDuplicates = tempDestroyDuplicatesArray[i];
            if (gameObject.name == tempDestroyDuplicates.name + "(Clone)" || gameObject.name == tempDestroyDuplicates.name)
            {
                if (gameObject != tempDestroyDuplicates.gameObject)
                {
                    DestroyImmediate(tempDestroyDuplicates.gameObject);
                    return;
                }
            }
        }
    }
}
