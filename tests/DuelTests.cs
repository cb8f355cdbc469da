using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DuelTests
{
    public DuelTests()
    {
        Scenes.Fresh();
        // Scenes.Fresh resets the statics named through MoveAround and HealthControl. These lines
        // set those named through the per-player classes: one life each and a slow-motion speed of
        // 0.1.
        Player1.pause = Player2.pause = Player1.dead = Player2.dead = false;
        Player1.bothShowing = Player2.bothShowing = true;
        Player1.SLOWMOTIONS = Player2.SLOWMOTIONS = 0.1f;
        HealthControl1.LIVES = HealthControl2.LIVES = 1;
        HealthControl1.HITS = HealthControl2.HITS = 0;
    }

    static T Player<T>(string name, Vector3 place) where T : MonoBehaviour
    {
        GameObject player = new GameObject(name);
        player.transform.position = place;
        // The spawn point is a child one unit ahead along z, so it turns and moves with the
        // player.
        Scenes.Child(player, "spawnPoint").position = place + new Vector3(0, 0, 1);
        T script = player.AddComponent<T>();
        // Fields are set by reflection because T is only known to be a MonoBehaviour.
        foreach (string field in new[] { "bodyPart1", "bodyPart2" })
            typeof(T).GetField(field).SetValue(script, Scenes.Thing(name + " " + field).transform);
        typeof(T).GetField("bulletPrefab").SetValue(script, Scenes.Prefab("Shot"));
        return script;
    }

    /// <summary>A player's health display, showing that player's body parts.</summary>
    static void Hud<T>(MonoBehaviour player) where T : MonoBehaviour
    {
        GameObject hud = new GameObject("Health " + player.name);
        hud.AddComponent<GUITexture>();
        T health = hud.AddComponent<T>();
        // The display gets the same body-part transforms as its player, read from the player's
        // fields of the same names.
        foreach (string field in new[] { "bodyPart1", "bodyPart2" })
            typeof(T).GetField(field).SetValue(health, player.GetType().GetField(field).GetValue(player));
    }

    /// <summary>The duel level as its scene lays it out: both players with their health displays, the camera and the body parts.</summary>
    static (Player1 one, Player2 two) Duel()
    {
        Player1 one = Player<Player1>("One", new Vector3(0, 0, 0));
        Player2 two = Player<Player2>("Two", new Vector3(20, 0, 0));
        Hud<HealthControl1>(one);
        Hud<HealthControl2>(two);
        new GameObject("Main Camera");
        new GameObject("WormBodyPart1");
        new GameObject("WormBodyPart2");
        return (one, two);
    }

    static void ThreeHits(MonoBehaviour player)
    {
        foreach (string tag in new[] { "EnemyProjectile", "sniperBullet", "Fire" })
            Scenes.Hit(player, tag);
        // Three hits with three different projectile tags, then two frames; the test below treats
        // this as one lost life.
        PlayerLoop.Frames(2);
    }

    [Fact]
    public void EachPlayerDrivesAndFiresOnItsOwnControlsAndTheLastLifeEndsTheDuel()
    {
        (Player1 one, Player2 two) = Duel();
        HealthControl1.LIVES = HealthControl2.LIVES = 2;
        List<int> loads = new List<int>();
        Player1 again = null;
        // Each level load is recorded and the duel rebuilt, keeping the new first player so the
        // test can go on with it.
        PlayerLoop.LevelBuilder = level => { loads.Add(level); again = Duel().one; };
        PlayerLoop.Frame();
        Input.SetAxis("Player1Y", 1);
        Input.SetAxis("Player2X", 1);
        // After 36 frames the Y axis has driven the first player 5.04 along +z. The X axis has
        // only turned the second player to face +x, without moving it.
        PlayerLoop.Frames(36);
        Assert.Equal(5.04f, one.transform.position.z, 3);
        Assert.Equal(1, one.transform.forward.z, 3);
        Assert.Equal(new Vector3(20, 0, 0), two.transform.position);
        Assert.Equal(1, two.transform.forward.x, 3);

        Input.PressButton("Player2Shoot");
        PlayerLoop.Frame();
        // The spawn point began at (20, 0, 1); with the player now facing +x it sits at (21, 0,
        // 0), which is where the shot appears.
        GameObject shot = GameObject.Find("Shot(Clone)");
        Assert.Equal("EnemyProjectile", shot.tag);
        Assert.Equal(21, shot.transform.position.x, 2);

        // One hit raises only the second display's HITS and hides the second body part. Two more
        // cost a life, send the player to (9.5, 4, 6) and take 60 from the score.
        Scenes.Hit(two, "EnemyProjectile");
        PlayerLoop.Frame();
        Assert.Equal(1, HealthControl2.HITS);
        Assert.Equal(0, HealthControl1.HITS);
        Assert.False(two.bodyPart2.renderer.enabled);
        Scenes.Hit(two, "sniperBullet");
        Scenes.Hit(two, "Fire");
        PlayerLoop.Frames(2);
        Assert.Equal(1, HealthControl2.LIVES);
        Assert.Equal(new Vector3(9.5f, 4, 6), two.transform.position);
        Assert.Equal(-60, Score.SCORE);
        Input.SetAxis("Player1Y", 0);
        // Three hits on the first player cost another 60, bringing the score to -120, and still no
        // level loads while a life remains.
        ThreeHits(one);
        Assert.Equal(1, HealthControl1.LIVES);
        Assert.Equal(new Vector3(9.5f, 4, 6), one.transform.position);
        Assert.Equal(-120, Score.SCORE);
        Assert.False(MoveAround.dead);
        Assert.Empty(loads);

        // On the second player's last life, three hits load level 10 once. The next ten frames
        // load nothing more while the rebuilt first player drives forward.
        ThreeHits(two);
        Assert.Equal(1, HealthControl2.LIVES);
        Assert.Equal(new[] { 10 }, loads);
        Input.SetAxis("Player1Y", 1);
        PlayerLoop.Frames(10);
        Assert.Equal(new[] { 10 }, loads);
        Assert.True(again.transform.position.z > 1);
        // Three hits on the rebuilt first player load level 10 a second time.
        ThreeHits(again);
        PlayerLoop.Frame();
        Assert.Equal(new[] { 10, 10 }, loads);
    }

    [Fact]
    public void ResumeInThePauseMenuGoesOnWithTheDuel()
    {
        Player1 one = Duel().one;
        // The pause menu sits on the first player and draws with a five-style skin.
        one.gameObject.AddComponent<GUIControllerMod>().Skin = Scenes.Skin();
        PlayerLoop.Frame();
        // Escape pauses with timeScale 0. The Resume click must clear both pause flags, restore
        // timeScale 1, leave no button drawn and let driving work again.
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frame();
        Assert.Equal(0, Time.timeScale);
        Scenes.Click("Resume");
        Assert.False(Player1.pause || Player2.pause);
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Scenes.Drawn("Button"));
        Input.SetAxis("Player1Y", 1);
        PlayerLoop.Frames(10);
        Assert.True(one.transform.position.z > 1);
    }

    [Fact]
    public void MainLaysOutTheDuelLevelForTheRespawn()
    {
        // Placed far from the respawn point, with no health display built.
        Player1 one = Player<Player1>("One", new Vector3(50, 0, 50));
        new GameObject("Main Camera");
        new GameObject("WormBodyPart1");
        new GameObject("WormBodyPart2");
        PlayerLoop.Frame();
        // A Fallout hit moves both the player and the camera to (9.5, 4, 6) and takes the one life
        // set in the constructor, leaving 0.
        Scenes.Hit(one, "Fallout");
        PlayerLoop.Frame();
        Assert.Equal(new Vector3(9.5f, 4, 6), one.transform.position);
        Assert.Equal(new Vector3(9.5f, 4, 6), GameObject.Find("Main Camera").transform.position);
        Assert.Equal(0, HealthControl1.LIVES);
        // A Teleport hit on layer 9 turns the player so that its forward x is about -0.799.
        Scenes.Hit(one, "Teleport", 9);
        Assert.Equal(-0.799f, one.transform.forward.x, 3);
    }

    [Fact]
    public void RightShiftWithOOrLSetsTheSlowMotionSpeedAndETogglesIt()
    {
        Player2 two = Player<Player2>("Two", new Vector3(0, 0, 0));
        GameObject label = new GameObject("Label");
        label.AddComponent<GUIText>();
        label.AddComponent<SlowMotionSpeed>();
        PlayerLoop.Frame();
        Assert.Equal("Slowmotion speed: 0.1", label.GetComponent<GUIText>().text);
        Input.Hold(KeyCode.RightShift);
        Input.Hold(KeyCode.O);
        // With RightShift and O held, five frames raise the speed from 0.1 to 0.15, a step of 0.01
        // a frame. Holding L for two frames lowers it to 0.13, and the label follows each change.
        PlayerLoop.Frames(5);
        Input.Release(KeyCode.O);
        Assert.Equal(0.15f, Player2.SLOWMOTIONS, 4);
        Assert.Equal("Slowmotion speed: 0.15", label.GetComponent<GUIText>().text);
        Input.Hold(KeyCode.L);
        PlayerLoop.Frames(2);
        Input.Release(KeyCode.L);
        Assert.Equal(0.13f, Player2.SLOWMOTIONS, 4);
        // Changing the speed alone leaves time running at 1. Each press of E swaps timeScale
        // between 1 and the set speed.
        Assert.Equal(1, Time.timeScale);

        Input.Press(KeyCode.E);
        PlayerLoop.Frame();
        Assert.Equal(0.13f, Time.timeScale, 4);
        Input.Press(KeyCode.E);
        PlayerLoop.Frame();
        Assert.Equal(1, Time.timeScale);
    }
}
