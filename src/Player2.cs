/*
 * Drives a second player character and much shared static game state. Update reads keys for slow
 * motion and pause, then turns, moves and fires through the Player2 axes and button. Trigger
 * contacts set the static dead and GOTHIT flags, change HealthControl2 counters and Score.SCORE,
 * or teleport the character, camera and worm body parts while arming turret groups. LateUpdate
 * then turns GOTHIT into a blinking body and dead into a respawn at respawnPoint that disarms
 * those groups. Main, when called, loads the teleport and respawn positions for the current level.
 */
using System.Collections;

[System.Serializable]
[UnityEngine.RequireComponent (typeof (UnityEngine.CharacterController))]
public class Player2 : UnityEngine.MonoBehaviour
{
    public float speed = 7f;
    public UnityEngine.Transform bulletPrefab;
    public int bulletSpeed = 2000;
    /// <summary>
    /// Static, so it is shared by every Player2 and by other classes; a Fallout contact sets it and
    /// the respawn in LateUpdate clears it.
    /// </summary>
    public static bool dead = false;
    public static int rotateSpeed = 5;
    public int tumbleSpeed = 800;
    public float decreaseTime = 0.1f;
    public float decayTime = 0.6f;
    /// <summary>
    /// Static hit flag: damaging contacts set it, LateUpdate turns it into flashing, and it is
    /// cleared when the flash ends or on respawn.
    /// </summary>
    public static bool GOTHIT = false;
    public static bool SETSCORE = false;
    public bool canRotate = true;
    public int level = 1;
    float[] backup;
    public UnityEngine.Transform bodyPart1;
    public UnityEngine.Transform bodyPart2;
    public int flashTime = 10;
    public bool flashing = false;
    public int flash = 0;
    public int machineGunShots = 0;
    public float timeSpeed = 1;
    /// <summary>
    /// Static pause flag; while it is set, Update forces Time.timeScale to 0 every frame.
    /// </summary>
    public static bool pause = false;
    public bool slowmotion = false;
    public static bool SLOMO = false;
    public float slowmotionspeed = 0.1f;
    public float fireRate = 0.1f;
    float nextFire;
    public int whichOne = 0;
    public bool working = false;
    public static bool bothShowing = true;
    public UnityEngine.Transform teleport1Spot;
    public UnityEngine.Transform teleport2Spot;
    public UnityEngine.Transform teleport3Spot;
    public UnityEngine.Transform teleport4Spot;
    /// <summary>
    /// Destinations for the layer 8 to 11 teleport triggers; Main replaces these starting values
    /// according to level.
    /// </summary>
    UnityEngine.Vector3 teleport1 = new UnityEngine.Vector3(0, 70, -325);
    UnityEngine.Vector3 teleport2 = new UnityEngine.Vector3(179, -41, 35);
    UnityEngine.Vector3 teleport3 = new UnityEngine.Vector3(240, 141, -75);
    UnityEngine.Vector3 teleport4 = new UnityEngine.Vector3(240, 141, -75);
    UnityEngine.Vector3 teleport5 = new UnityEngine.Vector3(240, 141, -75);
    UnityEngine.Quaternion teleport1Rotate = UnityEngine.Quaternion.identity;
    UnityEngine.Quaternion teleport2Rotate = UnityEngine.Quaternion.identity;
    UnityEngine.Quaternion teleport3Rotate = UnityEngine.Quaternion.identity;
    UnityEngine.Quaternion teleport4Rotate = UnityEngine.Quaternion.identity;
    UnityEngine.Quaternion teleport5Rotate = UnityEngine.Quaternion.identity;
    /// <summary>
    /// Where the character, camera and body parts are placed on death; teleports move it forward as
    /// play progresses.
    /// </summary>
    UnityEngine.Vector3 respawnPoint = new UnityEngine.Vector3(-10, 2.02553f, -10);
    /// <summary>
    /// Static; when set, each teleport makes its own destination the respawn point, otherwise the
    /// previous teleport's destination.
    /// </summary>
    public static bool ONLEVEL = false;
    /// <summary>
    /// Static slow-motion time scale, changed by Right Shift+O/L in steps of 0.01 and applied when
    /// E turns slow motion on.
    /// </summary>
    public static float SLOWMOTIONS = 0.1f;
    public static bool backPartShownAlready = false;
    
    public Player2 ()
    {
        // Field initializers have already run, so backup holds 800, 0.1, 0.6 and the static
        // rotateSpeed at construction time (5 unless changed).
        backup = new float[] { tumbleSpeed, decreaseTime, decayTime, rotateSpeed };
    }
    
