/*
 * Turns a teleport object on or off from the shared static turret count TURRETS, and sets twenty
 * turret colliders solid or as triggers from the shared static flag SHOOT. Each frame, the count
 * is copied into turrets: 0 turns the teleport's collider and particle emission on and sets
 * working, 1 sets working but keeps the teleport off, and 2 to 20 turn everything off. In the
 * first second after a level loads, TURRETS goes back to 4 and SHOOT is cleared, before the turret
 * colliders are updated.
 */
using UnityEngine;

public class TurretTeleportShootControl : MonoBehaviour {
	public Transform teleport;
	/// <summary>
	/// Replaced by TURRETS at the start of each Update, so the starting value never picks a case.
	/// </summary>
	public int turrets = 4;
	public bool working;
	/// <summary>
	/// Static, so every instance of this class shares it; it starts at 4 and is reset to 4 at each
	/// level start.
	/// </summary>
	public static int TURRETS=4;
	public static bool SHOOT;
	
	/// <summary>
	/// All twenty references are dereferenced on every frame, so each must be assigned and carry a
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

	// Update is called once per frame
	void  Update (){
		turrets = TURRETS;
		// Counts outside 0 to 20 match no case, leaving working and the teleport as the last
		// matching frame set them.
		switch (turrets) {
		case 0:
				working = true;
				teleport.collider.enabled = true;
				teleport.particleEmitter.emit = true;
			
			break;
			// A count of 1 sets working to true while the teleport's collider and particle
			// emission stay off, so working and the teleport's state differ for this count.
			case 1:
				working = true;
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
		// Runs after the switch, so in a reset frame the teleport still follows the old count. It
		// runs before the SHOOT checks, so the turrets become triggers in that same frame. For
		// example, a leftover count of 0 keeps the teleport on for one frame; the next frame reads
		// 4 and turns it off.
		if (Time.timeSinceLevelLoad < 1) {
			TURRETS = 4;
			SHOOT = false;
		}
		// With isTrigger cleared, each turret collider blocks other colliders instead of only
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
		// SHOOT is a bool, so exactly one block runs, and the trigger state of every turret is set
		// again on each frame.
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
