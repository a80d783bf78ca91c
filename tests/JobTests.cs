using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share their statics, so the tests run one at a time, each in a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    const float Frame = 0.02f;
    readonly GameObject knife;

    /// <summary>
    /// Host.Reset leaves the scripts' statics alone, so the ones these tests need fresh are reset
    /// here.
    /// </summary>
    public JobTests()
    {
        Host.Reset();
        ScoreMode.Score = 0;
        ScoreMode.BestScores = 0;
        Level1.level = 1;
        SLevel1.levels = 1;
        // Hits count only from an object tagged "Kinife", spelled as here; a rock with another tag
        // does nothing.
        knife = Level.Make("Knife", "Kinife");
    }

    static string[] Labels()
    {
        return Host.Buttons.Select(b => b.text).ToArray();
    }

    [Fact]
    public void HeadHitKillsAtOnceScoresAndRemovesTheZombie()
    {
        Level.Game(false, 2, 0);
        ZoAn zoAn = Level.Zombie("Z", 5);
        zoAn.Mode2 = true;
        // A first frame runs Awake and Start before any hit arrives.
        Host.Step(Frame);

        Host.Collide(Level.Find("ZHead"), knife);

        Assert.True(zoAn.animation.IsPlaying("IMDead"));
        Assert.Equal(new[] { "ZomHaSound", "HitSound", "HitDead" }, zoAn.audio.Played.Select(c => c.name));
        Assert.Equal(1, fireeee.WinS);
        Assert.Equal(12, ScoreMode.Score);
        // The zombie goes about 3 s after the kill: still there at 2.92 s, gone with its parts by
        // 3.12 s.
        Host.Step(2.9f);
        Assert.NotNull(Level.Find("Z"));
        Host.Step(0.2f);
        Assert.Null(Level.Find("Z"));
        Assert.Null(Level.Find("ZHead"));
    }

    [Fact]
    public void HeadHitsSpareABigZombieAndHitsByAnythingButAKnifeDoNothing()
    {
        Level.Game(false, 2, 0);
        ZoAn big = Level.Zombie("B", 5);
        big.ModeBig = true;
        ZoAn zoAn = Level.Zombie("Z", 0);
        GameObject rock = Level.Make("Rock");
        Host.Step(Frame);

        Host.Collide(Level.Find("BHead"), knife);
        foreach (string part in new[] { "ZHead", "ZChest", "ZLeg" })
        {
            Host.Collide(Level.Find(part), rock);
        }
        // Gives any delayed reaction time to happen before checking that none came.
        Host.Step(0.2f);

        Assert.False(big.ZomDead);
        Assert.False(zoAn.ZomDead);
        Assert.Equal(0, zoAn.ZomDeadInt);
        Assert.Equal(0, fireeee.WinS);
    }

    [Fact]
    public void BodyAndLegHitsCountUpUntilTheZombieDies()
    {
        Level.Game(false, 2, 0);
        ZoAn zoAn = Level.Zombie("Z", 4);
        zoAn.Mode1 = true;
        Host.Step(Frame);

        Host.Collide(Level.Find("ZChest"), knife);
        Assert.Equal(1, zoAn.ZomDeadInt);
        Assert.True(zoAn.HitB);
        Assert.True(zoAn.animation.IsPlaying("Hit"));
        // Hit is still set 0.05 s after the body hit and is clear by 0.11 s.
        Host.Step(0.05f);
        Assert.True(zoAn.Hit);
        Host.Step(0.06f);
        Assert.False(zoAn.Hit);

        Host.Collide(Level.Find("ZLeg"), knife);
        Assert.True(zoAn.HitL);
        // Lets the leg hit's reaction pass before the next hits.
        Host.Step(0.2f);
        // After a leg hit, body and leg hits play no Hit clip and leave Hit clear.
        foreach (string part in new[] { "ZChest", "ZLeg" })
        {
            Host.Collide(Level.Find(part), knife);
            Assert.False(zoAn.Hit);
        }
        // With ZomDeadOk 4, four body and leg hits leave it standing; the fifth kills.
        Assert.False(zoAn.ZomDead);
        Host.Collide(Level.Find("ZChest"), knife);
        Assert.True(zoAn.ZomDead);
        Assert.True(zoAn.animation.IsPlaying("IMDead"));
        Assert.Equal(1, fireeee.WinS);
        Assert.Equal(10, ScoreMode.Score);
    }

    [Fact]
    public void ModePicksTheRunClipAndHitsAndTheLostGameChangeIt()
    {
        Level.Game(false, 2, 0);
        ZoAn zoAn = Level.Zombie("Z", 5);
        zoAn.Mode4 = true;
        Host.Step(Frame);
        Assert.True(zoAn.animation.IsPlaying("Run04"));
        Assert.Equal(20, zoAn.ScoreZom);

        Host.Collide(Level.Find("ZChest"), knife);
        // 0.2 s lets the hit pass, then one frame lets Update choose the run clip: "Body" after a
        // body hit, "Down2" after a leg hit.
        Host.Step(0.2f);
        Host.Step(Frame);
        Assert.True(zoAn.animation.IsPlaying("Body"));
        Host.Collide(Level.Find("ZLeg"), knife);
        Host.Step(0.2f);
        Host.Step(Frame);
        Assert.True(zoAn.animation.IsPlaying("Down2"));

        HealthBar.health = 0;
        // Two frames let the lost game pass from health through the scripts' statics to the
        // zombie.
        Host.Step(Frame);
        Host.Step(Frame);
        Assert.True(zoAn.animation.IsPlaying("DeadDance2"));
    }

    [Fact]
    public void AttackingZombiePlaysKillAndStopsRunningUnlessDead()
    {
        Level.Game(false, 2, 0);
        ZoAn zoAn = Level.Zombie("Z", 5);
        zoAn.Mode1 = true;
        ZoAn dead = Level.Zombie("D", 5);
        GameObject attack = Level.Make("Attack", "Attack");
        Host.Step(Frame);
        // D is killed first, to show that a dead zombie ignores the attack.
        Host.Collide(Level.Find("DHead"), knife);

        Host.Trigger(zoAn.gameObject, "OnTriggerStay", attack);
        Host.Trigger(dead.gameObject, "OnTriggerStay", attack);
        Host.Step(Frame);
        Host.Step(Frame);

        Assert.True(zoAn.KillIn && zoAn.Kill);
        Assert.True(zoAn.animation.IsPlaying("Kill"));
        Assert.False(dead.KillIn || dead.Kill);
        Assert.True(dead.animation.IsPlaying("IMDead"));
    }

    [Fact]
    public void ZombieHandHurtsThePlayerOnEnteringAndLetsGoOnLeaving()
    {
        Level.Game(false, 2, 0);
        ZomHit zomHit = Level.Hand(30);
        GameObject player = Level.Make("Player", "THit");
        Host.Step(Frame);

        Host.Trigger(zomHit.gameObject, "OnTriggerEnter", player);
        Assert.Equal(70, HealthBar.health);
        Assert.Equal("HitSound", zomHit.audio.Played.Single().name);
        Assert.True(ZomHit.O && ZomHit.HitBlood && zomHit.CanHit);

        Host.Trigger(zomHit.gameObject, "OnTriggerExit", player);
        Assert.False(ZomHit.HitBlood || zomHit.CanHit);
    }

    [Fact]
    public void PlayerDiesAtNoHealthSpawnsBloodOnceAndLoses()
    {
        Level.Game(false, 2, 0);
        Level.Overlay();
        ZomHit zomHit = Level.Hand(100);
        Host.Step(Frame);

        // 100 points take all the health at once.
        Host.Trigger(zomHit.gameObject, "OnTriggerEnter", Level.Make("Player", "THit"));
        for (int i = 0; i < 5; i++)
        {
            Host.Step(Frame);
        }

        Assert.True(HealthBar.ManDead);
        // The prefab plus one copy: five frames after death spawn Blood only once.
        Assert.Equal(2, Host.Objects.Count(o => o.name == "Blood"));
        Assert.True(fireeee.Lose);
        Assert.True(fireeee.OverOk);
    }

    [Fact]
    public void WizardJoinsTheNearestAWizTakesTwoHitsAndSways()
    {
        Level.Game(false, 2, 0);
        // Farther decoys, so joining and spawning must pick the nearest.
        Level.Make("FarWizard", "AWiz").transform.position = new Vector3(20, 0, 0);
        Level.Make("FarHead", "WizHead").transform.position = new Vector3(0, 9, 0);
        WizTag wizTag = Level.Wizard(0);
        Host.Step(1);
        Assert.Same(Level.Find("Wizard").transform, wizTag.transform.parent);
        // Time starts at 0 after Reset, so this is x at 1 s.
        Assert.Equal(-2, Level.Find("Wizard").transform.position.x);

        Host.Collide(wizTag.gameObject, knife);
        Host.Step(Frame);
        Assert.NotNull(Level.Find("WizTag"));
        Host.Collide(wizTag.gameObject, knife);
        // Brings the clock to 8 s, when x is 1; by then the second hit has removed WizTag.
        Host.Step(7 - Frame);

        Assert.Null(Level.Find("WizTag"));
        Assert.Equal(1, fireeee.WinS);
        // The prefab and one projectile, at the nearest "WizHead".
        Assert.Equal(2, Host.Objects.Count(o => o.name == "projectile3"));
        GameObject projectile = Host.Objects.Last(o => o.name == "projectile3");
        Assert.Equal(2, projectile.transform.position.y);
        Assert.Equal(1, Level.Find("Wizard").transform.position.x, 3);
    }

    [Fact]
    public void ScoreModeShowsTheScoreAndSavesItAtGameOver()
    {
        Level.Game(true, 1, 0);
        ZoAn zoAn = Level.Zombie("Z", 5);
        zoAn.Mode1 = true;
        Host.Step(Frame);
        Assert.True(ScoreMode.ScoreMode1);
        Assert.Contains("Score0", Labels());

        Host.Collide(Level.Find("ZHead"), knife);
        // Two frames, as the kill count and the game-over flag are updated in separate scripts.
        Host.Step(Frame);
        Host.Step(Frame);

        Assert.Contains("Score10", Labels());
        Assert.True(fireeee.OverOk);
        Assert.Equal(10, PlayerPrefs.GetInt("BestScores"));
    }

    [Fact]
    public void LevelLabelShowsTheLevelOfTheModeScaledToTheScreen()
    {
        // Twice the 480x800 that the scene starts with.
        Screen.width = 960;
        Screen.height = 1600;
        Level.Game(false, 2, 0);
        Level1.level = 4;
        SLevel1.levels = 7;
        Host.Step(Frame);
        (string text, Rect rect) label = Host.Buttons.Single(b => b.text.StartsWith("Level"));
        Assert.Equal("Level4", label.text);
        Assert.Equal(0.5f, label.rect.x);
        Assert.Equal(1, label.rect.width);

        // Set directly: in score mode the label shows SLevel1.levels instead of Level1.level.
        ScoreMode.ScoreMode1 = true;
        Host.Step(Frame);
        Assert.Contains("Level7", Labels());
        Assert.DoesNotContain("Level4", Labels());
    }

    [Fact]
    public void TargetLabelCountsDownToGameOverBelowScoreLevel20()
    {
        Level.Game(false, 1, 1);
        Level.Zombie("A", 5);
        Level.Zombie("B", 5);
        Host.Step(Frame);
        // The target is the sum of both spawners' counts, 1 + 1.
        Assert.Equal(2, ZomTarget.GameTarget);
        Assert.Contains("2", Labels());

        Host.Collide(Level.Find("AHead"), knife);
        Host.Step(Frame);
        Assert.Contains("1", Labels());
        Assert.False(fireeee.OverOk);
        Host.Collide(Level.Find("BHead"), knife);
        Host.Step(Frame);
        Assert.Contains("0", Labels());
        Assert.True(fireeee.OverOk);

        // From level 20 on, the target label is no longer drawn.
        SLevel1.levels = 20;
        Host.Step(Frame);
        Assert.DoesNotContain("0", Labels());
    }

    [Fact]
    public void WallEnteringIsLoggedAndNothingElseIs()
    {
        GameObject probe = Level.Make("Probe");
        probe.AddComponent<TESTadasd>();
        Host.Step(Frame);

        // A trigger from anything not tagged "Wall" logs nothing.
        Host.Trigger(probe, "OnTriggerEnter", knife);
        Assert.Empty(Host.Log);
        Host.Trigger(probe, "OnTriggerEnter", Level.Make("Wall", "Wall"));
        Assert.Equal("AdasdDASDAD", Host.Log.Single());
    }
}
