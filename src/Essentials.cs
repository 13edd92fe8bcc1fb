/*
 * Spawns each listed prefab once at startup unless an active object already carries the prefab's
 * name or its "(Clone)" name, parents the spawned copies under this holder, and adds a
 * DestroyDuplicates component so that when a later scene load brings another holder of the same
 * name, one of the two is destroyed.
 */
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

        // FindObjectsOfType returns only active objects, so an inactive existing copy does not
        // count as found.
        GameObject[] sceneObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];

        for (int i = 0; i < objectsToLoad.Length; i++)
        {
            if (objectsToLoad[i] == null)
                continue;

            bool found = false;

            string prefabName = objectsToLoad[i].name;

            string cloneName = prefabName + "(Clone)";

            for (int f = 0; f < sceneObjects.Length; f++)
            {
                if (sceneObjects[f] != null && objectsToLoad[i] != null)
                {
                    string objectName = sceneObjects[f].name;

                    if (objectName == prefabName || objectName == cloneName)
                    {
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                GameObject spawned = Instantiate(objectsToLoad[i]);
                DontDestroyOnLoad(spawned);
                spawned.transform.SetParent(t);
            }
        }


        // The component is added only if missing, so a holder already carrying one is not given a
        // second.
        if (GetComponent<DestroyDuplicates>() == null)
            go.AddComponent<DestroyDuplicates>();
        if (dontDestroyOnLoad)
            DontDestroyOnLoad(go);
    }
}
