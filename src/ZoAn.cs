/*
 * Runs one zombie's animation, damage and scoring. Every frame, Update cross-fades to the run clip
 * of each set ModeN flag, or to "Body" or "Down2" once a body or leg hit has latched HitB or HitL,
 * and records that mode's ScoreZom. Update stops choosing clips once the zombie is dead, mid-hit
 * or attacking, or once fireeee.Lose is set. ApplyDamage kills in one hit; ApplyDamageLeg and
 * ApplyDamageBody share a hit count that is checked against ZomDeadOk; ApplyDamageAttack switches
 * to "Kill". Each kill plays "IMDead", destroys the parent after 3 seconds, sends ApplyStop
 * upward, and adds to fireeee.WinS and ScoreMode.Score.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ZoAn : MonoBehaviour
{
    /// <summary>
    /// HitSound plays together with HitDead on a one-hit kill. A counted kill plays HitDead alone,
    /// and HitBody sounds on counted hits below the threshold.
    /// </summary>
    public AudioClip HitSound;
    public AudioClip HitBody;
    public AudioClip HitDead;

    /// <summary>
    /// Clip timing pairs: D* times "DeadDance2" on a loss, HeadDead* the one-hit kill, Dead* the
    /// counted kill, Hit* the "Hit" clip, Kill* the attack, Body* and Down* the latched hit clips,
    /// and Walk* every mode's run clip.
    /// </summary>
    public float DAnimSpeed = 1.0f;
    public float DBlendTime = 0.05f;
    public float SdAnimSpeed = 1.0f;
    public float IdleAnimSpeed = 1.0f;
    public float IdleBlendTime = 0.05f;
    public float WalkAnimSpeed = 1.0f;
    public float WalkBlendTime = 0.05f;
    public float BodyAnimSpeed = 1.0f;
    public float BodyBlendTime = 0.05f;
    public float DownAnimSpeed = 1.0f;
    public float DownBlendTime = 0.05f;
    public float Walk02AnimSpeed = 1.0f;
    public float Walk02BlendTime = 0.05f;
    public float DeadAnimSpeed = 1.0f;
    public float DeadBlendTime = 0.05f;
    public float HeadDeadAnimSpeed = 1.0f;
    public float HeadDeadBlendTime = 0.05f;
    public float HitAnimSpeed = 1.0f;
    public float HitBlendTime = 0.05f;
    public float FeAnimSpeed = 1.0f;
    public float FeBlendTime = 0.05f;
    public float BigAnimSpeed = 1.0f;
    public float BigBlendTime = 0.05f;
    public float Idle1BlendTime = 1.0f;
    public float Idle1AnimSpeed = 0.05f;
    public float KillBlendTime = 0.05f;
    public float KillAnimSpeed = 1;
    [NonSerialized]
    public static bool BodyStop2 = false;
    [NonSerialized]
    public static bool WinO = false;
    [NonSerialized]
    public static bool GoalFail = false;
    [NonSerialized]
    public static bool HeadStop2 = false;
    [NonSerialized]
    public static bool HandStop2 = false;
    [NonSerialized]
    public static bool LegStop2 = false;
    public AudioClip HandSound;
    public AudioClip LegSound;
    public AudioClip BodySound;
    [NonSerialized]
    public static int LeftAn = 0;
    public int speed = 0;
    public GameObject Man;
    /// <summary>
    /// Counts leg and body hits together; the zombie dies once this count exceeds ZomDeadOk.
    /// </summary>
    public int ZomDeadInt = 0;
    public bool ZomDeadIntOk = false;
    /// <summary>
    /// Once true, it blocks further damage, run clips and a second kill, so WinS and Score grow
    /// only once per zombie.
    /// </summary>
    public bool ZomDead = false;
    /// <summary>
    /// True from the start of a hit until its 0.1 s "Hit" clip wait ends. Update skips its run
    /// clips meanwhile, so the Hit cross-fade is not replaced.
    /// </summary>
    public bool Hit = false;
    [NonSerialized]
    public static bool LoseOk = false;
    /// <summary>
    /// More than one mode may be set, and each block runs in order. ScoreZom therefore ends with
    /// the value of the highest-numbered set mode, and that block's CrossFade is issued last.
    /// </summary>
    public bool Mode1 = false;
    public bool Mode2 = false;
    public bool Mode3 = false;
    public bool Mode4 = false;
    public bool Mode5 = false;
    public bool Mode6 = false;
    public bool Mode7 = false;
    public bool Mode8 = false;
    public bool Mode9 = false;
    public bool Mode10 = false;
    public bool Kill = false;
    public bool KillIn = false;
    /// <summary>
    /// Blocks only ApplyDamage, the one-hit kill; leg and body hits still count toward death.
    /// </summary>
    public bool ModeBig = false;
    public int ZomDeadOk = 0;
    public AudioClip ZomHaSound;
    /// <summary>
    /// Latches so that "DeadDance2" is cross-faded once when the player loses, instead of being
    /// restarted every frame.
    /// </summary>
    public bool DeadDOk = false;
    /// <summary>
    /// Points added on a kill. It stays 0 until Update runs with a mode set, so a zombie killed
    /// before that adds nothing.
    /// </summary>
    public int ScoreZom = 0;
    /// <summary>
    /// Set by the first body or leg hit that passes the gate and never cleared in this class, so
    /// the run clip stays replaced for the rest of the zombie's life.
    /// </summary>
    public bool HitB = false;
    public bool HitL = false;

    void Start()
    {
        // These statics are shared by every ZoAn, so each new zombie's Start clears the four
        // ...Stop2 flags and LoseOk for all of them.
        HeadStop2 = false;
        BodyStop2 = false;
        LegStop2 = false;
        HandStop2 = false;
        LoseOk = false;
        ZomDead = false;
        // Set all animations to loop
        animation.wrapMode = WrapMode.Loop;

        // except our action which should clamp and keepInFadeOut
        animation["IMDead"].wrapMode = WrapMode.ClampForever;
        // PlayOneShot layers the clip without stopping other clips on this AudioSource.
        audio.PlayOneShot(ZomHaSound);
    }

    void Update()
    {
        // This guard freezes the clip choice: while the zombie is dead, in a hit, attacking, or
        // after a loss, no mode block runs and the last cross-fade stays in effect.
        if (Mode1 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            // HitB and HitL are tested separately; when both are set, "Down2" is requested after
            // "Body" in the same frame.
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("IMRun01", WalkBlendTime);
                animation["IMRun01"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            // Mode values rise 10, 12, 15, 20, 25, 30, 40, 50, 60, 70 from Mode1 to Mode10.
            ScoreZom = 10;
        }
        if (Mode2 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run02", WalkBlendTime);
                animation["Run02"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 12;
        }
        if (Mode3 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run33", WalkBlendTime);
                animation["Run33"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 15;
        }
        if (Mode4 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run04", WalkBlendTime);
                animation["Run04"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 20;

        }
        if (Mode5 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Down", WalkBlendTime);
                animation["Down"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 25;
        }
        if (Mode6 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run06", WalkBlendTime);
                animation["Run06"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 30;
        }
        if (Mode7 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run07", WalkBlendTime);
                animation["Run07"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 40;
        }
        if (Mode8 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run08", WalkBlendTime);
                animation["Run08"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 50;
        }
        if (Mode9 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            if (HitB == false && HitL == false)
            {
                animation.CrossFade("Run09", WalkBlendTime);
                animation["Run09"].speed = WalkAnimSpeed;
            }
            if (HitB)
            {
                animation.CrossFade("Body", BodyBlendTime);
                animation["Body"].speed = BodyAnimSpeed;
            }
            if (HitL)
            {
                animation.CrossFade("Down2", DownBlendTime);
                animation["Down2"].speed = DownAnimSpeed;
            }
            ScoreZom = 60;
        }
        // Mode10 has a single clip, so HitB and HitL do not change its animation.
        if (Mode10 && !ZomDead && !Hit && !KillIn && !fireeee.Lose)
        {
            animation.CrossFade("Zom099", WalkBlendTime);
            animation["Zom099"].speed = WalkAnimSpeed;
            ScoreZom = 70;
        }
        // Not gated on ZomDead, so a zombie that is dying but not yet destroyed also switches to
        // "DeadDance2".
        if (fireeee.Lose && DeadDOk == false)
        {
            animation.CrossFade("DeadDance2", DBlendTime);
            animation["DeadDance2"].speed = DAnimSpeed;
            DeadDOk = true;
        }
    }

    public void ApplyDamage(bool damage)
    {
        print(damage);
        // Kills at once whatever ZomDeadInt is, unless ModeBig is set or the player has lost.
        if (damage && !ZomDead && !ModeBig && !fireeee.Lose)
        {
            ZomDead = true;
            animation.CrossFade("IMDead", HeadDeadBlendTime);
            animation["IMDead"].speed = HeadDeadAnimSpeed;
            // Destroys the parent, which takes this object with it, after 3 seconds, so that
            // "IMDead" (set to ClampForever in Start) can finish and hold its last pose. A parent
            // must exist here.
            Destroy(transform.parent.gameObject, 3);
            // Reaches this object and its ancestors.
            SendMessageUpwards("ApplyStop", true);
            audio.PlayOneShot(HitSound);
            audio.PlayOneShot(HitDead);
            fireeee.WinS++;
            // For example, a Mode4 zombie adds 20 to ScoreMode.Score and 1 to fireeee.WinS.
            ScoreMode.Score = ScoreMode.Score + ScoreZom;
        }
    }

    /// <summary>
    /// OnTriggerStay sends this on every physics step while an "Attack" collider stays inside, so
    /// the "Kill" cross-fade is issued again for as long as the overlap lasts.
    /// </summary>
    public void ApplyDamageAttack(bool attack)
    {
        // An attacking zombie stops running (KillIn) and plays no Hit clip on a body or leg hit
        // (Kill).
        if (attack && !ZomDead && !fireeee.Lose)
        {
            // Unlike ApplyDamage, this ignores ModeBig.
            KillIn = true;
            Kill = true;
            animation.CrossFade("Kill", KillBlendTime);
            animation["Kill"].speed = KillAnimSpeed;
        }
    }

    /// <summary>
    /// The 0.1 s wait keeps Hit true while the "Hit" clip starts, so Update's guard does not
    /// cross-fade back to a run clip; the kill check below runs after that wait.
    /// </summary>
    public IEnumerator ApplyDamageLeg(bool damageLeg)
    {
        print(damageLeg);
        if (damageLeg && !ZomDead && !fireeee.Lose)
        {
            Hit = true;
            ZomDeadInt++;
            // Leg hits sound HitBody only while the count is below ZomDeadOk: with ZomDeadOk 2,
            // the first leg hit sounds and the second does not.
            if (ZomDeadInt < ZomDeadOk)
            {
                audio.PlayOneShot(HitBody);
            }
            // When HitL is already set, no Hit clip plays and Hit is cleared at once.
            if (Hit && Kill == false && HitL == false)
            {
                HitL = true;
                animation.CrossFade("Hit", HitBlendTime);
                animation["Hit"].speed = HitAnimSpeed;
                yield return new WaitForSeconds(0.1f);
            }
            Hit = false;
            damageLeg = false;
        }
        // The test is strictly greater, so with ZomDeadOk 2 the third hit, leg or body, kills, and
        // with ZomDeadOk 0 the first hit does. Any Hit clip has already shown for 0.1 s by this
        // point.
        if (ZomDeadInt > ZomDeadOk && !ZomDead && !fireeee.Lose)
        {
            ZomDead = true;
            animation.CrossFade("IMDead", DeadBlendTime);
            animation["IMDead"].speed = DeadAnimSpeed;
            Destroy(transform.parent.gameObject, 3);
            fireeee.WinS++;
            ScoreMode.Score = ScoreMode.Score + ScoreZom;
            SendMessageUpwards("ApplyStop", true);
            audio.PlayOneShot(HitDead);

        }
    }

    public IEnumerator ApplyDamageBody(bool damageBody)
    {
        print(damageBody);
        if (damageBody && !ZomDead && !fireeee.Lose)
        {
            Hit = true;
            ZomDeadInt++;
            // Body hits sound up to and including ZomDeadOk: with ZomDeadOk 2, the first two body
            // hits sound.
            if (ZomDeadInt < (ZomDeadOk + 1))
            {
                audio.PlayOneShot(HitBody);
            }
            // The HitL check, not HitB, gates the Hit clip, so a body hit after a leg hit plays none.
            if (Hit && Kill == false && HitL == false)
            {
                // HitB is not part of the gate, so each body hit replays "Hit" until a leg hit
                // sets HitL or an attack sets Kill.
                HitB = true;
                animation.CrossFade("Hit", HitBlendTime);
                animation["Hit"].speed = HitAnimSpeed;
                yield return new WaitForSeconds(0.1f);
            }
            Hit = false;
            damageBody = false;
        }
        // Uses the same threshold and kill steps as the leg path, with ZomDeadInt counting both
        // kinds of hit.
        if (ZomDeadInt > ZomDeadOk && !ZomDead && !fireeee.Lose)
        {
            ZomDead = true;
            animation.CrossFade("IMDead", DeadBlendTime);
            animation["IMDead"].speed = DeadAnimSpeed;
            Destroy(transform.parent.gameObject, 3);
            fireeee.WinS++;
            ScoreMode.Score = ScoreMode.Score + ScoreZom;
            SendMessageUpwards("ApplyStop", true);
            audio.PlayOneShot(HitDead);
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Fires on every physics step while the overlap lasts; SendMessageUpwards reaches
        // ApplyDamageAttack on this object or on any ancestor.
        if (other.gameObject.tag == "Attack" && !fireeee.Lose)
        {
            SendMessageUpwards("ApplyDamageAttack", true);
        }
    }
}
