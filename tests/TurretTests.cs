/*
 * Tests firing turrets, destroyable turrets, timed objects and shields. One helper builds a firing
 * turret with a shared target, a spawnPoint2 child and an animated Barrel. Another builds a
 * destroyable object at (5, 0, 5) whose explosion prefab is set through reflection. Tests run
 * frames and call Scenes.Hit with a projectile tag to stand for a collision. They then find
 * spawned objects by their (Clone) names and read Score.SCORE, the TURRETS counters and the
 * animation state.
 */
using System;
using UnityEngine;
using Xunit;

public class TurretTests
{
    public TurretTests()
    {
        Scenes.Fresh();
    }

    static TurretContol Turret(int type)
    {
        // A Target left over from an earlier call is reused, so several turrets in one test aim at
        // the same object at (10, 0, 0).
        Transform target = GameObject.Find("Target")?.transform ?? new GameObject("Target").transform;
        target.position = new Vector3(10, 0, 0);
        GameObject turret = new GameObject("Turret");
        turret.AddComponent<Collider>();
        Scenes.Child(turret, "spawnPoint2").position = new Vector3(0, 2, 0);
        Transform barrel = Scenes.Child(turret, "Barrel");
        barrel.gameObject.AddComponent<Animation>();
        TurretContol control = turret.AddComponent<TurretContol>();
        control.type = type;
        control.LookAtTarget = target;
        control.Barrell = barrel;
        control.bulletPrefab = Scenes.Prefab("Shot");
        return control;
    }

    [Fact]
    public void ATurretTurnsTowardItsTargetAndFiresFromSpawnPoint2AtItsFireRate()
    {
        // Type 0 fires on its first frame from spawnPoint2 (0, 2, 0). The round is tagged
        // EnemyProjectile and the barrel plays ShootNormal. After one frame the turret has turned
        // only part of the way toward the target, with forward.x between 0.05 and 0.15.
        TurretContol turret = Turret(0);
        PlayerLoop.Frame();
        GameObject shot = Scenes.Take("Shot(Clone)");
        Assert.Equal("EnemyProjectile", shot.tag);
        Assert.Equal(new Vector3(0, 2, 0), shot.transform.position);
        Assert.Equal("ShootNormal", turret.Barrell.animation.playing);
        Assert.InRange(turret.transform.forward.x, 0.05f, 0.15f);
        // No round appears in the next five frames and one appears on the sixth. The first round
        // travels toward +x, where the target is.
        PlayerLoop.Frames(5);
        Assert.False(Scenes.Take("Shot(Clone)"));
        PlayerLoop.Frame();
        Assert.True(Scenes.Take("Shot(Clone)"));
        Assert.True(shot.GetComponent<Rigidbody>().velocity.x > 0);

        // Once its collider is a trigger, the turret fires no more rounds over ten frames.
        turret.collider.isTrigger = true;
        PlayerLoop.Frames(10);
        Assert.False(GameObject.Find("Shot(Clone)"));
    }

    [Fact]
    public void MachineGunsAndSnipersFireTheirOwnRoundsAndTurnAtTheirOwnDamping()
    {
        // Type 1 uses damp 1, fires MachineGunProjectile rounds and plays no barrel clip. It is
        // destroyed so it cannot add rounds while the sniper is checked.
        TurretContol machineGun = Turret(1);
        PlayerLoop.Frame();
        Assert.Equal(1, machineGun.damp);
        Assert.Equal("MachineGunProjectile", Scenes.Take("Shot(Clone)").tag);
        Assert.Null(machineGun.Barrell.animation.playing);
        UnityEngine.Object.Destroy(machineGun.gameObject);

        // The sniper faces the target after 49 frames but has not fired yet. Its first round
        // appears in frames 50–51, and the next not before frame 151.
        TurretContol sniper = Turret(2);
        PlayerLoop.Frames(49);
        Assert.Equal(1, sniper.transform.forward.x, 3);
        Assert.False(GameObject.Find("Shot(Clone)"));
        PlayerLoop.Frames(2);
        Assert.Equal("sniperBullet", Scenes.Take("Shot(Clone)").tag);
        PlayerLoop.Frames(99);
        Assert.False(GameObject.Find("Shot(Clone)"));
        PlayerLoop.Frames(2);
        Assert.Equal("sniperBullet", GameObject.Find("Shot(Clone)").tag);
    }

    [Fact]
    public void ASightZoneSeesWhatIsInIt()
    {
        TurretSightZone zone = new GameObject("Zone").AddComponent<TurretSightZone>();
        PlayerLoop.Frame();
        // Entering with a Worm or staying in the zone sets SEETARGET, and leaving clears it.
        Scenes.Hit(zone, "Worm");
        Assert.True(TurretContol.SEETARGET);
        zone.gameObject.SendMessage("OnTriggerExit", zone.collider);
        Assert.False(TurretContol.SEETARGET);
        zone.gameObject.SendMessage("OnTriggerStay", zone.collider);
        Assert.True(TurretContol.SEETARGET);
    }

