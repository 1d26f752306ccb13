/*
 * Spawns effect prefabs two units above a given point with no rotation, reached through a static
 * Instance that the most recently awakened copy sets.
 */
using UnityEngine;

public class ParticleScript : MonoBehaviour {

    public GameObject WaterDropEffect;
    public GameObject FireWorks;

    public static ParticleScript Instance;

    void Awake()
    {
        Instance = this;
    }

   
    public void WaterDropEffectMethod(Vector3 position)
    {
        // Only the local copy is raised, because Vector3 is a struct and the caller's value stays
        // unchanged.
        position.y += 2.0f;
        instantiate(WaterDropEffect, position);
    }

    public void FireWorksMethod(Vector3 position)
    {
        position.y += 2.0f;
        instantiate(FireWorks, position);
    }

    void instantiate(GameObject prefab, Vector3 position)
    {
        Instantiate(prefab, position, Quaternion.identity);
    }
}
