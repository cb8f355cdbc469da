using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ArenaTests
{
    /// <summary>
    /// xUnit builds a new instance for each test case, so each case starts from a fresh scene with
    /// its statics reset.
    /// </summary>
    public ArenaTests()
    {
        Scenes.Fresh();
    }

    [Theory]
    [InlineData(typeof(TeleportController), 2)]
    [InlineData(typeof(TeleportGate), 4)]
    [InlineData(typeof(TeleportStateController), 4)]
    [InlineData(typeof(TeleportBackupController), 5)]
    [InlineData(typeof(TurretTeleportBackup), 4)]
    [InlineData(typeof(TurretArrayController), 4)]
    [InlineData(typeof(TurretArrayController2), 1)]
    [InlineData(typeof(TurretArrayMirrorController), 1)]
    [InlineData(typeof(TurretArrayMonitor), 4)]
    [InlineData(typeof(TurretArrayStartController), 2)]
    [InlineData(typeof(TurretGroupThree), 3)]
    [InlineData(typeof(TurretGroupFour), 4)]
    [InlineData(typeof(TurretGroupFive), 5)]
    [InlineData(typeof(TurretTeleportControllerThree), 3)]
    [InlineData(typeof(TurretTeleportControllerFour), 4)]
    [InlineData(typeof(TurretTeleportControllerSix), 6)]
    [InlineData(typeof(TurretTeleportResetThree), 3)]
    [InlineData(typeof(TurretTeleportResetFour), 4)]
    [InlineData(typeof(TurretTeleportShootControl), 4)]
    [InlineData(typeof(TeleportTurretController), 5)]
    [InlineData(typeof(TeleportTurretControllerThree), 4)]
    [InlineData(typeof(TeleportTurretControllerFour), 6)]
    [InlineData(typeof(TeleportTurretControllerFive), 6)]
    [InlineData(typeof(TeleportTurretSix), 6)]
    [InlineData(typeof(TeleportTurretTwenty), 20)]
    public void AnArenaControllerOpensItsTeleportAtZeroAndArmsItsTurretsWithShoot(Type controller, int start)
    {
        GameObject teleport = Scenes.Thing("Teleport", "Teleport", 8);
        Component arena = new GameObject("Arena").AddComponent(controller);
        controller.GetField("teleport").SetValue(arena, teleport.transform);
        // Only the turretN fields the controller declares, from turret1 to turret20, get a turret.
        // The array's length can therefore differ from the start count, as with a start of 1.
        Collider[] turrets = Enumerable.Range(1, 20).Select(i => controller.GetField("turret" + i)).Where(f => f != null)
            .Select(f => { GameObject turret = Scenes.Thing("Turret"); f.SetValue(arena, turret.transform); return turret.collider; }).ToArray();
        // TURRETS and SHOOT are static, so they are read and written with a null instance. SHOOT
        // may be absent, hence the null-conditional uses below.
        FieldInfo count = controller.GetField("TURRETS");
        FieldInfo shoot = controller.GetField("SHOOT");
        // Open needs all three at once: the teleport's collider on, its particles emitting and the
        // controller's working flag set.
        bool Open() => teleport.collider.enabled && teleport.particleEmitter.emit && (bool)controller.GetField("working").GetValue(arena);
        // Each step writes the turret count and the shoot flag, then runs two frames with them in
        // place.
        void Frame(int turretsLeft, bool armed = false)
        {
            count.SetValue(null, turretsLeft);
            shoot?.SetValue(null, armed);
            PlayerLoop.Frames(2);
        }

        // The first frame must overwrite the 0 written here with the type's start count, clear
        // SHOOT and leave the teleport shut.
        Frame(0, true);
        Assert.Equal(start, count.GetValue(null));
        Assert.False(Open());
        Assert.False((bool?)shoot?.GetValue(null) ?? false);
        // Fifty frames pass before a count of 0 is written; only then is the teleport expected
        // open, with every turret collider still a trigger.
        PlayerLoop.Frames(50);
        Frame(0);
        Assert.True(Open());
        Assert.All(turrets, turret => Assert.True(turret.isTrigger));
        // A negative count with SHOOT set must make every turret collider solid.
        Frame(-1, true);
        Assert.All(turrets, turret => Assert.False(turret.isTrigger));
        // A count of 21 is expected to leave the teleport open, while 3 must shut both its
        // collider and its particles.
        Frame(21);
        Assert.True(Open());
        Frame(3);
        Assert.False(teleport.collider.enabled || teleport.particleEmitter.emit);
    }

    [Fact]
    public void AnArenaGoesOnAsItsRealTurretsAreShotAndOpensAtTheLast()
    {
        GameObject teleport = Scenes.Thing("Teleport", "Teleport", 8);
        TeleportTurretSix arena = new GameObject("Arena").AddComponent<TeleportTurretSix>();
        arena.teleport = teleport.transform;
        Transform explosion = Scenes.Prefab("Explosion");
        TurretDestroy[] turrets = Enumerable.Range(0, 6).Select(i => Scenes.Thing("Turret").AddComponent<TurretDestroy>()).ToArray();
        // Twenty fields share six turrets: field i+1 gets turret i mod 6, so turret7 and turret13
        // both point at the first one.
        for (int i = 0; i < 20; i++)
            typeof(TeleportTurretSix).GetField("turret" + (i + 1)).SetValue(arena, turrets[i % 6].transform);
        PlayerLoop.Frames(60);
        foreach (TurretDestroy turret in turrets)
        {
            Assert.False(arena.working);
            turret.explosion = explosion;
            turret.level = 5.4f;
            Assert.Contains("Error: ", Scenes.Log(() => { Scenes.Hit(turret, "WormProjectile"); PlayerLoop.Frames(2); }));
        }
        // Six turrets giving 480 in all is 80 points each, and the last one brings TURRETS to 0
        // and opens the arena.
        Assert.Equal(480, Score.SCORE);
        Assert.Equal(0, TeleportTurretSix.TURRETS);
        Assert.True(arena.working && teleport.collider.enabled && teleport.particleEmitter.emit);
    }
}
