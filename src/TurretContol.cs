/// <summary>
/// Aims a turret at LookAtTarget and fires at it. Each frame, while a target is set and the
/// turret's own collider is not a trigger, it turns part way toward the target and calls the
/// shooting method that type selects. Type 0 fires EnemyProjectile bullets and plays the barrel
/// animation, 1 fires MachineGunProjectile bullets, and 2 fires sniperBullet bullets; Player2
/// counts these tags as hits. Main, when called, sets the turn rate by type.
/// </summary>
[System.Serializable]
public class TurretContol : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform LookAtTarget;
    public int damp = 3;
    public UnityEngine.Transform bulletPrefab;
    public int shootSpeed = 1000;
    public int savedTime = 0;
    public int oddeven = 0;
    /// <summary>
    /// Static, so it is shared by all turrets; TurretSightZone sets and clears it.
    /// </summary>
    public static bool SEETARGET;
    public int shootfast = 0;
    /// <summary>
    /// Firing mode, 0, 1 or 2, matching normaltype, machineGuntype and sniperGuntype; any other
    /// value turns the turret without firing.
    /// </summary>
    public int type = 0;
    public int normaltype = 0;
    public int machineGuntype = 1;
    public int sniperGuntype = 2;
    bool normal = true;
    bool machineGun = false;
    bool sniper = false;
    public UnityEngine.Transform Barrell;
    public float fireRate = 0.1f;
    public int fireRateSniper = 2;
    float nextFire;
    float nextFireSniper = 1;
    
    public virtual void Update ()
    {
        if (LookAtTarget && !this.collider.isTrigger) {
            UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(LookAtTarget.position - this.transform.position);
            // Slerp clamps its fraction to 1. With damp 3 at 60 frames a second, each frame covers
            // 5% of the remaining angle, while the sniper damp of 1000000 snaps straight to the
            // target.
            this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, rotation, UnityEngine.Time.deltaTime * damp);
            switch (type) {
                case 0:
                    Shoot();
                    break;
                case 1:
                    ShootFast();
                    break;
                case 2:
                    Sniper();
                    break;
            }
        }
    }
    
    public virtual void Shoot ()
    {
        // Fires only when game time has passed nextFire; fireRate 0.1 allows up to 10 shots a
        // second. This mode needs a child spawnPoint2 and a Barrell with an animation named
        // ShootNormal.
        if (!(UnityEngine.Time.time <= nextFire)) {
            this.nextFire = UnityEngine.Time.time + this.fireRate;
            UnityEngine.Transform Clone = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.Find("spawnPoint2").transform.position, UnityEngine.Quaternion.identity);
            Clone.gameObject.tag = "EnemyProjectile";
            Clone.rigidbody.AddForce(this.transform.forward * this.shootSpeed);
            this.Barrell.animation.Play("ShootNormal");
        }
    }
    
    public virtual void ShootFast ()
    {
        if (!(UnityEngine.Time.time <= nextFire)) {
            this.nextFire = UnityEngine.Time.time + this.fireRate;
            UnityEngine.Transform Clone = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.Find("spawnPoint2").transform.position, UnityEngine.Quaternion.identity);
            Clone.gameObject.tag = "MachineGunProjectile";
            Clone.rigidbody.AddForce(this.transform.forward * this.shootSpeed);
            shootfast = 0;
        }
    }
    
    public virtual void Sniper ()
    {
        // nextFireSniper holds back the first second; after that a sniper fires once every
        // fireRateSniper seconds.
        if (!(UnityEngine.Time.time <= nextFireSniper) && !(UnityEngine.Time.time <= nextFire)) {
            this.nextFire = UnityEngine.Time.time + this.fireRateSniper;
            UnityEngine.Transform Clone = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.Find("spawnPoint2").transform.position, UnityEngine.Quaternion.identity);
            Clone.gameObject.tag = "sniperBullet";
            Clone.rigidbody.AddForce(this.transform.forward * this.shootSpeed);
            shootfast = 0;
        }
    }
    
    public virtual void Main ()
    {
        switch (type) {
            case 0:
                normal = true;
                machineGun = false;
                sniper = false;
                break;
            case 1:
                normal = false;
                machineGun = true;
                sniper = false;
                break;
            case 2:
                normal = false;
                machineGun = false;
                sniper = true;
                break;
        }
        // A machine gun turns slowly, about 1.7% of the angle per frame at 60 frames a second. A
        // sniper's huge damp makes Slerp snap, so its shots leave aimed at the target's current
        // position.
        if (machineGun) {
            damp = 1;
        }
        if (sniper) {
            damp = 1000000;
        }
    }
}
