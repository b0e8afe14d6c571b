/*
 * Runs the player in a one-touch platformer. Each frame the body moves sideways at a fixed speed,
 * and a mouse or touch press makes it jump. Tagged trigger colliders handle death, teleports,
 * direction flips, hidden platforms and level changes. A level change follows one pattern: a NextN
 * trigger sends the current level root upward with gravity -3 and drops the next one in with
 * gravity 3, then starts a destroyN coroutine and playerTransform or playerTransform2. Together
 * these remove the old level, move the active exit marker forward and park the player at a side
 * start point. Every fifth level saves its number under "Levels" in PlayerPrefs, which Start reads
 * to rebuild the scene at that checkpoint; jump and death counts are saved as they change, and
 * death reloads scene "1".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


using System.Collections.Generic;



public class Player : MonoBehaviour {

	/// <summary>
	/// Shows a save notice when a checkpoint level is reached; checkpointClear empties it after 5
	/// seconds of scaled time.
	/// </summary>
	public Text checkpointText;
	/// <summary>
	/// Enabled only by the Next45 trigger, once the final level is left.
	/// </summary>
	public GameObject winPanel;
	/// <summary>
	/// Destinations for the Teleport1 to Teleport6 triggers. The player is moved to the matching
	/// object's position on entry, and again when the TeleN coroutine ends.
	/// </summary>
	public GameObject teleport1;
	public GameObject teleport2;
	public GameObject teleport3;
	public GameObject teleport4;
	public GameObject teleport5;
	public GameObject teleport6;
	/// <summary>
	/// dropSound plays on every level change, popSound on each reveal, and checkpointSound on saves
	/// and at the win.
	/// </summary>
	public AudioSource dropSound;
	public AudioSource deathSound;
	public AudioSource jumpSound;
	public AudioSource checkpointSound;
	public AudioSource teleportSound;
	public AudioSource popSound;
	/// <summary>
	/// Played when a level trigger changes the camera roll flags, and also at Next35.
	/// </summary>
	public AudioSource cameraMove;
	/// <summary>
	/// Objects revealed by the AppearNN triggers. The Appear23 tag reveals both appear22 and
	/// appear23, and Next22 hides appear23 again.
	/// </summary>
	public GameObject appear22;
	public GameObject appear23;
	public GameObject appear24;
	public GameObject appear25;
	public GameObject appear26;
	public GameObject appear27;

	public GameObject appear41;
	public GameObject appear42;
	public GameObject appear44;
	public GameObject appear45;
	/// <summary>
	/// Particle prefabs spawned at the trigger for direction changes and jump power, or at the
	/// player on death; nothing in this class destroys the spawned copies.
	/// </summary>
	public GameObject changeDirparticle;
	public GameObject jumpParticle;
	public GameObject deathParticle;
	/// <summary>
	/// Turned off on death together with the sprite and the box collider.
	/// </summary>
	public GameObject lightPlayer;


	/// <summary>
	/// Level label; each NextN trigger writes the name of the level being entered, and Start writes
	/// the checkpoint level.
	/// </summary>
	public Text levelsText;


	/// <summary>
	/// Only the rotation of this object is touched, by copying v3Current into its euler angles.
	/// </summary>
	public GameObject cam;

	/// <summary>
	/// Factor on Time.deltaTime for the camera Lerp in Update; a larger value eases the roll
	/// faster.
	/// </summary>
	public float camSpeed;
	/// <summary>
	/// Horizontal run speed. It is set to 0 during teleports, level changes and after death, and
	/// the coroutines restore it to the fixed value 2 rather than to the inspector value.
	/// </summary>
	public float speed;
	/// <summary>
	/// Upward velocity assigned directly on a jump, replacing whatever vertical speed the body had.
	/// </summary>
	public float jump;

	/// <summary>
	/// Receives the JumpRight and JumpLeft bools; dontJump resets both after each jump.
	/// </summary>
	public Animator playerJump;
	/// <summary>
	/// Counters mirrored to the PlayerPrefs keys "Deaths", "Jumps" and "Levels"; each is loaded in
	/// Start only if its key exists, so on a first run each starts at 0.
	/// </summary>
	private int deathCount;
	private int jumpCount;
	private int levelCount;
	/// <summary>
	/// Second death counter stored under its own "DeathsAds" key; this class only increments and
	/// saves it.
	/// </summary>
	private int deathAds;

	private Rigidbody2D rigid;


	/// <summary>
	/// True runs right with +speed, false runs left with -speed; it also picks which jump animation
	/// bool is set.
	/// </summary>
	public bool rightMove;
	/// <summary>
	/// When true, Update eases the camera roll toward 0 degrees; cam180bool eases it toward 180.
	/// The level triggers set the two flags as opposite pairs.
	/// </summary>
	public bool camNormalbool;
	public bool cam180bool;
	/// <summary>
	/// Set by OnTriggerStay2D while touching a Ground trigger; cleared on exit from it or right
	/// after a jump.
	/// </summary>
	private bool canJump;
	/// <summary>
	/// One extra jump granted by a JumpPower trigger. It works in the air and is spent on the next
	/// fresh press.
	/// </summary>
	private bool canJumponPower;
	/// <summary>
	/// Target angles of 180 degrees about z, which turn the view upside down.
	/// </summary>
	private Vector3 cam180m = new Vector3(0f, 0f, 180f);

	/// <summary>
	/// Current eased camera angles; Update moves them toward camNormal or cam180m and copies them
	/// to the camera.
	/// </summary>
	public Vector3 v3Current = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// Target angles of zero, the upright view.
	/// </summary>
	private Vector3 camNormal = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Level exit markers. The destroyN coroutines keep one marker active at a time by turning off
	/// nextN and turning on the next one. At a checkpoint, Start turns off next1 and turns on that
	/// level's marker.
	/// </summary>
	public GameObject next1;

	public GameObject next2;

	public GameObject next3;

	public GameObject next4;

	public GameObject next5;

	public GameObject next6;

	public GameObject next7;

	public GameObject next8;

	public GameObject next9;

	public GameObject next10;

	public GameObject next11;

	public GameObject next12;

	public GameObject next13;

	public GameObject next14;

	public GameObject next15;

	public GameObject next16;

	public GameObject next17;

	public GameObject next18;

	public GameObject next19;

	public GameObject next20;

	public GameObject next21;

	public GameObject next22;

	public GameObject next23;

	public GameObject next24;

	public GameObject next25;

	public GameObject next26;

	public GameObject next27;

	public GameObject next28;

	public GameObject next29;

	public GameObject next30;

	public GameObject next31;

	public GameObject next32;

	public GameObject next33;

	public GameObject next34;

	public GameObject next35;

	public GameObject next36;

	public GameObject next37;

	public GameObject next38;

	public GameObject next39;

	public GameObject next40;

	public GameObject next41;

	public GameObject next42;

	public GameObject next43;

	public GameObject next44;

	public GameObject next45;



	/// <summary>
	/// Root objects of the 45 levels. Each needs a Rigidbody2D, because levels enter and leave the
	/// view by changes to gravityScale. destroyN removes each one 1 s after the trigger that leaves
	/// it.
	/// </summary>
	public GameObject level1;

	public GameObject level2;

	public GameObject level3;

	public GameObject level4;

	public GameObject level5;

	public GameObject level6;

	public GameObject level7;

	public GameObject level8;

	public GameObject level9;

	public GameObject level10;

	public GameObject level11;

	public GameObject level12;

	public GameObject level13;

	public GameObject level14;

	public GameObject level15;

	public GameObject level16;

	public GameObject level17;

	public GameObject level18;

	public GameObject level19;

	public GameObject level20;

	public GameObject level21;

	public GameObject level22;

	public GameObject level23;

	public GameObject level24;

	public GameObject level25;

	public GameObject level26;

	public GameObject level27;

	public GameObject level28;

	public GameObject level29;

	public GameObject level30;

	public GameObject level31;

	public GameObject level32;

	public GameObject level33;

	public GameObject level34;

	public GameObject level35;

	public GameObject level36;

	public GameObject level37;

	public GameObject level38;

	public GameObject level39;

	public GameObject level40;

	public GameObject level41;

	public GameObject level42;

	public GameObject level43;

	public GameObject level44;

	public GameObject level45;





	// Use this for initialization
	void Start () {

		// Each counter is read only if it was saved before, so a fresh install keeps the default
		// 0.
		if (PlayerPrefs.HasKey ("Levels")) {
			levelCount = PlayerPrefs.GetInt ("Levels");
		}
		if (PlayerPrefs.HasKey ("Deaths")) {
			deathCount = PlayerPrefs.GetInt ("Deaths");
		}
		if (PlayerPrefs.HasKey ("Jumps")) {
			jumpCount = PlayerPrefs.GetInt ("Jumps");
		}
		if (PlayerPrefs.HasKey ("DeathsAds")) {
			deathAds = PlayerPrefs.GetInt ("DeathsAds");
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run none of these branches
		// match and level1 stays the starting level. Each branch swaps level1 and next1 for the
		// checkpoint level and its marker. Only 5 to 40 in steps of 5 are handled, which are the
		// values the NextN triggers save.
		if (PlayerPrefs.GetInt ("Levels") == 5) {

			// Gravity 3 makes the checkpoint level fall into place, the same way a level entered
			// through a NextN trigger does.
			level5.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level5.SetActive (true);
			next1.SetActive (false);
			next5.SetActive (true);
			levelsText.text = "Level 5";

		}
		if (PlayerPrefs.GetInt ("Levels") == 10) {

			level10.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level10.SetActive (true);
			next1.SetActive (false);
			next10.SetActive (true);
			levelsText.text = "Level 10";


		}
		if (PlayerPrefs.GetInt ("Levels") == 15) {

			level15.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level15.SetActive (true);
			next1.SetActive (false);
			next15.SetActive (true);
			levelsText.text = "Level 15";


		}
		// Level 20 is run leftward, so the player starts at x 9.5 on the right, the same spot
		// playerTransform2 uses.
		if (PlayerPrefs.GetInt ("Levels") == 20) {

			level20.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level20.SetActive (true);
			next1.SetActive (false);
			next20.SetActive (true);
			levelsText.text = "Level 20";
			rightMove = false;
			gameObject.transform.position = new Vector2 (9.5f, -2.84f);

		}
		// Level 25 forces rightward running here; the other checkpoint branches keep rightMove as
		// it was set in the inspector.
		if (PlayerPrefs.GetInt ("Levels") == 25) {

			level25.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level25.SetActive (true);
			next1.SetActive (false);
			next25.SetActive (true);
			levelsText.text = "Level 25";
			rightMove = true;

		}
		if (PlayerPrefs.GetInt ("Levels") == 30) {

			level30.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level30.SetActive (true);
			next1.SetActive (false);
			next30.SetActive (true);
			levelsText.text = "Level 30";



		}

		if (PlayerPrefs.GetInt ("Levels") == 35) {

			level35.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level35.SetActive (true);
			next1.SetActive (false);
			next35.SetActive (true);
			levelsText.text = "Level 35";


		}
		if (PlayerPrefs.GetInt ("Levels") == 40) {

			level40.GetComponent<Rigidbody2D> ().gravityScale = 3;
			level1.SetActive (false);
			level40.SetActive (true);
			next1.SetActive (false);
			next40.SetActive (true);
			levelsText.text = "Level 40";


		}


		// Applies the inspector value of v3Current to the camera before any easing starts.
		cam.transform.eulerAngles = v3Current;
	
		// Runs the game at double speed. Every WaitForSeconds delay and Time.deltaTime in this
		// class is scaled, so a 1.5 s wait lasts 0.75 real seconds.
		Time.timeScale = 2;

		// Cached for the velocity writes in Update, which need it from the first frame on.
		rigid = GetComponent<Rigidbody2D> ();

	
	}
	
	// Update is called once per frame
	void Update () {



		// GetMouseButton is true on every frame the button is held. Holding it therefore jumps
		// again as soon as ground contact sets canJump. Clearing canJump right after the jump
		// stops the same hold from firing again on the next frames while the player is still on
		// the ground.
		if (Input.GetMouseButton (0) && canJump) {
			jumpCount = jumpCount + 1;

			// The running jump total is written to PlayerPrefs on every jump.
			PlayerPrefs.SetInt ("Jumps", jumpCount);
			jumpSound.Play ();
			if (rightMove == true) {
				playerJump.SetBool ("JumpRight", true);
			} else if (rightMove == false) {
				playerJump.SetBool ("JumpLeft", true);
			}
			// Only the vertical component is replaced; the horizontal one is rewritten at the end
			// of Update anyway.
			rigid.velocity = new Vector2 (rigid.velocity.x, jump);
			canJump = false;


			// Clears the animation bools 0.1 s of scaled time later.
			StartCoroutine (dontJump ());
		}
		// The power jump needs a fresh press (GetMouseButtonDown), so a held button does not spend
		// it. If canJump is also true on that frame, both blocks run and the jump count rises by
		// 2.
		if (Input.GetMouseButtonDown (0) && canJumponPower == true) {
			jumpCount = jumpCount + 1;

			PlayerPrefs.SetInt ("Jumps", jumpCount);
			jumpSound.Play ();
			if (rightMove == true) {
				playerJump.SetBool ("JumpRight", true);
			} else if (rightMove == false) {
				playerJump.SetBool ("JumpLeft", true);
			}
			rigid.velocity = new Vector2 (rigid.velocity.x, jump);
			canJumponPower = false;

			StartCoroutine (dontJump ());

		}


		if (camNormalbool == true) {

			// Lerp with t = Time.deltaTime * camSpeed covers a fixed share of the remaining angle
			// each frame. With camSpeed 2 and deltaTime 0.032 (0.016 real at timeScale 2), t is
			// 0.064, so a roll of 180 drops by 11.52 to 168.48 on the first frame and then keeps
			// closing in on 0. Lerp clamps t at 1, so a very long frame snaps straight to the
			// target.
			v3Current = Vector3.Lerp (v3Current, camNormal, Time.deltaTime * camSpeed);

			cam.transform.eulerAngles = v3Current;

		}

		// Same easing toward 180 degrees. Setting euler z from v3Current makes the camera pass
		// through each intermediate angle.
		if (cam180bool == true) {
			v3Current = Vector3.Lerp (v3Current, cam180m, Time.deltaTime * camSpeed); 

	
			cam.transform.eulerAngles = v3Current;

			
		}



		// Horizontal velocity is forced every frame, so collisions or impulses never change the
		// run speed. With speed 0 horizontal motion stops, but gravity still acts.
		if (rightMove == true) {
			rigid.velocity = new Vector2 (speed, rigid.velocity.y);
		} else {
			rigid.velocity = new Vector2 (-speed, rigid.velocity.y);

		}

	}
	/// <summary>
	/// Lets the jump bools stay true for 0.1 s of scaled time (0.05 real) before clearing both,
	/// whichever one was set.
	/// </summary>
	IEnumerator dontJump(){ 
		yield return new WaitForSeconds(0.1f);
		playerJump.SetBool ("JumpRight", false);
		playerJump.SetBool ("JumpLeft", false);

	}
	/// <summary>
	/// Each tag is tested in its own if rather than in an else-if chain. A collider has one tag, so
	/// at most one branch acts per call.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		// On death the player is hidden, its BoxCollider2D is disabled so no further triggers
		// fire, and speed is set to 0. Both death counters are saved before the reload is
		// scheduled.
		if(other.tag == "Enemy"){
			deathAds = deathAds + 1;
			PlayerPrefs.SetInt ("DeathsAds", deathAds);
			deathSound.Play ();

			Instantiate (deathParticle, gameObject.transform.position, gameObject.transform.rotation);
			gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <BoxCollider2D> ().enabled = false;
			lightPlayer.SetActive (false);
			speed = 0;
			deathCount = deathCount + 1;
			PlayerPrefs.SetInt ("Deaths", deathCount);



			// The reload comes after 2.5 s of scaled time, about 1.25 real seconds.
			StartCoroutine (death ());
	
		}
		// A reveal trigger disables its own object after firing, so each one works once per scene
		// load.
		if(other.tag=="Appear23"){

			appear23.SetActive (true);
			appear22.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);
           
		}
		if(other.tag=="Appear24"){

			appear24.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear25"){

			appear25.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear26"){

			appear26.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear27"){

			appear27.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear41"){

			appear41.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear42"){

			appear42.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear44"){

			appear44.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);

		}
		if(other.tag=="Appear45"){

			appear45.SetActive (true);
			popSound.Play ();
			other.gameObject.SetActive (false);
         
		}
		// Grants one power jump. The trigger stays active, so passing it again arms another one.
		if (other.tag == "JumpPower") {
			Instantiate (jumpParticle, other.transform.position, other.transform.rotation);

			canJumponPower = true;
		
			
		}
		// Flips the run direction. The trigger is left active, so touching it again flips back.
		if (other.tag == "JumpCh") {

			Instantiate (changeDirparticle, other.transform.position, other.transform.rotation);
			if (rightMove == true) {
				rightMove = false;
			} else if (rightMove == false) {
				rightMove = true;
			}

		}


		// On entering a teleport the player shrinks to 0.1 scale and halts at the destination.
		// After 0.5 s of scaled time Tele1 restores scale 0.3, moves the player to the destination
		// again and sets speed to 2.
		if (other.tag == "Teleport1") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport1.transform.position;
			teleportSound.Play ();

			StartCoroutine (Tele1 ());

		}
		if (other.tag == "Teleport2") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport2.transform.position;
			teleportSound.Play ();

			StartCoroutine (Tele2 ());

		}
		if (other.tag == "Teleport3") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport3.transform.position;
			teleportSound.Play ();

			StartCoroutine (Tele3 ());

		}
		if (other.tag == "Teleport4") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport4.transform.position;
			teleportSound.Play ();
			// Teleport4 and Teleport5 also force rightward running and Teleport6 leftward;
			// Teleport1 to 3 keep the current direction.
			rightMove = true;

			StartCoroutine (Tele4 ());

		}
		if (other.tag == "Teleport5") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport5.transform.position;
			rightMove = true;
			teleportSound.Play ();

			StartCoroutine (Tele5 ());

		}
		if (other.tag == "Teleport6") {
			speed = 0;
			gameObject.transform.localScale = new Vector2 (0.1f, 0.1f);
			gameObject.transform.position = teleport6.transform.position;
			rightMove = false;
			teleportSound.Play ();

			StartCoroutine (Tele6 ());

		}
		// The old root gets gravity -3 and rises away, while the new one is activated with gravity
		// 3 and drops in. destroy1 removes level1 after 1 s and moves the active marker from next1
		// to next2. Meanwhile playerTransform parks the player at the left start.
		if (other.tag == "Next") {

			level1.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level2.SetActive (true);
			level2.GetComponent<Rigidbody2D> ().gravityScale = 3;
			levelsText.text = "Level 2 ";
			dropSound.Play ();
			StartCoroutine (destroy1 ());
			StartCoroutine (playerTransform ());

		}

		if (other.tag == "Next2") {

			level2.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level3.SetActive (true);
			level3.GetComponent<Rigidbody2D> ().gravityScale = 3;
			levelsText.text = "Level 3 ";
			dropSound.Play ();
			StartCoroutine (destroy2 ());
			StartCoroutine (playerTransform ());

		}

		// Next3 also turns the camera to 180 degrees and switches to leftward running, and
		// playerTransform2 parks the player on the right.
		if (other.tag == "Next3") {
			cameraMove.Play ();
			cam180bool = true;
			camNormalbool = false;
			rightMove = false;
			levelsText.text = "Level 4 ";
			level4.SetActive (true);
			level3.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level4.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy3 ());
			StartCoroutine (playerTransform2 ());

		}

		// First checkpoint. Saving 5 under "Levels" makes the next Start rebuild the scene at
		// level 5. This trigger also restores the upright camera that Next3 turned.
		if (other.tag == "Next4") {
			levelsText.text = "Level 5 ";

			levelCount = 5;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			cameraMove.Play ();
			camNormalbool = true;
			cam180bool = false;
			rightMove = true;
			level5.SetActive (true);
			level4.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level5.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy4 ());
			StartCoroutine (playerTransform ());

		}
		if (other.tag == "Next5") {
			levelsText.text = "Level 6 ";
			level6.SetActive (true);
			level5.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level6.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy5 ());
			StartCoroutine (playerTransform ());

		}
		if (other.tag == "Next6") {
			levelsText.text = "Level 7 ";
			rightMove = false;
			level7.SetActive (true);
			level6.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level7.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy6 ());
			StartCoroutine (playerTransform2 ());

		}
		if (other.tag == "Next7") {
			levelsText.text = "Level 8 ";
			rightMove = true;
			level8.SetActive (true);
			level7.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level8.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy7 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next8") {
			levelsText.text = "Level 9";
			level9.SetActive (true);
			level8.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level9.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy8 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 10, saved the same way as level 5.
		if (other.tag == "Next9") {
			levelsText.text = "Level 10 ";
			levelCount = 10;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			level10.SetActive (true);
			level9.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level10.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy9 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next10") {
			levelsText.text = "Level 11 ";
			rightMove = true;
			level11.SetActive (true);
			level10.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level11.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy10 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next11") {
			levelsText.text = "Level 12 ";
			rightMove = true;
			level12.SetActive (true);
			level11.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level12.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy11 ());
			StartCoroutine (playerTransform ());
		}
		// The camera turns to 180 degrees for levels 13 and 14, and Next14 turns it back.
		if (other.tag == "Next12") {
			levelsText.text = "Level 13 ";
			cam180bool = true;
			camNormalbool = false;
			level13.SetActive (true);
			rightMove = false;
			cameraMove.Play ();
			level12.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level13.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy12 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next13") {
			levelsText.text = "Level 14 ";
			level14.SetActive (true);
			rightMove = true;
			level13.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level14.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy13 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 15; it also restores the upright camera.
		if (other.tag == "Next14") {
			levelsText.text = "Level 15 ";
			levelCount = 15;
			rightMove = true;
			cam180bool = false;
			camNormalbool = true;
			cameraMove.Play ();
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			level15.SetActive (true);
			level14.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level15.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy14 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next15") {
			levelsText.text = "Level 16 ";
			level16.SetActive (true);
			level15.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level16.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy15 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next16") {
			levelsText.text = "Level 17 ";

			rightMove = true;
			level17.SetActive (true);
			level16.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level17.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy16 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next17") {
			levelsText.text = "Level 18 ";

			rightMove = true;
			level18.SetActive (true);
			level17.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level18.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy17 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next18") {
			levelsText.text = "Level 19 ";

			rightMove = true;
			level19.SetActive (true);
			level18.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level19.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy18 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 20. Play goes leftward, which matches the right-side start Start
		// uses for this checkpoint.
		if (other.tag == "Next19") {
			levelsText.text = "Level 20 ";
			rightMove = false;
			levelCount = 20;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			level20.SetActive (true);
			level19.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level20.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy19 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next20") {

			levelsText.text = "Level 21 ";


			level21.SetActive (true);
			level20.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level21.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			StartCoroutine (destroy20 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next21") {
			levelsText.text = "Level 22 ";

			level22.SetActive (true);
			level21.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level22.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy21 ());
			StartCoroutine (playerTransform ());
		}
		// Hides appear23 again, which the Appear23 trigger may have revealed.
		if (other.tag == "Next22") {
			levelsText.text = "Level 23 ";
			appear23.SetActive (false);
			level23.SetActive (true);
			level22.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level23.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy22 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next23") {
			levelsText.text = "Level 24 ";

			level24.SetActive (true);
			level23.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level24.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy23 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 25.
		if (other.tag == "Next24") {
			levelsText.text = "Level 25 ";
			levelCount = 25;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			level25.SetActive (true);
			level24.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level25.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy24 ());
			StartCoroutine (playerTransform ());
		}
		// Level 26 is played with the camera at 180 degrees and the player running leftward;
		// Next26 turns the camera back.
		if (other.tag == "Next25") {

			levelsText.text = "Level 26 ";


			level26.SetActive (true);
			level25.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level26.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = false;
			camNormalbool = false;
			cam180bool = true;
			cameraMove.Play ();

			StartCoroutine (destroy25 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next26") {

			levelsText.text = "Level 27 ";


			level27.SetActive (true);
			level26.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level27.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			camNormalbool = true;
			cam180bool = false;
			rightMove = false;
			cameraMove.Play ();
			StartCoroutine (destroy26 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next27") {
			levelsText.text = "Level 28 ";

			level28.SetActive (true);
			level27.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level28.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy27 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next28") {
			levelsText.text = "Level 29 ";

			level29.SetActive (true);
			level28.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level29.GetComponent<Rigidbody2D> ().gravityScale = 3;
			rightMove = true;
			dropSound.Play ();
			StartCoroutine (destroy28 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 30.
		if (other.tag == "Next29") {
			levelsText.text = "Level 30 ";
			levelCount = 30;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			rightMove = true;
			level30.SetActive (true);
			level29.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level30.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
		
			StartCoroutine (destroy29 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next30") {

			levelsText.text = "Level 31 ";

			level31.SetActive (true);
			level30.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level31.GetComponent<Rigidbody2D> ().gravityScale = 3;
			rightMove = false;
			dropSound.Play ();
			StartCoroutine (destroy30 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next31") {
			levelsText.text = "Level 32 ";

			level32.SetActive (true);
			level31.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level32.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = false;
			StartCoroutine (destroy31 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next32") {
			levelsText.text = "Level 33 ";

			level33.SetActive (true);
			level32.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level33.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy32 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next33") {
			levelsText.text = "Level 34 ";

			level34.SetActive (true);
			level33.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level34.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;

			StartCoroutine (destroy33 ());
			StartCoroutine (playerTransform ());
		}
		// Checkpoint at level 35.
		if (other.tag == "Next34") {
			levelsText.text = "Level 35 ";
			levelCount = 35;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());
			checkpointSound.Play ();
			level35.SetActive (true);
			level34.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level35.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();
			rightMove = true;
			StartCoroutine (destroy34 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next35") {
			levelsText.text = "Level 36 ";
			cameraMove.Play ();
			level36.SetActive (true);
			level35.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level36.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();	
			rightMove = true;
			StartCoroutine (destroy35 ());
			StartCoroutine (playerTransform ());
		}
		// The camera turns to 180 for level 37, though play stays rightward from the left start
		// point; Next37 turns it back.
		if (other.tag == "Next36") {
			levelsText.text = "Level 37 ";
			cam180bool = true;
			camNormalbool = false;
			cameraMove.Play ();


			level37.SetActive (true);

			level36.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level37.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			
			rightMove = true;
			StartCoroutine (destroy36 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next37") {
			levelsText.text = "Level 38 ";
			cam180bool = false;
			camNormalbool = true;
			cameraMove.Play ();

			level38.SetActive (true);

			level37.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level38.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			
			rightMove = true;

			StartCoroutine (destroy37 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next38") {
			levelsText.text = "Level 39 ";


			level39.SetActive (true);

			level38.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level39.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			

			rightMove = true;
			StartCoroutine (destroy38 ());
			StartCoroutine (playerTransform ());
		}
		// Last checkpoint, level 40; these triggers never save a higher value under "Levels".
		if (other.tag == "Next39") {
			levelsText.text = "Level 40 ";
			level40.SetActive (true);
			levelCount = 40;
			PlayerPrefs.SetInt ("Levels", levelCount);
			checkpointSound.Play ();
			checkpointText.text = "Checkpoint Saved !";
			StartCoroutine (checkpointClear ());


			level39.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level40.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			


			rightMove = true;
			

			StartCoroutine (destroy39 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next40") {
			levelsText.text = "Level 41 ";

			level41.SetActive (true);
			rightMove = true;
			level40.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level41.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			

			StartCoroutine (destroy40 ());
			StartCoroutine (playerTransform ());
		}
		if (other.tag == "Next41") {
			levelsText.text = "Level 42 ";

			level42.SetActive (true);
			rightMove = false;
			level41.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level42.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			

			StartCoroutine (destroy41 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next42") {
			levelsText.text = "Level 43 ";

			level43.SetActive (true);
			rightMove = false;

			level42.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level43.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			

			StartCoroutine (destroy42 ());
			StartCoroutine (playerTransform2 ());
		}
		if (other.tag == "Next43") {
			levelsText.text = "Level 44 ";

			level44.SetActive (true);
			rightMove = false;

			level43.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level44.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();			

			StartCoroutine (destroy43 ());
			StartCoroutine (playerTransform2 ());
		}
		// Entering level 45, labelled as the final level rather than by number.
		if (other.tag == "Next44") {
			levelsText.text = "Final Level ";

			level45.SetActive (true);
			rightMove = true;

			level44.GetComponent<Rigidbody2D> ().gravityScale = -3;
			level45.GetComponent<Rigidbody2D> ().gravityScale = 3;
			dropSound.Play ();

			StartCoroutine (destroy44 ());
			StartCoroutine (playerTransform ());
		}
		// End of the game. The last level rises away and the win panel shows. No new level is
		// activated, and the player is neither moved nor halted here.
		if (other.tag == "Next45") {

	
			level45.GetComponent<Rigidbody2D> ().gravityScale = -3;
			checkpointSound.Play ();
			dropSound.Play ();
			winPanel.SetActive (true);
			StartCoroutine (destroy45 ());
		}

	}
	/// <summary>
	/// Runs on each physics step while the player overlaps a Ground trigger, so canJump is set
	/// again soon after Update or OnTriggerExit2D clears it.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) { 
		if (other.tag == "Ground") {
			canJump = true;
		}
	}
	/// <summary>
	/// Leaving any Ground trigger clears canJump even while another Ground trigger still overlaps,
	/// until the next stay callback sets it again.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Ground") {
			canJump = false;
		}
	}
	/// <summary>
	/// Second half of a Teleport1 entry. After 0.5 s of scaled time the 0.3 scale returns and the
	/// position is set to the destination again, undoing any fall under gravity during the wait.
	/// Speed then resumes at 2.
	/// </summary>
	IEnumerator Tele1(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport1.transform.position;
		speed = 2;
	}
	/// <summary>
	/// Tele2 to Tele6 repeat Tele1, each for its own destination object.
	/// </summary>
	IEnumerator Tele2(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport2.transform.position;
		speed = 2;
	}
	IEnumerator Tele3(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport3.transform.position;
		speed = 2;
	}
	IEnumerator Tele4(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport4.transform.position;
		speed = 2;
	}
	IEnumerator Tele5(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport5.transform.position;
		speed = 2;
	}
	IEnumerator Tele6(){
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localScale = new Vector2 (0.3f, 0.3f);
		gameObject.transform.position = teleport6.transform.position;
		speed = 2;
	}
	/// <summary>
	/// Loads the scene named "1", which resets this component and makes Start read the saved
	/// checkpoint again.
	/// </summary>
	IEnumerator death(){
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel ("1"); 
	}
	/// <summary>
	/// Timeline after a level trigger, in scaled seconds: at 0 the player halts, at 1 destroyN
	/// removes the old level, and at 1.5 the player moves to the left start (-9.5, -2.84). Speed
	/// returns to 2 at 3, and at 3.5 or 4 the exit markers swap. With timeScale 2 the whole
	/// sequence takes 2 real seconds or less.
	/// </summary>
	IEnumerator playerTransform(){
		yield return new WaitForSeconds(0);
		speed = 0;
		yield return new WaitForSeconds(1.5f);
		gameObject.transform.position = new Vector2 (-9.5f, -2.84f);
		yield return new WaitForSeconds(1.5f);
		speed = 2;
	}
	/// <summary>
	/// Same as playerTransform, but parks the player at the right start x 9.5 for levels run
	/// leftward.
	/// </summary>
	IEnumerator playerTransform2(){
		yield return new WaitForSeconds(0);
		speed = 0;
		yield return new WaitForSeconds(1.5f);
		gameObject.transform.position = new Vector2 (9.5f, -2.84f);
		yield return new WaitForSeconds(1.5f);
		speed = 2;
	}

	/// <summary>
	/// After 1 s the left level is destroyed. 2.5 s later its marker is turned off and the next one
	/// on, so the new marker becomes active 3.5 s after the trigger.
	/// </summary>
	IEnumerator destroy1(){
		yield return new WaitForSeconds(1f);
		Destroy (level1);

		yield return new WaitForSeconds(2.5f);
		next1.SetActive (false);
		next2.SetActive (true);
		Destroy (level1);
	}
	IEnumerator destroy2(){
		yield return new WaitForSeconds(1f);
		Destroy (level2);

		yield return new WaitForSeconds(2.5f);
		next2.SetActive (false);
		next3.SetActive (true);
	}
	IEnumerator destroy3(){
		yield return new WaitForSeconds(1f);
		Destroy (level3);

		yield return new WaitForSeconds(2.5f);
		next3.SetActive (false);
		next4.SetActive (true);
	}
	IEnumerator destroy4(){
		yield return new WaitForSeconds(1f);
		Destroy (level4);

		yield return new WaitForSeconds(2.5f);
		next4.SetActive (false);
		next5.SetActive (true);
	}

	IEnumerator destroy5(){
		yield return new WaitForSeconds(1f);
		Destroy (level5);

		yield return new WaitForSeconds(2.5f);
		next5.SetActive (false);
		next6.SetActive (true);
	}
	IEnumerator destroy6(){
		yield return new WaitForSeconds(1f);
		Destroy (level6);

		yield return new WaitForSeconds(2.5f);
		next6.SetActive (false);
		next7.SetActive (true);
	}
	IEnumerator destroy7(){
		yield return new WaitForSeconds(1f);
		Destroy (level7);

		yield return new WaitForSeconds(2.5f);
		next7.SetActive (false);
		next8.SetActive (true);
	}
	IEnumerator destroy8(){
		yield return new WaitForSeconds(1f);
		Destroy (level8);

		yield return new WaitForSeconds(2.5f);
		next8.SetActive (false);
		next9.SetActive (true);
	}
	IEnumerator destroy9(){
		yield return new WaitForSeconds(1f);
		Destroy (level9);

		yield return new WaitForSeconds(2.5f);
		next9.SetActive (false);
		next10.SetActive (true);
	}

	IEnumerator destroy10(){
		yield return new WaitForSeconds(1f);
		Destroy (level10);

		// destroy10 and destroy18 onward wait 3 s before swapping markers instead of 2.5 s.
		yield return new WaitForSeconds(3f);
		next10.SetActive (false);
		next11.SetActive (true);
	}
	IEnumerator destroy11(){
		yield return new WaitForSeconds(1f);
		Destroy (level11);

		yield return new WaitForSeconds(2.5f);
		next11.SetActive (false);
		next12.SetActive (true);
	}
	IEnumerator destroy12(){
		yield return new WaitForSeconds(1f);
		Destroy (level12);

		yield return new WaitForSeconds(2.5f);
		next12.SetActive (false);
		next13.SetActive (true);
	}

	IEnumerator destroy13(){
		yield return new WaitForSeconds(1f);
		Destroy (level13);

		yield return new WaitForSeconds(2.5f);
		next13.SetActive (false);
		next14.SetActive (true);
	}
	IEnumerator destroy14(){
		yield return new WaitForSeconds(1f);
		Destroy (level14);

		yield return new WaitForSeconds(2.5f);
		next14.SetActive (false);
		next15.SetActive (true);
	}
	IEnumerator destroy15(){
		yield return new WaitForSeconds(1f);
		Destroy (level15);

		yield return new WaitForSeconds(2.5f);
		next15.SetActive (false);
		next16.SetActive (true);
	}
	IEnumerator destroy16(){
		yield return new WaitForSeconds(1f);
		Destroy (level16);

		yield return new WaitForSeconds(2.5f);
		next16.SetActive (false);
		next17.SetActive (true);
	}
	IEnumerator destroy17(){
		yield return new WaitForSeconds(1f);
		Destroy (level17);

		yield return new WaitForSeconds(2.5f);
		next17.SetActive (false);
		next18.SetActive (true);
	}
	IEnumerator destroy18(){
		yield return new WaitForSeconds(1f);
		Destroy (level18);

		yield return new WaitForSeconds(3f);
		next18.SetActive (false);
		next19.SetActive (true);
	}
	IEnumerator destroy19(){
		yield return new WaitForSeconds(1f);
		Destroy (level19);

		yield return new WaitForSeconds(3f);
		next19.SetActive (false);
		next20.SetActive (true);
	}
	IEnumerator destroy20(){
		yield return new WaitForSeconds(1f);
		Destroy (level20);

		yield return new WaitForSeconds(3f);
		next20.SetActive (false);
		next21.SetActive (true);
	}
	IEnumerator destroy21(){
		yield return new WaitForSeconds(1f);
		Destroy (level21);

		yield return new WaitForSeconds(3f);
		next21.SetActive (false);
		next22.SetActive (true);
	}
	IEnumerator destroy22(){
		yield return new WaitForSeconds(1f);
		Destroy (level22);

		yield return new WaitForSeconds(3f);
		next22.SetActive (false);
		next23.SetActive (true);
	}
	IEnumerator destroy23(){
		yield return new WaitForSeconds(1f);
		Destroy (level23);

		yield return new WaitForSeconds(3f);
		next23.SetActive (false);
		next24.SetActive (true);
	}
	IEnumerator destroy24(){
		yield return new WaitForSeconds(1f);
		Destroy (level24);

		yield return new WaitForSeconds(3f);
		next24.SetActive (false);
		next25.SetActive (true);
	}
	IEnumerator destroy25(){
		yield return new WaitForSeconds(1f);
		Destroy (level25);

		yield return new WaitForSeconds(3f);
		next25.SetActive (false);
		next26.SetActive (true);
	}
	IEnumerator destroy26(){
		yield return new WaitForSeconds(1f);
		Destroy (level26);

		yield return new WaitForSeconds(3f);
		next26.SetActive (false);
		next27.SetActive (true);
	}
	IEnumerator destroy27(){
		yield return new WaitForSeconds(1f);
		Destroy (level27);

		yield return new WaitForSeconds(3f);
		next27.SetActive (false);
		next28.SetActive (true);
	}
	IEnumerator destroy28(){
		yield return new WaitForSeconds(1f);
		Destroy (level28);

		yield return new WaitForSeconds(3f);
		next28.SetActive (false);
		next29.SetActive (true);
	}
	IEnumerator destroy29(){
		yield return new WaitForSeconds(1f);
		Destroy (level29);

		yield return new WaitForSeconds(3f);
		next29.SetActive (false);
		next30.SetActive (true);
	}
	IEnumerator destroy30(){
		yield return new WaitForSeconds(1f);
		Destroy (level30);

		yield return new WaitForSeconds(3f);
		next30.SetActive (false);
		next31.SetActive (true);
	}
	IEnumerator destroy31(){
		yield return new WaitForSeconds(1f);
		Destroy (level31);

		yield return new WaitForSeconds(3f);
		next31.SetActive (false);
		next32.SetActive (true);
	}
	IEnumerator destroy32(){
		yield return new WaitForSeconds(1f);
		Destroy (level32);

		yield return new WaitForSeconds(3f);
		next32.SetActive (false);
		next33.SetActive (true);
	}
	IEnumerator destroy33(){
		yield return new WaitForSeconds(1f);
		Destroy (level33);

		yield return new WaitForSeconds(3f);
		next33.SetActive (false);
		next34.SetActive (true);
	}
	IEnumerator destroy34(){
		yield return new WaitForSeconds(1f);
		Destroy (level34);

		yield return new WaitForSeconds(3f);
		next34.SetActive (false);
		next35.SetActive (true);
	}
	IEnumerator destroy35(){
		yield return new WaitForSeconds(1f);
		Destroy (level35);

		yield return new WaitForSeconds(3f);
		next35.SetActive (false);
		next36.SetActive (true);
	}
	IEnumerator destroy36(){
		yield return new WaitForSeconds(1f);
		Destroy (level36);

		yield return new WaitForSeconds(3f);
		next36.SetActive (false);
		next37.SetActive (true);
	}
	IEnumerator destroy37(){
		yield return new WaitForSeconds(1f);
		Destroy (level37);

		yield return new WaitForSeconds(3f);
		next37.SetActive (false);
		next38.SetActive (true);
	}
	IEnumerator destroy38(){
		yield return new WaitForSeconds(1f);
		Destroy (level38);

		yield return new WaitForSeconds(3f);
		next38.SetActive (false);
		next39.SetActive (true);
	}
	IEnumerator destroy39(){
		yield return new WaitForSeconds(1f);
		Destroy (level39);

		yield return new WaitForSeconds(3f);
		next39.SetActive (false);
		next40.SetActive (true);
	}
	IEnumerator destroy40(){
		yield return new WaitForSeconds(1f);
		Destroy (level40);

		yield return new WaitForSeconds(3f);
		next40.SetActive (false);
		next41.SetActive (true);
	}
	IEnumerator destroy41(){
		yield return new WaitForSeconds(1f);
		Destroy (level41);

		yield return new WaitForSeconds(3f);
		next41.SetActive (false);
		next42.SetActive (true);
	}
	IEnumerator destroy42(){
		yield return new WaitForSeconds(1f);
		Destroy (level42);

		yield return new WaitForSeconds(3f);
		next42.SetActive (false);
		next43.SetActive (true);
	}
	IEnumerator destroy43(){
		yield return new WaitForSeconds(1f);
		Destroy (level43);

		yield return new WaitForSeconds(3f);
		next43.SetActive (false);
		next44.SetActive (true);
	}
	IEnumerator destroy44(){
		yield return new WaitForSeconds(1f);
		Destroy (level44);

		yield return new WaitForSeconds(3f);
		next44.SetActive (false);
		next45.SetActive (true);
	}
	/// <summary>
	/// Removes the final level and its marker without enabling another, leaving the win panel as
	/// the end state.
	/// </summary>
	IEnumerator destroy45(){
		yield return new WaitForSeconds(1f);
		Destroy (level45);

		yield return new WaitForSeconds(3f);
		next45.SetActive (false);

	}
	/// <summary>
	/// Clears the checkpoint notice after 5 s of scaled time (2.5 real). A second checkpoint
	/// reached within that time has its notice cleared by the earlier coroutine.
	/// </summary>
	IEnumerator checkpointClear(){
		yield return new WaitForSeconds(5);
		checkpointText.text = string.Empty;

	}

}
