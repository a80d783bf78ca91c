/*
 * Damages the player when a "THit"-tagged collider enters this trigger while HealthBar.ManDead is
 * false. It plays HitSound, subtracts ZomHitPonit from HealthBar.health and sets the shared
 * HitBlood flag, which leaving the trigger clears.
 */
using System;
using UnityEngine;

[Serializable]
public class ZomHit : MonoBehaviour
{
    public int ZomHitPonit = 0;
    public bool CanHit = false;
    public AudioClip HitSound;
    [NonSerialized]
    public static bool HitBlood = false;
    [NonSerialized]
    public static bool O = false;
    public bool hit = false;

    void Start()
    {
        // HitBlood is static, so Start clears any value left over from an earlier zombie or scene.
        HitBlood = false;
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "THit" && HealthBar.ManDead == false)
        {
            O = true;
            HitBlood = true;
            CanHit = true;
            print("adasdasdasdasdasd");
            audio.PlayOneShot(HitSound);
            // Damage is taken once per entry, not on every frame spent inside; for example, health
            // 30 with ZomHitPonit 10 leaves 20.
            HealthBar.health = HealthBar.health - ZomHitPonit;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "THit" && HealthBar.ManDead == false)
        {
            HitBlood = false;
            CanHit = false;
            O = true;
        }
    }
}
