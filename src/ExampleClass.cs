/*
 * Drives the selected horse each frame from a joystick. The saved selection index picks the
 * matching entry of horses, anim and MAX, so all three arrays must line up at that index. Vertical
 * input chooses the run, walk or idle animator flags and sets forward speed, and horizontal input
 * turns the object. When isMove is false, movement stops, the horse idles and the walk sound
 * pauses.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour {
	public int horseCount;
	public GameObject[] horses;
	public Animator[] anim;
	public CNAbstractController MovementJoystick;
	public bool isAnimCross=false;
	public AudioSource walk;
	public AudioSource idle;
	public Animation[] MAX;


	public float speed = 6.0F;
	public float jumpSpeed = 8.0F;
	public float gravity = 20.0F;
	private Vector3 moveDirection = Vector3.zero;
	public bool isMove=true;
	void Awake(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Defaults to 0 when nothing was saved; Start indexes horses with it, so it must be within
		// the array.
		horseCount = PlayerPrefs.GetInt ("selectHorse", 0);
	}
	void Start () {
		horses [horseCount].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

		if (isMove) {
			if (PlayerPrefsX.GetBool ("isSound", true)) {
				if (!walk.isPlaying) {
					walk.Play();
				}
			}
			if (MovementJoystick.GetAxis ("Vertical") > 0.7f) {
				// isAnimCross makes the "flip" crossfade and idle sound fire once per push past
				// 0.7; it resets only in the idle branches.
				if (!isAnimCross) {
					isAnimCross = true;
					MAX [horseCount].CrossFade ("flip");
					if (PlayerPrefsX.GetBool ("isSound", true)) {
						if (!idle.isPlaying) {
							idle.Play();
						}
					}
				}
			
				anim [horseCount].SetBool ("run", true);
				anim [horseCount].SetBool ("walk", false);
				anim [horseCount].SetBool ("idle", false);
			}  else if (MovementJoystick.GetAxis ("Vertical") < 0.7f && MovementJoystick.GetAxis ("Vertical") > 0.15f) {
				anim [horseCount].SetBool ("run", false);
				anim [horseCount].SetBool ("walk", true);
				anim [horseCount].SetBool ("idle", false);
		
			}
			else if(MovementJoystick.GetAxis("Vertical") <0){

				anim[horseCount].SetBool("run",false);
				anim[horseCount].SetBool("walk",true);
				anim[horseCount].SetBool("idle",false);
			} else {
				// Input from 0 to 0.15, and exactly 0.7, lands here.
				isAnimCross = false;
				anim [horseCount].SetBool ("run", false);
				anim [horseCount].SetBool ("walk", false);	
				anim [horseCount].SetBool ("idle", true);
				walk.Pause();
		
			}
			CharacterController controller = GetComponent<CharacterController> ();
		
			// moveDirection is rebuilt only on the ground; airborne frames keep the last value and
			// only gravity changes its y, so jumps keep forward speed.
			if (controller.isGrounded) {
				moveDirection = new Vector3 (0, 0, MovementJoystick.GetAxis ("Vertical"));
				moveDirection = transform.TransformDirection (moveDirection);
				moveDirection *= speed;
				if (Input.GetButton ("Jump")) {
					moveDirection.y = jumpSpeed;
				}
		
			}


			// Full right turns 60 degrees a second at any frame rate.
			transform.Rotate (new Vector3(0,MovementJoystick.GetAxis("Horizontal")*60*Time.deltaTime,0));
			// With gravity 20 at 50 frames a second, y drops by 0.4 per frame.
			moveDirection.y -= gravity * Time.deltaTime;
			controller.Move (moveDirection * Time.deltaTime);
		} else {

			anim [horseCount].SetBool ("run", false);
			anim [horseCount].SetBool ("walk", false);	
			anim [horseCount].SetBool ("idle", true);
			isAnimCross = false;
			walk.Pause();
		}

	
	}

}
