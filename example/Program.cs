// Plays one small level through the game's scripts, doing the engine's part on the stand-in
// (stubs/UnityEngine), and prints after each step what the scripts did, as read from the objects.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
    static ZoAn[] zombies;
    static List<GameObject> seen;

    static void Main()
    {
        // Spawner counts 3 and 1 make a target of 4, so killing these three zombies does not end
        // the game.
        Level.Game(true, 3, 1);
        ZoAn a = Level.Zombie("A", 1);
        ZoAn b = Level.Zombie("B", 2);
        ZoAn c = Level.Zombie("C", 1);
        // One mode per zombie. The assignment is chained, so all three flags become true.
        a.Mode1 = b.Mode5 = c.Mode3 = true;
        zombies = new[] { a, b, c };
        WizTag wizTag = Level.Wizard(0);
        GameObject hand = Level.Hand(60).gameObject;
        GameObject player = Level.Make("Player", "THit");
        Level.Overlay();
        GameObject probe = Level.Make("Probe");
        probe.AddComponent<TESTadasd>();
        GameObject knife = Level.Make("Knife", "Kinife");
        GameObject rock = Level.Make("Rock");
        GameObject attack = Level.Make("Attack", "Attack");
        GameObject wall = Level.Make("Wall", "Wall");
        // Baseline, so the first step lists only what it spawned or destroyed.
        seen = Host.Objects.ToList();

        Play("first frame: every script starts", () => { });
        Play("a rock, not a knife, hits A's head: nothing happens", () => Host.Collide(Level.Find("AHead"), rock));
        Play("a knife hits A's head", () => Host.Collide(Level.Find("AHead"), knife));
        Play("a knife hits B's body", () => Host.Collide(Level.Find("BChest"), knife));
        // Play adds its own 0.02 s frame, making the 0.2 s in the label.
        Play("0.2 s on", () => Host.Step(0.18f));
        Play("a knife hits B's leg", () => Host.Collide(Level.Find("BLeg"), knife));
        Play("0.2 s on", () => Host.Step(0.18f));
        Play("a knife hits B's body again", () => Host.Collide(Level.Find("BChest"), knife));
        Play("C stays in the player's \"Attack\" trigger", () => Host.Trigger(c.gameObject, "OnTriggerStay", attack));
        Play("a knife hits the wizard", () => Host.Collide(wizTag.gameObject, knife));
        Play("a knife hits the wizard again", () => Host.Collide(wizTag.gameObject, knife));
        Play("a \"Wall\" enters the probe", () => Host.Trigger(probe, "OnTriggerEnter", wall));
        Play("C's hand enters the player's \"THit\"", () => Host.Trigger(hand, "OnTriggerEnter", player));
        Play("the hand leaves", () => Host.Trigger(hand, "OnTriggerExit", player));
        Play("the hand enters again", () => Host.Trigger(hand, "OnTriggerEnter", player));
        Play("3 s on", () => { }, 3);
        Play("a frame on", () => { });
    }

    static void Play(string action, Action deliver, float seconds = 0.02f)
    {
        // Only lines printed during this step are shown.
        int logged = Host.Log.Count;
        // The event lands first, so the frame after it runs the reaction, coroutines and due
        // Destroys before anything is printed.
        deliver();
        Host.Step(seconds);
        Console.WriteLine($"== {action} (t = {Time.time:0.00} s)");
        foreach (ZoAn z in zombies)
        {
            // ZoAn lives on the child; the parent carries the zombie's name.
            Console.WriteLine($"   {z.transform.parent.name}: clip {z.animation.Playing}, ZomDeadInt {z.ZomDeadInt}, "
                + $"Hit {z.Hit}, Kill {z.Kill}, sounds [{string.Join(" ", z.audio.Played.Select(s => s.name))}]");
        }
        Console.WriteLine($"   score {ScoreMode.Score}, kills {fireeee.WinS}, labels [{string.Join(" | ", Host.Buttons.Select(b => b.text))}], "
            + $"health {HealthBar.health}, ManDead {HealthBar.ManDead}, HitBlood {ZomHit.HitBlood}, "
            + $"Lose {fireeee.Lose}, OverOk {fireeee.OverOk}, best saved {PlayerPrefs.GetInt("BestScores")}");
        GameObject wizard = Level.Find("Wizard");
        Console.WriteLine($"   wizard x {wizard.transform.position.x:0.00}; spawned [{string.Join(" ", Host.Objects.Except(seen).Select(o => o.name))}], "
            + $"destroyed [{string.Join(" ", seen.Except(Host.Objects).Select(o => o.name))}]; printed [{string.Join(" ", Host.Log.Skip(logged))}]");
        // The next step compares against the scene as it is now.
        seen = Host.Objects.ToList();
    }
}
