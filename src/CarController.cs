using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Expects to sit on the car object itself: the failure blast spawns at this transform, and
/// PersonBtn places the player at this transform's first child.
/// </summary>
public class CarController : MonoBehaviour
{
	public GameObject player;
	/// <summary>
	/// Car health on a 0 to 1 scale, written straight into the health bar's fill amount; Update
	/// treats any value below zero as destroyed.
	/// </summary>
	public float lifecar = 1f;
	GameObject[] enemies;

	/// <summary>
	/// Driving UI; the destination branches hide it, and the follow-up coroutines switch it back
	/// on.
	/// </summary>
	public GameObject carcontrols;
	public GameObject joysticks;
	public GameObject carcamera;
	/// <summary>
	/// The drivable car object, which the collision branches move, freeze through its Rigidbody, or
	/// hide.
	/// </summary>
	public GameObject car;
	/// <summary>
	/// Exit button; it is hidden during destination sequences and restored together with the
	/// driving controls.
	/// </summary>
	public GameObject peronbtn;
	public GameObject redcardummy;

	public GameObject pbtn;
	public GameObject racecontrols;
	public GameObject alljoysticks;
	public GameObject allbuttons;
	public GameObject map;

	/// <summary>
	/// message shows collision text, while message2 is used only for the failure notice.
	/// </summary>
	public Text message;
	public Text message2;
	public GameObject person1;
	public GameObject person2;
	/// <summary>
	/// Map targets; each one is destroyed once reached, so later code must tolerate references that
	/// no longer exist.
	/// </summary>
	public GameObject destinationpoint;
	public GameObject destinationpoint2;
	/// <summary>
	/// Transforms that the car snaps to on arrival at the first and second destinations.
	/// </summary>
	public GameObject parkpos;
	public GameObject oldmannewpos;
	public GameObject parkpos2;
	public GameObject destinationpoint3;


	public GameObject fireparticles;
	public GameObject blastparticles;

	public GameObject person3;
	public float trafficdist;
	public Material theNewMaterial;
	/// <summary>
	/// Health displays for the car and for the walking player; they are swapped when the player
	/// leaves the car.
	/// </summary>
	public GameObject lifescar;
	public GameObject lifeperson;
	public bool ourlifeend;
	public GameObject newdummycar;
	public GameObject newdummycar2;
	public GameObject gunuse;
	public GameObject dummygreencar;
	public static int destinationcount = 0;
	public GameObject healthbar;

	/// <summary>
	/// Raised when the level nine destination is reached.
	/// </summary>
	public static bool level9;

	// Use this for initialization
	void Start ()
	{
		// Resets per-run state; of the two statics only level9 is cleared here, so
		// destinationcount keeps whatever value was set last, even across scene loads.
		lifecar = 1f;
		level9 = false;
		trafficdist = 0f;
		ourlifeend = false;
	}


