/*
 * Opens or closes a teleport based on this class's own static count, and once per frame switches
 * twenty turret colliders between solid and trigger based on its own static flag. Update copies
 * TURRETS into the instance field. A value of 0 enables the teleport's collider and particle
 * emission, and 1 through 20 disable both. During the first second after a level loads, Update
 * puts SHOOT back to false and TURRETS back to 6. All instances of this class share these statics,
 * and the other controller classes keep separate ones.
 */
using System;
using UnityEngine;

[Serializable]
public class TeleportTurretControllerFive : MonoBehaviour
{
	/// <summary>
	/// The object that gets opened or closed. It must carry a collider and a particle emitter,
	/// because both are written every frame.
	/// </summary>
	public Transform teleport;
	/// <summary>
	/// Rewritten from TURRETS each frame and in Main, so the initializer of 5 never decides
	/// anything here.
	/// </summary>
	public int turrets = 5;
	/// <summary>
	/// True only after a frame that applied a count of 0. Counts outside 0 to 20 leave it as it
	/// was.
	/// </summary>
	public bool working;
	/// <summary>
	/// True makes every turret collider solid and false makes them triggers. It is forced to false
	/// for the first second of each level.
	/// </summary>
	public static bool SHOOT;
	/// <summary>
	/// All twenty turret fields must be assigned, because Update writes each turret's collider
	/// every frame.
	/// </summary>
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
	/// <summary>
	/// Runs once before the class is first used and gives TURRETS a starting value of 6, matching
	/// the value restored at each level load.
	/// </summary>
	static TeleportTurretControllerFive()
	{
		TURRETS = 6;
	}

	/// <summary>
	/// Outlives level loads because it is static, which is why Update restores it near the start of
	/// each level.
	/// </summary>
	public static int TURRETS;

	/// <summary>
	/// Order matters: the teleport is set from the count before the level-load reset runs, and the
	/// colliders are set after it.
	/// </summary>
	public virtual void Update()
	{
		turrets = TURRETS;
		// Only 0 opens the teleport. A negative count or one above 20 falls through every branch
		// and keeps the previous frame's state.
		if (turrets == 0)
		{
			working = true;
			teleport.collider.enabled = true;
			teleport.particleEmitter.emit = true;
		}
		else if (turrets == 1)
		{
			// Every count from 1 to 20 closes the teleport in the same way. For example, TURRETS =
			// 2 and TURRETS = 6 both leave the collider and emission off.
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 2)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 3)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 4)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 5)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 6)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 7)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 8)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 9)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 10)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 11)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 12)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 13)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 14)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 15)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 16)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 17)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 18)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 19)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		else if (turrets == 20)
		{
			working = false;
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}
		// Because this follows the teleport branch, the frame it first fires still applies the old
		// TURRETS. If a previous level left 0, the teleport opens for that frame, then the
		// restored 6 closes it on the next. Any write to TURRETS or SHOOT from elsewhere is undone
		// every frame during this first second.
		if ((double)UnityEngine.Time.timeSinceLevelLoad < 1)
		{
			SHOOT = false;
			TURRETS = 6;
		}
		// Solid turret colliders block other colliders instead of only reporting contact.
		if (SHOOT)
		{
			turret1.collider.isTrigger = false;
			turret2.collider.isTrigger = false;
			turret3.collider.isTrigger = false;
			turret4.collider.isTrigger = false;
			turret5.collider.isTrigger = false;
			turret6.collider.isTrigger = false;
			turret7.collider.isTrigger = false;
			turret8.collider.isTrigger = false;
			turret9.collider.isTrigger = false;
			turret10.collider.isTrigger = false;
			turret11.collider.isTrigger = false;
			turret12.collider.isTrigger = false;
			turret13.collider.isTrigger = false;
			turret14.collider.isTrigger = false;
			turret15.collider.isTrigger = false;
			turret16.collider.isTrigger = false;
			turret17.collider.isTrigger = false;
			turret18.collider.isTrigger = false;
			turret19.collider.isTrigger = false;
			turret20.collider.isTrigger = false;
		}
		// Puts the colliders back to triggers, which report overlaps but do not block. This is the
		// state each level starts with.
		if (!SHOOT)
		{
			turret1.collider.isTrigger = true;
			turret2.collider.isTrigger = true;
			turret3.collider.isTrigger = true;
			turret4.collider.isTrigger = true;
			turret5.collider.isTrigger = true;
			turret6.collider.isTrigger = true;
			turret7.collider.isTrigger = true;
			turret8.collider.isTrigger = true;
			turret9.collider.isTrigger = true;
			turret10.collider.isTrigger = true;
			turret11.collider.isTrigger = true;
			turret12.collider.isTrigger = true;
			turret13.collider.isTrigger = true;
			turret14.collider.isTrigger = true;
			turret15.collider.isTrigger = true;
			turret16.collider.isTrigger = true;
			turret17.collider.isTrigger = true;
			turret18.collider.isTrigger = true;
			turret19.collider.isTrigger = true;
			turret20.collider.isTrigger = true;
		}
	}

	/// <summary>
	/// Copies the count the same way Update does, without touching the teleport or the colliders.
	/// </summary>
	public virtual void Main()
	{
		turrets = TURRETS;
	}
}
