/*
 * Controls a teleport and twenty turret colliders from two static values, TURRETS and SHOOT,
 * shared by all instances of this class. Each frame, Update copies TURRETS into turrets and opens
 * the teleport only when that count is zero. It then makes every turret collider solid while SHOOT
 * is true, or a trigger while it is false. For the first second after a level loads, it holds
 * SHOOT false and TURRETS at 5, so the level starts with triggers and a closed teleport. The
 * teleport and all twenty turret fields must be assigned objects with colliders, because Update
 * reads them every frame without checks.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretGroupFive : MonoBehaviour
{
    public Transform teleport;
    /// <summary>
    /// Overwritten from TURRETS on every Update, so an Inspector value here does not last.
    /// </summary>
    public int turrets=5;
    public bool working;
    /// <summary>
    /// One value for every instance of this class; it is a separate field from the SHOOT of the
    /// other group classes.
    /// </summary>
    public static bool SHOOT;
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
    /// Performs the same copy that Update repeats each frame.
    /// </summary>
    void Main()
    {
        turrets=TURRETS;
    }
    
    
    void Update ()
    {
    	turrets=TURRETS;
    	// Zero enables the teleport collider and particle emission and sets working, while 1 to 20
    	// disable both. A count outside 0 to 20 matches no case and keeps the previous state.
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
	
	
	
	// The empty branch means nothing is reset after the first second. Before that, SHOOT and
	// TURRETS are forced back every frame. The switch has already run with the old count, so the
	// reset is only seen on the next frame.
	if (Time.timeSinceLevelLoad>=1)
	{}
	
	else
	{
	SHOOT=false;
	TURRETS=5;
	}
	
	// With isTrigger false, each turret collider blocks physical contact instead of only reporting
	// trigger overlaps.
	if (SHOOT)
	{
		turret1.collider.isTrigger=false;
		turret2.collider.isTrigger=false;
		turret3.collider.isTrigger=false;
		turret4.collider.isTrigger=false;
		turret5.collider.isTrigger=false;
		turret6.collider.isTrigger=false;
		turret7.collider.isTrigger=false;
		turret8.collider.isTrigger=false;
		turret9.collider.isTrigger=false;
		turret10.collider.isTrigger=false;
		turret11.collider.isTrigger=false;
		turret12.collider.isTrigger=false;
		turret13.collider.isTrigger=false;
		turret14.collider.isTrigger=false;
		turret15.collider.isTrigger=false;
		turret16.collider.isTrigger=false;
		turret17.collider.isTrigger=false;
		turret18.collider.isTrigger=false;
		turret19.collider.isTrigger=false;
		turret20.collider.isTrigger=false;
	}

    	// Exclusive with the block above, so each frame sets every collider exactly once. This
    	// trigger state is held throughout a level's first second.
    	if (SHOOT==false)
	{
		turret1.collider.isTrigger=true;
		turret2.collider.isTrigger=true;
		turret3.collider.isTrigger=true;
		turret4.collider.isTrigger=true;
		turret5.collider.isTrigger=true;
		turret6.collider.isTrigger=true;
		turret7.collider.isTrigger=true;
		turret8.collider.isTrigger=true;
		turret9.collider.isTrigger=true;
		turret10.collider.isTrigger=true;
		turret11.collider.isTrigger=true;
		turret12.collider.isTrigger=true;
		turret13.collider.isTrigger=true;
		turret14.collider.isTrigger=true;
		turret15.collider.isTrigger=true;
		turret16.collider.isTrigger=true;
		turret17.collider.isTrigger=true;
		turret18.collider.isTrigger=true;
		turret19.collider.isTrigger=true;
		turret20.collider.isTrigger=true;
	}
    }
    
    
    /// <summary>
    /// Starts at 5 and is reset to 5 early in each level, since the static value otherwise survives
    /// level loads.
    /// </summary>
    public static int TURRETS=5;
    
}
