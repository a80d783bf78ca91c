// The engine's part that a scene would hold: a small level's objects, built from the game's scripts
// on the engine stand-in (stubs/UnityEngine). Clips, sounds and prefabs are blank placeholders.
using System.Linq;
using UnityEngine;

public static class Level
{
    static readonly string[] Clips = { "IMRun01", "Run02", "Run33", "Run04", "Down", "Run06", "Run07", "Run08",
        "Run09", "Zom099", "Body", "Down2", "Hit", "IMDead", "DeadDance2", "Kill" };

    public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.tag = tag;
        made.AddComponent<Collider>();
        made.transform.parent = parent?.transform;
        return made;
    }

    public static GameObject Find(string name)
    {
        return Host.Objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>The object that keeps the game: labels, state, health and the spawners' counts.</summary>
    public static void Game(bool scoreMode, int zoms, int zoms2)
    {
        GameObject game = Make("Game");
        game.AddComponent<ScoreMode>().ScoreModeOk = scoreMode;
        game.AddComponent<LevelGui>();
        game.AddComponent<ZomTarget>();
        game.AddComponent<fireeee>();
        game.AddComponent<HealthBar>();
        game.AddComponent<CreateZomNew>().ZomCount = zoms;
        game.AddComponent<CreateZomNew2>().ZomCount = zoms2;
    }

    /// <summary>A parent, and under it a child with ZoAn, its clips and sounds, and the colliders
    /// name+"Head" (Emeny), name+"Chest" (EmenyBody) and name+"Leg" (EmeyLeg).</summary>
    public static ZoAn Zombie(string name, int zomDeadOk)
    {
        GameObject body = Make(name + "ZoAn", parent: Make(name));
        Animation animation = body.AddComponent<Animation>();
        foreach (string clip in Clips)
        {
            animation.AddClip(clip);
        }
        body.AddComponent<AudioSource>();
        ZoAn zoAn = body.AddComponent<ZoAn>();
        zoAn.ZomDeadOk = zomDeadOk;
        zoAn.ZomHaSound = new AudioClip("ZomHaSound");
        zoAn.HitSound = new AudioClip("HitSound");
        zoAn.HitBody = new AudioClip("HitBody");
        zoAn.HitDead = new AudioClip("HitDead");
        Make(name + "Head", parent: body).AddComponent<Emeny>();
        Make(name + "Chest", parent: body).AddComponent<EmenyBody>();
        Make(name + "Leg", parent: body).AddComponent<EmeyLeg>();
        return zoAn;
    }

    /// <summary>An "AWiz" that WizMove sways between -3 and 3, a WizTag beside it and a
    /// "WizHead" above, where WizTag spawns its projectile3.</summary>
    public static WizTag Wizard(float x)
    {
        GameObject wizard = Make("Wizard", "AWiz");
        wizard.transform.position = new Vector3(x, 0, 0);
        WizMove move = wizard.AddComponent<WizMove>();
        move.L = 6;
        move.N = 3;
        move.Speed = 1;
        Make("WizHead", "WizHead").transform.position = new Vector3(x, 2, 0);
        GameObject tagged = Make("WizTag");
        tagged.transform.position = new Vector3(x, 1, 0);
        WizTag wizTag = tagged.AddComponent<WizTag>();
        wizTag.projectile3 = new GameObject("projectile3");
        return wizTag;
    }

    /// <summary>A zombie's hand that hurts the player on entering the player's "THit".</summary>
    public static ZomHit Hand(int points)
    {
        GameObject hand = Make("Hand");
        hand.AddComponent<AudioSource>();
        ZomHit zomHit = hand.AddComponent<ZomHit>();
        zomHit.ZomHitPonit = points;
        zomHit.HitSound = new AudioClip("HitSound");
        return zomHit;
    }

    /// <summary>The overlay that spawns the "Blood" prefab when the player dies.</summary>
    public static void Overlay()
    {
        Make("Overlay").AddComponent<OverBlood>().Blood = new GameObject("Blood");
    }
}
