/*
 * Opens or closes a teleport each frame from a turret count shared by every instance. Update
 * copies the static TURRETS into the instance field, and the teleport's collider and particle
 * emission are on only while that count is 0. During the first second after a level loads, TURRETS
 * is forced back to 2.
 */
using UnityEngine;

[System.Serializable]
public class TeleportController : MonoBehaviour
{
	public int backup = 2;
	public int turrets = 2;
	public bool working;
	
	/// <summary>
	/// Static, so one value is shared by every TeleportController and keeps its value across level
	/// loads. The instance field turrets only mirrors it once per frame.
	/// </summary>
	public static int TURRETS = 2;
	
	public Transform teleport;
	
	void Update()
	{
		// This copy is taken before the reset below. On the first frame after a load, the switch
		// therefore still sees whatever TURRETS held before the load. From the next frame on, it
		// sees 2 until the count is changed.
		turrets = TURRETS;
		
		if (Time.timeSinceLevelLoad < 1)
		{
			TURRETS = 2;
		}
		
		// Only 0 opens the teleport, and 1 through 20 all close it. A value outside 0 to 20
		// matches no case, so collider, emitter and working keep their previous state. For
		// example, with a count of 2 the teleport stays closed and working stays false.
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
