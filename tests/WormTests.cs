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
        Input.SetAxis("Vertical", 1);
        PlayerLoop.Frames(50);
        Assert.Equal(7, worm.transform.position.z, 2);

        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 1);
        PlayerLoop.Frames(36);
        Assert.Equal(1, worm.transform.forward.x, 2);

        Input.SetAxis("Horizontal", 0);
        Input.PressButton("Jump");
        PlayerLoop.Frame();
        GameObject shot = GameObject.Find("Fireball(Clone)");
        Assert.Equal("WormProjectile", shot.tag);
        Assert.Equal(1, shot.transform.position.x, 2);
        Assert.Equal(7, shot.transform.position.z, 2);
        PlayerLoop.Frame();
        Assert.Equal(1.8f, shot.transform.position.x, 2);
    }

    [Fact]
    public void ShockwaveLocksTurningForFiveSecondsOfGameTimeAndNotWhilePaused()
    {
        MoveAround worm = Scenes.Worm();
        PlayerLoop.Frame();
        Scenes.Hit(worm, "Shockwave");
        Input.SetAxis("Horizontal", 1);
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frames(300);
        Assert.Equal(0, Time.timeScale);
        Assert.False(worm.canRotate);

        Input.Press(KeyCode.Escape);
        PlayerLoop.Frames(245);
        Assert.False(worm.canRotate);
        Assert.Equal(1, worm.transform.forward.z, 3);
        PlayerLoop.Frames(10);
        Assert.True(worm.canRotate);
        PlayerLoop.Frame();
        Assert.True(worm.transform.forward.z < 1);
    }
}
