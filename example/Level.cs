using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds the game's scene on the stand-in engine, as the engine's scene file would hold it: the
/// player with its HUD, the camera, the spikeball and the spawners with their prefabs.
/// </summary>
public static class Level
{
    public static void Load()
    {
        // Prefabs are made before the scene loads, so they stay out of it, as assets do.
        GameObject pack = Prefab("Fuel pack", "Pickup");
        pack.AddComponent<Rigidbody>().isKinematic = true;
        pack.GetComponent<Collider>().isTrigger = true;
        pack.AddComponent<Rotator>();
        GameObject xxlRock = Prefab("XXL rock", "xxlrock");
        GameObject giantRock = Prefab("Giant rock", "xxlrock");
        GameObject rock = Prefab("Rock", "solidrocks");
        rock.AddComponent<Rigidbody>();
        rock.AddComponent<NewBehaviourScript>();
        GameObject enemy = Prefab("Enemy", "solidrocks");
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<NewBehaviourScript1>();
        GameObject movingRock = Prefab("Moving rock", "movingrocks");
        GameObject rotatingRock = Prefab("Rotating rock", "movingrocks");
        rotatingRock.AddComponent<Rotator>();
        GameObject cliff = Prefab("Cliff", "Untagged");
        GameObject wall = Prefab("Wall", "Untagged");
        wall.AddComponent<WallScript>();

        EngineHost.LoadScene(() =>
        {
            GameObject player = new GameObject("Player") { tag = "player" };
            player.AddComponent<Rigidbody>();
            player.AddComponent<Collider>().radius = 1;
            PlayerController controller = player.AddComponent<PlayerController>();
            controller.countText = Hud("Count");
            controller.gravityText = Hud("Gravity");
            controller.infoText = Hud("Info");
            controller.powerUpText = Hud("Force push");
            controller.powerUpText2 = Hud("Force pull");
            controller.zoneText = Hud("Zone");
            controller.HighScore = Hud("High score");

            GameObject camera = new GameObject("Camera");
            camera.AddComponent<CameraScript>();
            camera.AddComponent<Twirl>().shader = new Shader();
            camera.AddComponent<Vortex>().shader = new Shader();

            controller.spikeball = Place("Spikeball", 2, 0, 0);
            controller.spikeball.AddComponent<Renderer>();
            controller.spikeball.AddComponent<SpikeballScript>();

            Place("Coins", 0, 0, 0).AddComponent<SpawnCoins>().prefab = pack;
            Place("XXL rocks", 0, 0, 0).AddComponent<XXLRockSCript>().prefab = xxlRock;
            Place("Giant rocks", 0, 0, 0).AddComponent<GiantRockScript>().prefab = giantRock;
            Place("Rocks", 0, 0, 0).AddComponent<SpawnRocks>().prefab = rock;
            Place("Enemies", 0, 0, 0).AddComponent<SpawnEnemies>().prefab = enemy;
            Place("Moving rocks", 0, 0, 0).AddComponent<movingrocks>().prefab = movingRock;
            Place("Rotating rocks", 0, 0, 0).AddComponent<rotatingrockscript>().prefab = rotatingRock;
            Place("Cliffs", 0, 0, 0).AddComponent<CliffSpawning>().prefab = cliff;
            Place("North wall", 0, 0, 23.95f).AddComponent<northwallscript>().prefab = wall;
            Place("South wall", 0, 0, -23.95f).AddComponent<southwallscript>().prefab = wall;
            Place("West wall", 23.95f, 0, 0).AddComponent<westwallscript>().prefab = wall;
        });
    }

    static GameObject Prefab(string name, string tag)
    {
        GameObject prefab = new GameObject(name) { tag = tag };
        prefab.AddComponent<Collider>();
        return prefab;
    }

    static Text Hud(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Place(string name, float x, float y, float z)
    {
        GameObject placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y, z);
        return placed;
    }
}