	// Update is called once per frame
	void Update ()
	{
		// Health is drawn while it is zero or above. The first frame it drops below zero takes the
		// else branch exactly once, guarded by ourlifeend, so the blast and the failure coroutine
		// do not repeat every frame.
		if (lifecar >= 0f) {
			healthbar.GetComponent<Image>().fillAmount = lifecar;
		} else if (!ourlifeend) {
			ourlifeend = true;
			allbuttons.SetActive (false);
			alljoysticks.SetActive (false);
			// The blast is spawned at the car and removed after two seconds.
			GameObject blastEffect = Instantiate(blastparticles, transform.position, transform.rotation);
			Destroy(blastEffect, 2f);	
			message.gameObject.SetActive (false);
			message2.gameObject.SetActive (true);
			message2.text = "Drive Carefully !";
			StartCoroutine (levelfailed ());
		}
		// In scenes 4, 6, 8 and 9, every destination marker that still exists is shown while
		// HeroController.ispointing is set. The null checks matter because reached destinations
		// are destroyed, and a destroyed Unity object tests as false.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 8 || Application.loadedLevel == 9) {
			if (HeroController.ispointing == true) {
				if (destinationpoint) {
					destinationpoint.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationpoint2) {
					destinationpoint2.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationpoint3) {
					destinationpoint3.GetComponent<MapMarker> ().isActive = true;
				}
			} 
		}
	}

	void PersonBtn() {
		HeroController.ispointing = false;
		HeroController.vehicletaken = 0;
		redcardummy.SetActive (true);
		redcardummy.GetComponent<CharterScript> ().enabled = false;
		lifeperson.SetActive (true);

		lifescar.SetActive (false);

		if (HeroController.carcount == 1) {
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y + 0.1f, transform.position.z);
		}
		if (HeroController.carcount == 2) {
			if (Application.loadedLevel == 10) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 1) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 2) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y + 0.1f, transform.position.z);
		}
		if (HeroController.carcount == 3) {
			if (Application.loadedLevel == 10) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 1) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 2) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y + 0.4f, transform.position.z);
		}
		if (HeroController.carcount == 4) {
			// Here the marker is only turned on before any destination has been reached.
			if (Application.loadedLevel == 8) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y - 0.7f, transform.position.z);
		}
		if (HeroController.carcount == 5) {
			if (Application.loadedLevel == 5 || Application.loadedLevel == 9) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 1) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 2) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y - 0.1f, transform.position.z);
		}
		if (HeroController.carcount == 6) {
			if (Application.loadedLevel == 9) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 1) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 2) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y + 0f, transform.position.z);
		}
		if (HeroController.carcount == 7) {
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y - 0.83f, transform.position.z);
		}
		if (HeroController.carcount == 8) {
			if (Application.loadedLevel == 6) {
				if (destinationcount == 0) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 1) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
				if (destinationcount == 2) {
					redcardummy.GetComponent<MapMarker> ().isActive = true;
				}
			}
			redcardummy.transform.position = new Vector3 (transform.position.x, transform.position.y - 0.7f, transform.position.z);
		}


		redcardummy.transform.rotation = transform.rotation;
		player.SetActive (true);
		player.GetComponent<Animator> ().Play ("idle");
		player.GetComponent<Animator> ().SetBool ("isReact", false);
		// The player appears at the position of this car's first child transform.
		player.transform.position = transform.GetChild (0).transform.position;

		// Children 0 to 3 of the mybtns object are hidden in scenes 3 and 5 and shown in every
		// other scene.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 5) {
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (false);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (false);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (false);
		} else {
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (true);
		}

		// The following blocks run in order, and the later ones win for child 16. Scenes 4, 8 and
		// 9 are hidden here and shown again by the next block. Scene 5 ends up following
		// HeroController.isHoldWalk. Scene 14 is hidden here but shown again at the very end of
		// this method.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 14) {
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (false);
		}
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
		}
		if (Application.loadedLevel == 5) {
			if (HeroController.isHoldWalk == true) {
				GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (false);
			} else {
				GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
			}
		}
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 ||
		    Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			GameObject.FindWithTag ("mybtns").transform.GetChild (18).gameObject.SetActive (true);
		}

		peronbtn.SetActive (false);
		carcontrols.SetActive (false);
		// FindWithTag only returns active objects, so this relies on the car camera still being
		// active when the player exits.
		GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
		// SendMessageUpwards calls any SetTar2 method on the components of that camera object and
		// its parents.
		GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");

		joysticks.SetActive (true);
		car.SetActive (false);

		if (Application.loadedLevel == 14) {
			GameObject.FindWithTag ("mybtns").transform.GetChild (26).gameObject.SetActive (false);
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
		}

	}

	/// <summary>
	/// Only raises the static fireController.isBulletFired flag; nothing in this class clears it.
	/// </summary>
	void B_FireTank() {
		fireController.isBulletFired = true;
	}

	/// <summary>
	/// Applies bump damage first, then runs every destination branch whose collider name matches.
	/// Destinations are matched by name rather than tag, and the names are case-sensitive, so
	/// "destination 2" and "Destination 2" lead to different outcomes.
	/// </summary>
	void OnCollisionEnter(Collision col) {
		// Anything not tagged ground, destination, Player, CPlayer or Enemy costs 0.14285713,
		// about a seventh of full health. Seven such hits take a full bar to roughly zero, and
		// Update starts the failure sequence once the value goes below zero.
		if ((col.collider.tag != "ground") && (col.collider.tag != "destination") && (col.collider.tag != "Player") && (col.collider.tag != "CPlayer") && (col.collider.tag != "Enemy")) { 
			print ("Car is Hitting with some Objects");
			lifecar -= 0.14285713f;
			Handheld.Vibrate();
		}
		// A walker hit is fatal whatever health remains. The bump damage above has already been
		// taken; lifecar is then set to 0 and the failure coroutine is started here directly,
		// because Update's branch needs a value below zero.
		if (col.collider.tag == "walkers") {
			message.text = "Car hit with Citizen !";
			col.gameObject.GetComponent<CharterScript> ().enabled = false;
			col.collider.gameObject.GetComponent<Animation>().CrossFade ("death");
			lifecar = 0f;
			message.gameObject.SetActive (true);
			StartCoroutine (levelfailed ());

		}
		// First destination: the car snaps to parkpos, isKinematic freezes its physics during the
		// cutscene, the driving UI is hidden and the destination camera takes over. Scene 4 uses
		// DriveCar and other scenes use DriveCar001; both later unfreeze the car and show
		// destinationpoint2.
		if (col.collider.name == "destination") {
			destinationcount = 1;
			destinationpoint.GetComponent<MapMarker> ().isActive = false;
			car.transform.position = parkpos.transform.position;
			car.transform.rotation = parkpos.transform.rotation;
			destinationpoint.SetActive (false);
			// Destroy only takes effect at the end of the frame, while SetActive(false) just above
			// hides the object at once.
			Destroy (destinationpoint);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			carcontrols.SetActive (false);
			peronbtn.SetActive (false);

			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("Destiantion1Cam");

			if (Application.loadedLevel == 4) {
				StartCoroutine ("DriveCar");
			} else {
				StartCoroutine ("DriveCar001");
			}
		}
		// Same parking and freezing with no camera switch; DriveCarLevel5 later shows
		// destinationpoint3.
		if (col.collider.name == "destination 001") {
			destinationcount = 1;
			destinationpoint.GetComponent<MapMarker> ().isActive = false;
			car.transform.position = parkpos.transform.position;
			car.transform.rotation = parkpos.transform.rotation;
			Destroy (destinationpoint);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			carcontrols.SetActive (false);
			peronbtn.SetActive (false);

			StartCoroutine ("DriveCarLevel5");
		}
		// Same parking and freezing; DriveCarLevel7 later walks person1 off and shows
		// destinationpoint2.
		if (col.collider.name == "destination levl7") {
			destinationcount = 1;
			destinationpoint.GetComponent<MapMarker> ().isActive = false;
			car.transform.position = parkpos.transform.position;
			car.transform.rotation = parkpos.transform.rotation;
			Destroy (destinationpoint);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			carcontrols.SetActive (false);
			peronbtn.SetActive (false);
			StartCoroutine ("DriveCarLevel7");
		}
		// Second destination: the car parks at parkpos2, and person1 is moved to oldmannewpos
		// before DriveCar2 starts their movement script and walk animation and then reveals
		// destinationpoint3.
		if (col.collider.name == "destination 2") {
			destinationcount = 2;
			destinationpoint2.GetComponent<MapMarker> ().isActive = false;
			car.transform.position = parkpos2.transform.position;
			car.transform.rotation = parkpos2.transform.rotation;
			destinationpoint2.SetActive (false);
			Destroy (destinationpoint2);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			person1.GetComponent<CharterScript> ().enabled = false;
			peronbtn.SetActive (false);
			person1.SetActive (true);
			person1.transform.position = oldmannewpos.transform.position;
			person1.transform.rotation = oldmannewpos.transform.rotation;
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("Destiantion2Cam");
			StartCoroutine ("DriveCar2");
		}
		// Destroys the touched collider's own object rather than a stored destination field, then
		// freezes the car and completes the level.
		if (col.collider.name == "Destination 2") {
			Destroy (col.collider.gameObject);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			carcontrols.SetActive (false);
			StartCoroutine ("LevelComplete");
		}
		// Ends driving with no cutscene. The car is hidden and replaced by newdummycar at
		// parkpos2, the player is put on foot one unit off from it in x and z with walking
		// controls, and enemy spawning starts on the main camera.
		if (col.collider.name == "destination 22") {
			HeroController.vehicletaken = 0;
			destinationcount = 2;
			destinationpoint2.GetComponent<MapMarker> ().isActive = false;
			newdummycar.SetActive (true);
			newdummycar.transform.position = parkpos2.transform.position;
			newdummycar.transform.rotation = parkpos2.transform.rotation;
			destinationpoint2.SetActive (false);
			Destroy (destinationpoint2);
			person2.SetActive (true);
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");
			peronbtn.SetActive (false);
			player.SetActive (true);
			player.transform.position = new Vector3 (newdummycar.transform.position.x + 1f, newdummycar.transform.position.y, newdummycar.transform.position.z + 1f);

			alljoysticks.SetActive (true);
			GameObject.FindWithTag ("myjoysticks").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (18).gameObject.SetActive (true);
			// Child 9 of mybtns is hidden whenever the player is put on foot in these arrival
			// branches.
			GameObject.FindWithTag ("mybtns").transform.GetChild (9).gameObject.SetActive (false);
			allbuttons.SetActive (true);
			car.SetActive (false);


			lifescar.SetActive (false);
			lifeperson.SetActive (true);
			GameObject.FindWithTag ("MainCamera").GetComponent<EnemySpawner> ().enabled = true;

		}
		// Level nine arrival: level9 is raised, the car is swapped for newdummycar, and the player
		// goes on foot one unit off in x.
		if (col.collider.name == "destination lvl9") {
			level9 = true;
			HeroController.vehicletaken = 0;
			destinationcount = 1;
			newdummycar.SetActive (true);
			Destroy (destinationpoint);
			person2.SetActive (true);
			person3.SetActive (true);
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");
			peronbtn.SetActive (false);
			player.SetActive (true);
			// The player is activated on the line above first, because Unity cannot start a
			// coroutine on an inactive object; the coroutine is started by name on the player's
			// HeroController.
			player.GetComponent<HeroController> ().StartCoroutine ("level9");
			player.transform.position = new Vector3 (newdummycar.transform.position.x + 1f, newdummycar.transform.position.y, newdummycar.transform.position.z);


			alljoysticks.SetActive (true);
			GameObject.FindWithTag ("myjoysticks").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (9).gameObject.SetActive (false);
			allbuttons.SetActive (true);
			car.SetActive (false);
		}
		// Club destination: the car is parked at parkpos2, two people are set walking and all
		// controls are hidden. LevelComplete1 does not hide the UI itself because this branch
		// already has.
		if (col.collider.name == "destination Club") {
			HeroController.vehicletaken = 0;
			destinationcount = 2;
			destinationpoint2.GetComponent<MapMarker> ().isActive = false;
			car.transform.position = parkpos2.transform.position;
			car.transform.rotation = parkpos2.transform.rotation;
			car.GetComponent<Rigidbody> ().isKinematic = true;
			destinationpoint2.SetActive (false);
			Destroy (destinationpoint2);
			person2.SetActive (true);
			person2.GetComponent<Animator> ().Play ("walk");
			person3.SetActive (true);
			person3.GetComponent<Animator> ().Play ("walk");
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("Destiantion1Cam");
			peronbtn.SetActive (false);
			alljoysticks.SetActive (false);
			allbuttons.SetActive (false);
			StartCoroutine ("LevelComplete1");
		}

		if (col.collider.name == "destination levl8") {
			HeroController.vehicletaken = 0;
			destinationcount = 1;
			dummygreencar.SetActive (true);
			dummygreencar.transform.position = parkpos.transform.position;
			dummygreencar.transform.rotation = parkpos.transform.rotation;
			Destroy (destinationpoint);
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");
			peronbtn.SetActive (false);
			player.SetActive (true);
			player.transform.position = new Vector3 (dummygreencar.transform.position.x + 3f, dummygreencar.transform.position.y, dummygreencar.transform.position.z + 1f);

			alljoysticks.SetActive (true);
			GameObject.FindWithTag ("myjoysticks").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (9).gameObject.SetActive (false);
			newdummycar.SetActive (true);
			newdummycar2.SetActive (false);
			allbuttons.SetActive (true);
			car.SetActive (false);
		}
		// Third destination ends the level; the car is frozen here, and LevelComplete hides the
		// button and joystick groups.
		if (col.collider.name == "destination 3") {
			destinationcount = 3;
			destinationpoint3.GetComponent<MapMarker> ().isActive = false;
			destinationpoint3.SetActive (false);
			peronbtn.SetActive (false);
			Destroy (destinationpoint3);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			StartCoroutine ("LevelComplete");
		}
		// Level twelve arrival: the car is frozen at parkpos, and the player leaves it with the
		// gun object shown and the second enemy spawner enabled.
		if (col.collider.name == "destination lvl12") {

			HeroController.vehicletaken = 0;
			destinationcount = 1;
			car.transform.position = parkpos.transform.position;
			car.transform.rotation = parkpos.transform.rotation;
			car.GetComponent<Rigidbody> ().isKinematic = true;
			Destroy (destinationpoint);
			carcontrols.SetActive (false);
			GameObject.FindWithTag ("carcamera").gameObject.SetActive (false);
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");
			peronbtn.SetActive (false);
			player.SetActive (true);
			gunuse.SetActive (true);
			player.transform.position = new Vector3 (car.transform.position.x + 3f, car.transform.position.y, car.transform.position.z + 1f);
			alljoysticks.SetActive (true);
			GameObject.FindWithTag ("myjoysticks").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (16).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (3).gameObject.SetActive (true);
			GameObject.FindWithTag ("mybtns").transform.GetChild (9).gameObject.SetActive (false);
			GameObject.FindWithTag ("MainCamera").GetComponent<EnemySpawner2> ().enabled = true;
			newdummycar.SetActive (true);
			newdummycar2.SetActive (false);

			allbuttons.SetActive (true);
		}
		if (col.collider.name == "Dest Level6") {
			destinationcount = 1;
			destinationpoint.GetComponent<MapMarker> ().isActive = false;
			destinationpoint.SetActive (false);
			peronbtn.SetActive (false);
			Destroy (destinationpoint);
			car.GetComponent<Rigidbody> ().isKinematic = true;
			StartCoroutine ("LevelComplete");
		}
	}



	/// <summary>
	/// Failure sequence: after 0.1 s it hides the race, pause and input UI and the minimap images,
	/// then after another second it shows the failed dialog. Time.timeScale is set to 0 last,
	/// because WaitForSeconds runs on scaled time and would never finish once time is paused.
	/// </summary>
	IEnumerator levelfailed ()
	{
		yield return new WaitForSeconds (0.1f);
		racecontrols.SetActive (false);
		pbtn.SetActive (false);
		alljoysticks.SetActive (false);
		// Turns off four Image components found by child index under the map's first child, so
		// reordering that hierarchy changes which images are hidden.
		map.transform.GetChild (0).GetComponent<Image>().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetComponent<Image>().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image>().enabled = false;
		map.transform.GetChild (0).GetChild (1).GetComponent<Image>().enabled = false;

		allbuttons.SetActive (false);
		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Scene 4 first-destination cutscene: after 1 s person1's movement script and walk animation
	/// start. After 2.7 s more, the car is unfrozen, the driving UI and car camera return, person1
	/// is hidden and the second destination appears.
	/// </summary>
	IEnumerator DriveCar ()
	{
		yield return new WaitForSeconds (1f);
		person1.GetComponent<CharterScript> ().enabled = true;
		person1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.7f);
		car.GetComponent<Rigidbody> ().isKinematic = false;
		carcontrols.SetActive (true);
		peronbtn.SetActive (true);

		carcamera.SetActive (true);
		person1.SetActive (false);
		destinationpoint2.SetActive (true);

	}

	/// <summary>
	/// After 0.5 s person1 walks using charterscript2. After 4 s more, driving resumes, person2
	/// appears in place of person1 and the third destination is shown.
	/// </summary>
	IEnumerator DriveCar2 ()
	{
		yield return new WaitForSeconds (0.5f);
		person1.GetComponent<charterscript2> ().enabled = true;
		person1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (4f);
		car.GetComponent<Rigidbody> ().isKinematic = false;
		carcontrols.SetActive (true);
		carcamera.SetActive (true);
		peronbtn.SetActive (true);
		person1.SetActive (false);
		person2.SetActive (true);
		destinationpoint3.SetActive (true);
	}

	/// <summary>
	/// Shared success ending: it hides the input UI almost at once, waits 2 s, then shows the
	/// success dialog and pauses time last, for the same scaled-time reason as levelfailed.
	/// </summary>
	IEnumerator LevelComplete ()
	{
		yield return new WaitForSeconds (0.01f);
		allbuttons.SetActive (false);
		alljoysticks.SetActive (false);
		pbtn.SetActive (false);
		yield return new WaitForSeconds (2f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Follows the DriveCar pattern for other scenes, but drives person1 through Animator bools and
	/// resumes driving after 2.3 s.
	/// </summary>
	IEnumerator DriveCar001 ()
	{
		yield return new WaitForSeconds (1f);
		person1.GetComponent<CharterScript> ().enabled = true;
		person1.GetComponent<Animator> ().SetBool ("isidle", false);
		person1.GetComponent<Animator> ().SetBool ("isRuning", true);
		yield return new WaitForSeconds (2.3f);
		car.GetComponent<Rigidbody> ().isKinematic = false;
		carcontrols.SetActive (true);
		carcamera.SetActive (true);
		peronbtn.SetActive (true);
		person1.SetActive (false);
		destinationpoint2.SetActive (true);

	}

	/// <summary>
	/// Hides person1 after 1 s and resumes driving 1 s later, showing destinationpoint3 instead of
	/// destinationpoint2 and leaving the car camera as it was.
	/// </summary>
	IEnumerator DriveCarLevel5 ()
	{
		yield return new WaitForSeconds (1f);
		person1.SetActive (false);
		yield return new WaitForSeconds (1f);
		car.GetComponent<Rigidbody> ().isKinematic = false;
		carcontrols.SetActive (true);
		peronbtn.SetActive (true);
		destinationpoint3.SetActive (true);
	}

	/// <summary>
	/// Starts person1 walking after 0.1 s, hides them 2.3 s later and resumes driving with
	/// destinationpoint2 shown; the car camera is left untouched.
	/// </summary>
	IEnumerator DriveCarLevel7 ()
	{
		yield return new WaitForSeconds (0.1f);
		person1.GetComponent<CharterScript> ().enabled = true;
		person1.GetComponent<Animator> ().Play ("walk");
		yield return new WaitForSeconds (2.3f);
		person1.SetActive (false);
		car.GetComponent<Rigidbody> ().isKinematic = false;
		carcontrols.SetActive (true);
		peronbtn.SetActive (true);
		destinationpoint2.SetActive (true);
	}

	/// <summary>
	/// Five seconds after the club arrival, it shows the success dialog and pauses time.
	/// </summary>
	IEnumerator LevelComplete1 ()
	{
		
		yield return new WaitForSeconds (5f);

		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		Time.timeScale = 0f;
	}
}
