/*
 * Drives player one: each frame Update reads keys for time scale, pause, turning, walking and
 * firing, while the trigger handlers record damage, falls, teleports and the win into static
 * flags. LateUpdate then acts on those flags, running the hit flash, a full respawn after a death,
 * and starting a flash for new hits. State is shared through statics with HealthControl1, Score,
 * GUIControllerMod and the turret controllers, whose SHOOT flags teleports raise and a death
 * clears. Main sets the per-level teleport targets and first respawn point.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Runtime.CompilerServices;
using Object=UnityEngine.Object;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class Player1 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Forward speed in units per second at full Player1Y input.
	/// </summary>
	public float speed;
	public Transform bulletPrefab;
	public int bulletSpeed;
	/// <summary>
	/// Set by a Fallout trigger; LateUpdate respawns the player and clears it in the same frame.
	/// </summary>
	public static bool dead;
	public static int  rotateSpeed = 5;
	public int tumbleSpeed;
	public float decreaseTime;
	public float decayTime;
	// Got Hit
	public static bool GOTHIT;
	public static bool SETSCORE;
	/// <summary>
	/// One-shot request: the next Update shows both body parts and clears it; starting true makes
	/// the first frame show them.
	/// </summary>
	public static bool bothShowing = true;
	public bool canRotate;
	public int level;
	/// <summary>
	/// Filled by the constructor with 800, 0.1, 0.6 and rotateSpeed as it was then (5 by default),
	/// all as floats.
	/// </summary>
	private float[] backup;
	// Body Parts
	public Transform bodyPart1;
	public Transform bodyPart2;
	public int flashTime;
	public bool flashing;
	public int flash;
	public int machineGunShots;
	public float timeSpeed;
	public static bool pause;
	public bool slowmotion;
	public static bool SLOMO;
	public float slowmotionspeed;
	public float fireRate;
	/// <summary>
	/// Earliest Time.time at which another shot is allowed.
	/// </summary>
	private float nextFire;
	public int whichOne;
	public bool working;
	// 4 spots to keep track of
	public Transform teleport1Spot;
	public Transform teleport2Spot;
	public Transform teleport3Spot;
	public Transform teleport4Spot;
	/// <summary>
	/// Destinations for teleport trigger layers 8 to 11; the constructor gives defaults and Main
	/// replaces them per level.
	/// </summary>
	private Vector3 teleport1;
	private Vector3 teleport2;
	private Vector3 teleport3;
	private Vector3 teleport4;
	private Vector3 teleport5;
	private Quaternion teleport1Rotate;
	private Quaternion teleport2Rotate;
	private Quaternion teleport3Rotate;
	private Quaternion teleport4Rotate;
	private Quaternion teleport5Rotate;
	/// <summary>
	/// Where LateUpdate puts the player after a death; teleports move it along.
	/// </summary>
	private Vector3 respawnPoint;
	// Respawn on level that the player is on
	public static bool ONLEVEL;
	
	/// <summary>
	/// Time scale used while slow motion is on; Right Shift with O or L changes it by 0.01 per
	/// frame held.
	/// </summary>
	public static float SLOWMOTIONS = 0.1f;
	
	/// <summary>
	/// Picks which blink pattern LateUpdate uses; set when a flash ends, cleared on death.
	/// </summary>
	public static bool backPartShownAlready;

	/// <summary>
	/// Unity serializes public fields, so inspector values replace these defaults after
	/// construction; private ones such as the teleport points keep them until Main.
	/// </summary>
	public Player1(){
		this.speed = 7f;
		this.bulletSpeed = 2000;
		this.tumbleSpeed = 800;
		this.decreaseTime = 0.1f;
		this.decayTime = 0.6f;
		this.canRotate = true;
		this.level = 1;
		this.backup = new float[] { this.tumbleSpeed, this.decreaseTime, this.decayTime, Player1.rotateSpeed};
		this.flashTime = 10;
		this.timeSpeed = 1f;
		this.slowmotionspeed = 0.1f;
		this.fireRate = 0.1f;
		this.teleport1 = new Vector3(0f, 70f, -325f);
		this.teleport2 = new Vector3(179f, -41f, 35f);
		this.teleport3 = new Vector3(240f, 141f, -75f);
		this.teleport4 = new Vector3(240f, 141f, -75f);
		this.teleport5 = new Vector3(240f, 141f, -75f);
		this.teleport1Rotate = Quaternion.identity;
		this.teleport2Rotate = Quaternion.identity;
		this.teleport3Rotate = Quaternion.identity;
		this.teleport4Rotate = Quaternion.identity;
		this.teleport5Rotate = Quaternion.identity;
		this.respawnPoint = new Vector3(-10f, 2.02553f, -10f);
	}

	public virtual void Update(){
		//slowmotions
		//increase 1
		if (UnityEngine.Input.GetKey(KeyCode.RightShift) && UnityEngine.Input.GetKey("o")){
			// Raised every frame both keys are held, with no upper limit.
			Player1.SLOWMOTIONS += 0.01f;
			Time.timeScale = Player1.SLOWMOTIONS;
		}
		//decrease 1
		if (Player1.SLOWMOTIONS > 0.01f){
			// Only lowers while the value is still above 0.01, so it cannot step much below that.
			if (UnityEngine.Input.GetKey(KeyCode.RightShift) && UnityEngine.Input.GetKey("l")){
				Player1.SLOWMOTIONS -= 0.01f;
				Time.timeScale = Player1.SLOWMOTIONS;
			}
			if (!slowmotion){
				// With slow motion off this restores timeSpeed each frame, so O and L changes show
				// only once E turns slow motion on.
				Time.timeScale = this.timeSpeed;
			}
		}
		if (UnityEngine.Input.GetKeyDown("e")){
			// E switches between SLOWMOTIONS and normal speed 1.
			if (!this.slowmotion){
				Time.timeScale = Player1.SLOWMOTIONS;
				this.slowmotion = true;
			}else{
				Time.timeScale = 1;
				this.slowmotion = false;
			}
		}
		if (UnityEngine.Input.GetKeyDown(KeyCode.Escape)){
			if (!Player1.pause){
				Player1.pause = true;
				GUIControllerMod.show = true;
			}
			else if (Player1.pause){
				Player1.pause = false;
				Time.timeScale = 1;
				this.slowmotion = false;
				GUIControllerMod.show = false;
			}
		}
		if (Player1.pause){
			// Runs after the slow-motion writes above, so while paused the scale is always 0.
			Time.timeScale = 0;
		}
		if(! Player1.pause){
			GUIControllerMod.show = false;
		}
		if (Player1.bothShowing){
			// Runs once per request because the flag is cleared right after.
			this.bodyPart1.renderer.enabled = true;
			this.bodyPart2.renderer.enabled = true;
			Player1.bothShowing = false;
		}
		if (! Player1.dead){
			if (!Player1.pause && this.canRotate){
				// Degrees per frame, not scaled by time: full axis input with rotateSpeed 5 turns
				// 5 * 1 / 2 = 2.5 degrees each frame.
				this.transform.Rotate(0, UnityEngine.Input.GetAxis("Player1X") * Player1.rotateSpeed / 2, 0);
			}
			CharacterController controller =	(CharacterController)GetComponent(typeof(CharacterController));
	        Vector3 forward = transform.TransformDirection(Vector3.forward);
	        float curSpeed = speed * UnityEngine.Input.GetAxis("Player1Y");
	        // SimpleMove takes units per second and adds gravity; full forward input at the
	        // default speed moves 7 units per second.
	        controller.SimpleMove(forward * curSpeed);
        
	        
			// A shot needs a fresh press and Time.time past nextFire, so at fireRate 0.1 at most
			// ten shots per second.
			if (UnityEngine.Input.GetButtonDown("Player1Shoot") && !(Time.time <= this.nextFire)) if (!Player1.pause){
				this.nextFire = Time.time + this.fireRate;
				// Spawns at the child named spawnPoint and pushes with bulletSpeed (2000 by
				// default) along the facing direction.
				Transform theProjectile = (Transform) Object.Instantiate(this.bulletPrefab, this.transform.Find("spawnPoint").transform.position, Quaternion.identity);
				theProjectile.tag = "EnemyProjectile";
				theProjectile.rigidbody.AddForce(this.transform.forward * this.bulletSpeed);
			}
		}
	}
	
	/// <summary>
	/// Runs after every Update in the frame, handling the hit flash, then a death, then new hits,
	/// in that order.
	/// </summary>
	public virtual void LateUpdate(){
		if (this.flashing){
			// flashTime drops once per four-frame cycle, so from 10 a flash lasts 10 cycles, about
			// 40 frames, before this resets it.
			if (this.flashTime < 1){
				this.flashing = false;
				Player1.GOTHIT = false;
				this.flashTime = 10;
				this.flash = 0;
				Player1.backPartShownAlready = true;
				HealthControl1.backPartShown = false;
			}else{
				// Flash One
				this.flash++;
				if (!HealthControl1.backPartShown){
					// After a first flash has ended, bodyPart1 blinks with bodyPart2 hidden;
					// before that, bodyPart1 stays on and only bodyPart2 blinks.
					if (Player1.backPartShownAlready){
						switch (this.flash){
							case 0:
								this.bodyPart1.renderer.enabled = false;
								this.bodyPart2.renderer.enabled = false;
								break;
							case 2:
								this.bodyPart1.renderer.enabled = true;
								this.bodyPart2.renderer.enabled = false;
								break;
							case 4:
								this.bodyPart1.renderer.enabled = false;
								this.bodyPart2.renderer.enabled = false;
								this.flash = 0;
								this.flashTime--;
								break;
						}
					}else{
						switch (this.flash){
							case 0:
								this.bodyPart1.renderer.enabled = true;
								this.bodyPart2.renderer.enabled = true;
								break;
							case 2:
								this.bodyPart1.renderer.enabled = true;
								this.bodyPart2.renderer.enabled = false;
								break;
							case 4:
								this.bodyPart1.renderer.enabled = true;
								this.bodyPart2.renderer.enabled = true;
								this.flash = 0;
								this.flashTime--;
								break;
						}
					}
				}
			}
		}
		if (Player1.dead){
			// The whole respawn happens in one frame: player, camera and both body parts go to
			// respawnPoint, the turret groups stop and the hit state resets.
			this.transform.position = this.respawnPoint;
			this.canRotate = true;
			// Set Score
			Score.SCORE -= 30;
			GameObject.Find("Main Camera").transform.position = this.respawnPoint;
			GameObject.Find("WormBodyPart1").transform.position= this.respawnPoint;
			GameObject.Find("WormBodyPart2").transform.position = this.respawnPoint;
			TurretArrayController2.SHOOT = false;
			TurretArrayMirrorController.SHOOT = false;
			TurretArrayStartController.SHOOT = false;
			TurretTeleportControllerFour.SHOOT = false; 
			TurretTeleportShootControl.SHOOT = false;
			TurretGroupFive.SHOOT = false;
			TurretGroupThree.SHOOT = false;
			TurretGroupFour.SHOOT = false;  
			TurretArrayController.SHOOT = false;
			TurretArrayMonitor.SHOOT = false;
			TurretTeleportResetThree.SHOOT = false;
			TurretTeleportResetFour.SHOOT = false;
			this.bodyPart1.renderer.enabled = true;
			this.bodyPart2.renderer.enabled = true;
			HealthControl1.backPartShown = true;
			Player1.backPartShownAlready = false;
			// Cleared here so the respawn runs only once per death.
			Player1.dead = false;
			this.flash = 0;
			this.flashing = false;
			Player1.GOTHIT = false;
			HealthControl1.HITS = 0;
		}
		// Checked after the death block, which clears GOTHIT, so a hit in the same frame as a
		// death starts no flash.
		if (Player1.GOTHIT){
			this.flashing = true;
		}
	}
	
	/// <summary>
	/// Returns IEnumerator so Unity runs it as a coroutine and the Shockwave branch can wait; each
	/// tag check is independent, not an else-if chain.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider hit){
		if (hit.gameObject.tag == "Fallout"){
			Player1.dead = true;
			HealthControl1.LIVES--;
			Score.SCORE -= 10;
		}
		if (hit.gameObject.tag == "Scream"){
			this.audio.Play();
		}
		if (hit.gameObject.tag == "Teleport"){
			// Layers 8 to 11 each move the player, camera and body parts to one destination and
			// switch on that stage's turret groups; layer 12 is the goal, others do nothing.
			switch (hit.gameObject.layer) {
				case 8:
					this.transform.position = this.teleport1;
					this.transform.rotation = this.teleport1Rotate;
					GameObject.Find("Main Camera").transform.position = this.teleport1;
					GameObject.Find("WormBodyPart1").transform.position = this.teleport1;
					GameObject.Find("WormBodyPart2").transform.position = this.teleport1;
					this.working = true;
					TurretArrayController2.SHOOT = true;
					TurretTeleportShootControl.SHOOT = true;
					TurretArrayController.SHOOT = true;
					// Layer 8 changes the respawn point only when ONLEVEL is set.
					if (Player1.ONLEVEL)
						this.respawnPoint = this.teleport1;
					break;
				case 9:
					this.transform.rotation = this.teleport2Rotate;
					this.transform.position = this.teleport2;
					GameObject.Find("Main Camera").transform.position = this.teleport2;
					GameObject.Find("WormBodyPart1").transform.position = this.teleport2;
					GameObject.Find("WormBodyPart2").transform.position = this.teleport2;
					TurretArrayMirrorController.SHOOT = true;
					TurretGroupFive.SHOOT = true;
					TurretArrayMonitor.SHOOT = true;
					// With ONLEVEL set the respawn is this destination, otherwise the previous
					// one; for example layer 10 with ONLEVEL false gives teleport2.
					if (!Player1.ONLEVEL)
						this.respawnPoint = this.teleport1;
					else this.respawnPoint = this.teleport2;
					break;
				case 10:
					this.transform.rotation = this.teleport3Rotate;
					this.transform.position = this.teleport3;
					GameObject.Find("Main Camera").transform.position = this.teleport3;
					GameObject.Find("WormBodyPart1").transform.position = this.teleport3;
					GameObject.Find("WormBodyPart2").transform.position = this.teleport3;
					TurretArrayStartController.SHOOT = true;
					TurretGroupThree.SHOOT = true;
					TurretTeleportResetThree.SHOOT = true;
					if (!Player1.ONLEVEL)
						this.respawnPoint = this.teleport2;
					else this.respawnPoint = this.teleport3;
					break;
				case 11:
					this.transform.rotation = this.teleport4Rotate;
					this.transform.position = this.teleport4;
					GameObject.Find("Main Camera").transform.position = this.teleport4;
					GameObject.Find("WormBodyPart1").transform.position = this.teleport4;
					GameObject.Find("WormBodyPart2").transform.position = this.teleport4;
					TurretTeleportControllerFour.SHOOT = true;
					TurretGroupFour.SHOOT = true;
					TurretTeleportResetFour.SHOOT = true;
					if (!Player1.ONLEVEL)
						this.respawnPoint = this.teleport3;
					else this.respawnPoint = this.teleport4;
					break;
				case 12:
					HealthControl1.WON = true;
					// GetInt returns 0 for a missing key, so the first win with a positive score
					// is stored.
					int previousScore = PlayerPrefs.GetInt("Player Score");
					if (previousScore < Score.SCORE){
						PlayerPrefs.SetInt("Player Score", Score.SCORE);
						PlayerPrefs.Save();
						highscore.HISCORE = true;
						}
					// Loads scene index 2 whether or not the score was saved.
					Application.LoadLevel(2);
					break;
				default:
					break;
			}
		}
// GOT HIT/Bullets======================================================================================================
		if (hit.gameObject.tag == "EnemyProjectile"){
			// Enemy and sniper bullets each count one hit, destroy the bullet and cost 10 points.
			Player1.GOTHIT = true;
			HealthControl1.HITS++;
			Object.Destroy(hit.gameObject);
			Score.SCORE -= 10;
		}
		// Sniper Bullets
		if (hit.gameObject.tag == "sniperBullet"){
			Player1.GOTHIT = true;
			HealthControl1.HITS++;
			Object.Destroy(hit.gameObject);
			Score.SCORE -= 10;
		}
		// Machine Gun Bullets
		if (hit.gameObject.tag == "MachineGunProjectile"){
			// Two machine-gun rounds are destroyed at 3 points each, then the third costs 4,
			// counts one hit and resets the counter: 10 points per counted hit.
			if (this.machineGunShots >= 2){
				HealthControl1.HITS++;
				Score.SCORE -= 4;
				this.machineGunShots = 0;
				GOTHIT = true;
			}else{
				Object.Destroy(hit.gameObject);
				Score.SCORE -= 3;
				this.machineGunShots++;
			}
		}
		if (hit.gameObject.tag == "Fire"){
			// Fire counts a hit and costs 10 but stays in place.
			Player1.GOTHIT = true;
			HealthControl1.HITS++;
			Score.SCORE -= 10;
		}
		if (hit.gameObject.tag == "Shockwave"){
			this.canRotate = false;
			// WaitForSeconds uses scaled time, so slow motion lengthens this wait and pause holds
			// it.
			yield return  new WaitForSeconds(5);
			this.canRotate = true;
		}
	}
	
	/// <summary>
	/// Runs on every physics step spent inside the shockwave, each time clearing canRotate and
	/// starting its own 5-second wait; whichever wait ends sets it back to true.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider hit){
		if (hit.gameObject.tag == "Shockwave"){
			this.canRotate = false;
			yield return  new WaitForSeconds(5);
			this.canRotate = true;
	  }
	}
	
	/// <summary>
	/// UnityScript's load-time code: the loop runs it once when the object loads, after the
	/// inspector has set level, so it overwrites the values set in the constructor.
	/// </summary>
	public virtual void Main(){
		// Level 1 also sets rotations; level 2 keeps the constructor's identity rotations; level 3
		// reads the four spot transforms, which must be assigned; any other level keeps
		// constructor values.
		if (this.level == 1){
			this.respawnPoint = new Vector3(9.5f, 4f, 6f);
			this.teleport1 = new Vector3(-56.5f, 47f, 67.5f);
			this.teleport2 = new Vector3(-96f, 86f, 125f);
			this.teleport3 = new Vector3(-146f, 117f, 183f);
			this.teleport4 = new Vector3(-194f, 149f, 290f);
			this.teleport5 = new Vector3(-194f, 149f, 290f);
			this.teleport1Rotate = Quaternion.identity;
			this.teleport2Rotate = Quaternion.Euler(0f, 233f, 0f);
			this.teleport3Rotate = Quaternion.identity;
			this.teleport4Rotate = Quaternion.Euler(0f, 180f, 0f);
			this.teleport5Rotate = Quaternion.identity;
		}else if (this.level == 2){
			this.teleport1 = new Vector3(0f, 70f, -325f);
			this.teleport2 = new Vector3(179f, -41f, 35f);
			this.teleport3 = new Vector3(240f, 141f, -75f);
			this.teleport4 = new Vector3(95f, 49f, -38f);
			this.respawnPoint = new Vector3(-10f, 2.02553f, -10f);
		}else if (this.level == 3){
			this.teleport1 = this.teleport1Spot.position;
			this.teleport2 = this.teleport2Spot.position;
			this.teleport3 = this.teleport3Spot.position;
			this.teleport4 = this.teleport4Spot.position;
			this.respawnPoint = new Vector3(-10f, 2.02553f, -10f);
		}
	}
}
