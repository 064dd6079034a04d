/*
 * Each level is played through the same scene layout. A test loads a level with the character and
 * equipment keys it names, taps the on-screen controls by object name, advances game time, and
 * checks the scripts' static counters, tags and object positions. Enemies are cloned straight from
 * the spawner's prefab list at its first point, so the indices follow the order Scenes gives them.
 * The counters are static and asserted as exact numbers, so each test depends on them holding
 * their starting values after Load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// The spawner is looked up by name on every use, so it is always the one in the level loaded
    /// last.
    /// </summary>
    static EnemySpawn Spawner => GameObject.Find("EnemySpawn").GetComponent<EnemySpawn>();

    /// <summary>One of the spawner's enemies, placed at its first spawn point.</summary>
    static GameObject Enemy(int index)
    {
        // spawning[0] is EnemyPoint#1, 16 units down the line and turned to face the player.
        var point = Spawner.spawning[0];
        // Instantiate returns Object, hence the cast back to GameObject.
        return (GameObject)Object.Instantiate(Spawner.enemies[index], point.position, point.rotation);
    }

    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    [Theory]
    [InlineData("Man", "Man(Clone)", "ColtBlackEquipped", 12)]
    [InlineData("Female", "Female(Clone)", "DesertEagleGoldEquipped", 14)]
    [InlineData("Blockyman", "BlockMans(Clone)", "ColtGoldEquipped", 12)]
    public void TheChosenCharacterIsSpawnedWithTheGunsFullMagazine(string character, string player, string gun, int rounds)
    {
        // After the level come the saved keys: the character, the equipped gun and the equipped
        // knife.
        Load("Tunnel", character, gun, "ThrowKnifeEquipped");
        Assert.Equal(Position("LoadInPlayer"), Position(player));
        Assert.Equal("Player", GameObject.Find(player).tag);
        // The full magazine depends on the gun: 12 for either Colt and 14 for the gold Desert
        // Eagle.
        Assert.Equal(rounds, AmmoAmount.ammono);
        Assert.Equal(rounds.ToString(), GameObject.Find("AmmoAmount").GetComponent<GUIText>().text);
    }

    [Theory]
    [InlineData("ColtBlackEquipped", 8)]
    [InlineData("ColtGoldEquipped", 5)]
    [InlineData("DesertEagleBlackEquipped", 4)]
    [InlineData("DesertEagleGoldEquipped", 3)]
    public void AStandingEnemyDiesFromTheBulletsThatItsHpTakes(string gun, int shots)
    {
        Load("Park", "Man", gun, "ThrowKnifeEquipped");
        var zombie = Enemy(0);
        // shots - 1 hits leave the zombie alive at 5 points a hit; 8 shots, for example, give 7
        // hits and 35 points. The last shot kills it.
        for (int i = 1; i < shots; i++)
        {
            Tap("LShootButtons");
            Wait(0.2f);
        }
        // Unity's == makes a destroyed object equal null even though the reference remains, which
        // is how these asserts see the death.
        Assert.False(zombie == null);
        Assert.Equal(5 * (shots - 1), EnemySpawn.highscorecounter);
        Tap("RShootButtons");
        Wait(0.2f);
        Assert.True(zombie == null);
        Assert.Equal(1, EnemySpawn.killcounter);
        // Killing a standing zombie pays 10 silver, while the crawler test sees 15.
        Assert.Equal(10, MoneyControl.moneycounter);
        // ZStand(Clone) is the ragdoll the standing zombie leaves behind.
        Assert.True(Shows("ZStand(Clone)"));
    }

    [Fact]
    public void ACameraTapMovesTheCameraToTheNextPoint()
    {
        Load("Office", "Man", "ColtBlackEquipped");
        Tap("CameraButtons");
        // Each tap steps on one point, so four taps from CamPoint#1 wrap back to it.
        Assert.Equal(Position("CamPoint#2"), Camera.main.transform.position);
        Tap("CameraButtons");
        Tap("CameraButtons");
        Assert.Equal(Position("CamPoint#4"), Camera.main.transform.position);
        Tap("CameraButtons");
        Assert.Equal(Position("CamPoint#1"), Camera.main.transform.position);
    }

    [Fact]
    public void TheSpawnedEnemyWalksUpAndKillsThePlayerWithinItsRange()
    {
        Load("Stadium", "Female", "ColtBlackEquipped");
        // The spawner waits 5 seconds at the start, so nothing has spawned at 4.9 seconds and
        // exactly one enemy has at 5.1.
        Wait(4.9f);
        // An enemy is told apart as a clone with an Animation that is not tagged Player.
        Assert.DoesNotContain(Host.scene, o => o.name.EndsWith("(Clone)") && o.GetComponent<Animation>() != null && o.tag != "Player");
        Wait(0.2f);
        var enemy = Host.scene.Single(o => o.name.EndsWith("(Clone)") && o.GetComponent<Animation>() != null && o.tag != "Player");
        Assert.Contains(Spawner.spawning, p => System.Math.Abs(p.position.z - enemy.transform.position.z) < 0.5f);
        // This table holds the attack range each enemy type is expected to have.
        float range = new[] { ("ZombieStand", 2f), ("ZombieCrawl", 3f), ("MummyStand", 1.5f), ("MummyCrawl", 3f), ("SkeletonStand", 2f), ("SkeletonCrawl", 2.5f) }
            .Single(r => enemy.name == r.Item1 + "(Clone)").Item2;
        var player = Position("Female(Clone)");
        var walked = new[] { enemy.transform.position, enemy.transform.position };
        // The loop runs at most 1200 frames. walked holds the enemy's place at the start of the
        // last frame and of the frame before, so the asserts show the kill comes on the first
        // frame that begins within range.
        for (int frame = 0; frame < 20 * 60 && Count("Player") == 1; frame++)
        {
            walked = new[] { walked[1], enemy.transform.position };
            Program.Run(1);
        }
        Assert.Equal(0, Count("Player"));
        Assert.True(Vector3.Distance(walked[1], player) < range);
        Assert.True(Vector3.Distance(walked[0], player) >= range);
        // One frame after the kill, the camera is at KilledPoint#1 and the enemy is gone.
        Program.Run(1);
        Assert.Equal(Position("KilledPoint#1"), Camera.main.transform.position);
        Assert.True(enemy == null);
    }

    [Fact]
    public void ACrawlerDiesFromKnivesLeavingARagdollThatGoesAfterFiveSeconds()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped", "StingerEquipped");
        // The test switches to knives first; the equipped Stinger does 30 damage a hit.
        Tap("KnifeSwitchButtons");
        var crawler = Enemy(1);
        // Six throws alternate, starting with the right button. Six hits at 5 points give 30, and
        // the seventh throw kills.
        for (int i = 1; i < 7; i++)
        {
            Tap(i % 2 == 0 ? "LThrowButtons" : "RThrowButtons");
            Wait(0.2f);
        }
        Assert.False(crawler == null);
        Assert.Equal(30, EnemySpawn.highscorecounter);
        Tap("LThrowButtons");
        Wait(0.2f);
        Assert.True(crawler == null);
        Assert.Equal(1, EnemySpawn.killcounter);
        Assert.Equal(15, MoneyControl.moneycounter);
        Assert.True(Shows("ZCrawl(Clone)"));
        // The ragdoll must outlast 4.5 seconds and be gone by 5.1.
        Wait(4.5f);
        Assert.True(Shows("ZCrawl(Clone)"));
        Wait(0.6f);
        Assert.False(Shows("ZCrawl(Clone)"));
    }

    [Fact]
    public void SpeedAndSpawnWaitFollowTheKillCount()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        var mummy = Enemy(2).GetComponent<MummyStand>();
        // With no kills, the spawner waits 5 seconds and a standing mummy moves at 1.5. At 35
        // kills these become 3.5 and 3, and at 75 kills 2.5 and 5, each taking hold within one
        // frame.
        Program.Run(2);
        Assert.Equal(5f, Spawner.waitTime);
        Assert.Equal(1.5f, mummy.mySpeed);
        EnemySpawn.killcounter = 35;
        Program.Run(1);
        Assert.Equal(3.5f, Spawner.waitTime);
        Assert.Equal(3f, mummy.mySpeed);
        EnemySpawn.killcounter = 75;
        Program.Run(1);
        Assert.Equal(2.5f, Spawner.waitTime);
        Assert.Equal(5f, mummy.mySpeed);
    }

    [Fact]
    public void FiringSpawnsABulletAlongThePlayersFacingWithTheGunsSoundAndTakesOneRound()
    {
        Load("Tunnel", "Man", "DesertEagleBlackEquipped", "ThrowKnifeEquipped");
        Tap("LShootButtons");
        var bullet = GameObject.FindWithTag("Bullet");
        // The player faces +z, so the bullet flies at 100 straight down the line.
        Assert.Equal(new Vector3(0, 0, 100), bullet.GetComponent<Rigidbody>().velocity);
        Assert.True(Shows("SFXShootDE(Clone)"));
        Assert.Equal(13, AmmoAmount.ammono);
        Tap("ReloadButtons");
        // A shot during the reload spawns nothing and takes no round, so one bullet and 14 rounds
        // remain.
        Tap("LShootButtons");
        Assert.Equal(1, Count("Bullet"));
        Assert.Equal(14, AmmoAmount.ammono);
        Wait(2);
        Tap("KnifeSwitchButtons");
        // A tap in knife mode takes no round either, and by then the first bullet has gone.
        Host.Tap(1051, 152);
        Program.Run(2);
        Assert.Equal(0, Count("Bullet"));
        Assert.Equal(14, AmmoAmount.ammono);
    }

    [Fact]
    public void ReloadRefillsOnlyBelowTheMaximumAndAnEmptyGunReloadsByItself()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        // With a full magazine, the reload does not start.
        Tap("ReloadButtons");
        Assert.False(ReloadButton.relod);
        Tap("RShootButtons");
        Assert.Equal(11, AmmoAmount.ammono);
        Tap("ReloadButtons");
        // The refill to 12 is immediate, while relod stays set for the reload's length and is
        // cleared by 1.8 seconds.
        Assert.True(ReloadButton.relod);
        Assert.True(Shows("SFXReloadClt(Clone)"));
        Assert.Equal(12, AmmoAmount.ammono);
        Wait(1.8f);
        Assert.False(ReloadButton.relod);
        AmmoAmount.ammono = 1;
        Tap("LShootButtons");
        // Firing the last round reloads at once, back to 12.
        Assert.Equal(12, AmmoAmount.ammono);
    }

    [Fact]
    public void TheKnifeButtonSwapsInTheThrowControlsAndTheGunButtonSwapsBack()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        string[] gun = { "LShootButtons", "RShootButtons", "ReloadButtons", "KnifeSwitchButtons" };
        string[] knife = { "LThrowButtons", "RThrowButtons", "GunSwitchButtons" };
        // The two Gun objects exist only in gun mode.
        Assert.True(gun.All(Shows) && !knife.Any(Shows) && Count("Gun") == 2);
        Tap("KnifeSwitchButtons");
        Assert.True(knife.All(Shows) && !gun.Any(Shows) && Count("Gun") == 0);
        Assert.Equal("KnifeIdle, SwitchToKnife", GameObject.Find("Man(Clone)").GetComponent<Animation>().playing);
        Tap("GunSwitchButtons");
        Assert.True(gun.All(Shows) && !knife.Any(Shows) && Count("Gun") == 2);
    }

    [Theory]
    [InlineData("Female", "ThrowKnifeEquipped", "ProjectileK(Clone)", 100, 15, "SFXThrow(Clone)")]
    [InlineData("Female", "StingerEquipped", "ProjectileT(Clone)", 75, 30, "SFXThrow(Clone)")]
    [InlineData("Blockyman", "StingerEquipped", "ProjectileT(Clone)", 75, 30, "SFXBlocky(Clone)")]
    public void AThrowSendsTheEquippedKnifeAlongThePlayersFacing(string character, string equipped, string knife, float speed, float damage, string sound)
    {
        Load("Tunnel", character, "ColtBlackEquipped", equipped);
        Tap("KnifeSwitchButtons");
        Tap("LThrowButtons");
        Tap("RThrowButtons");
        var knives = GameObject.FindGameObjectsWithTag("Knife");
        Assert.Equal(2, knives.Length);
        // Every knife is a clone of the equipped one, moving straight down +z at its speed: 100
        // for the throwing knife and 75 for the stinger.
        Assert.All(knives, k => Assert.Equal((knife, new Vector3(0, 0, speed)), (k.name, k.GetComponent<Rigidbody>().velocity)));
        Assert.Equal(damage, LoadInPlayer.knifedmg);
        // The throw sound depends on the character, and Blockyman has its own.
        Assert.True(Shows(sound));
    }

    [Fact]
    public void TheHudTextsFollowTheirValuesInTheFontForTheScreen()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        EnemySpawn.highscorecounter = 35;
        MoneyControl.moneycounter = 120;
        // The counters are set directly; after one shot the HUD shows them beside 11 rounds.
        Tap("LShootButtons");
        string[] texts = { "AmmoAmount", "Scorer", "MoneyControl" };
        Assert.Equal(new[] { "11", "35", "120" }, texts.Select(t => GameObject.Find(t).GetComponent<GUIText>().text));
        try
        {
            // Each screen size has its own font, applied within one frame.
            foreach (var (width, height, font) in new[] { (1280, 720, "Coalition_v2"), (800, 480, "Coalition_v3"), (480, 320, "Coalition_v4") })
            {
                Host.SetScreen(width, height);
                Program.Run(1);
                Assert.All(texts, t => Assert.Equal(font, GameObject.Find(t).GetComponent<GUIText>().font.name));
            }
        }
        finally
        {
            // This restores the default screen even when an assert fails, so later tests start at
            // 1280 by 720.
            Host.SetScreen(1280, 720);
        }
    }

    [Fact]
    public void PauseStopsTheGameAndResumeBringsTheControlsBack()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        var zombie = Enemy(0);
        Tap("PauseButtons");
        // Pausing sets the time scale to 0, so the zombie does not move during a second of
        // waiting.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shows("ResumeScript") && Shows("ReturnMenuControl"));
        Assert.False(Shows("LShootButtons") || Shows("CameraButtons") || Shows("AmmoAmount") || Shows("Scorer"));
        var stopped = zombie.transform.position;
        Wait(1);
        Assert.Equal(stopped, zombie.transform.position);
        Tap("ResumeScript");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shows("LShootButtons") && Shows("KnifeSwitchButtons") && Shows("AmmoAmount") && Shows("Scorer"));
        // Resume brings back the gun controls, not the throw ones.
        Assert.False(Shows("ResumeScript") || Shows("LThrowButtons"));
        Tap("LShootButtons");
        Assert.Equal(11, AmmoAmount.ammono);
    }

    [Fact]
    public void ReturnToMenuLoadsTheMainMenu()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        Tap("PauseButtons");
        Tap("ReturnMenuControl");
        // The level changes after a delay: it is still Tunnel straight after the tap and MainMenu
        // by 0.3 seconds.
        Assert.Equal("Tunnel", Host.level);
        Wait(0.3f);
        Assert.Equal("MainMenu", Host.level);
        Program.Run(1);
        Assert.True(Shows("ButtonStart"));
    }

    [Fact]
    public void TheSpriteStepsItsTextureOffsetWithGameTime()
    {
        Load("Tunnel", "Man", "ColtBlackEquipped");
        var material = GameObject.Find("AnimatedSprite").GetComponent<Renderer>().material;
        for (int i = 0; i < 3; i++)
        {
            Wait(0.1f);
            // The expected frame is floor(time × 10) mod 24, divided by 24. At 0.35 seconds that
            // is 3 / 24 = 0.125, and each frame is 1/24 of the texture wide.
            Assert.Equal((int)((double)Time.time * 10) % 24 / 24f, material.offsets["_MainTex"].x, 5);
            Assert.Equal(1 / 24f, material.scales["_MainTex"].x, 5);
        }
    }
}