    public virtual void Update ()
    {
        // Held keys change the speed by 0.01 every frame, not once per press: holding Right
        // Shift+O for 10 frames from 0.1 gives about 0.2, with no upper bound.
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightShift) && UnityEngine.Input.GetKey("o")) {
            SLOWMOTIONS += 0.01f;
            UnityEngine.Time.timeScale = SLOWMOTIONS;
        }
        // Lowering, and the reset to timeSpeed, run only while SLOWMOTIONS is above 0.01, which
        // keeps L from taking it to zero or below.
        if (!(SLOWMOTIONS <= 0.01f)) {
            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightShift) && UnityEngine.Input.GetKey("l")) {
                SLOWMOTIONS -= 0.01f;
                UnityEngine.Time.timeScale = SLOWMOTIONS;
            }
            // Outside slow motion the scale snaps back to timeSpeed every frame, so the O/L
            // changes above only show while slow motion is on.
            if (!slowmotion) {
                UnityEngine.Time.timeScale = timeSpeed;
            }
        }
        // E toggles slow motion; turning it off restores a scale of 1 rather than timeSpeed.
        if (UnityEngine.Input.GetKeyDown("e")) {
            if (!slowmotion) {
                UnityEngine.Time.timeScale = SLOWMOTIONS;
                slowmotion = true;
            }
            else {
                UnityEngine.Time.timeScale = 1;
                slowmotion = false;
            }
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) {
            if (!pause){
                pause = true;
                GUIControllerMod.show = true;
            }
            else 
                if (pause) {
                    pause = false;
                    UnityEngine.Time.timeScale = 1;
                    slowmotion = false;
                    GUIControllerMod.show = false;
                }
        }
        // This runs after every other time-scale assignment in the method, so pause wins for the
        // frame. Update still runs at scale 0, so Escape can unpause.
        if (pause) {
            UnityEngine.Time.timeScale = 0;
        }
        if (!pause) {
            GUIControllerMod.show = false;
        }
        if (bothShowing) {
            this.bodyPart1.renderer.enabled = true;
            this.bodyPart2.renderer.enabled = true;
            bothShowing = false;
        }
        if (!dead) {
            if (!pause && canRotate) {
                // Turns by the axis times rotateSpeed, halved, in degrees per frame with no
                // frame-time scaling: a full axis with rotateSpeed 5 turns 2.5 degrees each frame.
                this.transform.Rotate(0, ((UnityEngine.Input.GetAxis("Player2X") * rotateSpeed) / 2), 0);
            }
            UnityEngine.CharacterController controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
            UnityEngine.Vector3 forward = this.transform.TransformDirection(UnityEngine.Vector3.forward);
            float curSpeed = this.speed * UnityEngine.Input.GetAxis("Player2Y");
            // SimpleMove takes units per second, applies gravity and ignores vertical speed: speed
            // 7 with the axis at 1 moves 7 units a second along the facing.
            controller.SimpleMove(forward * curSpeed);
            // Fires on the press, not while the button is held, at most once per fireRate of game
            // time (0.1 s by default), and never while paused; a child named spawnPoint must
            // exist.
            if (UnityEngine.Input.GetButtonDown("Player2Shoot") && !(UnityEngine.Time.time <= this.nextFire) && !pause) {
                this.nextFire = UnityEngine.Time.time + this.fireRate;
                UnityEngine.Transform Clone = (UnityEngine.Transform) UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.Find("spawnPoint").transform.position, UnityEngine.Quaternion.identity);
                Clone.tag = "EnemyProjectile";
                Clone.rigidbody.AddForce(this.transform.forward * this.bulletSpeed);
            }
        }
    }
    
    /// <summary>
    /// Runs after every Update, so this frame's contacts and input are settled first. GOTHIT is
    /// turned into flashing last, so a hit starts blinking from the next frame.
    /// </summary>
    public virtual void LateUpdate ()
    {
        if (flashing) {
            // The flash ends once flashTime reaches 0: 10 cycles of 4 frames, so a default flash
            // lasts 40 frames plus the frame that ends it.
            if (flashTime < 1) {
                flashing = false;
                GOTHIT = false;
                flashTime = 10;
                flash = 0;
                backPartShownAlready = true;
                HealthControl2.backPartShown = false;
            }
            else {
                // flash counts 1 to 4 within a cycle: at 2 the parts change, and at 4 the cycle
                // closes and flashTime drops by one. Blinking and the countdown only advance while
                // HealthControl2.backPartShown is false.
                flash ++;
                if (!HealthControl2.backPartShown) {
                    // After a flash has completed once, bodyPart2 stays hidden and bodyPart1
                    // blinks; before that, both parts show and bodyPart2 blinks.
                    if (backPartShownAlready) {
                        switch (flash) {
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
                                flash = 0;
                                flashTime --;
                                break;
                        }
                    }
                    else {
                        switch (flash) {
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
                                flash = 0;
                                flashTime --;
                                break;
                        }
                    }
                }
            }
        }
        // Respawn moves the character, the camera and both body parts to respawnPoint and charges
        // 30 points, so a Fallout contact costs 40 in all. It clears the SHOOT flags of the twelve
        // turret groups that the layer 8 to 11 teleports arm, and resets flash and HealthControl2
        // hit state. Main Camera, WormBodyPart1 and WormBodyPart2 are found by name and must
        // exist.
        if (dead) {
            this.transform.position = respawnPoint;
            canRotate = true;
            Score.SCORE -= 30;
            UnityEngine.GameObject.Find("Main Camera").transform.position = respawnPoint;
            UnityEngine.GameObject.Find("WormBodyPart1").transform.position = respawnPoint;
            UnityEngine.GameObject.Find("WormBodyPart2").transform.position = respawnPoint;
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
            HealthControl2.backPartShown = true;
            backPartShownAlready = false;
            dead = false;
            flash = 0;
            flashing = false;
            GOTHIT = false;
            HealthControl2.HITS = 0;
        }
        // Placed after the respawn, so a hit in the same frame as a death has already been cleared
        // above and starts no flash.
        if (GOTHIT) {
            flashing = true;
        }
    }
    
    /// <summary>
    /// Returns IEnumerator, so Unity runs it as a coroutine; only the Shockwave branch waits. Each
    /// branch tests a different tag, so one contact triggers at most one of them.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter (UnityEngine.Collider hit)
    {
        // A fall sets dead, which this frame's LateUpdate turns into a respawn, and it costs a
        // life and 10 points.
        if (hit.gameObject.tag == "Fallout") {
            dead = true;
            HealthControl2.LIVES --;
            Score.SCORE -= 10;
        }
        if (hit.gameObject.tag == "Scream") {
            this.audio.Play();
        }
        if (hit.gameObject.tag == "Teleport") {
            // The trigger's layer, 8 to 12, selects the destination.
            switch (hit.gameObject.layer) {
                case 8:
                    this.transform.position = teleport1;
                    this.transform.rotation = teleport1Rotate;
                    UnityEngine.GameObject.Find("Main Camera").transform.position = teleport1;
                    UnityEngine.GameObject.Find("WormBodyPart1").transform.position = teleport1;
                    UnityEngine.GameObject.Find("WormBodyPart2").transform.position = teleport1;
                    this.working = true;
                    TurretArrayController2.SHOOT = true;
                    TurretTeleportShootControl.SHOOT = true;
                    TurretArrayController.SHOOT = true;
                    if (ONLEVEL) {
                        this.respawnPoint = teleport1;
                    }
                    break;
                case 9:
                    this.transform.rotation = teleport2Rotate;
                    this.transform.position = teleport2;
                    UnityEngine.GameObject.Find("Main Camera").transform.position = teleport2;
                    UnityEngine.GameObject.Find("WormBodyPart1").transform.position = teleport2;
                    UnityEngine.GameObject.Find("WormBodyPart2").transform.position = teleport2;
                    TurretArrayMirrorController.SHOOT = true;
                    TurretGroupFive.SHOOT = true;
                    TurretArrayMonitor.SHOOT = true;
                    // Without ONLEVEL the respawn point trails one stage behind: layer 9 respawns
                    // at teleport1 and layer 10 at teleport2.
                    if (!ONLEVEL) {
                        this.respawnPoint = teleport1;
                    }
                    else {
                        this.respawnPoint = teleport2;
                    }
                    break;
                case 10:
                    this.transform.rotation = teleport3Rotate;
                    this.transform.position = teleport3;
                    UnityEngine.GameObject.Find("Main Camera").transform.position = teleport3;
                    UnityEngine.GameObject.Find("WormBodyPart1").transform.position = teleport3;
                    UnityEngine.GameObject.Find("WormBodyPart2").transform.position = teleport3;
                    TurretArrayStartController.SHOOT = true;
                    TurretGroupThree.SHOOT = true;
                    TurretTeleportResetThree.SHOOT = true;
                    if (!ONLEVEL) {
                        this.respawnPoint = teleport2;
                    }
                    else {
                        this.respawnPoint = teleport3;
                    }
                    break;
                case 11:
                    this.transform.rotation = teleport4Rotate;
                    this.transform.position = teleport4;
                    UnityEngine.GameObject.Find("Main Camera").transform.position = teleport4;
                    UnityEngine.GameObject.Find("WormBodyPart1").transform.position = teleport4;
                    UnityEngine.GameObject.Find("WormBodyPart2").transform.position = teleport4;
                    TurretTeleportControllerFour.SHOOT = true;
                    TurretGroupFour.SHOOT = true;
                    TurretTeleportResetFour.SHOOT = true;
                    if (!ONLEVEL) {
                        this.respawnPoint = teleport3;
                    }
                    else {
                        this.respawnPoint = teleport4;
                    }
                    break;
                // Layer 12 ends the level. It marks a win, stores Score.SCORE as Player Score only
                // if it is higher (GetInt gives 0 when the key is unset), and loads scene 2.
                // Example: stored 120 and current 150 saves 150 and sets highscore.HISCORE.
                case 12:
                    HealthControl2.WON = true;
                    int previousScore = UnityEngine.PlayerPrefs.GetInt("Player Score");
                    if (previousScore < Score.SCORE) {
                        UnityEngine.PlayerPrefs.SetInt("Player Score", Score.SCORE);
                        UnityEngine.PlayerPrefs.Save();
                        highscore.HISCORE = true;
                    }
                    UnityEngine.Application.LoadLevel(2);
                    break;
            }
        }
        // Each damaging hit sets GOTHIT for the flash, adds one to HealthControl2.HITS and costs
        // 10 points.
        if (hit.gameObject.tag == "EnemyProjectile") {
            GOTHIT = true;
            HealthControl2.HITS++;
            UnityEngine.Object.Destroy(hit.gameObject);
            Score.SCORE -= 10;
        }
        if (hit.gameObject.tag == "sniperBullet") {
            GOTHIT = true;
            HealthControl2.HITS++;
            UnityEngine.Object.Destroy(hit.gameObject);
            Score.SCORE -= 10;
        }
        if (hit.gameObject.tag == "MachineGunProjectile") {
            // Machine-gun bullets count as one hit per three. The first two are destroyed and cost
            // 3 points each; the third costs 4 and counts the hit, so three bullets cost 10, like
            // other hits.
            if (machineGunShots >= 2) {
                HealthControl2.HITS ++;
                Score.SCORE -= 4;
                machineGunShots = 0;
                GOTHIT = true;
            }
            else {
                UnityEngine.Object.Destroy(hit.gameObject);
                Score.SCORE -= 3;
                machineGunShots ++;
            }
        }
        if (hit.gameObject.tag == "Fire") {
            GOTHIT = true;
            HealthControl2.HITS++;
            Score.SCORE -= 10;
        }
        // Locks turning for 5 seconds of scaled game time, so the wait also stops while time is
        // paused.
        if (hit.gameObject.tag == "Shockwave") {
            this.canRotate = false;
            yield return new UnityEngine.WaitForSeconds(5);
            this.canRotate = true;
        }
    }

    /// <summary>
    /// Starts a fresh 5-second lock on every physics step inside a Shockwave, so turning stays off
    /// while the character remains in it.
    /// </summary>
    public virtual IEnumerator OnTriggerStay (UnityEngine.Collider hit)
    {
        if (hit.gameObject.tag == "Shockwave") {
            this.canRotate = false;
            yield return new UnityEngine.WaitForSeconds(5);
            this.canRotate = true;
        }
    }

    /// <summary>
    /// Fills teleport1-4 and respawnPoint for the current level. Level 1 also sets the arrival
    /// rotations, while levels 2 and 3 keep the identity rotations from the initializers.
    /// </summary>
    public virtual void Main ()
    {
        switch (level) {
            case 1:
                respawnPoint = new UnityEngine.Vector3(9.5f, 4, 6);
                teleport1 = new UnityEngine.Vector3(-56.5f, 47, 67.5f);
                teleport2 = new UnityEngine.Vector3(-96, 86, 125);
                teleport3 = new UnityEngine.Vector3(-146, 117, 183);
                teleport4 = new UnityEngine.Vector3(-194, 149, 290);
                teleport5 = new UnityEngine.Vector3(-194, 149, 290);
                teleport1Rotate = UnityEngine.Quaternion.identity;
                // Turns about the vertical axis, in degrees.
                teleport2Rotate = UnityEngine.Quaternion.Euler(0, 233, 0);
                teleport3Rotate = UnityEngine.Quaternion.identity;
                teleport4Rotate = UnityEngine.Quaternion.Euler(0, 180, 0);
                teleport5Rotate = UnityEngine.Quaternion.identity;
                break;
            case 2:
                teleport1 = new UnityEngine.Vector3(0, 70, -325);
                teleport2 = new UnityEngine.Vector3(179, -41, 35);
                teleport3 = new UnityEngine.Vector3(240, 141, -75);
                teleport4 = new UnityEngine.Vector3(95, 49, -38);
                respawnPoint = new UnityEngine.Vector3(-10, 2.02553f, -10);
                break;
            case 3:
                teleport1 = teleport1Spot.position;
                teleport2 = teleport2Spot.position;
                teleport3 = teleport3Spot.position;
                teleport4 = teleport4Spot.position;
                respawnPoint = new UnityEngine.Vector3(-10, 2.02553f, -10);
                break;
        }
    }
}
