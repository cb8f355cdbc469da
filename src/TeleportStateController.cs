/*
 * Opens or closes one teleport based on a shared count. Each frame, Update copies the static
 * TURRETS into turrets and switches on it, enabling the teleport's collider and particle emission
 * only when the count is zero. During the first second after a level loads, TURRETS is forced back
 * to 4. Because the field is static, every instance reads the same count.
 */
using System;
using UnityEngine;

[Serializable]
public class TeleportStateController : MonoBehaviour
{
    public int backup=2;
    public Transform teleport;
    public int turrets=2;
    /// <summary>
    /// True only while the count is zero, matching whether the teleport collider and emitter are
    /// on.
    /// </summary>
    public bool working;
    
    
    void Update ()
    {
    // The copy runs before the reset below, so on a level's first frame turrets can still hold a
    // count left in the static field from an earlier level.
    turrets=TURRETS;
    if (Time.timeSinceLevelLoad<1)
    	TURRETS=4;
    
    // Only 0 opens the teleport, and 1 to 20 all close it. A value such as -1 or 21 matches no
    // case and leaves the collider, emitter and working flag as the last frame set them.
    switch(turrets)
	{		case 0:working=true;
		teleport.collider.enabled=true;
		teleport.particleEmitter.emit=true;
		break;	
			
			
	case 1:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 2:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 3:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 4:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 5:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	
	break;	
			
			
	case 6:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 7:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 8:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 9:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 10:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;

	break;	
			
			
	case 11:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 12:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 13:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 14:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 15:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;

	break;	
			
			
	case 16:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 17:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;	
	break;
			
			
	case 18:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 19:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
			
			
	case 20:
	working=false;
	teleport.collider.enabled=false;
	teleport.particleEmitter.emit=false;
	break;	
	}
    }
    
    /// <summary>
    /// Static fields live for the process rather than the scene, so this count carries over between
    /// levels until the first-second reset above.
    /// </summary>
    public static int TURRETS=4;
}
