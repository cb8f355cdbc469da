/*
 * Keeps a teleport object and twenty turret colliders in step with two static values shared by
 * every instance of this class. Each frame, the count TURRETS is copied into turrets; a count of 0
 * turns the teleport's collider and particle emission on and sets working, while 1 to 20 turn them
 * off. In the first second after a level loads, the count is set to 3 and SHOOT is cleared. SHOOT
 * then sets the turret colliders solid when true and as triggers when false.
 */
using UnityEngine;

public class TurretTeleportResetThree : MonoBehaviour {
	public Transform teleport;
	/// <summary>
	/// Overwritten from TURRETS before the switch reads it, so the starting 5 never selects a case.
	/// </summary>
	public int turrets = 5;
	public bool working;
	/// <summary>
	/// Starts at 3 and returns to 3 at each level start. It is a static of this class alone, so it
	/// is separate from the counts kept by the other teleport classes.
	/// </summary>
	public static int TURRETS=3;
	/// <summary>
	/// False by default and reset to false at each level start, which leaves the turrets as
	/// triggers until other code sets it.
	/// </summary>
	public static bool SHOOT;
	
	/// <summary>
	/// Every one of the twenty references is used each frame, so all must be assigned and carry a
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
	/// Mirrors the shared count into the instance field, as Update also does on each frame.
	/// </summary>
	void Main (){
		turrets = TURRETS;
	}

	// Update is called once per frame
	void  Update (){
		turrets = TURRETS;
		// A count below 0 or above 20 matches no case, so the teleport keeps its previous state.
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
		// The switch has already run for this frame, so the reset to 3 only reaches the teleport
		// on the next frame. The SHOOT checks come after it, though, so cleared SHOOT turns the
		// turrets into triggers at once. For example, a count of 0 left from an earlier level
		// keeps the teleport on for one frame, and then 3 turns it off.
		if (Time.timeSinceLevelLoad < 1) {
			SHOOT = false;
			TURRETS = 3;
		}
		// Clearing isTrigger makes each turret collider block other colliders instead of only
		// reporting overlaps.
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
		// Because SHOOT is a bool, exactly one block runs, and the trigger state of all twenty
		// turrets is set again on each frame.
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
