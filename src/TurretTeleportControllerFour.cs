/*
 * Drives a teleport and twenty turret colliders from two static fields shared by all instances: a
 * turret count and a SHOOT flag. Each Update copies TURRETS into turrets and switches on it. A
 * count of 0 opens the teleport, 1 through 20 close it, and other values change nothing. Next,
 * during the first second after a level loads, it resets TURRETS to 4 and SHOOT to false, since
 * statics outlive scene loads. Last, it makes every turret collider solid while SHOOT is true and
 * a trigger while it is false.
 */
using UnityEngine;

public class TurretTeleportControllerFour : MonoBehaviour
{
    public Transform teleport;
    public int turrets;
    /// <summary>
    /// Set by the switch in Update: true after a count of 0 or 1, false after 2 through 20.
    /// </summary>
    public bool working;
    /// <summary>
    /// All twenty turret fields must be assigned to objects that have a Collider, because Update
    /// writes isTrigger on each of them every frame.
    /// </summary>
    public UnityEngine.Transform turret10;
    public UnityEngine.Transform turret11;
    public UnityEngine.Transform turret12;
    public UnityEngine.Transform turret13;
    public UnityEngine.Transform turret14;
    public UnityEngine.Transform turret15;
    public UnityEngine.Transform turret16;
    public UnityEngine.Transform turret17;
    public UnityEngine.Transform turret18;
    public UnityEngine.Transform turret19;
    public UnityEngine.Transform turret2;
    public UnityEngine.Transform turret20;
    public UnityEngine.Transform turret3;
    public UnityEngine.Transform turret4;
    public UnityEngine.Transform turret5;
    public UnityEngine.Transform turret6;
    public UnityEngine.Transform turret7;
    public UnityEngine.Transform turret8;
    public UnityEngine.Transform turret9;
    public UnityEngine.Transform turret1;
    /// <summary>
    /// Shared flag that decides whether the turret colliders are solid (true) or triggers (false).
    /// It is cleared during the first second after a level loads.
    /// </summary>
    public static bool SHOOT;
    /// <summary>
    /// Shared count read by every instance; the teleport opens only at 0.
    /// </summary>
    public static int TURRETS;

    /// <summary>
    /// Overwritten from TURRETS at the start of each Update, so this default matters only before
    /// the first frame.
    /// </summary>
    public TurretTeleportControllerFour()
    {
        turrets = 4;
    }

    public virtual void  Main()
    {
    }

    public virtual void  Update()
    {
        // The copy precedes the first-second reset further down, so the switch acts on the value
        // TURRETS held on entry. A 0 left from an earlier level opens the teleport for one frame,
        // and the reset to 4 takes effect on the next.
        turrets = TURRETS;
        // Requires teleport to carry a Collider and a legacy ParticleEmitter.
        switch (this.turrets)
        {
            // The only case that opens the teleport.
            case 0:
                this.teleport.collider.enabled = true;
                this.teleport.particleEmitter.emit = true;
                this.working = true;
                break;

            // Unlike cases 2 through 20, this case closes the teleport but still sets working to
            // true, so working reads true for counts 0 and 1.
            case 1:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = true;
                break;
            
            // Cases 2 through 20 are identical. A count outside 0 to 20 matches no case and leaves
            // the teleport and working as the last matching frame set them.
            case 2:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 3:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 4:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 5:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 6:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 7:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 8:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 9:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 10:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 11:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 12:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 13:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 14:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 15:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 16:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 17:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 18:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 19:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            case 20:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

            
        }
        // Restores both shared fields on every frame of the first second. This runs after the
        // switch but before the SHOOT checks, so the reset count is first used next frame, while
        // the cleared SHOOT applies to the turrets at once.
        if(!(UnityEngine.Time.timeSinceLevelLoad >= 1)) 
        {
            TurretTeleportControllerFour.TURRETS = 4;
            TurretTeleportControllerFour.SHOOT = false;
        }
        // Nothing between the two checks changes SHOOT, so only one of them runs per frame. Here
        // every turret collider takes part in physical collisions.
        if (TurretTeleportControllerFour.SHOOT)
        {
            this.turret1.collider.isTrigger = false;
            this.turret2.collider.isTrigger = false;
            this.turret3.collider.isTrigger = false;
            this.turret4.collider.isTrigger = false;
            this.turret5.collider.isTrigger = false;
            this.turret6.collider.isTrigger = false;
            this.turret7.collider.isTrigger = false;
            this.turret8.collider.isTrigger = false;
            this.turret9.collider.isTrigger = false;
            this.turret10.collider.isTrigger = false;
            this.turret11.collider.isTrigger = false;
            this.turret12.collider.isTrigger = false;
            this.turret13.collider.isTrigger = false;
            this.turret14.collider.isTrigger = false;
            this.turret15.collider.isTrigger = false;
            this.turret16.collider.isTrigger = false;
            this.turret17.collider.isTrigger = false;
            this.turret18.collider.isTrigger = false;
            this.turret19.collider.isTrigger = false;
            this.turret20.collider.isTrigger = false;
        }
        // Every turret collider becomes a trigger, which reports overlaps without physical
        // response. This is the state forced during the first second after a load.
        if(!TurretTeleportControllerFour.SHOOT)
        {
            this.turret1.collider.isTrigger = true;
            this.turret2.collider.isTrigger = true;
            this.turret3.collider.isTrigger = true;
            this.turret4.collider.isTrigger = true;
            this.turret5.collider.isTrigger = true;
            this.turret6.collider.isTrigger = true;
            this.turret7.collider.isTrigger = true;
            this.turret8.collider.isTrigger = true;
            this.turret9.collider.isTrigger = true;
            this.turret10.collider.isTrigger = true;
            this.turret11.collider.isTrigger = true;
            this.turret12.collider.isTrigger = true;
            this.turret13.collider.isTrigger = true;
            this.turret14.collider.isTrigger = true;
            this.turret15.collider.isTrigger = true;
            this.turret16.collider.isTrigger = true;
            this.turret17.collider.isTrigger = true;
            this.turret18.collider.isTrigger = true;
            this.turret19.collider.isTrigger = true;
            this.turret20.collider.isTrigger = true;

        }
    }

    /// <summary>
    /// Runs once before the class is first used, so TURRETS is 4 before any Update.
    /// </summary>
    static TurretTeleportControllerFour()
    {
        TURRETS = 4;
    }
}
