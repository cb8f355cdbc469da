/*
 * Each frame, copies the shared static turret count TURRETS into the instance field turrets and
 * uses it to switch a teleport object on or off. A count of 0 turns on the teleport's collider and
 * particle emission and sets working; any count from 1 to 20 turns both off and clears working.
 * During the first second after a level loads, TURRETS is set back to 4.
 */
using UnityEngine;

public class TurretTeleportBackup : MonoBehaviour {
	public int backup = 4;
	public Transform teleport;
	public int turrets = 4;
	public bool working;
	/// <summary>
	/// Static, so one value is shared by every instance of this class; the turrets field only
	/// mirrors it.
	/// </summary>
	public static int TURRETS = 4;

	// Update is called once per frame
	void  Update (){
		// turrets is overwritten from TURRETS every frame, so a value typed into turrets in the
		// inspector has no lasting effect.
		turrets = TURRETS;
		// The reset runs after turrets was copied, so in a frame where it fires the switch still
		// uses the old count. For example, a 0 left over from an earlier level keeps the teleport
		// on for that one frame; the next frame reads 4 and turns it off.
		if (Time.timeSinceLevelLoad < 1) {
			TURRETS = 4;
		}
		// Counts below 0 or above 20 match no case, so the teleport keeps the state the last
		// matching frame gave it.
		switch (turrets)
		{
		case 0:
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
	} 
}
