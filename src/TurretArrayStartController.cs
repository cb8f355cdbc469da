/*
 * Controls a teleport and twenty turret colliders from a static count and a static fire flag that
 * every instance of this class shares. Update maps the count to the teleport state, which is open
 * only at 0. During the first second after a load, it resets the count to 2 and the flag to false.
 * Then it applies the flag to every turret collider's isTrigger.
 */
using UnityEngine;

[System.Serializable]
public class TurretArrayStartController : MonoBehaviour
{
	/// <summary>
	/// Its default of 4 never takes effect, because Update replaces it with TURRETS, which starts
	/// at 2, on the first frame.
	/// </summary>
	public int turrets = 4;
	
	/// <summary>
	/// Both the start value and the reset value are 2. The count must therefore fall by two,
	/// through 1 to 0, before the teleport opens; at 1, working becomes true first.
	/// </summary>
	public static int TURRETS = 2;
	
	public Transform teleport;
	
	/// <summary>
	/// True only for counts 0 and 1, so it starts false here because the count begins at 2.
	/// </summary>
	public bool working;
	
	/// <summary>
	/// Each of the twenty turrets must be assigned and have a collider, since every frame writes
	/// isTrigger on all of them.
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
	/// Shared by every instance. It is cleared during the first second after a load, before the
	/// turrets read it.
	/// </summary>
	public static bool SHOOT = false;
	
	void Update()
	{
		turrets = TURRETS;
		
		// Reads the count before the reset below, so the first frame after a load can act on a
		// value left from before the load. Counts outside 0 to 20 leave everything as it was.
		switch (turrets)
		{
			case 0:
				working = true;
				teleport.collider.enabled = true;
				teleport.particleEmitter.emit = true;
			break;
			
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
		
		// Runs after the switch but before the SHOOT checks. A reset count only affects the
		// teleport from the next frame, whereas a reset SHOOT affects the turrets in this same
		// frame.
		if (Time.timeSinceLevelLoad < 1)
		{
			TURRETS = 2;
			SHOOT = false;
		}
		
		// With isTrigger false the turret colliders become solid and physically collide instead of
		// only reporting trigger contacts.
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
		
		// SHOOT is unchanged since the previous check, so this block runs exactly when the one
		// above did not.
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
}
