/*
 * Hides projectiles that enter this object's trigger and spawns the explosion prefab where each
 * one is. For each of four tags, it turns off the projectile's renderer and collider and stops its
 * legacy particle emitter. The projectile object itself stays in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class KillFireball : MonoBehaviour
{
    /// <summary>
    /// After a worm or sniper hit, working is left true; after an enemy or machine-gun hit, it is
    /// set back to false within the same call.
    /// </summary>
    public bool working;
    public Transform explosion;
    public virtual void OnTriggerEnter(Collider hit)
    {
        // Tags are compared as exact, case-sensitive strings; an object with any other tag is left
        // untouched.
        if (hit.gameObject.tag == "WormProjectile")
        {
            this.working = true;
            hit.gameObject.renderer.enabled = false;
            hit.gameObject.collider.enabled = false;
            hit.gameObject.particleEmitter.emit = false;
            Instantiate(this.explosion, hit.gameObject.transform.position, Quaternion.identity);
        }

        if (hit.gameObject.tag == "EnemyProjectile")
        {
            Instantiate(this.explosion, hit.gameObject.transform.position, Quaternion.identity);
            this.working = true;
            hit.gameObject.renderer.enabled = false;
            hit.gameObject.collider.enabled = false;
            hit.gameObject.particleEmitter.emit = false;
            this.working = false;
        }

        if (hit.gameObject.tag == "MachineGunProjectile")
        {
            this.working = true;
            hit.gameObject.renderer.enabled = false;
            hit.gameObject.collider.enabled = false;
            hit.gameObject.particleEmitter.emit = false;
            Instantiate(this.explosion, hit.gameObject.transform.position, Quaternion.identity);
            this.working = false;
        }

        if (hit.gameObject.tag == "sniperBullet")
        {
            Instantiate(this.explosion, hit.gameObject.transform.position, Quaternion.identity);
            this.working = true;
            hit.gameObject.renderer.enabled = false;
            hit.gameObject.collider.enabled = false;
            hit.gameObject.particleEmitter.emit = false;
        }
    }
}
