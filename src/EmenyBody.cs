/*
 * Same relay as Emeny, but it sends ApplyDamageBody, which ZoAn counts as a body hit.
 */
using System;
using UnityEngine;

[Serializable]
public class EmenyBody : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Kinife")
        {
            SendMessageUpwards("ApplyDamageBody", true);
        }
    }
}
