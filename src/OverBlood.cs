using System;
using UnityEngine;

[Serializable]
public class OverBlood : MonoBehaviour
{
    public bool Bloodo = false;
    public GameObject Blood;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The Bloodo latch makes the blood prefab spawn only once per death, although ManDead
        // stays true for every frame after it.
        if (HealthBar.ManDead && !Bloodo)
        {
            Bloodo = true;
            Instantiate(Blood, transform.position, transform.rotation);
        }
    }
}
