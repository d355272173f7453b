using System.Collections.Generic;
using UnityEngine;

public class SpawnManager : MonoBehaviour
{
    public List<GameObject> SpacePropPrefabs = new List<GameObject>();
    public List<Transform> SpacePropSpawnPoints = new List<Transform>();

    /// <summary>
    /// 우주 소품 생성: each prefab at its spawn point.
    /// </summary>
    public void spaceSpawnProps()
    {
        for (int i = 0; i < SpacePropPrefabs.Count; i++)
        {
            Instantiate(SpacePropPrefabs[i], SpacePropSpawnPoints[i].position, SpacePropSpawnPoints[i].rotation);
        }
    }
}
