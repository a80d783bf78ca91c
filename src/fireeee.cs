using System;
using UnityEngine;

[Serializable]
public class fireeee : MonoBehaviour
{
    [NonSerialized]
    public static int WinS = 0;
    [NonSerialized]
    public static int Leave = 0;
    [NonSerialized]
    public static bool Lose = false;
    [NonSerialized]
    public static bool OverOk = false;

    void Start()
    {
        WinS = 0;
        Lose = false;
        OverOk = false;
    }

    void Update()
    {
        // Leave is the count still to kill; the game is over once it is lost or nothing is left.
        Leave = ZomTarget.GameTarget - WinS;
        Lose = HealthBar.ManDead;
        OverOk = Lose || Leave <= 0;
    }
}
