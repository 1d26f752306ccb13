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
        Vector3 temp = position;

        temp.y += 2.0f;

        position = temp;
        instantiate(WaterDropEffect, position);
    }

    public void FireWorksMethod(Vector3 position)
    {
        Vector3 temp = position;

        temp.y += 2.0f;

        position = temp;
        instantiate(FireWorks, position);
    }

    void instantiate(GameObject prefab, Vector3 position)
    {
        GameObject Obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
    }
}
