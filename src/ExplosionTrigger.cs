/// <summary>
/// Destroys a turret when a trigger contact brings a WormProjectile, or an EnemyProjectile if
/// friendlyFire is on. It removes the projectile and the linked Shockwave object, spawns the
/// explosion prefab at the turret, destroys itself and adds 50 or 10 points to Score.SCORE. A
/// matching hit also lowers the static TURRETS counter of the one controller class that the level
/// value selects. Destroy is deferred to the end of the frame, so the later checks in the same call
/// still run after the first block.
/// </summary>
[System.Serializable]
public class ExplosionTrigger : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Prefab spawned at the turret's position, with no rotation, when the turret is destroyed.
    /// </summary>
    public UnityEngine.Transform explosion;
    public bool friendlyFire = false;
    /// <summary>
    /// Object destroyed together with the turret; it must be assigned, since it is dereferenced
    /// before the explosion is spawned.
    /// </summary>
    public UnityEngine.Transform Shockwave;
    /// <summary>
    /// Picks the counter to lower by exact float equality with the literals below, and a value
    /// outside them lowers none. The default 1.4 selects TurretArrayStartController.
    /// </summary>
    public float level = 1.4f;
    
    public virtual void Update ()
    {
    }
    
    public virtual void OnTriggerEnter (UnityEngine.Collider hit)
    {
        if (hit.gameObject.tag == "WormProjectile") {
            UnityEngine.Object.Destroy(hit.gameObject);
            UnityEngine.Object.Destroy(this.Shockwave.gameObject);
            UnityEngine.Object.Instantiate(this.explosion, this.gameObject.transform.position, UnityEngine.Quaternion.identity);
            UnityEngine.Object.Destroy(this.gameObject);
            Score.SCORE += 50;
        }
        // A turret downed by friendly fire lowers its level's counter as a player's shot does.
        if (hit.gameObject.tag == "WormProjectile" || friendlyFire && hit.gameObject.tag == "EnemyProjectile") {
            // Example: a turret with level 2.3 hit by a WormProjectile gives 50 points and lowers
            // TurretGroupFive.TURRETS by one; only one branch of this chain runs per hit.
            if (level == 1.1f) {
                TeleportController.TURRETS --;
            }
            else if (level == 1.2f) {
                TurretArrayController2.TURRETS --;
            }
            else if (level == 1.3f) {
                TurretArrayMirrorController.TURRETS --;
            }
            else if (level == 1.4f) {
                TurretArrayStartController.TURRETS --;
            }
            else if (level == 1.5f) {
                TurretTeleportControllerFour.TURRETS --;
            }
            else if (level == 2.1f) {
                TurretTeleportBackup.TURRETS --;
            }
            else if (level == 2.2f) {
                TurretTeleportShootControl.TURRETS --;
            }
            else if (level == 2.3f) {
                TurretGroupFive.TURRETS --;
            }
            else if (level == 2.4f) {
                TurretGroupThree.TURRETS --;
            }
            else if (level == 2.5f) {
                TurretGroupFour.TURRETS --;
            }
            else if (level == 3.1f) {
                TeleportGate.TURRETS --;
            }
            else if (level == 3.2f) {
                TurretArrayController.TURRETS --;
            }
            else if (level == 3.3f) {
                TurretArrayMonitor.TURRETS --;
            }
            else if (level == 3.4f) {
                TurretTeleportResetThree.TURRETS --;
            }
            else if (level == 3.5f) {
                TurretTeleportResetFour.TURRETS --;
            }
            else if (level == 4.1f) {
                TeleportStateController.TURRETS --;
            }
            else if (level == 4.2f) {
                TeleportTurretController.TURRETS --;
            }
            else if (level == 4.3f) {
                TeleportTurretControllerThree.TURRETS --;
            }
            else if (level == 4.4f) {
                TeleportTurretControllerFour.TURRETS --;
            }
            else if (level == 4.5f) {
                TeleportTurretControllerFive.TURRETS --;
            }
            else if (level == 5.1f) {
                TeleportBackupController.TURRETS --;
            }
            else if (level == 5.2f) {
                TurretTeleportControllerThree.TURRETS --;
            }
            else if (level == 5.3f) {
                TurretTeleportControllerSix.TURRETS --;
            }
            else if (level == 5.4f) {
                TeleportTurretSix.TURRETS --;
            }
            else if (level == 5.5f) {
                TeleportTurretTwenty.TURRETS --;
            }
        }
        // An EnemyProjectile destroys the turret only when friendlyFire is set, and it scores 10
        // instead of 50.
        if (friendlyFire) {
            if (hit.gameObject.tag == "EnemyProjectile") {
                UnityEngine.Object.Destroy(hit.gameObject);
                UnityEngine.Object.Destroy(this.Shockwave.gameObject);
                UnityEngine.Object.Instantiate(this.explosion, this.gameObject.transform.position, UnityEngine.Quaternion.identity);
                UnityEngine.Object.Destroy(this.gameObject);
                Score.SCORE += 10;
            }
        }
    }
}
