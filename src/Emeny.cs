/*
 * Relays a collision with an object tagged "Kinife" as ApplyDamage(true) to this object and its
 * ancestors, and ZoAn treats that message as an immediate kill.
 */
using System;
using UnityEngine;

[Serializable]
public class Emeny : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject F;
    public GameObject ZomDead;
    public float IdleAnimSpeed = 1.0f;
    public float IdleBlendTime = 0.05f;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Kinife")
        {
            SendMessageUpwards("ApplyDamage", true);
        }
    }
}
