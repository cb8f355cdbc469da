// The host's part, which Unity plays in the real game: build the first arena from the game's own scripts,
// as its scene file would, then play it with input of our own on the engine stand-in, a line a step.
using System;
using System.Linq;
using UnityEngine;

// The scripts print to Unity's console every frame (HealthControl prints the lives); this host keeps
// its own output to one line a step and leaves theirs out.
System.IO.TextWriter output = Console.Out;
Console.SetOut(System.IO.TextWriter.Null);
PlayerLoop.NewScene();
PlayerPrefs.DeleteAll();

// Art is not part of this project: blank placeholders stand in for textures.
GameObject Solid(string name, string tag = "Untagged")
{
    GameObject thing = new GameObject(name) { tag = tag };
    thing.AddComponent<Collider>();
    thing.AddComponent<Renderer>();
    return thing;
}

Transform Prefab(string name)
{
    GameObject prefab = Solid(name);
    prefab.collider.isTrigger = true;
    prefab.AddComponent<Rigidbody>();
    prefab.AddComponent<ParticleEmitter>();
    return PlayerLoop.KeepOut(prefab).transform;
}

Transform Child(GameObject parent, string name, Vector3 offset)
{
    Transform child = new GameObject(name).transform;
    child.position = parent.transform.position + offset;
    child.parent = parent.transform;
    return child;
}

// The worm, the camera and the two body parts that MoveAround finds by name.
GameObject wormObject = new GameObject("Worm");
wormObject.transform.position = new Vector3(9.5f, 4, 6);
wormObject.AddComponent<AudioSource>();
Child(wormObject, "spawnPoint", new Vector3(0, 0, 1.5f));
MoveAround worm = wormObject.AddComponent<MoveAround>();
worm.level = 1;
worm.bulletPrefab = Prefab("Fireball");
worm.bodyPart1 = Solid("WormBodyPart1").transform;
worm.bodyPart2 = Solid("WormBodyPart2").transform;
GameObject camera = new GameObject("Main Camera");
camera.AddComponent<Camera>();

// The HUD: score, health and the pause menu with its skin and banner.
GameObject hud = new GameObject("HUD");
hud.AddComponent<GUIText>();
hud.AddComponent<GUITexture>();
hud.AddComponent<Score>().GUI = true;
HealthControl health = hud.AddComponent<HealthControl>();
health.health1 = new Texture2D { name = "health1" };
health.health2 = new Texture2D { name = "health2" };
health.health3 = new Texture2D { name = "health3" };
health.bodyPart1 = worm.bodyPart1;
health.bodyPart2 = worm.bodyPart2;
GUIControllerMod menu = hud.AddComponent<GUIControllerMod>();
menu.Skin = new GUISkin { customStyles = Enumerable.Range(0, 5).Select(i => new GUIStyle()).ToArray() };
menu.aTexture = new Texture2D { name = "banner" };

// Two turrets of the first arena, each with its barrel and the point it fires from.
Transform explosion = Prefab("Explosion");
explosion.gameObject.AddComponent<DestroyAfterDelay>();
Transform enemyShot = Prefab("EnemyShot");
TurretContol[] turrets = new[] { new Vector3(0, 4, 30), new Vector3(20, 4, 30) }.Select((place, i) =>
{
    GameObject turret = Solid("Turret" + (i + 1));
    turret.transform.position = place;
    Child(turret, "spawnPoint2", new Vector3(0, 1, 0));
    Transform barrel = Child(turret, "Barrel", new Vector3(0, 1, 0));
    barrel.gameObject.AddComponent<Animation>();
    TurretContol control = turret.AddComponent<TurretContol>();
    control.type = 0;
    control.LookAtTarget = wormObject.transform;
    control.bulletPrefab = enemyShot;
    control.Barrell = barrel;
    TurretDestroy destroy = turret.AddComponent<TurretDestroy>();
    destroy.level = 1.1f;
    destroy.explosion = explosion;
    return control;
}).ToArray();

// The arena's exit: the teleport to the first checkpoint, and the controller that opens it.
GameObject teleport = Solid("Teleport", "Teleport");
teleport.layer = 8;
teleport.AddComponent<ParticleEmitter>();
new GameObject("Teleport Controller").AddComponent<TeleportController>().teleport = teleport.transform;

string Worm() => $"worm at {wormObject.transform.position}, score {Score.SCORE}";
string Teleport() => $"TeleportController.TURRETS {TeleportController.TURRETS}, teleport " +
    (teleport.collider.enabled && teleport.particleEmitter.emit ? "open" : "shut");

PlayerLoop.Frames(50);
output.WriteLine($"0. one second in: {Worm()}, {Teleport()}, HUD \"{hud.GetComponent<GUIText>().text.Replace("\n", " / ")}\", " +
    $"turret barrels playing {turrets[0].Barrell.animation.playing}, an {GameObject.Find("EnemyShot(Clone)").tag} in the air");

Input.SetAxis("Vertical", 1);
Input.SetAxis("Horizontal", 0.4f);
PlayerLoop.Frames(25);
Input.SetAxis("Vertical", 0);
Input.SetAxis("Horizontal", 0);
output.WriteLine($"1. drive and turn: {Worm()}, heading ({wormObject.transform.forward.x:F2}, {wormObject.transform.forward.z:F2})");

foreach (TurretContol turret in turrets)
{
    Input.PressButton("Jump");
    PlayerLoop.Frame();
    GameObject fireball = GameObject.Find("Fireball(Clone)");
    Vector3 from = fireball.transform.position;
    PlayerLoop.Frames(10);
    output.Write($"2. fire: {fireball.tag} flew from {from} to {fireball.transform.position}; ");
    turret.gameObject.SendMessage("OnTriggerEnter", fireball.collider);
    PlayerLoop.Frame();
    output.WriteLine($"it hits {turret.name}: {(turret ? "still there" : "gone")}, score {Score.SCORE}, {Teleport()}");
}

GameObject shot = GameObject.Find("EnemyShot(Clone)");
wormObject.SendMessage("OnTriggerEnter", shot.collider);
PlayerLoop.Frame();
output.WriteLine($"3. a turret's {shot.tag} hits the worm: HITS {HealthControl.HITS}, score {Score.SCORE}, " +
    $"front part {(worm.bodyPart1.renderer.enabled ? "shown" : "hidden")}, back part {(worm.bodyPart2.renderer.enabled ? "shown" : "hidden")}");

if (teleport.collider.enabled)
    wormObject.SendMessage("OnTriggerEnter", teleport.collider);
PlayerLoop.Frame();
output.WriteLine($"4. through the teleport: {Worm()}, camera at {camera.transform.position}, " +
    $"body parts at {worm.bodyPart1.position} and {worm.bodyPart2.position}");

Input.Press(KeyCode.Escape);
PlayerLoop.Frame();
float pausedAt = Time.time;
PlayerLoop.Frames(10);
GUIRecord resume = GUI.records.First(r => r.text == "Resume");
output.WriteLine($"5. Escape: paused {MoveAround.pause}, timeScale {Time.timeScale}, time {pausedAt:F2} -> {Time.time:F2}, menu: " +
    string.Join(", ", GUI.records.Where(r => r.control == "Button").Select(r => r.text)));
GUI.Click(resume.rect.x + resume.rect.width / 2, resume.rect.y + resume.rect.height / 2);
PlayerLoop.Frames(10);
output.WriteLine($"   click on Resume: paused {MoveAround.pause}, timeScale {Time.timeScale}, time {Time.time:F2}, " +
    $"menu buttons drawn {GUI.records.Count(r => r.control == "Button")}");
