/*
 * Relays "Kinife" collisions upward as ApplyDamageLeg, which ZoAn counts as a leg hit.
 */
using System;
using UnityEngine;

[Serializable]
public class EmeyLeg : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Kinife")
        {
            SendMessageUpwards("ApplyDamageLeg", true);
        }
    }
}
