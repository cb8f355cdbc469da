/*
 * Switches a teleport and twenty turret colliders from two static values shared by all instances
 * of this class. Each frame, Update copies TURRETS into turrets and opens the teleport only when
 * it reaches zero. It then sets every turret collider to a trigger while SHOOT is false, or solid
 * while it is true. Within the first second after a level loads, TURRETS is held at 3 and SHOOT at
 * false. The teleport and all twenty turret fields must be assigned objects with colliders,
 * because they are used every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretGroupThree : MonoBehaviour
{
    public Transform teleport;
    /// <summary>
    /// Replaced from TURRETS at the start of every Update, so only the static value matters.
    /// </summary>
    public int turrets=3;
    public bool working;
    /// <summary>
    /// Independent of the SHOOT fields of the other group classes, and shared by every instance of
    /// this one.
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
    /// Performs the same copy as the first line of Update.
    /// </summary>
    void Main()
    {
        turrets=TURRETS;
    }
    
    
    void Update ()
    {
    	turrets=TURRETS;
    	// Worked case: a count of 3 matches case 3, so working is false and the teleport collider
    	// and emitter are off. Only 0 turns them on, and values outside 0 to 20 leave the previous
    	// frame's state.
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
	
	
	// Follows the switch, so a reset count applies from the next frame. Here the count is reset
	// before SHOOT, and the order does not matter because neither is read between them.
	if (Time.timeSinceLevelLoad<1)
	{
	TURRETS=3;
	SHOOT=false;
	}
	
	// Sets triggers first, then the block below handles true. The two conditions are exclusive, so
	// each frame applies exactly one of them.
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
	
	// With isTrigger false, the turret colliders block physical contact instead of only reporting
	// overlaps.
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
    }
    
    
    /// <summary>
    /// Not shared with the other group classes. It starts at 3 and is forced back to 3 in each
    /// level's first second, because static values outlive a level load.
    /// </summary>
    public static int TURRETS=3;
    
}
