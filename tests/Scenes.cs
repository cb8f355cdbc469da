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
}