    static T Destroyable<T>(string name) where T : MonoBehaviour
    {
        // T varies, so the prefab is assigned through reflection. Every T used here needs a public
        // instance field named explosion, or GetField returns null and SetValue throws.
        GameObject turret = Scenes.Thing(name);
        turret.transform.position = new Vector3(5, 0, 5);
        turret.AddComponent<Animation>();
        T script = turret.AddComponent<T>();
        typeof(T).GetField("explosion").SetValue(script, Scenes.Prefab("Explosion"));
        return script;
    }

    [Fact]
    public void AFireballDestroysATurretScoresAndLowersItsArenasCount()
    {
        // The second turret is typed Machine Gun at level 2.3. The two fireball hits give 180
        // points in all and lower each arena counter by one. The next frame removes the turret and
        // the fireball and leaves an explosion at (5, 0, 5).
        TurretDestroy turret = Destroyable<TurretDestroy>("Turret");
        TurretDestroy machineGun = Destroyable<TurretDestroy>("Machine gun");
        machineGun.type = "Machine Gun";
        machineGun.level = 2.3f;
        TeleportController.TURRETS = 2;
        TurretGroupFive.TURRETS = 5;
        PlayerLoop.Frames(60);
        GameObject fireball = Scenes.Hit(turret, "WormProjectile");
        Scenes.Hit(machineGun, "WormProjectile");
        Assert.Equal(180, Score.SCORE);
        Assert.Equal(1, TeleportController.TURRETS);
        Assert.Equal(4, TurretGroupFive.TURRETS);
        PlayerLoop.Frame();
        Assert.False(turret || fireball);
        Assert.Equal(new Vector3(5, 0, 5), GameObject.Find("Explosion(Clone)").transform.position);
    }

    [Fact]
    public void FriendlyFireDestroysForTenPointsOnlyWhenSet()
    {
        TurretDestroy turret = Destroyable<TurretDestroy>("Turret");
        PlayerLoop.Frame();
        // An enemy round does nothing while friendlyFire is off.
        Scenes.Hit(turret, "EnemyProjectile");
        PlayerLoop.Frame();
        Assert.True(turret);
        Assert.Equal(0, Score.SCORE);

        // With friendlyFire on, the same hit gives 10 points and lowers Score.TURRETS from 3 to 2
        // and TeleportController.TURRETS from 2 to 1.
        turret.friendlyFire = true;
        Score.TURRETS = 3;
        TeleportController.TURRETS = 2;
        GameObject shot = Scenes.Hit(turret, "EnemyProjectile");
        Assert.Equal(10, Score.SCORE);
        Assert.Equal(2, Score.TURRETS);
        Assert.Equal(1, TeleportController.TURRETS);
        PlayerLoop.Frame();
        Assert.False(turret || shot);
        Assert.True(GameObject.Find("Explosion(Clone)"));

        // A shockwave turret at level 1.1 hit by friendly fire adds another 10 points, bringing
        // the total to 20, and takes TeleportController.TURRETS to 0.
        ExplosionTrigger shockwaveTurret = Destroyable<ExplosionTrigger>("Shockwave turret");
        shockwaveTurret.Shockwave = new GameObject("Shockwave").transform;
        shockwaveTurret.friendlyFire = true;
        shockwaveTurret.level = 1.1f;
        Scenes.Hit(shockwaveTurret, "EnemyProjectile");
        Assert.Equal(20, Score.SCORE);
        Assert.Equal(0, TeleportController.TURRETS);

        TurretDestroySniperBase sniperBase = Destroyable<TurretDestroySniperBase>("Sniper base");
        sniperBase.friendlyFire = true;
        // The sniper base uses the top as both boxColider and turretTopPart. Friendly fire on the
        // base turns the top's disabled collider back on.
        sniperBase.boxColider = sniperBase.turretTopPart = Destroyable<TurretDestroySniper>("Sniper top").transform;
        sniperBase.boxColider.collider.enabled = false;
        Scenes.Hit(sniperBase, "EnemyProjectile");
        Assert.True(sniperBase.boxColider.collider.enabled);
    }

    [Fact]
    public void AShockwaveTurretGoesWithItsShockwaveForFiftyPoints()
    {
        ExplosionTrigger turret = Destroyable<ExplosionTrigger>("Shockwave turret");
        turret.Shockwave = new GameObject("Shockwave").transform;
        turret.level = 5.5f;
        TeleportTurretTwenty.TURRETS = 20;
        PlayerLoop.Frames(60);
        // An enemy round scores nothing without friendlyFire. A fireball removes the level 5.5
        // turret and its Shockwave, gives 50 points and takes TeleportTurretTwenty.TURRETS from 20
        // to 19.
        Scenes.Hit(turret, "EnemyProjectile");
        Assert.Equal(0, Score.SCORE);
        Scenes.Hit(turret, "WormProjectile");
        PlayerLoop.Frame();
        Assert.False(turret || turret.Shockwave);
        Assert.Equal(50, Score.SCORE);
        Assert.Equal(19, TeleportTurretTwenty.TURRETS);
        Assert.True(GameObject.Find("Explosion(Clone)"));
    }

