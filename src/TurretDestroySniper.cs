/*
 * Handles hits on a sniper turret's top part, which reacts only once the shared
 * TurretDestroySniperBase.onGround flag has been set by a hit on a base. While that flag is false,
 * every trigger entry is ignored. Once it is true, any trigger entry stops this object's
 * animation, and a player projectile (or, with friendlyFire, an enemy projectile) destroys the
 * top, spawns the explosion and lowers the TURRETS counter chosen by level. Because onGround is
 * static, one felled base enables every top that reads it.
 */
using UnityEngine;
using System;

[Serializable]
public class TurretDestroySniper : MonoBehaviour
{
	public Transform explosion;

	public bool friendlyFire;

	/// <summary>
	/// On a player hit, the explosion spawns at this transform's position rather than at this
	/// object's own position.
	/// </summary>
	public Transform TurretSniperTop;

	/// <summary>
	/// Must match one of the values 1.1 to 5.5 exactly; otherwise no level counter changes.
	/// </summary>
	public float level = 1.1f;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		// Static and shared, and set true by TurretDestroySniperBase when a base is hit.
		if (TurretDestroySniperBase.onGround)
		{
			// Animation stops for any object entering the trigger, even one with neither
			// projectile tag.
			animation.Stop();
			if (hit.gameObject.tag == "WormProjectile")
			{
				UnityEngine.Object.Destroy(hit.gameObject);
				UnityEngine.Object.Instantiate(explosion, TurretSniperTop.transform.position, Quaternion.identity);
				UnityEngine.Object.Destroy(gameObject);
				// A player kill of the top is worth 90 points, in addition to the 20 the base
				// gave.
				Score.SCORE += 90;
				// For example, level 3.3 lowers TurretArrayMonitor.TURRETS and 4.1 lowers
				// TeleportStateController.TURRETS; the same table is repeated below for friendly
				// kills.
				if (level == 1.1f)
				{
					TeleportController.TURRETS--;
				}
				else if (level == 1.2f)
				{
					TurretArrayController2.TURRETS--;
				}
				else if (level == 1.3f)
				{
					TurretArrayMirrorController.TURRETS--;
				}
				else if (level == 1.4f)
				{
					TurretArrayStartController.TURRETS--;
				}
				else if (level == 1.5f)
				{
					TurretTeleportControllerFour.TURRETS--;
				}
				else if (level == 2.1f)
				{
					TurretTeleportBackup.TURRETS--;
				}
				else if (level == 2.2f)
				{
					TurretTeleportShootControl.TURRETS--;
				}
				else if (level == 2.3f)
				{
					TurretGroupFive.TURRETS--;
				}
				else if (level == 2.4f)
				{
					TurretGroupThree.TURRETS--;
				}
				else if (level == 2.5f)
				{
					TurretGroupFour.TURRETS--;
				}
				else if (level == 3.1f)
				{
					TeleportGate.TURRETS--;
				}
				else if (level == 3.2f)
				{
					TurretArrayController.TURRETS--;
				}
				else if (level == 3.3f)
				{
					TurretArrayMonitor.TURRETS--;
				}
				else if (level == 3.4f)
				{
					TurretTeleportResetThree.TURRETS--;
				}
				else if (level == 3.5f)
				{
					TurretTeleportResetFour.TURRETS--;
				}
				else if (level == 4.1f)
				{
					TeleportStateController.TURRETS--;
				}
				else if (level == 4.2f)
				{
					TeleportTurretController.TURRETS--;
				}
				else if (level == 4.3f)
				{
					TeleportTurretControllerThree.TURRETS--;
				}
				else if (level == 4.4f)
				{
					TeleportTurretControllerFour.TURRETS--;
				}
				else if (level == 4.5f)
				{
					TeleportTurretControllerFive.TURRETS--;
				}
				else if (level == 5.1f)
				{
					TeleportBackupController.TURRETS--;
				}
				else if (level == 5.2f)
				{
					TurretTeleportControllerThree.TURRETS--;
				}
				else if (level == 5.3f)
				{
					TurretTeleportControllerSix.TURRETS--;
				}
				else if (level == 5.4f)
				{
					TeleportTurretSix.TURRETS--;
				}
				else if (level == 5.5f)
				{
					TeleportTurretTwenty.TURRETS--;
				}
			}
			// Friendly fire here also needs onGround, and it decrements the per-level counter too.
			if (friendlyFire && hit.gameObject.tag == "EnemyProjectile")
			{
				UnityEngine.Object.Destroy(hit.gameObject);
				// A friendly kill spawns the explosion at this object's own position, not at
				// TurretSniperTop.
				UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
				UnityEngine.Object.Destroy(gameObject);
				Score.SCORE += 10;
				if (level == 1.1f)
				{
					TeleportController.TURRETS--;
				}
				else if (level == 1.2f)
				{
					TurretArrayController2.TURRETS--;
				}
				else if (level == 1.3f)
				{
					TurretArrayMirrorController.TURRETS--;
				}
				else if (level == 1.4f)
				{
					TurretArrayStartController.TURRETS--;
				}
				else if (level == 1.5f)
				{
					TurretTeleportControllerFour.TURRETS--;
				}
				else if (level == 2.1f)
				{
					TurretTeleportBackup.TURRETS--;
				}
				else if (level == 2.2f)
				{
					TurretTeleportShootControl.TURRETS--;
				}
				else if (level == 2.3f)
				{
					TurretGroupFive.TURRETS--;
				}
				else if (level == 2.4f)
				{
					TurretGroupThree.TURRETS--;
				}
				else if (level == 2.5f)
				{
					TurretGroupFour.TURRETS--;
				}
				else if (level == 3.1f)
				{
					TeleportGate.TURRETS--;
				}
				else if (level == 3.2f)
				{
					TurretArrayController.TURRETS--;
				}
				else if (level == 3.3f)
				{
					TurretArrayMonitor.TURRETS--;
				}
				else if (level == 3.4f)
				{
					TurretTeleportResetThree.TURRETS--;
				}
				else if (level == 3.5f)
				{
					TurretTeleportResetFour.TURRETS--;
				}
				else if (level == 4.1f)
				{
					TeleportStateController.TURRETS--;
				}
				else if (level == 4.2f)
				{
					TeleportTurretController.TURRETS--;
				}
				else if (level == 4.3f)
				{
					TeleportTurretControllerThree.TURRETS--;
				}
				else if (level == 4.4f)
				{
					TeleportTurretControllerFour.TURRETS--;
				}
				else if (level == 4.5f)
				{
					TeleportTurretControllerFive.TURRETS--;
				}
				else if (level == 5.1f)
				{
					TeleportBackupController.TURRETS--;
				}
				else if (level == 5.2f)
				{
					TurretTeleportControllerThree.TURRETS--;
				}
				else if (level == 5.3f)
				{
					TurretTeleportControllerSix.TURRETS--;
				}
				else if (level == 5.4f)
				{
					TeleportTurretSix.TURRETS--;
				}
				else if (level == 5.5f)
				{
					TeleportTurretTwenty.TURRETS--;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
