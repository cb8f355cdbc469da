/*
 * Drives one teleport and twenty turret colliders from its own static TURRETS count and SHOOT
 * switch. These statics are separate from the same-named fields of other classes. Each frame,
 * Update copies the count and enables the teleport's collider and emitter at zero or disables them
 * for 1 to 20. It forces SHOOT false and TURRETS back to 4 during the first second after load. It
 * then makes turret colliders triggers unless SHOOT is true.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretArrayMonitor : MonoBehaviour
{
    public Transform teleport;
    public int turrets;
    public TurretArrayMonitor()
    {
        this.turrets = 5;
    }

    public static int TURRETS = 4;
    public bool working;
    public static bool SHOOT;
    public Transform turret1;
    public Transform turret2;
    public Transform turret3;
    public Transform turret4;
    public Transform turret5;
    public Transform turret6;
    public Transform turret7;
    public Transform turret8;
    public Transform turret9;
    public Transform turret10;
    public Transform turret11;
    public Transform turret12;
    public Transform turret13;
    public Transform turret14;
    public Transform turret15;
    public Transform turret16;
    public Transform turret17;
    public Transform turret18;
    public Transform turret19;
    public Transform turret20;
    public virtual void Update()
    {
        this.turrets = TURRETS;

        if (this.turrets == 0)
        {
            this.working = true;
            this.teleport.collider.enabled = true;
            this.teleport.particleEmitter.emit = true;
        }
        else if (this.turrets >= 1 && this.turrets <= 20)
        {
            this.working = false;
            this.teleport.collider.enabled = false;
            this.teleport.particleEmitter.emit = false;
        }

        // The count was copied above before this reset, so a zero left from before the load still
        // opens the teleport for one frame. The next frame reads 4 and closes it.
        if (!(Time.timeSinceLevelLoad >= 1))
        {
            SHOOT = false;
            TURRETS = 4;
        }

        // A null entry here would throw when its collider is accessed, so every turret field needs
        // an assigned Transform.
        Transform[] turretList =
        {
            this.turret1, this.turret2, this.turret3, this.turret4, this.turret5,
            this.turret6, this.turret7, this.turret8, this.turret9, this.turret10,
            this.turret11, this.turret12, this.turret13, this.turret14, this.turret15,
            this.turret16, this.turret17, this.turret18, this.turret19, this.turret20
        };
        foreach (Transform turret in turretList)
            turret.collider.isTrigger = !SHOOT;
    }

    /// <summary>
    /// UnityScript's load-time code: the loop runs it once when the object loads, after Awake.
    /// </summary>
    public virtual void Main()
    {
        this.turrets = TURRETS;
    }
}
