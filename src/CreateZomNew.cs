using System;
using UnityEngine;

[Serializable]
public class CreateZomNew : MonoBehaviour
{
    public int ZomCount = 0;
    [NonSerialized]
    public static int AllZom = 0;

    void Awake()
    {
        // Set in Awake so that ZomTarget.Start can add up the counts of every spawner.
        AllZom = ZomCount;
    }
}
