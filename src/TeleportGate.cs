/*
 * Opens the teleport by enabling its collider and particle emission when the static TURRETS count
 * is zero. It closes the teleport while the count is 1 to 20. Any other count leaves the teleport
 * as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class TeleportGate : MonoBehaviour
{
    public int backup;
    public Transform teleport;
    public int turrets;
    public static int TURRETS = 4;
    public TeleportGate()
    {
        this.backup = 2;
        this.turrets = 2;
    }

    public bool working;
    public virtual void Update()
    {
        this.turrets = TURRETS;
        // This reset runs after the copy above, so each frame acts on the count read at its start.
        if (!(Time.timeSinceLevelLoad >= 1))
            TURRETS = 4;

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
    }
}
