/*
 * Runs each level scene's opening sequence and its play and failure states, choosing what to do by
 * the scene's build index from Application.loadedLevel. Start hides the in-game HUD, resets shared
 * static flags and starts one scripted coroutine per scene index from 3 to 12. Each coroutine
 * plays a short scene with particle effects, animator flags and sounds, then shows MD, and most of
 * them also send SetTar2 to retarget the camera. Btn_Play, meant for a UI button, hides MD and
 * shows the hero, HUD, controls and minimap. It also turns on per-scene extras and TimeController.
 * On scene 4 it arms istimecomplete, so Update can start LevelFailed when the timer runs out;
 * LevelFailed disables the controls, opens the failure dialog and sets Time.timeScale to zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lvlStart : MonoBehaviour
{
    public GameObject hero;
    public GameObject buttons;
    public GameObject joyssticks;
    /// <summary>
    /// Shown when an intro coroutine finishes, or at the end of Start when no intro runs, and
    /// hidden again by Btn_Play.
    /// </summary>
    public GameObject MD;
    public GameObject timebg;
    public GameObject target;
    public GameObject paused;
    public GameObject lifebg;
    public GameObject pause;
    /// <summary>
    /// Its first child and that child's nested children carry the minimap Image and
    /// MapCanvasController pieces. Btn_Play enables them and the failure routines disable them, so
    /// the child order in the hierarchy must match these index paths.
    /// </summary>
    public GameObject map;
	
	/// <summary>
	/// Receives SetTar, SetTar2 and HeliCopter through SendMessageUpwards. A component on it or on
	/// one of its parents must define those methods, or Unity logs an error.
	/// </summary>
	public GameObject mainCamera2;
	public GameObject maincamera;
	
	/// <summary>
	/// Its children are addressed by index: children 0 and 1 carry an Animator and an AudioSource,
	/// and children 4 through 10 are switched off after the scene-4 intro. Reordering its children
	/// changes which objects are affected.
	/// </summary>
	public GameObject enemyFake;
	/// <summary>
	/// The Pos fields, blastparticlespos, newposition, newposition2, fixpos and gunparticles2 serve
	/// lvlstart1 only as positions and rotations for copies of gunparticles.
	/// </summary>
	public GameObject gunParticlesPos;
	public GameObject gunparticles;
	public GameObject gunParticlesPos2;
	public GameObject gunparticles2;
	public GameObject gunParticlesPos3;
	public GameObject gunparticles3;
	public GameObject blastparticlespos;
	public GameObject blastparticles;
	public GameObject newposition;
	public GameObject newposition2;
	public GameObject fixpos;
	/// <summary>
	/// Activated by Btn_Play on scenes 3, 5 and 9; on scene 6 only its MapMarker is switched on.
	/// </summary>
	public GameObject gunman;
	public GameObject carcontrols,carcamera;
	
	private GameObject clone,clone2,clone3;
	private GameObject blastclone;
	
	/// <summary>
	/// The meaning of these slots differs by scene, because each intro coroutine uses them for its
	/// own actors. A scene only needs the ones its coroutine or Btn_Play branch touches.
	/// </summary>
	public GameObject enemy1,enemy2,enemy3,enemy4,citizen;
	public AudioClip hitsound;
	public AudioClip punchsound;
	
	public Material[] newtexs;
	
	/// <summary>
	/// Written only by LevelFailed2, after the failure dialog is opened.
	/// </summary>
	public Text lvlfailmessage;
	
	private static bool particlesstart=false;

  void Start()
  {
		
	  // Static values keep their contents across scene loads, so Start clears destinationcount and
	  // the flags below each time a level scene begins.
	  CarController.destinationcount=0;
	  
	  // The HUD stays hidden during the intro; Btn_Play turns these objects back on.
	  timebg.SetActive(false);
      target.SetActive(false);
      lifebg.SetActive(false);
      pause.SetActive(false);
	  particlesstart=false;

	  // Cleared so Update cannot start LevelFailed before Btn_Play sets the flag again on scene 4.
	  istimecomplete=false;
	  HeroController.islevelcomplete=false;
		
	// The scene index picks the intro: 3→lvlstart3, 4→lvlstart1, 5→lvlstart4, 6→lvlstart5,
	// 7→lvlstart6, 8→lvlstart9, 9→lvlstart7, 10→lvlstart8, 11→lvlstart2 and 12→lvlstart10; any
	// other index runs no intro. Coroutines are started by name string, so a renamed method is
	// only missed at run time.
	if(Application.loadedLevel==3)
    {

		StartCoroutine("lvlstart3");
			}

		
	if(Application.loadedLevel==4)
    {
	 		StartCoroutine("lvlstart1");
		
		
		}
		

	if(Application.loadedLevel==5)
    {

		StartCoroutine("lvlstart4");

		
		}
		
		
	if(Application.loadedLevel==6)
    {
 		StartCoroutine("lvlstart5");

		
		}
		
		
	if(Application.loadedLevel==7)
    {
		StartCoroutine("lvlstart6");

		}
		
		

	if(Application.loadedLevel==8)
    {
		StartCoroutine("lvlstart9");

		}
		
	if(Application.loadedLevel==9)
    {
		StartCoroutine("lvlstart7");

		}
		
	if(Application.loadedLevel==10)
    {
		StartCoroutine("lvlstart8");

		}
		
		

	if(Application.loadedLevel==11)
    {
 		StartCoroutine("lvlstart2");

		
		}
		
			
	if(Application.loadedLevel==12)
    {
 		StartCoroutine("lvlstart10");

		
		}
		
		
		
	
 }

/// <summary>
/// Set by Btn_Play on scene 4 and cleared by Start and by Update once failure begins. Being static,
/// it is shared by every instance.
/// </summary>
public static bool istimecomplete;

  void Update()
  {
	  // Fires only on scene 4, once the timer has reached zero while istimecomplete is set and
	  // the level is not complete. Clearing istimecomplete first keeps later frames from starting
	  // LevelFailed again while it waits.
	  if(Application.loadedLevel==4 && TimeController.timeToCompleteLevel<=0 && istimecomplete && !HeroController.islevelcomplete)
      {
	  istimecomplete=false;
		  
	  StartCoroutine("LevelFailed");		  
	  }
  }
  

  
  //car level script start
      IEnumerator lvlstart1()
      {
		  
		
		
		// Fires gunparticles bursts at the spawn points in waves separated by 0.5, 0.2, 0.2, 1,
		// 0.5, 0.2 and 1 seconds, about 3.6 s in all. Each copy is destroyed 0.5 s after it
		// appears, so the waves overlap only briefly.
		yield return new WaitForSeconds(0.5f); 
	    GameObject gunp1=Instantiate(gunparticles,gunParticlesPos.transform.position,gunParticlesPos.transform.rotation);
		Destroy(gunp1,0.5f);
		
		GameObject gunp2=Instantiate(gunparticles,gunParticlesPos2.transform.position,gunParticlesPos2.transform.rotation);
		Destroy(gunp2,0.5f);  
		  
		 
		yield return new WaitForSeconds(0.2f);
			  
		GameObject gunp3=Instantiate(gunparticles,gunParticlesPos3.transform.position,gunParticlesPos3.transform.rotation);
		Destroy(gunp3,0.5f); 
		
		GameObject gunp4=Instantiate(gunparticles,blastparticlespos.transform.position,blastparticlespos.transform.rotation);
		Destroy(gunp4,0.5f); 
		
		GameObject gunp5=Instantiate(gunparticles,newposition.transform.position,newposition.transform.rotation);
		Destroy(gunp5,0.5f); 
		
		 
		yield return new WaitForSeconds(0.2f);
		
		GameObject gunp6=Instantiate(gunparticles,newposition2.transform.position,newposition2.transform.rotation);
		Destroy(gunp6,0.5f);  
		
		GameObject gunp7=Instantiate(gunparticles,fixpos.transform.position,fixpos.transform.rotation);
		Destroy(gunp7,0.5f); 
		
		GameObject gunp8=Instantiate(gunparticles,gunparticles2.transform.position,gunparticles2.transform.rotation);
		Destroy(gunp8,0.5f); 		
		
		yield return new WaitForSeconds(1f);
		
		GameObject gunp9=Instantiate(gunparticles,gunParticlesPos.transform.position,gunParticlesPos.transform.rotation);
		Destroy(gunp9,0.5f);
		
		GameObject gunp10=Instantiate(gunparticles,gunParticlesPos2.transform.position,gunParticlesPos2.transform.rotation);
		Destroy(gunp10,0.5f); 
		
		yield return new WaitForSeconds(0.5f);
			  
		GameObject gunp11=Instantiate(gunparticles,gunParticlesPos3.transform.position,gunParticlesPos3.transform.rotation);
		Destroy(gunp11,0.5f); 
		
		GameObject gunp12=Instantiate(gunparticles,blastparticlespos.transform.position,blastparticlespos.transform.rotation);
		Destroy(gunp12,0.5f); 
		
		GameObject gunp13=Instantiate(gunparticles,newposition.transform.position,newposition.transform.rotation);
		Destroy(gunp13,0.5f); 
		
		 
		yield return new WaitForSeconds(0.2f);
		
		GameObject gunp14=Instantiate(gunparticles,newposition2.transform.position,newposition2.transform.rotation);
		Destroy(gunp14,0.5f);  
		
		GameObject gunp15=Instantiate(gunparticles,fixpos.transform.position,fixpos.transform.rotation);
		Destroy(gunp15,0.5f); 
		
		GameObject gunp16=Instantiate(gunparticles,gunparticles2.transform.position,gunparticles2.transform.rotation);
		Destroy(gunp16,0.5f); 
		
		yield return new WaitForSeconds(1f);
		
		// After the bursts, the camera is retargeted and the fake enemy's extra children are
		// hidden. Its first two children go idle and silent, and then MD and EnemySpawner take
		// over.
		mainCamera2.SendMessageUpwards("SetTar2");
		enemyFake.transform.GetChild(4).gameObject.SetActive(false);
		enemyFake.transform.GetChild(5).gameObject.SetActive(false);
		enemyFake.transform.GetChild(6).gameObject.SetActive(false);
		enemyFake.transform.GetChild(7).gameObject.SetActive(false);
		enemyFake.transform.GetChild(8).gameObject.SetActive(false);
		enemyFake.transform.GetChild(9).gameObject.SetActive(false);
		enemyFake.transform.GetChild(10).gameObject.SetActive(false);
		enemyFake.transform.GetChild(0).GetComponent<Animator>().SetBool("isidle",true);
		enemyFake.transform.GetChild(0).GetComponent<Animator>().SetBool("isAttack1",false);
		enemyFake.transform.GetChild(0).GetComponent<AudioSource>().enabled=false;
		enemyFake.transform.GetChild(1).GetComponent<AudioSource>().enabled=false;
		MD.SetActive(true);
		// On scene 4, EnemySpawner starts here, once the intro ends, rather than in Btn_Play.
		transform.GetComponent<EnemySpawner>().enabled=true;
		}
		
		
		
		//car level script end
		
		//car level script 2 start
	  IEnumerator lvlstart2()
      {
	   
	   // Waits while the two characters move, then stops their CharterScript movement and turns
	   // them toward each other so the scripted punches line up.
	   yield return new WaitForSeconds(3.2f);
	   
	   enemy1.GetComponent<CharterScript>().enabled=false;
	   enemy2.GetComponent<CharterScript>().enabled=false;
	   
	   enemy1.transform.LookAt(enemy2.transform.position);
	   enemy2.transform.LookAt(enemy1.transform.position);
	   
	   // In the exchange, enemy1 punches, enemy2 reacts and hits back, then enemy1 reacts and
	   // lands a final punch that sets enemy2's isDead. Each flag is paired with its opposite so
	   // the Animator leaves its previous state, and one-shot sounds on each AudioSource mark
	   // every hit.
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy1.GetComponent<Animator>().SetBool("isRunning",false);
	   yield return new WaitForSeconds(0.5f);
	   
	   enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
	   enemy2.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy2.GetComponent<Animator>().SetBool("isReact",true);
	   enemy2.GetComponent<Animator>().SetBool("isRuning",false);
	   
	   yield return new WaitForSeconds(0.5f);
	   enemy2.GetComponent<Animator>().SetBool("isReact",false);
	   enemy2.GetComponent<Animator>().SetBool("isPunch",true);
	   yield return new WaitForSeconds(0.5f);
	   enemy2.GetComponent<AudioSource>().PlayOneShot(punchsound);
	   enemy1.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy1.GetComponent<Animator>().SetBool("isReact",true);
	    enemy1.GetComponent<Animator>().SetBool("isAttack1",false);
	   yield return new WaitForSeconds(1f);
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy1.GetComponent<Animator>().SetBool("isReact",false);
	   yield return new WaitForSeconds(0.25f);
	    enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
	   enemy2.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy2.GetComponent<Animator>().SetBool("isPunch",false);
	   enemy2.GetComponent<Animator>().SetBool("isDead",true);
	   enemy2.GetComponent<Animator>().SetBool("isPunch",false);
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isidle",true);
	   yield return new WaitForSeconds(2.5f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
		// enemy3 is hidden when the intro hands control to MD.
		enemy3.SetActive(false);
		
		
		}
	
		//car level script 2 end
		
		
		//car level script 3 start
	  IEnumerator lvlstart3()
      {
	   
	   // Scene 3 has no scripted action; it only waits 5 s before retargeting the camera and
	   // showing MD.
	   yield return new WaitForSeconds(5f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);

	  }
		
		//car level script 3 end
		
		
		
		//car level script 4 start
	  IEnumerator lvlstart4()
      {
	   
	   yield return new WaitForSeconds(0.01f);
	   
		// Hands enemy1 from charterscript2 to tyrerotate4 and adds a Rigidbody, so physics acts on
		// it for the next 2 s.
		enemy1.GetComponent<tyrerotate4>().enabled=true;
		enemy1.GetComponent<charterscript2>().enabled=false;
		enemy1.AddComponent<Rigidbody>();
	   
	   yield return new WaitForSeconds(2f);
	   
		enemy1.GetComponent<tyrerotate4>().enabled=false;
		// The camera switches to its HeliCopter target just before the blast.
		mainCamera2.SendMessageUpwards("HeliCopter");
		yield return new WaitForSeconds(0.25f);
		// Removing the Rigidbody and the wheel scripts on children 0 and 4 leaves the body where
		// it stopped. The blast prefab is spawned at its position and is not destroyed here.
		Destroy(enemy1.GetComponent<Rigidbody>());
		enemy1.transform.GetChild(0).GetComponent<tyrerotate2>().enabled=false;
		enemy1.transform.GetChild(4).GetComponent<tyrerotate>().enabled=false;
		Instantiate(blastparticles,enemy1.transform.position,enemy1.transform.rotation);
		enemy1.GetComponent<AudioSource>().enabled=false;
		yield return new WaitForSeconds(2f);
		mainCamera2.SendMessageUpwards("SetTar2");
		// Collision moves from enemy1's root to the mesh on its child 5.
		enemy1.transform.GetChild(5).gameObject.AddComponent<MeshCollider>();
		Destroy(enemy1.GetComponent<MeshCollider>());
		MD.SetActive(true);
	   
	  }
		
		//car level script 4 end
		
		//car level script 5 start
	  IEnumerator lvlstart5()
      {
	   
	   // Both attackers run for 6.5 s. Then their CharterScript movement stops and enemy3 turns
	   // toward enemy1.
	   yield return new WaitForSeconds(0.001f);
	   
	   enemy1.GetComponent<Animator>().SetBool("isRunning",true);
	    enemy2.GetComponent<Animator>().SetBool("isRunning",true);
	   yield return new WaitForSeconds(6.5f);
	   
	   enemy3.transform.LookAt(enemy1.transform.position);
	   enemy1.GetComponent<CharterScript>().enabled=false;
	   enemy2.GetComponent<CharterScript>().enabled=false;
	   enemy1.GetComponent<Animator>().SetBool("isRunning",false);
	   enemy2.GetComponent<Animator>().SetBool("isRunning",false);
	   
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",true);

	   yield return new WaitForSeconds(0.1f);
	   // Child 0 of each attacker is shown for 0.6 s during the first attack. The second time it
	   // stays on until the attackers themselves are deactivated.
	   enemy1.transform.GetChild(0).gameObject.SetActive(true);
	   enemy2.transform.GetChild(0).gameObject.SetActive(true);
	   yield return new WaitForSeconds(0.6f);
	   enemy1.transform.GetChild(0).gameObject.SetActive(false);
	   enemy2.transform.GetChild(0).gameObject.SetActive(false);
	   // enemy3 takes three hits: the first starts its reaction, and the last switches isReact off
	   // and isDead on.
	   enemy3.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   
	   enemy3.GetComponent<Animator>().SetBool("isReact",true);
	   
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isidle",true);
	   enemy2.GetComponent<Animator>().SetBool("isidle",true);
	   yield return new WaitForSeconds(0.3f);
	   enemy1.GetComponent<Animator>().SetBool("isidle",false);
	   enemy2.GetComponent<Animator>().SetBool("isidle",false);
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy3.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   yield return new WaitForSeconds(0.1f);
	   enemy1.transform.GetChild(0).gameObject.SetActive(true);
	   enemy2.transform.GetChild(0).gameObject.SetActive(true);
	   yield return new WaitForSeconds(2f);
	   
	   enemy3.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy1.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isidle",true);
	   enemy2.GetComponent<Animator>().SetBool("isidle",true);
	   enemy3.GetComponent<Animator>().SetBool("isReact",false);
	   enemy3.GetComponent<Animator>().SetBool("isDead",true);
	   
	   yield return new WaitForSeconds(2f);
	   
	    // The attackers are removed before control passes to MD, while enemy3 stays in its dead
	    // pose.
	    enemy1.SetActive(false);
		enemy2.SetActive(false);
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
	   
	  }
		
		//car level script 5 end


	//car level script 6 start
	  IEnumerator lvlstart6()
      {
	   
	   // Scene 7 only waits 0.1 s before retargeting and showing MD; its spawners are started by
	   // Btn_Play.
	   yield return new WaitForSeconds(0.1f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
	   
	  }
	//car level script 6 end
		
		
		//car level script 7 start
	  IEnumerator lvlstart7()
      {
	   
	   // Scene 9 waits 5 s, retargets the camera, shows MD and hides enemy1.
	   yield return new WaitForSeconds(5f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
	   enemy1.SetActive(false);
	   
	   
	  }
		
		//car level script 7 end
		
				//car level script 8 start
	  IEnumerator lvlstart8()
      {
	   
	   // Scene 10 follows the same 5 s pattern as scene 9; enemy2 and the spawner come later, from
	   // Btn_Play.
	   yield return new WaitForSeconds(5f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
	   enemy1.SetActive(false);
	   
	   
	  }
		
		//car level script 8 end
	  
	  //car level script 9 start
	  IEnumerator lvlstart9()
      {
	   
	   // enemy2 attacks enemy1 twice, and enemy1 reacts each time. Play("idle") and Play("run")
	   // then force states directly instead of waiting for a transition, so those state names must
	   // exist in the controllers.
	   yield return new WaitForSeconds(0.1f);
	   enemy2.GetComponent<Animator>().SetBool("isidle",false);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",true);
	   
	   yield return new WaitForSeconds(0.7f);
	   
	   enemy1.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy2.GetComponent<AudioSource>().PlayOneShot(punchsound);
	   enemy2.GetComponent<Animator>().SetBool("isidle",true);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isReact",true);
	   enemy1.GetComponent<Animator>().SetBool("isidle",false);
	   	   yield return new WaitForSeconds(0.5f);
		enemy2.GetComponent<Animator>().SetBool("isidle",false);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",true);
	   enemy1.GetComponent<Animator>().SetBool("isReact",false);
	    enemy1.GetComponent<Animator>().SetBool("isidle",true);
	   yield return new WaitForSeconds(0.8f);
	   enemy1.GetComponent<AudioSource>().PlayOneShot(hitsound);
	   enemy2.GetComponent<AudioSource>().PlayOneShot(punchsound);
	    enemy2.GetComponent<Animator>().SetBool("isidle",true);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isReact",true);
	   enemy1.GetComponent<Animator>().SetBool("isidle",false);
	   yield return new WaitForSeconds(0.5f);
	   enemy2.GetComponent<Animator>().SetBool("isidle",false);
	   enemy2.GetComponent<Animator>().SetBool("isAttack1",false);
	   enemy1.GetComponent<Animator>().SetBool("isReact",false);
	   enemy1.GetComponent<Animator>().Play("idle");
	   yield return new WaitForSeconds(0.2f);
	   enemy2.GetComponent<Animator>().Play("run");
	   // enemy2 runs off under CharterScript for 1.4 s and is removed. enemy3 then runs for 3 s
	   // before it and enemy1 are hidden.
	   enemy2.GetComponent<CharterScript>().enabled=true;
	   yield return new WaitForSeconds(1.4f);
	   enemy2.SetActive(false);
	   enemy3.GetComponent<CharterScript>().enabled=true;
	   yield return new WaitForSeconds(3f);
	   enemy3.SetActive(false);
	   enemy1.SetActive(false);
	  
	   // Unlike the other intros, this one never sends SetTar2; on scene 8, Btn_Play sends it
	   // instead.
	   MD.SetActive(true);
	   
	  }
	  
	  //car level script 9 end
	  
	  
	  
	  //car level script 10 start
	  IEnumerator lvlstart10()
      {
	   
	   // Scene 12 uses a 4 s wait, then retargets the camera, shows MD and hides enemy1.
	   yield return new WaitForSeconds(4f);
	   
		mainCamera2.SendMessageUpwards("SetTar2");
		MD.SetActive(true);
	   enemy1.SetActive(false);
	   
	   
	  }
		
		//car level script 10 end
  
      IEnumerator LevelFailed()
      {
		  // Started only from Update on scene 4. Child 0 of enemyFake is forced into its death
		  // state and child 1 is marked dead. Then the controls and minimap are disabled, undoing
		  // what Btn_Play turned on.
		  yield return new WaitForSeconds(0.1f);
		  
		  enemyFake.transform.GetChild(0).GetComponent<Animator>().SetBool("isidle",false);
		  enemyFake.transform.GetChild(0).GetComponent<Animator>().Play("death");
		  
		  enemyFake.transform.GetChild(1).GetComponent<Animator>().SetBool("isDead",true);
		  enemyFake.transform.GetChild(1).GetComponent<Animator>().SetBool("isAttack1",false);
		  
		  pause.SetActive(false);
          joyssticks.SetActive(false);
          buttons.SetActive(false);
		  map.transform.GetChild(0).GetComponent<Image>().enabled=false;
		  map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled=false;
          map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled=false;
          map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
          map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
  
		  // SetTar retargets the camera. The 3 s wait runs in scaled time, so it completes before
		  // timeScale is set to zero below.
		  mainCamera2.SendMessageUpwards("SetTar");
		  
		  yield return new WaitForSeconds(3f);
		  
	     GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		
		
		// Freezing time stops scaled waits, physics and animation. Nothing in this class restores
		// Time.timeScale, so play cannot resume until something else does.
		Time.timeScale=0;
		
		}
		
	  IEnumerator LevelFailed2()
      {
		  
		  // Performs the same teardown as LevelFailed, but without the enemy animation or camera
		  // change. It waits 1 s, opens the dialog and then replaces the dialog's message text.
		  yield return new WaitForSeconds(0.1f);
		  pause.SetActive(false);
          joyssticks.SetActive(false);
          buttons.SetActive(false);
		  map.transform.GetChild(0).GetComponent<Image>().enabled=false;
		  map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled=false;
          map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled=false;
          map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
          map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
  
		  
		  yield return new WaitForSeconds(1f);
		  
	     GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		 lvlfailmessage.text="Reach on the plane in given time!";
		
		Time.timeScale=0;
		
		}
  
  //play button function
  public void Btn_Play()
   {
	   
	   // Scene 4 shows the timer and arms istimecomplete, so Update can detect a timeout.
	   if(Application.loadedLevel==4)
       {
		   timebg.SetActive(true);
		   istimecomplete=true;
	   }
	   
	   
	   if(Application.loadedLevel==3)
       {
		   gunman.SetActive(true);
		   timebg.SetActive(true);
	   }
	   
	   if(Application.loadedLevel==5)
       {
		   gunman.SetActive(true);
		   enemy2.SetActive(true);
		   timebg.SetActive(true);
		   
	   }
	   
	  // Scene 6 leaves gunman as it is set in the scene and only turns on its map marker.
	  if(Application.loadedLevel==6)
       {
		   gunman.GetComponent<MapMarker>().isActive=true;
		   
	   }
	   
	  if(Application.loadedLevel==7)
       {
		    // Scene 7 starts both spawners only when play begins.
		    transform.GetComponent<EnemySpawner>().enabled=true;
		   transform.GetComponent<EnemySpawner1>().enabled=true;
		   
	   }
	   
	   if(Application.loadedLevel==8)
       {
		   mainCamera2.SendMessageUpwards("SetTar2");
		   transform.GetComponent<EnemySpawner>().enabled=true;
	   }
	   
	   if(Application.loadedLevel==9)
       {
		   gunman.SetActive(true);
	   }
	   
	   if(Application.loadedLevel==10)
       {
		   enemy2.SetActive(true);
		   transform.GetComponent<EnemySpawner>().enabled=true;
	   }
	   
	   // Each branch above adds a per-scene extra; every scene then gets the shared HUD setup
	   // below.
	   if(Application.loadedLevel==11 || Application.loadedLevel==12)
       {
		    transform.GetComponent<EnemySpawner>().enabled=true;
	   }
	  
      // MD is hidden as the hero and HUD appear.
      MD.SetActive(false);
      lifebg.SetActive(true);
      pause.SetActive(true);
	  hero.SetActive(true);
	  
	  
	  // Scenes 3, 5 and 6 show the timer instead of the target panel. Every other scene shows the
	  // target panel, and it shows timebg only if an earlier branch turned it on.
	  if(Application.loadedLevel==3 || Application.loadedLevel==5 || Application.loadedLevel==6)
	  {
	      target.SetActive(false);
	      timebg.SetActive(true);
	  }
	  else
		{
	  target.SetActive(true);
	  }
      buttons.SetActive(true);
      joyssticks.SetActive(true);
	   
	  // These are the same five minimap pieces the failure routines disable, so both lists need to
	  // match.
	  map.transform.GetChild(0).GetComponent<Image>().enabled=true;
	  map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled=true;
      map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled=true;
      map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled=true;
      map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled=true;
	    
	    
	   
	   // TimeController is enabled last for every scene, so the level timer starts only when play
	   // begins.
	   transform.GetComponent<TimeController>().enabled=true;
	   
	   

  }
  //play button function end
  


}
