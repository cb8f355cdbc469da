/*
 * Opens or closes a teleport each frame from a turret count kept in a static field that every
 * instance shares. Update copies TURRETS into the instance and switches on it. A count of 0
 * enables the teleport's collider and particle emission and sets working, 1 through 20 turn them
 * off, and any other value leaves them as they were. During the first second after a level loads
 * the shared count is put back to 5, because static fields keep their values across scene loads.
 */
using UnityEngine;

public class TeleportBackupController : MonoBehaviour
{
    public int backup;
    public Transform teleport;
    public int turrets;
    public bool working;
    /// <summary>
    /// Shared by every instance of this class; the teleport opens only when it reaches 0.
    /// </summary>
    public static int TURRETS;

    /// <summary>
    /// turrets is overwritten from TURRETS at the start of each Update, so this default matters
    /// only before the first frame.
    /// </summary>
    public TeleportBackupController()
    {
        backup = 2;
        turrets = 2;
    }

    public virtual void  Main()
    {
    }

    public virtual void  Update()
    {
        // The copy comes before the reset below, so a frame in the first second still acts on what
        // TURRETS held on entry. For example, a 0 left from an earlier level opens the teleport
        // for this frame, and the next frame reads 5 and closes it.
        this.turrets = TURRETS;
        // True while less than one second has passed since the level loaded, so the reset repeats
        // on every frame of that second.
        if(!(UnityEngine.Time.timeSinceLevelLoad >= 1)) 
            {
                TeleportBackupController.TURRETS = 5;
            }
        // Requires teleport to carry a Collider and a legacy ParticleEmitter, since every case
        // writes to both.
        switch (this.turrets)
        {
            // The only case that opens the teleport.
            case 0:
                this.teleport.collider.enabled = true;
                this.teleport.particleEmitter.emit = true;
                this.working = true;
                break;

            // Cases 1 through 20 are identical. A count such as -1 or 21 matches no case and
            // leaves the collider, emission and working unchanged.
            case 1:
                this.teleport.collider.enabled = false;
                this.teleport.particleEmitter.emit = false;
                this.working = false;
                break;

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
    }

    /// <summary>
    /// Runs once before the class is first used, so TURRETS is 5 before any Update.
    /// </summary>
    static TeleportBackupController()
    {
        TURRETS = 5;
    }
}
