using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes on the engine stand-in the way a scene file would, for the tests.</summary>
public static class Scenes
{
    /// <summary>A fresh scene with the game's shared state back at its start values.</summary>
    public static void Fresh()
    {
        PlayerLoop.NewScene();
        MoveAround.pause = MoveAround.dead = MoveAround.ONLEVEL = MoveAround.GOTHIT = false;
        MoveAround.bothShowing = true;
        MoveAround.rotateSpeed = 5;
        HealthControl.LIVES = 3;
        HealthControl.HITS = 0;
        HealthControl.WON = highscore.HISCORE = false;
        Score.SCORE = 0;
        TurretDestroySniperBase.onGround = false;
        PlayerPrefs.DeleteAll();
    }

    public static GameObject Thing(string name, string tag = "Untagged", int layer = 0)
    {
        GameObject thing = new GameObject(name) { tag = tag, layer = layer };
        thing.AddComponent<Collider>().isTrigger = true;
        thing.AddComponent<Renderer>();
        thing.AddComponent<ParticleEmitter>();
        thing.AddComponent<Rigidbody>();
        return thing;
    }

    public static Transform Child(GameObject parent, string name)
    {
        Transform child = new GameObject(name).transform;
        child.parent = parent.transform;
        return child;
    }

    /// <summary>A prefab kept out of the scene, with a collider, renderer, particles and a rigidbody.</summary>
    public static Transform Prefab(string name)
    {
        return PlayerLoop.KeepOut(Thing(name)).transform;
    }

    /// <summary>The worm of a level with its spawn point, the camera, the two body parts and a fireball prefab.</summary>
    public static MoveAround Worm(int level = 1)
    {
        GameObject worm = new GameObject("Worm");
        worm.AddComponent<AudioSource>();
        Child(worm, "spawnPoint").position = new Vector3(0, 0, 1);
        new GameObject("Main Camera");
        MoveAround move = worm.AddComponent<MoveAround>();
        move.level = level;
        move.bodyPart1 = Thing("WormBodyPart1").transform;
        move.bodyPart2 = Thing("WormBodyPart2").transform;
        move.bulletPrefab = Prefab("Fireball");
        return move;
    }

    /// <summary>What the host's physics reports: the other collider entering the object's trigger.</summary>
    public static GameObject Hit(Component target, string tag, int layer = 0)
    {
        GameObject other = Thing(tag, tag, layer);
        target.gameObject.SendMessage("OnTriggerEnter", other.collider);
        return other;
    }

    /// <summary>The HUD's health display for the worm: a GUITexture, three textures and the body parts.</summary>
    public static HealthControl Health(MoveAround worm)
    {
        GameObject hud = new GameObject("Health");
        hud.AddComponent<GUITexture>();
        HealthControl health = hud.AddComponent<HealthControl>();
        health.health1 = new Texture2D { name = "health1" };
        health.health2 = new Texture2D { name = "health2" };
        health.health3 = new Texture2D { name = "health3" };
        health.bodyPart1 = worm.bodyPart1;
        health.bodyPart2 = worm.bodyPart2;
        return health;
    }

    public static GUISkin Skin(int styles = 5)
    {
        return new GUISkin { customStyles = Enumerable.Range(0, styles).Select(i => new GUIStyle()).ToArray() };
    }

    /// <summary>Records each level that Application.LoadLevel loads.</summary>
    public static List<int> Loads()
    {
        List<int> loads = new List<int>();
        PlayerLoop.LevelBuilder = loads.Add;
        return loads;
    }

    /// <summary>Clicks the control drawn with this text (or of this kind) in the last OnGUI pass, then runs the frame that takes the click and one more.</summary>
    public static void Click(string text, float across = 0.5f)
    {
        Rect rect = GUI.records.Last(r => r.text == text || r.control == text).rect;
        GUI.Click(rect.x + rect.width * across, rect.y + rect.height / 2);
        PlayerLoop.Frames(2);
    }

    public static string[] Drawn(string control)
    {
        return GUI.records.Where(r => r.control == control).Select(r => r.text).ToArray();
    }

    /// <summary>Renames the object found by this name, so that a later Find sees only newer ones.</summary>
    public static GameObject Take(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found)
            found.name = "taken " + name;
        return found;
    }

    /// <summary>What the scripts printed to Unity's console while the action ran.</summary>
    public static string Log(System.Action action)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return log.ToString();
    }
}
