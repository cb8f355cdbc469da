/*
 * Drives a teleport object and twenty turret colliders from two static values shared by every
 * instance of this class. Each frame, TURRETS is mirrored into turrets and picks the teleport
 * state: 0 turns its collider and particle emission on and sets working, while 1 to 20 turn them
 * off. During the first second after a level loads, the count goes back to 4 and SHOOT is cleared.
 * SHOOT then decides whether the turret colliders are solid or triggers.
 */
using UnityEngine;

public class TurretTeleportResetFour : MonoBehaviour {
	public Transform teleport;
	/// <summary>
	/// The initial 5 is replaced by TURRETS before the switch reads turrets, so it never picks a
	/// case.
	/// </summary>
	public int turrets = 5;
	public bool working;
	/// <summary>
	/// Starts at 4 and is reset to 4 in each level's first second. As a static of this class, it is
	/// a separate value from the TURRETS fields of the other teleport classes.
	/// </summary>
	public static int TURRETS=4;
	/// <summary>
	/// Defaults to false and is forced back to false during each level's first second, so turrets
	/// start each level as triggers.
	/// </summary>
	public static bool SHOOT;
	
	/// <summary>
	/// All twenty references are dereferenced every frame, so each must be assigned and carry a
	/// collider.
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
	/// Copies the shared count into the instance field, the same step Update repeats at its start.
	/// </summary>
	void Main (){
		turrets = TURRETS;
	}

	// Update is called once per frame
	void  Update (){
		turrets = TURRETS;
		// Values outside 0 to 20 match no case and leave the teleport as it was.
		switch (turrets)
		{case 0:
				working = true;
				teleport.collider.enabled = true;
				teleport.particleEmitter.emit = true;
			break;
			case 1:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			
			
			case 2:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			
			case 3:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 4:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 5:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 6:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 7:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 8:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 9:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 10:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 11:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 12:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 13:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 14:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 15:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 16:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 17:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 18:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 19:
				working = false;
				teleport.collider.enabled = false;
				teleport.particleEmitter.emit = false;
				break;
			case 20:
					working = false;
					teleport.collider.enabled = false;
					teleport.particleEmitter.emit = false;
				break;
		}
		// This check sits after the switch, so a reset frame still applies the old count to the
		// teleport. It sits before the SHOOT checks, so the turrets become triggers in that same
		// frame. For example, with TURRETS at 0 and SHOOT true from an earlier level, the first
		// frame keeps the teleport on yet makes every turret collider a trigger.
		if (Time.timeSinceLevelLoad < 1) {
			SHOOT = false;
			TURRETS = 4;
		}
		// A trigger collider reports overlaps without blocking movement; clearing isTrigger makes
		// every turret a solid collider while SHOOT is set.
		if (SHOOT == true) {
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
		// SHOOT is a bool, so exactly one of the two blocks runs, and every turret's isTrigger
		// flag is set again on each frame.
		if (SHOOT == false) {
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
}
