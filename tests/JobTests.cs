using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scripts' jobs, played on the example's scene. Each test starts from an empty
/// PlayerPrefs with the ball at (-22, -100, 0), where nothing spawns, after the scene's first frame.
/// </summary>
public class JobTests
{
    PlayerController player;
    Rigidbody ball;

    public JobTests()
    {
        File.Delete("PlayerPrefs.txt");
        Level.Load();
        FindPlayer();
        ball.position = new Vector3(-22, -100, 0);
        Play(1);
    }

    void FindPlayer()
    {
        player = GameObject.FindWithTag("player").GetComponent<PlayerController>();
        ball = player.GetComponent<Rigidbody>();
    }

    static void Play(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++) EngineHost.Frame(keys);
    }

    static List<GameObject> Spawned(string prefab) => EngineHost.scene.FindAll(o => o.name == prefab + "(Clone)");

    // Puts an active object of that tag on the ball and plays the frame in which they touch.
    GameObject Touch(string tag)
    {
        GameObject touched = GameObject.FindGameObjectsWithTag(tag).First(o => o.GetComponent<Collider>() != null);
        touched.transform.position = ball.position;
        Play(1);
        return touched;
    }

    void Collect(int packs)
    {
        for (int i = 0; i < packs; i++) Touch("Pickup");
    }

    string[] Hud() => new[] { player.countText, player.gravityText, player.powerUpText, player.powerUpText2, player.zoneText, player.HighScore }
        .Select(text => text.text).ToArray();

    // The scene loads again exactly 3 s after the frame that set it off.
    void AssertReloadsAfterThreeSeconds()
    {
        PlayerController before = player;
        Play(149);
        FindPlayer();
        Assert.Same(before, player);
        Play(1);
        FindPlayer();
        Assert.NotSame(before, player);
    }

    static void AssertNear(Vector3 expected, Vector3 actual, int precision = 3)
    {
        Assert.Equal(expected.x, actual.x, precision);
        Assert.Equal(expected.y, actual.y, precision);
        Assert.Equal(expected.z, actual.z, precision);
    }

    [Fact]
    public void ArrowsPushAlongXAndZWThrustsUpAndTheBallSpins()
    {
        Play(10, "left", "w");
        // 20 × 0.02 a frame along x and z; w thrusts 0.2 × 20 up; 21.6 degrees a frame about x,
        // the scene's first frame included.
        AssertNear(new Vector3(-4, 0.8f, 4), ball.velocity);
        Assert.Equal(MathF.Cos(11 * 21.6f * Mathf.Deg2Rad), player.transform.TransformDirection(Vector3.forward).z, 3);
    }

    [Fact]
    public void ThrustStopsPastFiftyAndDownThrustActsOnlyWhileRising()
    {
        ball.velocity = new Vector3(0, 50.1f, 0);
        Play(1, "w");
        Assert.Equal(50.1f, ball.velocity.y, 3);
        ball.velocity = new Vector3(0, 0, 0);
        Play(1, "s");
        Assert.Equal(0, ball.velocity.y, 3);
        ball.velocity = new Vector3(0, 1, 0);
        Play(1, "s");
        Assert.Equal(0.84f, ball.velocity.y, 3);
    }

    [Fact]
    public void SpaceBoostsEveryPushFiftyToTwentyForThreeSeconds()
    {
        float PushRight()
        {
            float before = ball.velocity.x;
            Play(1, "right");
            return ball.velocity.x - before;
        }

        // A press in a frame that runs no fixed step is taken by the next step.
        EngineHost.Frame(0, "space");
        Play(1);
        Assert.Equal("Speed Boost Button Pressed!", player.infoText.text);
        Assert.Equal(1, PushRight(), 3);
        Play(147);
        Assert.Equal(1, PushRight(), 3);
        Play(1);
        Assert.Equal(0.4f, PushRight(), 3);
    }

    [Fact]
    public void ReleasingGSwitchesGravityAndHighGravityPushesToZ19_8()
    {
        Play(1, "g");
        Play(2);
        Assert.Equal("Gravity Altered!", player.infoText.text);
        Play(1, "down");
        Assert.Equal("Gravity: high", player.gravityText.text);
        Assert.Equal(0.36f, ball.velocity.z, 3);
        ball.position = new Vector3(-22, -100, 20);
        ball.velocity = new Vector3(0, 0, 0);
        Play(1, "up");
        Assert.Equal(0, ball.velocity.z, 3);

        // A release in a frame that runs two fixed steps switches once.
        EngineHost.Frame(2, "g");
        EngineHost.Frame(2);
        Play(2);
        Assert.Equal("Gravity: low", player.gravityText.text);
    }

    [Fact]
    public void FuelPacksAreCountedAndHiddenAndEveryThirdGrantsAPullEveryTenthAPush()
    {
        GameObject pack = Touch("Pickup");
        Assert.False(pack.activeSelf);
        Assert.Equal("Fuel Pack Gained!", player.infoText.text);
        Collect(2);
        Assert.Equal("Force Pull acquired! Press T to grab several fuel packs!", player.infoText.text);
        Collect(7);
        Assert.Equal("Force Push Acquired! Press R to clear solid translating rocks!", player.infoText.text);
        Play(1);
        Assert.Equal(new[] { "Fuel Packs Collected: 10", "ForcePush: 1", "ForcePull: 3" }, Hud().Where((_, i) => i == 0 || i == 2 || i == 3));
    }

    [Fact]
    public void ForcePullBringsPacksWithinRangeInFrontOfTheBallOnlyWhileAPullIsLeft()
    {
        Collect(3);
        GameObject[] packs = GameObject.FindGameObjectsWithTag("Pickup");
        packs[0].transform.position = ball.position + new Vector3(31, 0, 0);
        packs[1].transform.position = ball.position + new Vector3(0, 0, 32);
        // A release in a frame that runs no fixed step is taken by the next step.
        Play(1, "t");
        EngineHost.Frame(0);
        Play(2);
        Assert.Equal(1, (packs[0].transform.position - ball.position).sqrMagnitude, 2);
        Assert.False(packs[0].activeSelf);
        AssertNear(ball.position + new Vector3(0, 0, 32), packs[1].transform.position);
        Assert.Equal("ForcePull: 0", player.powerUpText2.text);

        packs[2].transform.position = ball.position + new Vector3(10, 0, 0);
        Play(1, "t");
        Play(2);
        AssertNear(ball.position + new Vector3(10, 0, 0), packs[2].transform.position);
    }

    [Fact]
    public void ForcePushThrowsUpSolidRocksWithinRangeOnlyWhileAPushIsLeft()
    {
        Collect(10);
        Rigidbody near = Spawned("Rock")[0].GetComponent<Rigidbody>(), far = Spawned("Rock")[1].GetComponent<Rigidbody>();
        Rigidbody kinematic = Spawned("Enemy")[0].GetComponent<Rigidbody>();
        near.position = ball.position + new Vector3(10, 0, 0);
        far.position = ball.position + new Vector3(0, 0, 32);
        kinematic.position = ball.position + new Vector3(0, 0, -10);
        Play(1, "r");
        Play(3);
        Assert.Equal("Force Push Activated!", player.infoText.text);
        Assert.Equal(new[] { 40f, 0, 0 }, new[] { near, far, kinematic }.Select(body => body.velocity.y));
        AssertNear(ball.position + new Vector3(0, 0, -10), kinematic.position);
        Assert.Equal("ForcePush: 0", player.powerUpText.text);

        Play(1, "r");
        Play(2);
        Assert.Equal(40, near.velocity.y, 3);

        // A release in a frame that runs two fixed steps uses one push.
        Collect(20);
        Play(1, "r");
        EngineHost.Frame(2);
        Play(2);
        Assert.Equal("ForcePush: 1", player.powerUpText.text);
    }

    [Fact]
    public void RockHitsLoseAPackAndOnlyXxlRocksAreDestroyed()
    {
        Collect(3);
        GameObject xxlRock = Touch("xxlrock");
        Assert.Equal("Fuel Pack Lost!", player.infoText.text);
        GameObject solidRock = Touch("solidrocks"), movingRock = Touch("movingrocks");
        Play(1);
        Assert.Equal("Fuel Packs Collected: 0", player.countText.text);
        Assert.DoesNotContain(xxlRock, EngineHost.scene);
        Assert.Contains(solidRock, EngineHost.scene);
        Assert.Contains(movingRock, EngineHost.scene);
    }

    [Fact]
    public void AHitWithNoPacksEndsTheGameAndReloadsKeepingTheHighScore()
    {
        Collect(1);
        Touch("xxlrock");
        Touch("xxlrock");
        Play(1);
        Assert.Equal("You took damage while possessing 0 fuel packs! Game Over!", player.infoText.text);
        AssertReloadsAfterThreeSeconds();
        Play(1);
        Assert.Equal(new[] { "Fuel Packs Collected: 0", "High Score: 1" }, Hud().Where((_, i) => i == 0 || i == 5));
    }

    [Fact]
    public void HundredPacksWinAndReload()
    {
        foreach (GameObject pack in GameObject.FindGameObjectsWithTag("Pickup")) pack.transform.position = ball.position;
        Play(1);
        Play(1);
        Assert.Equal("Congratulations!You Win!", player.infoText.text);
        AssertReloadsAfterThreeSeconds();
    }

    [Fact]
    public void HighScoreIsSavedAsItRisesAndOutlivesANewStart()
    {
        Collect(2);
        Touch("xxlrock");
        Play(1);
        Assert.Equal(new[] { "Fuel Packs Collected: 1", "High Score: 2" }, Hud().Where((_, i) => i == 0 || i == 5));
        Level.Load();
        FindPlayer();
        Play(1);
        Assert.Equal("High Score: 2", player.HighScore.text);
    }

    [Fact]
    public void ZonesRiseFrom600And1200AndNeverFall()
    {
        string ZoneAt(float y)
        {
            ball.position = new Vector3(-22, y, 0);
            Play(1);
            return player.zoneText.text;
        }

        Assert.Equal(new[] { "Zone: 1", "Zone: 2", "Zone: 2", "Zone: 3", "Zone: 3" }, new[] { 599.9f, 600, 1199.9f, 1200, -100 }.Select(ZoneAt));
    }

    [Fact]
    public void HudShowsItsSixTextsEveryFrame()
    {
        Assert.Equal(new[] { "Fuel Packs Collected: 0", "Gravity: low", "ForcePush: 0", "ForcePull: 0", "Zone: 1", "High Score: 0" }, Hud());
        Collect(1);
        Play(1);
        Assert.Equal(new[] { "Fuel Packs Collected: 1", "Gravity: low", "ForcePush: 0", "ForcePull: 0", "Zone: 1", "High Score: 1" }, Hud());
    }

    [Fact]
    public void CameraFollowsTheBallAndIsHeldSouthOfZMinus23()
    {
        Transform camera = EngineHost.scene.Find(o => o.GetComponent<CameraScript>() != null).transform;
        AssertNear(new Vector3(-22.4f, -105.5f, -3.91f), camera.position);
        ball.position = new Vector3(-22, -100, -30);
        Play(1);
        AssertNear(new Vector3(-22.4f, -105.5f, -24.41f), camera.position, 2);
    }

    [Fact]
    public void OneOffSpawnersPlaceTheirCountsInTheirRanges()
    {
        void AssertPlaced(string prefab, int count, float x, float yLow, float yHigh, float z)
        {
            List<GameObject> placed = Spawned(prefab);
            Assert.Equal(count, placed.Count);
            Assert.All(placed, o => Assert.True(Math.Abs(o.transform.position.x) <= x && Math.Abs(o.transform.position.z) <= z
                && o.transform.position.y >= yLow && o.transform.position.y <= yHigh, prefab));
        }

        AssertPlaced("Cliff", 20, 50, 0, 190, 20);
        AssertPlaced("Giant rock", 100, 30, 0, 99, 10);
        AssertPlaced("Enemy", 20, 30, 0, 95, 10);
        AssertPlaced("Rock", 50, 30, -30, 30, 10);
        AssertPlaced("Moving rock", 300, 20, 1840, 13800, 20);
        AssertPlaced("Rotating rock", 600, 20, 1210, 7200, 20);
    }

    [Fact]
    public void RepeatingSpawnersAddAHigherBatchEveryInterval()
    {
        Dictionary<string, List<GameObject>> first = new[] { "Fuel pack", "XXL rock", "Wall" }.ToDictionary(name => name, Spawned);

        void AssertNextBatch(string prefab, float rise)
        {
            List<GameObject> added = Spawned(prefab).Except(first[prefab]).ToList();
            Assert.Equal(first[prefab].Count, added.Count);
            Assert.Equal(first[prefab].Min(o => o.transform.position.y) + rise, added.Min(o => o.transform.position.y), 1);
        }

        Play(499);
        Assert.Equal(30, Spawned("Wall").Count);
        Play(1);
        AssertNextBatch("Wall", 1000);
        Play(499);
        Assert.Equal(100, Spawned("Fuel pack").Count);
        Play(1);
        AssertNextBatch("Fuel pack", 1000);
        AssertNextBatch("XXL rock", 6000);
    }

    [Fact]
    public void RotatorTumbles15And30And45DegreesASecond()
    {
        Transform pack = GameObject.FindGameObjectsWithTag("Pickup")[0].transform;
        Quaternion expected = pack.rotation * Quaternion.Euler(15 * 0.02f, 30 * 0.02f, 45 * 0.02f);
        Play(1);
        Assert.Equal(new[] { expected.x, expected.y, expected.z, expected.w }, new[] { pack.rotation.x, pack.rotation.y, pack.rotation.z, pack.rotation.w },
            (a, b) => Math.Abs(a - b) < 1e-5);
    }

    [Fact]
    public void ZShowsTheSpikeballForTwentySecondsWhileChancesLast()
    {
        Renderer shown = player.spikeball.GetComponent<Renderer>();
        Assert.False(shown.enabled);
        Play(1, "z");
        Play(999);
        Assert.True(shown.enabled);
        Play(1);
        Assert.False(shown.enabled);
        Assert.Equal(2, player.spikeball.GetComponent<SpikeballScript>().chances);

        player.spikeball.GetComponent<SpikeballScript>().chances = 0;
        Play(1, "z");
        Assert.False(shown.enabled);
    }

    [Fact]
    public void RocksAreMadeNonKinematicOrKinematicEveryFrame()
    {
        Rigidbody rock = Spawned("Rock")[0].GetComponent<Rigidbody>(), enemy = Spawned("Enemy")[0].GetComponent<Rigidbody>();
        rock.isKinematic = true;
        enemy.isKinematic = false;
        Play(1);
        Assert.False(rock.isKinematic);
        Assert.True(enemy.isKinematic);
    }

    [Fact]
    public void TwirlAndVortexPutTheirAngleCentreAndRadiusOnTheirMaterialEveryFrame()
    {
        GameObject camera = EngineHost.scene.Find(o => o.GetComponent<CameraScript>() != null);
        Twirl twirl = camera.GetComponent<Twirl>();
        Vortex vortex = camera.GetComponent<Vortex>();
        twirl.angle = 90;
        Play(1);
        Assert.Equal(MathF.PI / 2, twirl.material.GetFloat("_Angle"), 4);
        Assert.Equal(new Vector4(0.5f, 0.5f, 0.3f, 0.3f), twirl.material.GetVector("_CenterRadius"));
        Assert.Equal(50 * Mathf.Deg2Rad, vortex.material.GetFloat("_Angle"), 4);
        Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), vortex.material.GetVector("_CenterRadius"));
    }
}
