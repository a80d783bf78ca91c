using System;
using UnityEngine;

[Serializable]
public class SLevel1 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared and outlasts a test; the tests set it back to 1.
    /// </summary>
    [NonSerialized]
    public static int levels = 1;
}
