using System;
using UnityEngine;

[Serializable]
public class HealthBar : MonoBehaviour
{
    public int MaxHealth = 100;
    [NonSerialized]
    public static int health = 100;
    [NonSerialized]
    public static bool ManDead = false;

    void Start()
    {
        health = MaxHealth;
        ManDead = false;
    }

    void Update()
    {
        // The player stays dead once health has run out.
        if (health <= 0)
        {
            ManDead = true;
        }
    }
}