    [Fact]
    public void ASniperTopIgnoresShotsUntilABaseIsDown()
    {
        TurretDestroySniper top = Destroyable<TurretDestroySniper>("Sniper top");
        top.TurretSniperTop = top.transform;
        top.level = 3.1f;
        top.animation.Play("Aim");
        TurretDestroySniperBase sniperBase = Destroyable<TurretDestroySniperBase>("Sniper base");
        sniperBase.@base = sniperBase.transform;
        sniperBase.boxColider = top.transform;
        sniperBase.turretTopPart = top.transform;
        // The top's collider starts disabled. A fireball then leaves the top in place, still
        // playing Aim, and gives no points.
        top.collider.enabled = false;
        TeleportGate.TURRETS = 4;
        PlayerLoop.Frames(60);

        Scenes.Hit(top, "WormProjectile");
        PlayerLoop.Frame();
        Assert.True(top);
        Assert.Equal("Aim", top.animation.playing);
        Assert.Equal(0, Score.SCORE);

        // A hit on the base sets onGround, enables the top's collider, stops the top's clip, plays
        // DieSniper on the base and gives 20 points.
        Scenes.Hit(sniperBase, "WormProjectile");
        Assert.True(TurretDestroySniperBase.onGround);
        Assert.True(top.collider.enabled);
        Assert.Null(top.animation.playing);
        Assert.Equal("DieSniper", sniperBase.animation.playing);
        Assert.Equal(20, Score.SCORE);
        // Hitting the top now removes both parts, brings the total to 110 and takes
        // TeleportGate.TURRETS from 4 to 3.
        Scenes.Hit(top, "WormProjectile");
        PlayerLoop.Frame();
        Assert.False(top || sniperBase);
        Assert.Equal(110, Score.SCORE);
        Assert.Equal(3, TeleportGate.TURRETS);
    }

    [Fact]
    public void ObjectsGoAfterTheirLifetimeAndKillOverTimeLeavesAnExplosion()
    {
        // Taking 0.02 as one frame, the fireball with lifeTime 0.5 still exists after 0.4 s and is
        // gone by 0.6 s, leaving an explosion at its position. The smoke, on its default delay,
        // still exists at 0.6 s and is gone by 1.1 s.
        DestroyAfterDelay smoke = new GameObject("Smoke").AddComponent<DestroyAfterDelay>();
        KillOverTime fireball = Scenes.Thing("Fireball").AddComponent<KillOverTime>();
        fireball.lifeTime = 0.5f;
        fireball.explosion = Scenes.Prefab("Explosion");
        fireball.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        PlayerLoop.Frames(20);
        Assert.True(smoke && fireball);
        PlayerLoop.Frames(10);
        Assert.False(fireball);
        Assert.True(smoke);
        Assert.Equal(fireball.transform.position, GameObject.Find("Explosion(Clone)").transform.position);
        PlayerLoop.Frames(25);
        Assert.False(smoke);
    }

    [Theory]
    [InlineData("WormProjectile", true)]
    [InlineData("EnemyProjectile", false)]
    [InlineData("MachineGunProjectile", false)]
    [InlineData("sniperBullet", true)]
    public void AShieldHidesAndDisarmsEachKindOfProjectile(string tag, bool working)
    {
        // Every listed tag has its renderer, collider and emitter switched off, and each hit
        // leaves an explosion. working is true only for WormProjectile and sniperBullet. The round
        // still exists one frame later, so it is hidden rather than destroyed.
        KillFireball shield = new GameObject("Shield").AddComponent<KillFireball>();
        shield.explosion = Scenes.Prefab("Explosion");
        PlayerLoop.Frame();
        GameObject shot = Scenes.Hit(shield, tag);
        shot.transform.position = new Vector3(1, 2, 3);
        Assert.False(shot.GetComponent<Renderer>().enabled || shot.collider.enabled || shot.GetComponent<ParticleEmitter>().emit);
        Assert.Equal(working, shield.working);
        Assert.True(GameObject.Find("Explosion(Clone)"));
        PlayerLoop.Frame();
        Assert.True(shot);

        // A Fallout object keeps its renderer and collider on.
        GameObject other = Scenes.Hit(shield, "Fallout");
        Assert.True(other.GetComponent<Renderer>().enabled && other.collider.enabled);
    }
}
