/*
 * Runs a teleport and twenty turret colliders from the static pair TURRETS and SHOOT, shared by
 * all instances of this class. Each frame, Update copies the count into turrets, opens the
 * teleport only at zero, then sets every turret collider to solid or trigger according to SHOOT.
 * During the first second after a level loads, SHOOT is held false and TURRETS at 4. The teleport
 * and all twenty turret references must be assigned objects with colliders, because they are
 * accessed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretGroupFour : MonoBehaviour
{
    public Transform teleport;
    /// <summary>
    /// The initializer of 5 never takes effect, because Update replaces this value with TURRETS,
    /// which is 4 at the start.
    /// </summary>
    public int turrets=5;
    public bool working;
    /// <summary>
    /// Shared by all instances of this class and independent of the SHOOT fields in the other group
    /// classes.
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
    /// Copies the shared count into the instance field, which Update also does each frame.
    /// </summary>
    void Main()
    {
        turrets=TURRETS;
    }
    
    
    void Update ()
    {
    	turrets=TURRETS;
    	// For example, a count of 4 disables the teleport collider and emitter and clears working,
    	// and a count of 0 enables both. Values below 0 or above 20 leave the last state in place.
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
	
	
	// Runs after the switch, so a count reset here is only seen on the next frame. After the first
	// second, SHOOT and TURRETS keep whatever values they were last given.
	if (Time.timeSinceLevelLoad<1)
	{
	SHOOT=false;
	TURRETS=4;
	}
	
	// A non-trigger collider takes part in physical collisions rather than only reporting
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

    	// Complements the block above, so every collider is set on every frame and turrets start
    	// as triggers.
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
    /// Separate from the TURRETS of the other classes. Static values survive level loads, which is
    /// why Update forces this back to 4.
    /// </summary>
    public static int TURRETS=4;
    
}
