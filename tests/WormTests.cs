/*
 * Tests the player worm built by Scenes.Worm: driving, turning, firing, the shockwave lock, the
 * pause menu, damage, falls, game over and teleports. Tests set input axes and keys, run frames,
 * and call Scenes.Hit with a tag, plus a number for teleports, to stand for a collision. They then
 * check positions and facing, the static counters on HealthControl, Score and the turret groups,
 * the stored best score and the loaded levels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WormTests
{
    public WormTests()
    {
        Scenes.Fresh();
    }

    [Fact]
    public void WormDrivesTurnsAndFiresFromItsSpawnPoint()
    {
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        // Vertical 1 for 50 frames moves the worm to z 7, which is 7 units per second when a frame
        // is 0.02 s. Horizontal 1 for 36 frames then turns it to face +x.
        Input.SetAxis("Vertical", 1);
        PlayerLoop.Frames(50);
        Assert.Equal(7, worm.transform.position.z, 2);

        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 1);
        PlayerLoop.Frames(36);
        Assert.Equal(1, worm.transform.forward.x, 2);

        Input.SetAxis("Horizontal", 0);
        // Jump fires a WormProjectile from one unit ahead along the new facing, at (1, z 7). One
        // frame later it has moved 0.8 along x.
        Input.PressButton("Jump");
        PlayerLoop.Frame();
        GameObject shot = GameObject.Find("Fireball(Clone)");
        Assert.Equal("WormProjectile", shot.tag);
        Assert.Equal(1, shot.transform.position.x, 2);
        Assert.Equal(7, shot.transform.position.z, 2);
        Scenes.Take("Fireball(Clone)");
        // A second Jump on the next frame fires nothing, but a Jump after four more frames does.
        Input.PressButton("Jump");
        PlayerLoop.Frame();
        Assert.Equal(1.8f, shot.transform.position.x, 2);
        Assert.False(GameObject.Find("Fireball(Clone)"));
        PlayerLoop.Frames(4);
        Input.PressButton("Jump");
        PlayerLoop.Frame();
        Assert.True(GameObject.Find("Fireball(Clone)"));
    }

    [Fact]
    public void ShockwaveLocksTurningForFiveSecondsOfGameTimeAndNotWhilePaused()
    {
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        // The shockwave locks turning. Escape pauses the game with timeScale 0, and 300 paused
        // frames do not count toward the lock.
        Scenes.Hit(worm, "Shockwave");
        Input.SetAxis("Horizontal", 1);
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frames(300);
        Assert.Equal(0, Time.timeScale);
        Assert.False(worm.canRotate);

        // After unpausing, the worm is still locked at 245 frames (4.9 s) with its facing
        // unchanged. It is free by 255 frames, past 5 s, and turns on the next frame.
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frames(245);
        Assert.False(worm.canRotate);
        Assert.Equal(1, worm.transform.forward.z, 3);
        PlayerLoop.Frames(10);
        Assert.True(worm.canRotate);
        PlayerLoop.Frame();
        Assert.True(worm.transform.forward.z < 1);
    }

    [Fact]
    public void EscapeOpensThePauseMenuAndItsButtonsWork()
    {
        MoveAround worm = Scenes.Worm();
        GUIControllerMod menu = worm.gameObject.AddComponent<GUIControllerMod>();
        menu.Skin = Scenes.Skin();
        var loads = Scenes.Loads();
        PlayerLoop.Frame();
        // In the paused menu the banner texture is drawn 7 to the right of its unpaused x, and
        // time stops.
        float banner = GUI.records.Single(r => r.control == "DrawTexture").rect.x;
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frame();
        Assert.Equal(banner + 7, GUI.records.Single(r => r.control == "DrawTexture").rect.x);
        Assert.Equal(new[] { "Menu", "Resume", "Options", "Quit" }, Scenes.Drawn("Button"));
        Assert.Equal(0, Time.timeScale);

        // Options offers Back and a spawn toggle that sets ONLEVEL. Its slider at 0.79 gives
        // rotateSpeed 15.
        Scenes.Click("Options");
        Assert.Equal(new[] { "Back", "Spawn: \nOn Prev Level" }, Scenes.Drawn("Button"));
        Scenes.Click("Spawn: \nOn Prev Level");
        Assert.True(MoveAround.ONLEVEL);
        Scenes.Click("HorizontalSlider", 0.79f);
        Assert.Equal(15, MoveAround.rotateSpeed);
        Scenes.Click("Back");
        // Resume clears pause, restores timeScale and hides every button. Quit then requests a
        // quit, and Menu loads level 0.
        Scenes.Click("Resume");
        Assert.False(MoveAround.pause);
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Scenes.Drawn("Button"));

        Input.Press(KeyCode.Escape);
        PlayerLoop.Frame();
        Scenes.Click("Quit");
        Assert.True(PlayerLoop.QuitRequested);
        Scenes.Click("Menu");
        Assert.Equal(new[] { 0 }, loads);
    }

    [Fact]
    public void HitsCostPointsHideTheBodyPartsAndTheThirdCostsALife()
    {
        MoveAround worm = Scenes.Worm();
        HealthControl health = Scenes.Health(worm);
        PlayerLoop.Frame();
        // The texture starts as health3. An enemy round is gone by the next frame and counts as
        // one hit: 10 points off, flashing on and bodyPart2 hidden.
        Assert.Equal("health3", health.guiTexture.texture.name);
        GameObject shot = Scenes.Hit(worm, "EnemyProjectile");
        PlayerLoop.Frame();
        Assert.False(shot);
        Assert.Equal(1, HealthControl.HITS);
        Assert.Equal(-10, Score.SCORE);
        Assert.True(worm.flashing);
        Assert.True(worm.bodyPart1.renderer.enabled);
        Assert.False(worm.bodyPart2.renderer.enabled);

        // A second hit from a sniper round hides bodyPart1 as well, and the flashing stops within
        // 60 frames.
        Scenes.Hit(worm, "sniperBullet");
        PlayerLoop.Frames(60);
        Assert.False(worm.flashing);
        Assert.False(worm.bodyPart1.renderer.enabled || worm.bodyPart2.renderer.enabled);

        // Fire makes the third hit. It clears HITS, takes a life, brings the score to -60, moves
        // the worm from (50, 0, 50) to the respawn point and changes the texture to health2.
        worm.transform.position = new Vector3(50, 0, 50);
        Scenes.Hit(worm, "Fire");
        PlayerLoop.Frames(2);
        Assert.Equal(0, HealthControl.HITS);
        Assert.Equal(2, HealthControl.LIVES);
        Assert.Equal(-60, Score.SCORE);
        Assert.Equal(new Vector3(9.5f, 4, 6), worm.transform.position);
        Assert.Equal("health2", health.guiTexture.texture.name);
    }

    [Fact]
    public void EveryThirdMachineGunRoundIsAHit()
    {
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        // The first two machine-gun rounds are destroyed and cost 3 points each, with no hit and
        // no flashing.
        GameObject[] rounds = { Scenes.Hit(worm, "MachineGunProjectile"), Scenes.Hit(worm, "MachineGunProjectile") };
        PlayerLoop.Frame();
        Assert.All(rounds, round => Assert.False(round));
        Assert.Equal(0, HealthControl.HITS);
        Assert.Equal(-6, Score.SCORE);
        Assert.False(worm.flashing);

        // The third round stays, counts as a hit, brings the score to -10 and starts flashing. A
        // fourth round takes 3 more points.
        GameObject third = Scenes.Hit(worm, "MachineGunProjectile");
        PlayerLoop.Frame();
        Assert.True(third);
        Assert.Equal(1, HealthControl.HITS);
        Assert.Equal(-10, Score.SCORE);
        Assert.True(worm.flashing);
        Scenes.Hit(worm, "MachineGunProjectile");
        Assert.Equal(-13, Score.SCORE);
    }

    [Fact]
    public void AFallCostsALifeAndRespawnsTheWormCameraAndBodyPartsWithTheTurretsStopped()
    {
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        worm.transform.position = new Vector3(50, -100, 50);
        TurretGroupFive.SHOOT = TeleportTurretTwenty.SHOOT = true;
        // A fall takes a life and 10 points at once, and the next frame takes 30 more. The worm,
        // Main Camera and both body parts go to (9.5, 4, 6), and both turret groups stop shooting.
        Scenes.Hit(worm, "Fallout");
        Assert.Equal(2, HealthControl.LIVES);
        Assert.Equal(-10, Score.SCORE);
        PlayerLoop.Frame();
        Assert.Equal(-40, Score.SCORE);
        Vector3 respawn = new Vector3(9.5f, 4, 6);
        Assert.Equal(respawn, worm.transform.position);
        Assert.Equal(respawn, GameObject.Find("Main Camera").transform.position);
        Assert.Equal(respawn, worm.bodyPart1.position);
        Assert.Equal(respawn, worm.bodyPart2.position);
        Assert.False(TurretGroupFive.SHOOT || TeleportTurretTwenty.SHOOT);

        // With ONLEVEL set, a fall leaves TurretGroupFive.SHOOT on.
        MoveAround.ONLEVEL = true;
        TurretGroupFive.SHOOT = true;
        Scenes.Hit(worm, "Fallout");
        PlayerLoop.Frame();
        Assert.True(TurretGroupFive.SHOOT);
    }

    [Fact]
    public void TheLastLifeEndsTheGameAndOnlyABetterScoreIsStored()
    {
        var loads = Scenes.Loads();
        // Each round builds a new worm on its last life. A fall costs 40 points, so 540 becomes
        // 500, which is stored and sets HISCORE. 300 becomes 260, which leaves 500 stored. Both
        // rounds load level 2.
        foreach (int score in new[] { 540, 300 })
        {
            Scenes.Worm();
            HealthControl.LIVES = 1;
            Score.SCORE = score;
            PlayerLoop.Frame();
            Scenes.Hit(GameObject.Find("Worm").transform, "Fallout");
            PlayerLoop.Frame();
            Assert.Equal(500, PlayerPrefs.GetInt("Player Score"));
            Assert.Equal(score == 540, highscore.HISCORE);
        }
        Assert.Equal(new[] { 2, 2 }, loads);
    }

    [Fact]
    public void TeleportsMoveTheWormToTheirStageAndTheLastLoadsTheNextDay()
    {
        MoveAround worm = Scenes.Worm();
        var loads = Scenes.Loads();
        PlayerLoop.Frame();
        TurretArrayController2.SHOOT = TeleportTurretController.SHOOT = false;
        // Teleport 8 moves the worm, Main Camera and bodyPart2 to (-56.5, 47, 67.5), sets working
        // and turns on that stage's turret shooting.
        Scenes.Hit(worm, "Teleport", 8);
        Vector3 first = new Vector3(-56.5f, 47, 67.5f);
        Assert.Equal(first, worm.transform.position);
        Assert.Equal(first, GameObject.Find("Main Camera").transform.position);
        Assert.Equal(first, worm.bodyPart2.position);
        Assert.True(worm.working);
        Assert.True(TurretArrayController2.SHOOT && TeleportTurretController.SHOOT);

        // Teleport 12 loads level 6 and gives a full 3 lives and 0 hits, even from the last life
        // with two hits.
        HealthControl.LIVES = 1;
        HealthControl.HITS = 2;
        Scenes.Hit(worm, "Teleport", 12);
        PlayerLoop.Frame();
        Assert.Equal(new[] { 6 }, loads);
        Assert.Equal(3, HealthControl.LIVES);
        Assert.Equal(0, HealthControl.HITS);
    }

    [Theory]
    [InlineData(false, -56.5f)]
    [InlineData(true, -96f)]
    public void TheRespawnPointIsTheStageBeforeUnlessOnLevel(bool onLevel, float x)
    {
        MoveAround.ONLEVEL = onLevel;
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        // Teleport 9 places the worm at x -96 facing forward.x -0.799. A fall then respawns it at
        // the teleport-8 stage, x -56.5, or at -96 when ONLEVEL is set.
        Scenes.Hit(worm, "Teleport", 9);
        Assert.Equal(-96, worm.transform.position.x);
        Assert.Equal(-0.799f, worm.transform.forward.x, 3);
        Scenes.Hit(worm, "Fallout");
        PlayerLoop.Frame();
        Assert.Equal(x, worm.transform.position.x);
    }

    [Fact]
    public void LaterLevelsTakeTheirStagesFromTheTeleportSpotsAndTheLastWinsTheGame()
    {
        // On level 5 the stages come from the assigned spots, so teleport 10 goes to Spot3 at (3,
        // 30, 300).
        MoveAround worm = Scenes.Worm(5);
        worm.teleport1Spot = Scenes.Child(worm.gameObject, "Spot1");
        worm.teleport2Spot = Scenes.Child(worm.gameObject, "Spot2");
        worm.teleport3Spot = new GameObject("Spot3").transform;
        worm.teleport3Spot.position = new Vector3(3, 30, 300);
        worm.teleport4Spot = Scenes.Child(worm.gameObject, "Spot4");
        var loads = Scenes.Loads();
        PlayerPrefs.SetInt("Player Score", 100);
        Score.SCORE = 300;
        PlayerLoop.Frame();
        Scenes.Hit(worm, "Teleport", 10);
        Assert.Equal(new Vector3(3, 30, 300), worm.transform.position);

        // Teleport 12 on this level sets WON and HISCORE, stores 300 over the previous 100, and
        // loads level 2.
        Scenes.Hit(worm, "Teleport", 12);
        PlayerLoop.Frame();
        Assert.True(HealthControl.WON);
        Assert.True(highscore.HISCORE);
        Assert.Equal(300, PlayerPrefs.GetInt("Player Score"));
        Assert.Equal(new[] { 2 }, loads);
    }
}
