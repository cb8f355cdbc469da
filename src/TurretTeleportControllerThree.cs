/*
 * Keeps a teleport closed until a shared turret count falls to 0, and toggles twenty turret
 * colliders between solid and trigger from a shared SHOOT flag. Both are static, so every instance
 * of the class reads the same values. Update copies TURRETS, writes the teleport's collider,
 * particle emission and working from it, and then resets TURRETS to 3 and SHOOT to false during
 * the first second after a level loads. Last, it applies SHOOT to every turret's isTrigger.
 */
using UnityEngine;

public class TurretTeleportControllerThree : MonoBehaviour
{
    public Transform teleport;
    public int turrets;
    /// <summary>
    /// Written by Update: true after a frame whose count was 0, false after 1 through 20.
    /// </summary>
    public bool working;
    /// <summary>
    /// All twenty turret fields need an assigned object with a Collider, because Update sets
    /// isTrigger on each one every frame.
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
    /// Shared flag; true makes the turret colliders solid, false makes them triggers.
    /// </summary>
    public static bool SHOOT;
    /// <summary>
    /// Starts at 3 from the initializer and is restored to 3 during the first second of each level.
    /// </summary>
    public static int TURRETS = 3;

    /// <summary>
    /// Does not match TURRETS, but Update replaces turrets before reading it, so this value matters
    /// only before the first frame.
    /// </summary>
    public TurretTeleportControllerThree()
    {
        turrets = 5;
    }

    /// <summary>
    /// Copies the shared count into turrets, the same step Update repeats every frame.
    /// </summary>
    public virtual void  Main()
    {
        this.turrets = TURRETS;
    }

    public virtual void  Update()
    {
        // Copied before the first-second reset, so the switch acts on what TURRETS held on entry.
        // With a leftover 0 the teleport opens for one frame, then the restored 3 closes it on the
        // next.
        this.turrets = TURRETS;
        // Requires teleport to carry a Collider and a legacy ParticleEmitter.
        switch (this.turrets)
        {
            // The only case that opens the teleport and sets working.
            case 0:
                this.teleport.collider.enabled = true;
                this.teleport.particleEmitter.emit = true;
                this.working = true;
                break;

            // Cases 1 through 20 all close the teleport. A count outside 0 to 20 matches nothing
            // and keeps the last state.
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
        // Holds for every frame of the first second after a level loads. The count restored here
        // is read next frame, but SHOOT is cleared before the checks below and so applies to the
        // turrets immediately.
        if(!(UnityEngine.Time.timeSinceLevelLoad >= 1)) 
        {
            TurretTeleportControllerThree.TURRETS = 3;
            TurretTeleportControllerThree.SHOOT = false;
        }
        // SHOOT is not changed between these two checks, so only one block runs per frame. Here
        // all twenty turret colliders become solid.
        if (TurretTeleportControllerThree.SHOOT)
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
        // All twenty turret colliders become triggers that report overlaps without physical
        // response. This is forced during the first second after a load.
        if(!TurretTeleportControllerThree.SHOOT)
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
}
