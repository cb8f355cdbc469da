/*
 * Destroys a turret when its trigger is entered by a player projectile, or by an enemy projectile
 * if friendlyFire is set. Each kill spawns the explosion prefab, adds points to Score.SCORE and
 * lowers the static TURRETS counter of the class chosen by this turret's level. Unity defers
 * Destroy calls to the end of the frame, so the scoring and counting that follow them still run.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class TurretDestroy : MonoBehaviour
{
	public Transform explosion;

	/// <summary>
	/// When true, enemy projectiles destroy this turret as well, for a flat 10 points instead of
	/// the score set by type.
	/// </summary>
	public bool friendlyFire;

	public string one = "I";

	public string two = "II";

	public string three = "III";

	public string four = "IV";

	public string five = "V";

	/// <summary>
	/// Must equal one of the listed values exactly, from 1.1 to 5.5; any other value lowers no
	/// level counter.
	/// </summary>
	public float level = 1.1f;

	/// <summary>
	/// Only "Machine Gun" (100 points) and "Normal Gun" (80 points) add score on a player hit; any
	/// other type scores nothing but still lowers its level counter.
	/// </summary>
	public string type = "Normal Gun";

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "WormProjectile")
		{
			UnityEngine.Object.Destroy(hit.gameObject);
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
			if (type == "Machine Gun")
			{
				Score.SCORE += 100;
			}
			else if (type == "Normal Gun")
			{
				Score.SCORE += 80;
			}
		}
		// A turret downed by friendly fire lowers its level's counter as a player's shot does.
		if (hit.gameObject.tag == "WormProjectile" || friendlyFire && hit.gameObject.tag == "EnemyProjectile")
		{
			// The level selects the counter: for example, 2.3 lowers TurretGroupFive.TURRETS and
			// 5.2 lowers TurretTeleportControllerThree.TURRETS.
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
		// Friendly kills give the same 10 points whatever the turret type.
		if (friendlyFire && hit.gameObject.tag == "EnemyProjectile")
		{
			UnityEngine.Object.Destroy(hit.gameObject);
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
			Score.SCORE += 10;
			// This also decrements Score.TURRETS, through late-bound runtime calls; the level's own
			// counter is lowered above.
			RuntimeServices.SetProperty(typeof(Score), "TURRETS", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(typeof(Score), "TURRETS"), 1));
		}
	}

	public virtual void Main()
	{
	}
}
