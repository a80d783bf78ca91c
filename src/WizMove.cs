/*
 * Swings the object's x between -N and L - N at Speed units per second and leaves y and z as they
 * are; L 10 with N 5 gives -5 to 5.
 */
using System;
using UnityEngine;

[Serializable]
public class WizMove : MonoBehaviour
{
    public int L = 0;
    public int N = 0;
    public int Speed = 0;

    void Update()
    {
        float posX = Mathf.PingPong(Time.time * Speed, L) - N;
        Vector3 pos = transform.position;
        pos.x = posX;
        transform.position = pos;
    }
}
