/*
 * Drives a player worm on a CharacterController. Update reads pause, turning, forward movement and
 * firing input each frame, and LateUpdate runs the hit-flash animation on two body-part renderers
 * and handles respawn after a death. Trigger callbacks set static flags such as dead and GOTHIT
 * and change the static Score and HealthControl counters, and LateUpdate acts on those flags on
 * its next run. Teleport triggers move the player, camera and body parts to per-level spots chosen
 * in Awake, switch on groups of turret SHOOT flags and move the respawn point forward. The last
 * teleport loads the next scene or, on level 5, records a high score.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Unity adds a CharacterController if one is missing, and Update fetches it every frame for
/// SimpleMove.
/// </summary>
[RequireComponent (typeof(CharacterController))]
public class MoveAround : MonoBehaviour {
	public float speed = 7.0f;
	public Transform bulletPrefab;
	public int bulletSpeed = 2000;
	/// <summary>
	/// Static, so it is shared by every instance; turning per frame is axis times rotateSpeed / 2,
	/// so a full Horizontal input of 1.0 turns 2.5 degrees.
	/// </summary>
	public static int rotateSpeed = 5;
	/// <summary>
	/// Set by the Fallout trigger, then consumed and cleared by the respawn block in LateUpdate.
	/// </summary>
	public static bool dead = false;
	public int tumbleSpeed = 800;
	public float decreaseTime = 0.1f;
	public float decayTime = 0.6f;
	/// <summary>
	/// Set by damaging triggers; LateUpdate turns it into flashing, and it is cleared when the
	/// flash cycles run out or on respawn.
	/// </summary>
	public static bool GOTHIT = false;
	public static bool SETSCORE = false;
	public bool canRotate = true;
	private float[] backup;
	public int level = 1;
	public static bool bothShowing = true;
	public Transform bodyPart1;
	public Transform bodyPart2;
	/// <summary>
	/// flashTime counts the blink cycles left and flash counts LateUpdate frames within the current
	/// cycle.
	/// </summary>
	public int flashTime = 10;
	public bool flashing = false;
	public int flash = 0;
	/// <summary>
	/// Counts machine-gun hits taken without losing health; the third one counts as a real hit.
	/// </summary>
	public int machineGunShots = 0;
	public float timeSpeed = 1.0f;
	public static bool pause = false;
	public bool slowmotion = false;
	public static bool SLOMO = false;
	public float slowmotionspeed = 0.1f;
	public static float SLOWMOTIONS = 0.1f;
	public float fireRate = 0.1f;
	private float nextFire = 0.0f;
	public int whichOne = 0;
	public bool working = false;
	public Transform teleport1Spot;
	public Transform teleport2Spot;
	public Transform teleport3Spot;
	public Transform teleport4Spot;
	/// <summary>
	/// These defaults are replaced in Awake when level is 1 to 5.
	/// </summary>
	public Vector3 teleport1 = new Vector3(0, 70, -325);
	public Vector3 teleport2 = new Vector3(179, -41, 35);
	public Vector3 teleport3 = new Vector3(240, 141, -75);
	public Vector3 teleport4 = new Vector3(240, 141, -75);
	public Vector3 teleport5 = new Vector3(240, 141, -75);
	public Quaternion teleport1Rotate = Quaternion.identity;
	public Quaternion teleport2Rotate = Quaternion.identity;
	public Quaternion teleport3Rotate = Quaternion.identity;
	public Quaternion teleport4Rotate = Quaternion.identity;
	public Quaternion teleport5Rotate = Quaternion.identity;
	private Vector3 respawnPoint = new Vector3(-10, 2.02553f, -10);
	/// <summary>
	/// When true, a teleport makes its own destination the respawn point; when false, respawn stays
	/// one teleport behind and every turret group is switched off on death.
	/// </summary>
	public static bool ONLEVEL = false;
	public static int LEVELS = 1;
	public static bool backPartShownAlready = false;

	/// <summary>
	/// Runs before Unity applies the values set in the inspector, so backup holds the values from
	/// the field initializers.
	/// </summary>
	public MoveAround() {
		backup = new float[] { tumbleSpeed, decreaseTime, decayTime, rotateSpeed };
	}

	void Update () {
		
		// Escape toggles pause; unpausing also restores timeScale to 1 and turns off slowmotion.
		if (Input.GetKeyDown(KeyCode.Escape)) {
		
			if (pause == false) {
				pause = true;
				GUIControllerMod.show = true;
			} else if (pause == true) {
				pause = false;
				Time.timeScale = 1;
				slowmotion = false;
				GUIControllerMod.show = false;
			}
		}
		
		// Setting timeScale to 0 every frame while paused keeps time stopped even if something
		// else changes it.
		if (pause == true)
			Time.timeScale = 0;
		if (pause == false)
			GUIControllerMod.show = false;
			
		// One-shot request to make both body parts visible, cleared right after it is served.
		if (bothShowing == true) {
			bodyPart1.renderer.enabled = true;
			bodyPart2.renderer.enabled = true;
			bothShowing = false;
		}
			
		if (dead == false)
		{
			// Turning is skipped while paused or while a Shockwave has disabled rotation, but
			// movement still runs.
			if (pause == false && canRotate == true)
				transform.Rotate(0,Input.GetAxis("Horizontal") * rotateSpeed / 2,0);
			CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			// The Vertical axis runs from -1 to 1, so at speed 7 full back input moves at -7 units
			// per second along the facing direction.
			float curSpeed = speed * Input.GetAxis ("Vertical");
			controller.SimpleMove(forward * curSpeed);
			
			// Needs Jump pressed this frame and the cooldown passed; nextFire only moves forward
			// when a bullet is actually fired.
			if (Input.GetButtonDown("Jump") && Time.time > nextFire)
			{
				if (pause == false) {
					nextFire = Time.time + fireRate;
					// Spawns the bullet at the child named spawnPoint and tags it so that other
					// scripts can tell player shots apart.
					Transform newBullet = (Transform)Instantiate(bulletPrefab, transform.Find("spawnPoint").transform.position, Quaternion.identity);
					newBullet.tag = "WormProjectile";
					newBullet.rigidbody.AddForce(transform.forward * bulletSpeed);
				}
			}
		}
	}

	void LateUpdate () {
		// flash is increased before the checks, so one cycle runs over frames 1 to 4: frame 2
		// shows only part 1 and frame 4 ends the cycle, giving 10 cycles of 4 frames with
		// flashTime 10.
		if (flashing == true && flashTime >= 1) {
			flash++;
			if (HealthControl.backPartShown == false) {
				// After the first flash has finished, blinks alternate between both parts hidden
				// and part 1 alone; before that, between both visible and part 2 hidden.
				if (backPartShownAlready == true) {
					if (flash == 0) {
						bodyPart1.renderer.enabled = false;
						bodyPart2.renderer.enabled = false;
					} else if (flash == 2) {
						bodyPart1.renderer.enabled = true;
						bodyPart2.renderer.enabled = false;
					} else if (flash == 4) {
						bodyPart1.renderer.enabled = false;
						bodyPart2.renderer.enabled = false;
						flash = 0;
						flashTime = flashTime - 1;
					}
				} else {
					if (flash == 0) {
						bodyPart1.renderer.enabled = true;
						bodyPart2.renderer.enabled = true;
					} else if (flash == 2) {
						bodyPart1.renderer.enabled = true;
						bodyPart2.renderer.enabled = false;
					} else if (flash == 4) {
						bodyPart1.renderer.enabled = true;
						bodyPart2.renderer.enabled = true;
						flash = 0;
						flashTime = flashTime - 1;
					}	
				}
			}
		}
		else if (flashing == true && flashTime < 1)
		{
			// When the cycles run out, the flash state is reset and backPartShownAlready is set,
			// so the next hit uses the hide-both pattern.
			flashing = false;
			GOTHIT = false;
			flashTime = 10;
			flash = 0;
			backPartShownAlready = true;
			HealthControl.backPartShown = false;
		}
		// Falling costs 10 in the trigger plus 30 here, so a fall lowers the score by 40 in total.
		if (dead == true) {
			transform.position = respawnPoint;
			canRotate = true;
			Score.SCORE = Score.SCORE - 30;
			GameObject.Find("Main Camera").transform.position = respawnPoint;
			GameObject.Find("WormBodyPart1").transform.position = respawnPoint;
			GameObject.Find("WormBodyPart2").transform.position = respawnPoint;
			
			// Without ONLEVEL, every turret group is switched off so that the teleports can switch
			// them back on.
			if (ONLEVEL == false) {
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
				TeleportTurretController.SHOOT = false;
				TeleportTurretControllerThree.SHOOT = false;
				TeleportTurretControllerFour.SHOOT = false;
				TeleportTurretControllerFive.SHOOT = false;
				TurretTeleportControllerThree.SHOOT = false;
				TurretTeleportControllerSix.SHOOT = false;
				TeleportTurretSix.SHOOT = false;
				TeleportTurretTwenty.SHOOT = false;
			}
			
			bodyPart1.renderer.enabled = true;
			bodyPart2.renderer.enabled = true;
			HealthControl.backPartShown = true;
			backPartShownAlready = false;
			dead = false;
			flash = 0;
			flashing = false;
			GOTHIT = false;
			HealthControl.HITS = 0;
			// Only when LIVES reaches exactly 0 is the score compared with the saved best; scene 2
			// is loaded either way.
			int previousScore = PlayerPrefs.GetInt("Player Score"); //get last saved high score
			if (HealthControl.LIVES == 0) {
				if (previousScore < Score.SCORE) {
					PlayerPrefs.SetInt("Player Score", Score.SCORE); //save the high score
					PlayerPrefs.Save();
					highscore.HISCORE = true;
					Application.LoadLevel(2);
				} else {
					highscore.HISCORE = false;
					Application.LoadLevel(2);
				}
			}
		}
		// Runs after the reset block, so a GOTHIT still set keeps flashing on until the cycles
		// end.
		if (GOTHIT == true) {
			flashing = true;
		}
	}

	/// <summary>
	/// A coroutine, so the Shockwave branch can wait; each tag is checked on its own.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider hit) {
		if (hit.gameObject.tag == "Fallout") {
			dead = true;
			HealthControl.LIVES -= 1;
			Score.SCORE = Score.SCORE - 10;
		}
		if (hit.gameObject.tag == "Scream") {
			audio.Play();
		}
		if (hit.gameObject.tag == "Teleport") {
			// The trigger's layer picks the destination: layers 8 to 11 are teleport spots and
			// layer 12 is the win.
			if (hit.gameObject.layer == 8) { // go to 1
				transform.rotation = teleport1Rotate;
				transform.position = teleport1;
				GameObject.Find("Main Camera").transform.position = teleport1;
				GameObject.Find("WormBodyPart1").transform.position = teleport1;
				GameObject.Find("WormBodyPart2").transform.position = teleport1;
				working = true;
				TurretArrayController2.SHOOT = true;
				TurretTeleportShootControl.SHOOT = true;
				TurretArrayController.SHOOT = true;
				TeleportTurretController.SHOOT = true;
				TurretTeleportControllerThree.SHOOT = true;
				if (ONLEVEL == true) {
					respawnPoint = teleport1;
				}
			}
			else if (hit.gameObject.layer == 9) { // go to 2
				transform.rotation = teleport2Rotate;
				transform.position = teleport2;
				GameObject.Find("Main Camera").transform.position = teleport2;
				GameObject.Find("WormBodyPart1").transform.position = teleport2;
				GameObject.Find("WormBodyPart2").transform.position = teleport2;
				TurretArrayMirrorController.SHOOT = true;
				TurretGroupFive.SHOOT = true;
				TurretArrayMonitor.SHOOT = true;
				TeleportTurretControllerThree.SHOOT = true;
				TurretTeleportControllerSix.SHOOT = true;
				// When ONLEVEL is false, respawn lags one step behind, for example entering layer
				// 10 sets it to teleport2.
				if (ONLEVEL == false) {
					respawnPoint = teleport1;
				} else {
					respawnPoint = teleport2;
				}
			}
			else if (hit.gameObject.layer == 10) { // go to 3
				transform.rotation = teleport3Rotate;
				transform.position = teleport3;
				GameObject.Find("Main Camera").transform.position = teleport3;
				GameObject.Find("WormBodyPart1").transform.position = teleport3;
				GameObject.Find("WormBodyPart2").transform.position = teleport3;
				TurretArrayStartController.SHOOT = true;
				TurretGroupThree.SHOOT = true;
				TurretTeleportResetThree.SHOOT = true;
				TeleportTurretControllerFour.SHOOT = true;
				TeleportTurretSix.SHOOT = true;
				if (ONLEVEL == false) {
					respawnPoint = teleport2;
				} else {
					respawnPoint = teleport3;
				}
			}
			else if (hit.gameObject.layer == 11) { // go to 4
				transform.rotation = teleport4Rotate;
				transform.position = teleport4;
				GameObject.Find("Main Camera").transform.position = teleport4;
				GameObject.Find("WormBodyPart1").transform.position = teleport4;
				GameObject.Find("WormBodyPart2").transform.position = teleport4;
				TurretTeleportControllerFour.SHOOT = true;
				TurretGroupFour.SHOOT = true;
				TurretTeleportResetFour.SHOOT = true;
				TeleportTurretControllerFive.SHOOT = true;
				TeleportTurretTwenty.SHOOT = true;
				if (ONLEVEL == false) {
					respawnPoint = teleport3;
				} else {
					respawnPoint = teleport4;
				}
			}
			else if (hit.gameObject.layer == 12) { // go to 5: WIN
				// Level 1 loads scene 6, 2 loads 7, 3 loads 8 and 4 loads 9, each resetting lives
				// to 3 and hits to 0.
				if (level == 1) {
					Application.LoadLevel(6);
					HealthControl.LIVES = 3;
					HealthControl.HITS = 0;
				}
				if (level == 2) {
					Application.LoadLevel(7);
					HealthControl.LIVES = 3;
					HealthControl.HITS = 0;
				}
				if (level == 3) {
					Application.LoadLevel(8);
					HealthControl.LIVES = 3;
					HealthControl.HITS = 0;
				}
				if (level == 4) {
					Application.LoadLevel(9);
					HealthControl.LIVES = 3;
					HealthControl.HITS = 0;
				}
				// Unlike the death path, HISCORE is only ever set to true here and is not cleared
				// when the score is lower.
				if (level == 5) {
					HealthControl.WON = true;
					
					int previousScore = PlayerPrefs.GetInt("Player Score"); //get last saved high score

					//See if they got a new high score
					if (previousScore < Score.SCORE) {
						PlayerPrefs.SetInt("Player Score", Score.SCORE); //save the high score
						PlayerPrefs.Save();
						highscore.HISCORE = true;
					}
						
					//Go to high score board
					Application.LoadLevel(2);
				}
			}
		}
		if (hit.gameObject.tag == "EnemyProjectile") {
			GOTHIT = true;
			HealthControl.HITS += 1;	
			Destroy(hit.gameObject);
			Score.SCORE = Score.SCORE - 10;
		}
		if (hit.gameObject.tag == "sniperBullet") {
			GOTHIT = true;
			HealthControl.HITS += 1;
			Destroy(hit.gameObject);
			Score.SCORE = Score.SCORE - 10;
		}
		// The first two hits cost 3 each and destroy the projectile; the third costs 4, counts one
		// hit, resets the count and leaves the projectile.
		if (hit.gameObject.tag == "MachineGunProjectile") {
			if (machineGunShots >= 2) {
				HealthControl.HITS += 1;
				Score.SCORE = Score.SCORE - 4;
				machineGunShots = 0;
				GOTHIT = true;
			} else {
				Destroy(hit.gameObject);
				Score.SCORE = Score.SCORE - 3;
				machineGunShots++;
			}
		}
		if (hit.gameObject.tag == "Fire") {
			GOTHIT = true;
			HealthControl.HITS += 1;
			Score.SCORE = Score.SCORE - 10;
		}
		// WaitForSeconds uses scaled time, so a pause stretches the five seconds.
		if (hit.gameObject.tag == "Shockwave") {
			canRotate = false;
			yield return new WaitForSeconds(5);
			canRotate = true;
		}
	}

	/// <summary>
	/// Each call starts its own five-second wait, so an earlier wait can turn rotation back on
	/// until the next call turns it off again.
	/// </summary>
	IEnumerator OnTriggerStay (Collider hit) {
		if (hit.gameObject.tag == "Shockwave") {
			canRotate = false;
			yield return new WaitForSeconds(5);
			canRotate = true;
		}
	}

	/// <summary>
	/// Levels 3 to 5 read their spots from the teleport Transforms, which must be assigned; level 5
	/// keeps the rotations it already has.
	/// </summary>
	void Awake() {
		if (level == 1) {
			respawnPoint = new Vector3(9.5f, 4, 6);
			teleport1 = new Vector3(-56.5f, 47, 67.5f);
			teleport2 = new Vector3(-96, 86, 125);
			teleport3 = new Vector3(-146, 117, 183);
			teleport4 = new Vector3(-194, 149, 290);
			teleport5 = new Vector3(-194, 149, 290);
			teleport1Rotate = Quaternion.identity;
			teleport2Rotate = Quaternion.Euler(0,233,0);
			teleport3Rotate = Quaternion.identity;
			teleport4Rotate = Quaternion.Euler(0,180,0);
			teleport5Rotate = Quaternion.identity;
		}
		if (level == 2) {
			teleport1Rotate = Quaternion.Euler(0,90,0);
			teleport2Rotate = Quaternion.Euler(0,180,0);
			teleport3Rotate = Quaternion.identity;
			teleport4Rotate = Quaternion.identity;
			teleport5Rotate = Quaternion.identity;
			respawnPoint = new Vector3(-10, 2.02553f, -10);
			teleport1 = new Vector3(0, 70, -325);
			teleport2 = new Vector3(179, -41, 35);
			teleport3 = new Vector3(240, 141, -75);
			teleport4 = new Vector3(95, 49, -38);
		}
		if (level == 3) {
			teleport1Rotate = Quaternion.Euler(0,160,0);
			teleport2Rotate = Quaternion.identity;
			teleport3Rotate = Quaternion.identity;
			teleport4Rotate = Quaternion.identity;
			teleport5Rotate = Quaternion.identity;
			teleport1 = teleport1Spot.position;
			teleport2 = teleport2Spot.position;
			teleport3 = teleport3Spot.position;
			teleport4 = teleport4Spot.position;
			respawnPoint = new Vector3(-10, 2.02553f, -10);
		}
		if (level == 4) {
			teleport1Rotate = Quaternion.identity;
			teleport2Rotate = Quaternion.Euler(0,180,0);
			teleport3Rotate = Quaternion.identity;
			teleport4Rotate = Quaternion.identity;
			teleport5Rotate = Quaternion.identity;
			teleport1 = teleport1Spot.position;
			teleport2 = teleport2Spot.position;
			teleport3 = teleport3Spot.position;
			teleport4 = teleport4Spot.position;
			respawnPoint = new Vector3(-10, 2.02553f, -10);
		}
		if (level == 5) {
		teleport1 = teleport1Spot.position;
			teleport2 = teleport2Spot.position;
			teleport3 = teleport3Spot.position;
			teleport4 = teleport4Spot.position;
			respawnPoint = new Vector3(-10, 2.02553f, -10);
		}
	}
}
