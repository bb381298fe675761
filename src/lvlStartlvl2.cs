/*
 * Runs a level's opening sequence: a coroutine started in Start snaps the camera rig to a preset
 * pose, then Update glides it toward the hero while the static cameramove flag is set. After a
 * delay of `time` seconds, the coroutine gives control to the player by enabling the radar, the
 * on-screen controls and the first enemy, and hides some scene extras.
 */
using UnityEngine;
using System.Collections;

public class lvlStartlvl2 : MonoBehaviour {

	void Start () {
		
		cameramove = false;
		
		// The coroutine is started by name, so the string must match lvlstart exactly.
		StartCoroutine ("lvlstart");
		particles = false;
	}
	
	// Update is called once per frame
	void Update () {
		

		var step = speed * Time.deltaTime;
		
		if(cameramove == true){
			
			if(particles==false){
				
				
				particles=true;
			}
			

			// MoveTowards never overshoots: with speed 10 and a 0.02 s frame, step is 0.2 units,
			// and the cube ends exactly on heroCube3.
			cameraCube.transform.position = Vector3.MoveTowards(cameraCube.transform.position, heroCube3.transform.position, step);
			
			
		}


	}
	IEnumerator lvlstart(){

		
		yield return new WaitForSeconds(0);
		
		yield return new WaitForSeconds(0);
		
		cameraCube.transform.position = cameracube2.transform.position;
		cameraCube.transform.rotation =cameracube2.transform.rotation;
		cameraCube.gameObject.GetComponent<rotationCam> ().enabled = false;
		
		cameramove = true;
		hero.SetActive (true);
		
		yield return new WaitForSeconds(0);
		print("camON");
		yield return new WaitForSeconds(time);
		mainCamera2.SendMessageUpwards("f_herostart");
		hero.gameObject.GetComponent<RadarSystem> ().enabled = true;
		
		joystick.SetActive (true);
		punchbtn.SetActive (true);
		kickbtn.SetActive (true);
		
		
		Gangster1.SetActive (false);
		InnocentMurga.SetActive(false);
		innocentmurga2 .SetActive(false);
		fake5.SetActive(false);
		fake6.SetActive(false);
		// Enemy1 stays inactive in scenes 7, 12 and 17; every other scene index activates it.
		if(Application.loadedLevel==7 || Application.loadedLevel==12 || Application.loadedLevel==17){}
		else{
		Enemy1.SetActive (true);
		}

		
	}
	
	/// <summary>
	/// Static, so all instances share it; Start resets it to false before the coroutine sets it
	/// true.
	/// </summary>
	private static bool cameramove=false;
	public GameObject mainCamera1;
	public GameObject mainCamera2;
	public GameObject hero;
	public GameObject joystick;
	public GameObject punchbtn;
	public GameObject kickbtn;
	public GameObject cameraCube;
	public GameObject cameracube2;
	public GameObject heroCube3;

	public GameObject Gangster1;
	public GameObject InnocentMurga;
	public GameObject innocentmurga2;
	public GameObject fake5;
	public GameObject fake6;

	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;

	
	
	
	public float speed = 10;
	
	public float time;
	public GameObject particlesPos;
	public GameObject chunks2;

	public GameObject clone2;

	private  static bool particles;
	float step;
	
	
	
	
	
	
}
