/*
 * Prints a fixed debug string whenever a "Wall"-tagged collider enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TESTadasd : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Wall")
        {
            print("AdasdDASDAD");
        }
    }
}
