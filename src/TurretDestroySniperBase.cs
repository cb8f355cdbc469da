/*
 * Handles hits on a sniper turret's base. A player projectile, or an enemy projectile when
 * friendlyFire is set, destroys part of the turret, plays the DieSniper crossfade, sets the static
 * onGround flag and enables the top's collider, so that TurretDestroySniper can then be hit.
 */
using UnityEngine;
using System;

[Serializable]
public class TurretDestroySniperBase : MonoBehaviour
{
	public Transform explosion;

	public bool friendlyFire;

	public Transform @base;

	public static bool onGround;

	public Transform boxColider;

	public Transform turretTopPart;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "WormProjectile")
		{
			// A player hit destroys the @base object and scores 20, while a friendly hit below
			// destroys this object instead and scores 10.
			UnityEngine.Object.Destroy(@base.gameObject);
			UnityEngine.Object.Instantiate(explosion, @base.position, Quaternion.identity);
			UnityEngine.Object.Destroy(hit.gameObject);
			Score.SCORE += 20;
			animation.CrossFade("DieSniper", 0.2f);
			onGround = true;
			boxColider.collider.enabled = true;
			turretTopPart.animation.Stop();
		}
		if (friendlyFire && hit.gameObject.tag == "EnemyProjectile")
		{
			UnityEngine.Object.Destroy(hit.gameObject);
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
			Score.SCORE += 10;
			animation.CrossFade("DieSniper", 0.2f);
			onGround = true;
			// As with a player hit, the sniper top's collider comes on so it can be hit.
			boxColider.collider.enabled = true;
			turretTopPart.animation.Stop();
		}
	}

	public virtual void Main()
	{
	}
}
