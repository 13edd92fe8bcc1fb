using UnityEngine;

/// <summary>
/// Essentials
/// </summary>
public class Essentials : MonoBehaviour
{
    public GameObject[] objectsToLoad;
    public bool dontDestroyOnLoad = true;


    private void Awake()
    {
        Transform t = transform;
        GameObject go = gameObject;

        // This snapshot is taken once, before anything is spawned below.
        GameObject[] sceneObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];

        for (int i = 0; i < objectsToLoad.Length; i++)
        {
            // Empty slots in the list are skipped.
            if (objectsToLoad[i] == null)
                continue;

            bool found = false;

            // Instantiate appends "(Clone)", so a copy spawned in an earlier scene still counts as
            // present and is not created twice.
            string name = objectsToLoad[i].name;

            string nameClone = name + "(Clone)";

            for (int f = 0; f < sceneObjects.Length; f++)
            {
                if (sceneObjects[f] != null && objectsToLoad[i] != null)
                {
                    string sceneName = sceneObjects[f].name;

                    if (sceneName == name || sceneName == nameClone)
                    {
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                GameObject temp = Instantiate(objectsToLoad[i]);
                DontDestroyOnLoad(temp);
                temp.transform.SetParent(t);
            }
        }


        // Adds the component that removes the same-named copy in later scenes.
        if (GetComponent<DestroyDuplicates>() == null)
            go.AddComponent<DestroyDuplicates>();
        if (dontDestroyOnLoad)
            DontDestroyOnLoad(go);
    }
}
