/*
 * Each frame copies the class-wide turret count into its own field and opens the teleport
 * (collider on, particles emitting, working true) only when that count is zero, closing it for
 * counts 1 through 20. Next, during a level's first second, it resets the shared flag SHOOT to
 * false and the count to 6. Finally it makes all twenty turret colliders solid while SHOOT is
 * true, or triggers while it is false. TURRETS and SHOOT are static, so every instance of this
 * class shares them and changes to either drive all instances at once.
 */
using UnityEngine;

public class TeleportTurretSix : MonoBehaviour {
	/// <summary>
	/// Must carry a Collider and a legacy ParticleEmitter, because Update reaches both through this
	/// reference every frame.
	/// </summary>
	public Transform teleport;
	public int turrets;
	/// <summary>
	/// Mirrors the teleport state: true only while the count is zero, false for counts 1 to 20.
	/// </summary>
	public bool working;

	/// <summary>
	/// The value set here is replaced in the first Update, which copies TURRETS into this field.
	/// </summary>
	public TeleportTurretSix() {
		turrets = 5;
	}

	/// <summary>
	/// Starting count shared by all instances; Update forces it back to 6 during each level's first
	/// second.
	/// </summary>
	public static int TURRETS = 6;
	/// <summary>
	/// Shared flag read every frame: true makes every turret collider solid, false turns them all
	/// into triggers.
	/// </summary>
	public static bool SHOOT;

	/// <summary>
	/// All twenty must be assigned and have colliders, since Update sets isTrigger on each one
	/// every frame whatever the count is.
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
	public virtual void  Update () {
		turrets = TURRETS;


		
		// Values outside 0 to 20, such as -1 or 21, match no branch, so the teleport keeps
		// whatever state the previous frame left.
		if (turrets == 0) {
			working = true;
			teleport.collider.enabled = true;
			teleport.particleEmitter.emit = true;
		} else if (turrets == 1) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 2) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 3) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 4) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 5) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 6) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 7) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 8) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 9) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 10) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 11) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 12) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 13) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 14) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 15) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 16) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 17) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 18) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 19) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		} else if (turrets == 20) {
			working = false; 
			teleport.collider.enabled = false;
			teleport.particleEmitter.emit = false;
		}

		// Statics keep their values across scene loads, and this reset runs after the branch
		// above, so the first frame still sees the old count: if TURRETS was left at 0, the
		// teleport opens for that frame and closes on the next, once TURRETS reads 6.
		if (Time.timeSinceLevelLoad < 1) {
			SHOOT = false;
			TURRETS = 6;
		}

		// Solid colliders make bodies collide with the turrets instead of passing through them.
		if (SHOOT) {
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
		// Written as a separate test rather than an else, but the two conditions are exclusive, so
		// exactly one of the two blocks runs each frame.
		if (!SHOOT) {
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

	// Main function
	public virtual void  Main () {
		
		// Performs only the copy that Update repeats every frame; it leaves the teleport and
		// turret colliders untouched.
		turrets = TURRETS;


	}
}
