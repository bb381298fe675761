/*
 * Controls the player character in a Unity scene: movement input, vehicles, melee, a gun, eye
 * lasers, flying, damage taken and level completion. Each frame, Update casts a short ray from
 * raycube to spot a named vehicle and checks the kill target for the current scene. It also scans
 * objects tagged Enemy and GunEnemy to add damage to the herohealth component on the
 * MainCamera-tagged object. Methods such as punchBtn, Fly and CarButton play animations, enable
 * limb colliders and toggle UI children by index, and coroutines apply timed follow-up steps.
 * Public static flags and counters share state with other scripts, and Start resets them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour on the player character. Most UI changes go through child indices of the btns
/// object or the object tagged "mybtns", so changing the order of those children changes which
/// buttons these methods show and hide.
/// </summary>
public class HeroController : MonoBehaviour
{
    //HeroController
    public GameObject player;
    /// <summary>
    /// Cached from this object's Animator in Start; the methods below fetch the Animator again with
    /// GetComponent each time they use it.
    /// </summary>
    Animator animator;
    /// <summary>
    /// Refilled every frame in Update with all objects tagged "Enemy". The punch and kick methods
    /// read the most recent array to turn the hero toward a nearby enemy.
    /// </summary>
    private GameObject[] enemies;
    /// <summary>
    /// Vehicle dummies the player has entered, added by CarButton. When the ray misses, Update
    /// re-enables CharterScript on the last hit vehicle only if it is not in this list. List.Add
    /// does not skip duplicates, so entering the same vehicle twice adds it twice.
    /// </summary>
    public List<GameObject> cars = new List<GameObject>();
    /// <summary>
    /// Limb objects whose CapsuleColliders act as hit volumes. Each attack method enables exactly
    /// one of the four and disables the other three.
    /// </summary>
    public GameObject rightpunch, leftpunch, rightkick, leftkick;
    /// <summary>
    /// Start resets this to false, and every action method in this class sets it true; nothing here
    /// sets it back to false.
    /// </summary>
    public static bool aniControl;
    public Text KilledEnemies;
    public Text CashEarned;
    /// <summary>
    /// Static so other scripts can add kills. Update compares it against the per-scene kill target
    /// and copies it into KilledEnemies each frame.
    /// </summary>
    public static int KilledEnemyCount;
    /// <summary>
    /// Raised by 100 for each object tagged "Cash" that the character controller touches, and shown
    /// in CashEarned each frame.
    /// </summary>
    public static int TotalCash;
    public AudioClip punchsound, hitsound, cashcollection;
    /// <summary>
    /// btns is a UI parent whose children are addressed by index. Update shows child 4 while the
    /// vehicle ray hits a car. Fly and the landing handler toggle children 0–3, 16, 18 and 26.
    /// </summary>
    public GameObject btns, pasuebtn, joysticks, cashbar, helijoy1, helijoy2, helibtn;
    public GameObject bloodparticles;
    public GameObject particlepositionpunch1, particlepositionpunch2, particlepositionkick1, particlepositionkick2;
    public GameObject currentparticles, currentparticles2;
    /// <summary>
    /// raycube is the origin and facing of the 1-unit vehicle-detection ray. gunpick and gunleft
    /// are the gun in hand and the gun left in the world. gundestination is activated when the Gun
    /// Man dies.
    /// </summary>
    public GameObject raycube, gunpick, gunleft, gundestination, gunposition, cashdestination;
    /// <summary>
    /// gunwalk is true between GunPick and GunLeft, and several car coroutines clear it.
    /// helionground is only reset in Start here.
    /// </summary>
    public static bool gunwalk, helionground;
    public GameObject deadgunman;
    /// <summary>
    /// Up to three mission destinations. CarButton activates one of them based on
    /// CarController.destinationcount, and pointoff deactivates all three. Each is checked for
    /// existence first because a scene may not assign all of them.
    /// </summary>
    public GameObject destinationpoint, destinationpoint2, destinationpoint3;
    public GameObject newhummer, newperson;

    public GameObject bloodscreen;
    Ray ray;
    public string carname;
    /// <summary>
    /// Offset added to raycube's position to form the ray origin in Update.
    /// </summary>
    Vector3 frontoffSets;
    RaycastHit hit;
    /// <summary>
    /// Drivable vehicles. When the ray hits a traffic car of the same name, Update moves the
    /// matching object here to that car's position and rotation before CarButton activates it.
    /// </summary>
    public GameObject redcar, greencar, redracercar, yellowcar, hummercar, whitecar, ambulance, policecar1;
    /// <summary>
    /// Placed vehicle copies that CarButton deactivates when it swaps in the drivable car. Each one
    /// is added to the cars list.
    /// </summary>
    public GameObject redcardummy, greencardummy, redracercardummy, yellowcardummy, hummercardummy, whitecardummy, ambulancedummy, policecar1dummy;
    public GameObject vehicle;
    public GameObject carcamera, carcontrols, secondplayerdummy, dummycarnew, dummyredcar, dummyredcarlvlcomplete;
    /// <summary>
    /// Vehicle-specific health UI objects. Every CarButton branch and car coroutine shows exactly
    /// one of these and hides the rest, including lifeperson.
    /// </summary>
    public GameObject liferedcar, lifegreencar, lifeyellowcar, lifehummercar, lifewhitecar, lifeambulance, lifepolicecar1, lifeperson, liferedracercar;
    /// <summary>
    /// Code of the vehicle the ray last hit: 1 Red Car, 2 Green Car, 3 Hummer Car, 4 Yellow Car, 5
    /// White Car, 6 Red Racing Car, 7 Police Car 1, 8 Ambulance. CarButton branches on it. Its
    /// value stays set after the ray stops hitting the vehicle.
    /// </summary>
    public static int carcount;
    /// <summary>
    /// Set by CarButton to the same 1–8 code as carcount. On scene indices 4, 6, 8 and 9, Update
    /// sets it to 50 the first time it sees 0 while ispointing is false. This makes that block run
    /// once.
    /// </summary>
    public static int vehicletaken;
    /// <summary>
    /// Hit count for the object named "Gun Man". OnCollisionEnter subtracts 1 per valid hit and
    /// destroys that object once this reaches 0 or less.
    /// </summary>
    public int gunmanlife;

    /// <summary>
    /// Each flag is set by the CarButton branch for the matching carcount value 1–8, and reset only
    /// in Start here.
    /// </summary>
    public bool isCarPick1, isCarPick2, isCarPick3, isCarPick4, isCarPick5, isCarPick6, isCarPick7, isCarPick8;
    public static bool isFlying;
    public static bool isBloodScreen;
    public bool isnewhummerpick;
    public static bool istankpicked;
    public static bool ishelicopterpicked;
    /// <summary>
    /// Start sets it true, and each delayed car coroutine sets it true again. Update's scene
    /// 4/6/8/9 block reacts only when it is false and vehicletaken is 0, so any clearing happens
    /// outside this class.
    /// </summary>
    public static bool ispointing;
    public static bool iseyeslaser;
    public static bool isHoldWalk;
    public bool iscashpicked;
    public bool isgunpicked;
    /// <summary>
    /// Set when the hero lands on the scene 3 "Destination" and is attached to the plane.
    /// </summary>
    public static bool isonPlane; 

    /// <summary>
    /// Hidden by offtextmesh one second after that coroutine starts.
    /// </summary>
    public TextMesh notenoughcash;
    public GameObject newhelicopterdummy;
    /// <summary>
    /// Set at the very start of LevelComplete, before its first wait, so other scripts can read it
    /// in the same frame.
    /// </summary>
    public static bool islevelcomplete;

    /// <summary>
    /// Refilled every frame in Update with all objects tagged "GunEnemy"; used like enemies.
    /// </summary>
    public GameObject[] gunenemy;
    public GameObject EyeLasers;
    public GameObject plane;
    /// <summary>
    /// Cycles 0 → 1 → 2 → 0 in CamChange to alternate between two camera modes.
    /// </summary>
    public static int camchangecount;
    // Use this for initialization
    void Start()
    {
        // Static fields keep their values when a scene is reloaded, so every static flag and
        // counter is reset here at scene start. Instance flags are cleared alongside them.
        isHoldWalk = false;
        camchangecount = 0;
        iseyeslaser = false;
        iscashpicked = false;
        ispointing = true;
        helionground = false;
        gunwalk = false;
        KilledEnemyCount = 0;
        TotalCash = 0;
        carcount = 0;
        vehicletaken = 0;
        aniControl = false;
        // The only assignment of the cached Animator field.
        animator = GetComponent<Animator>();
        isCarPick1 = false;
        isCarPick2 = false;
        isCarPick3 = false;
        isCarPick4 = false;
        isCarPick5 = false;
        isCarPick6 = false;
        isCarPick7 = false;
        isCarPick8 = false;
        isFlying = false;
        isnewhummerpick = false;
        istankpicked = false;
        ishelicopterpicked = false;
        isgunpicked = false;
        islevelcomplete = false;
        isBloodScreen = false;
        isonPlane = false; 
    }

    // Update is called once per frame
    void Update()
    {
        // Debug output written every frame.
        print("Level 9 is " + CarController.level9);
        print("Vehicle taken is " + vehicletaken);
        // Scene build indices 4, 6, 8 and 9. When no vehicle is taken and ispointing is false, it
        // sets vehicletaken to 50 so this block cannot fire again until something resets it to 0.
        // It then switches off the map markers, and pointoff deactivates the destination objects
        // 0.1 s later.
        if (Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 8 || Application.loadedLevel == 9)
        {
            if (vehicletaken == 0 && ispointing == false)
            {
                vehicletaken = 50;
                // Unity's implicit bool conversion is false for unassigned or destroyed objects,
                // so scenes without this destination skip it.
                if (destinationpoint)
                {
                    destinationpoint.GetComponent<MapMarker>().isActive = false;
                }
                if (destinationpoint2)
                {
                    destinationpoint2.GetComponent<MapMarker>().isActive = false;
                }
                if (destinationpoint3)
                {
                    destinationpoint3.GetComponent<MapMarker>().isActive = false;
                }
                StartCoroutine("pointoff");
            }
        }
        print("Car Number = " + carcount);
        // Converts raycube's local forward axis to world space, so the ray follows raycube's
        // facing.
        Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
        // Looks for a collider within 1 unit in front of raycube. The branches below match the hit
        // object's exact name, so renaming a vehicle in the scene stops it from being detected.
        if (Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1f))
        {

            // Every vehicle branch has the same pattern. It remembers the hit object in vehicle,
            // sets the carcount code, and disables its CharterScript so the traffic car stops. It
            // then moves the drivable copy to the traffic car's pose and shows the enter-vehicle
            // button at btns child 4.
            if (hit.collider.name == "Red Car")
            {
                vehicle = hit.collider.gameObject;
                carcount = 1;
                hit.transform.GetComponent<CharterScript>().enabled = false;
                redcar.transform.position = hit.transform.position;
                redcar.transform.rotation = hit.transform.rotation;
                btns.transform.GetChild(4).gameObject.SetActive(true);

            }
            if (hit.collider.name == "Green Car")
            {
                vehicle = hit.collider.gameObject;
                carcount = 2;
                hit.transform.GetComponent<CharterScript>().enabled = false;
                greencar.transform.position = hit.transform.position;
                greencar.transform.rotation = hit.transform.rotation;
                btns.transform.GetChild(4).gameObject.SetActive(true);
            }
            if (hit.collider.name == "Hummer Car")
            {
                vehicle = hit.collider.gameObject;
                carcount = 3;
                hit.transform.GetComponent<CharterScript>().enabled = false;
                hummercar.transform.position = hit.transform.position;
                hummercar.transform.rotation = hit.transform.rotation;

                btns.transform.GetChild(4).gameObject.SetActive(true);
            }

            if (hit.collider.name == "Yellow Car")
            {
                vehicle = hit.collider.gameObject;
                carcount = 4;
                hit.transform.GetComponent<CharterScript>().enabled = false;
                yellowcar.transform.position = hit.transform.position;
                yellowcar.transform.rotation = hit.transform.rotation;
                btns.transform.GetChild(4).gameObject.SetActive(true);

            }
            // On scene indices 3 and 4 the White Car's CharterScript is disabled on hit. On other
            // scenes it is left running, and the drivable copy is still placed and the button
            // shown.
            if (hit.collider.name == "White Car")
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4)
                {
                    vehicle = hit.collider.gameObject;
                    carcount = 5;
                    hit.transform.GetComponent<CharterScript>().enabled = false;

                    whitecar.transform.position = hit.transform.position;
                    whitecar.transform.rotation = hit.transform.rotation;
                    btns.transform.GetChild(4).gameObject.SetActive(true);
                }
                else
                {
                    vehicle = hit.collider.gameObject;
                    carcount = 5;
                    whitecar.transform.position = hit.transform.position;
                    whitecar.transform.rotation = hit.transform.rotation;
                    btns.transform.GetChild(4).gameObject.SetActive(true);
                }

            }
            // Same split as the White Car, but the CharterScript is disabled on scene indices 3
            // and 5.
            if (hit.collider.name == "Red Racing Car")
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 5)
                {
                    vehicle = hit.collider.gameObject;
                    carcount = 6;
                    hit.transform.GetComponent<CharterScript>().enabled = false;

                    redracercar.transform.position = hit.transform.position;
                    redracercar.transform.rotation = hit.transform.rotation;
                    btns.transform.GetChild(4).gameObject.SetActive(true);
                }
                else
                {
                    vehicle = hit.collider.gameObject;
                    carcount = 6;
                    redracercar.transform.position = hit.transform.position;
                    redracercar.transform.rotation = hit.transform.rotation;
                    btns.transform.GetChild(4).gameObject.SetActive(true);
                }
            }
            if (hit.collider.name == "Police Car 1")
            {
                vehicle = hit.collider.gameObject;
                carcount = 7;
                hit.transform.GetComponent<CharterScript>().enabled = false;

                policecar1.transform.position = hit.transform.position;
                policecar1.transform.rotation = hit.transform.rotation;
                btns.transform.GetChild(4).gameObject.SetActive(true);
            }
            if (hit.collider.name == "Ambulance")
            {
                vehicle = hit.collider.gameObject;
                carcount = 8;
                hit.transform.GetComponent<CharterScript>().enabled = false;

                ambulance.transform.position = hit.transform.position;
                ambulance.transform.rotation = hit.transform.rotation;
                btns.transform.GetChild(4).gameObject.SetActive(true);
            }

        }
        else
        {

            // Nothing is in front: hide the enter-vehicle button. The last vehicle hit resumes
            // driving unless it has been entered (is in cars). This runs every frame the ray
            // misses, not just once.
            btns.transform.GetChild(4).gameObject.SetActive(false);
            if (vehicle != null)
            {
                if (cars.Contains(vehicle) == false)
                {
                    vehicle.GetComponent<CharterScript>().enabled = true;

                }
            }
        }

        // Kill targets by scene index: 3→10, 4→15, 5→20, 6→30, 7→25, 9→30, 10→30, 11→30, 12→40.
        // When the target is reached, the hero is put in the idle state and LevelComplete starts.
        // The check repeats every frame while the count stays at or above the target, so
        // LevelComplete is started again on later frames.
        if (Application.loadedLevel == 3)
        {
            if (KilledEnemyCount >= 10)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
                
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (KilledEnemyCount >= 15)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 5)
        {
            if (KilledEnemyCount >= 20)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (KilledEnemyCount >= 30)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 7)
        {
            if (KilledEnemyCount >= 25)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        // Scene 8 does not complete on kills. At 25 kills it reveals the yellow car dummy and
        // dummyredcar and hides the helicopter dummy. CarButton's carcount 4 branch for scene 8
        // then drives the mission on from there.
        if (Application.loadedLevel == 8)
        {
            if (KilledEnemyCount >= 25)
            {
                if (yellowcardummy)
                {
                    yellowcardummy.SetActive(true);
                    newhelicopterdummy.SetActive(false);
                    dummyredcar.SetActive(true);
                }
            }
        }
        if (Application.loadedLevel == 9)
        {
            if (KilledEnemyCount >= 30)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (KilledEnemyCount >= 30)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 11)
        {
            if (KilledEnemyCount >= 30)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 12)
        {
            if (KilledEnemyCount >= 40)
            {
                GetComponent<Animator>().SetBool("isReact", false);
                GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }


        // The kill and cash counters on screen are refreshed every frame from the static counts.
        KilledEnemies.text = KilledEnemyCount.ToString();
        CashEarned.text = TotalCash.ToString();
        // Rebuilt every frame, so enemies spawned or destroyed elsewhere are picked up on the next
        // Update.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");
        
        // Gun enemies are tracked separately because they deal damage at different rates.
        gunenemy = GameObject.FindGameObjectsWithTag("GunEnemy");

        // Damage from melee enemies: an enemy counts when it is within its NavMeshAgent
        // stoppingDistance of the hero and its base layer is in the "attack" state.
        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance)
            {
                if (enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && enemy != null)
                {
                    print("Print React");
                    // On scene indices 4, 7 and 10, while isBloodScreen is false, the hero is set
                    // idle and the blood overlay is shown for one second via bloodscreenoff. Other
                    // scenes play the react animation instead.
                    if (Application.loadedLevel == 4 && isBloodScreen == false)
                    {
                        GetComponent<Animator>().SetBool("isReact", false);
                        GetComponent<Animator>().SetBool("isidle", true);
                        bloodscreen.SetActive(true);
                        StartCoroutine("bloodscreenoff");
                    }
                    else if (Application.loadedLevel == 7 && isBloodScreen == false)
                    {
                        GetComponent<Animator>().SetBool("isReact", false);
                        GetComponent<Animator>().SetBool("isidle", true);
                        bloodscreen.SetActive(true);
                        StartCoroutine("bloodscreenoff");
                    }
                    else if (Application.loadedLevel == 10 && isBloodScreen == false)
                    {
                        GetComponent<Animator>().SetBool("isReact", false);
                        GetComponent<Animator>().SetBool("isidle", true);
                        bloodscreen.SetActive(true);
                        StartCoroutine("bloodscreenoff");
                    }
                    else
                    {
                        GetComponent<Animator>().SetBool("isReact", true);
                        GetComponent<Animator>().SetBool("isidle", false);
                    }
                    // Damage accumulates as an increasing lifecount on the camera's herohealth,
                    // scaled by frame time. On scenes 4, 7 and 9–12 it adds 0.001 per second of
                    // contact, elsewhere 0.005. For example, at 60 fps each frame adds about 0.005
                    // × 0.0167 ≈ 0.00008.
                    if (Application.loadedLevel == 4 || Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12)
                    {
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount += 0.001f * Time.deltaTime;
                    }
                    else
                    {
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount += 0.005f * Time.deltaTime;
                    }
                    // Enables the AudioSource on the enemy's child at index 1, then stops the
                    // enemy's running animation while it attacks. isidle ends up false whichever
                    // branch ran above.
                    enemy.transform.GetChild(1).GetComponent<AudioSource>().enabled = true;
                    GetComponent<Animator>().SetBool("isidle", false);
                    enemy.GetComponent<Animator>().SetBool("isRunning", false);
                }
            }

            // Death check, run for every enemy regardless of distance. It needs lifecount ≥ 50,
            // this enemy in the "attack" state and the static herohealth.lifeEnd set.
            if (GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount >= 50)
            {

                if (enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && herohealth.lifeEnd == true)
                {
                    // Retagging to "playerdead" changes what tag-based lookups find for this
                    // object. The colliders and the LineRenderer on child 4 are turned off, and
                    // the attacking enemy is forced back to idle with its movement flags cleared.
                    transform.tag = "playerdead";
                    GetComponent<Animator>().SetBool("isDead", true);

                    GetComponent<Animator>().SetBool("isReact", false);
                    GetComponent<Animator>().SetBool("isidle", false);
                    GetComponent<CapsuleCollider>().enabled = false;
                    GetComponent<CharacterController>().enabled = false;
                    transform.GetChild(4).gameObject.GetComponent<LineRenderer>().enabled = false;
                    enemy.GetComponent<Animator>().Play("idle");
                    enemy.GetComponent<Animator>().SetBool("isAttack1", false);
                    enemy.GetComponent<Animator>().SetBool("isRunning", false);
                    enemy.GetComponent<Animator>().SetBool("isWalking", false);
                }
            }

        }
        // Same contact and death logic for gun enemies, but the hero always plays react. Damage is
        // larger: 0.1 per second on scenes 3, 7 and 9–12, otherwise 0.5. At 0.5 per second, going
        // from 0 to the 50 death threshold takes 100 seconds of contact if nothing else changes
        // lifecount.
        foreach (GameObject gmenemy in gunenemy)
        {

            if (Vector3.Distance(gmenemy.transform.position, transform.position) <= gmenemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance)
            {
                if (gmenemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && gmenemy != null)
                {
                    print("Print React");
                    GetComponent<Animator>().SetBool("isReact", true);
                    if (Application.loadedLevel == 3 || Application.loadedLevel == 7 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12)
                    {
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount += 0.1f * Time.deltaTime;
                    }

                    else
                    {
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount += 0.5f * Time.deltaTime;
                    }


                    gmenemy.transform.GetChild(1).GetComponent<AudioSource>().enabled = true;
                    GetComponent<Animator>().SetBool("isidle", false);
                    gmenemy.GetComponent<Animator>().SetBool("isRunning", false);
                }
            }
            // Same death conditions as for melee enemies: lifecount ≥ 50, this gun enemy attacking
            // and herohealth.lifeEnd true.
            if (GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount >= 50)
            {
                if (gmenemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && herohealth.lifeEnd == true)
                {
                    transform.tag = "playerdead";
                    GetComponent<Animator>().SetBool("isDead", true);

                    GetComponent<Animator>().SetBool("isReact", false);
                    GetComponent<Animator>().SetBool("isidle", false);
                    GetComponent<CapsuleCollider>().enabled = false;
                    GetComponent<CharacterController>().enabled = false;
                    transform.GetChild(4).gameObject.GetComponent<LineRenderer>().enabled = false;
                    gmenemy.GetComponent<Animator>().Play("idle");
                    gmenemy.GetComponent<Animator>().SetBool("isAttack1", false);
                    gmenemy.GetComponent<Animator>().SetBool("isRunning", false);
                    gmenemy.GetComponent<Animator>().SetBool("isWalking", false);
                }
            }

        }


    }
    /// <summary>
    /// Right punch. It plays "punch", clears react, and turns the hero toward every enemy within
    /// stopping distance in array order, so the last one in range decides the final facing. The
    /// look target is 0.15 units below the enemy's position. It then arms only the right punch
    /// collider and plays the punch sound.
    /// </summary>
    void punchBtn()
    {
        aniControl = true;

        GetComponent<Animator>().Play("punch");
        GetComponent<Animator>().SetBool("isReact", false);

        // Reads the enemies array filled by the previous Update.
        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && enemy != null)
            {

                transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.15f, enemy.transform.position.z));
                print("My name");
            }
        }
        foreach (GameObject gmenemy in gunenemy)
        {

            if (Vector3.Distance(gmenemy.transform.position, transform.position) <= gmenemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && gmenemy != null)
            {

                transform.LookAt(new Vector3(gmenemy.transform.position.x, gmenemy.transform.position.y - 0.15f, gmenemy.transform.position.z));
                print("My name");

            }
        }
        rightpunch.GetComponent<CapsuleCollider>().enabled = true;
        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightkick.GetComponent<CapsuleCollider>().enabled = false;
        leftkick.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<AudioSource>().PlayOneShot(punchsound);
    }
    /// <summary>
    /// Left punch: plays "attack1", faces in-range enemies the same way as punchBtn, and arms only
    /// the left punch collider.
    /// </summary>
    void punchBtn2()
    {
        aniControl = true;
        GetComponent<Animator>().Play("attack1");
        GetComponent<Animator>().SetBool("isReact", false);
        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && enemy != null)
            {

                transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y-0.15f, enemy.transform.position.z));
            }
        }
        foreach (GameObject gmenemy in gunenemy)
        {

            if (Vector3.Distance(gmenemy.transform.position, transform.position) <= gmenemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && gmenemy != null)
            {

                transform.LookAt(new Vector3(gmenemy.transform.position.x, gmenemy.transform.position.y - 0.15f, gmenemy.transform.position.z));
                print("My name");
            }
        }
        leftpunch.GetComponent<CapsuleCollider>().enabled = true;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightkick.GetComponent<CapsuleCollider>().enabled = false;
        leftpunch.GetComponent<AudioSource>().PlayOneShot(punchsound);
        leftkick.GetComponent<CapsuleCollider>().enabled = false;
    }
    /// <summary>
    /// Right kick: plays "attack2" and arms only the right kick collider. The same punch sound
    /// plays from the right kick object.
    /// </summary>
    void kickBtn()
    {
        aniControl = true;
        GetComponent<Animator>().Play("attack2");
        GetComponent<Animator>().SetBool("isReact", false);
        foreach (GameObject enemy in enemies)
        {

            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && enemy != null)
            {

                transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.15f, enemy.transform.position.z));
            }
        }
        foreach (GameObject gmenemy in gunenemy)
        {

            if (Vector3.Distance(gmenemy.transform.position, transform.position) <= gmenemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && gmenemy != null)
            {

                transform.LookAt(new Vector3(gmenemy.transform.position.x, gmenemy.transform.position.y - 0.15f, gmenemy.transform.position.z));
                print("My name");
            }
        }
        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightkick.GetComponent<CapsuleCollider>().enabled = true;
        rightkick.GetComponent<AudioSource>().PlayOneShot(punchsound);
        leftkick.GetComponent<CapsuleCollider>().enabled = false;
    }
    /// <summary>
    /// Left kick: plays "attack4" and arms only the left kick collider.
    /// </summary>
    void kickBtn2()
    {
        aniControl = true;
        GetComponent<Animator>().Play("attack4");
        GetComponent<Animator>().SetBool("isReact", false);
        foreach (GameObject enemy in enemies)
        {

            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && enemy != null)
            {

                transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.15f, enemy.transform.position.z));
            }
        }
        foreach (GameObject gmenemy in gunenemy)
        {

            if (Vector3.Distance(gmenemy.transform.position, transform.position) <= gmenemy.GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance && gmenemy != null)
            {

                transform.LookAt(new Vector3(gmenemy.transform.position.x, gmenemy.transform.position.y - 0.15f, gmenemy.transform.position.z));
                print("My name");
            }
        }
        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightkick.GetComponent<CapsuleCollider>().enabled = false;
        leftkick.GetComponent<CapsuleCollider>().enabled = true;
        leftkick.GetComponent<AudioSource>().PlayOneShot(punchsound);
    }
    /// <summary>
    /// Starts drawing the gun. gunwalk goes true at once, and PickGun times the button and model
    /// changes to the "Gun Pick" animation.
    /// </summary>
    void GunPick()
    {
        aniControl = true;
        gunwalk = true;
        GetComponent<Animator>().Play("Gun Pick");
        StartCoroutine("PickGun");
    }
    /// <summary>
    /// Puts the gun away. gunwalk clears at once, and LeftGun switches aiming off and brings the
    /// melee buttons back.
    /// </summary>
    void GunLeft()
    {
        gunwalk = false;
        aniControl = true;
        GetComponent<Animator>().Play("Gun Left");
        StartCoroutine("LeftGun");
    }
    /// <summary>
    /// Eye laser burst. It shows the idle pose, enables targeting on EyeLasers and the
    /// LineRenderers on its first two children, and Laseroff turns them all off after one second.
    /// </summary>
    void B_Fire()
    {
        aniControl = true;
        iseyeslaser = true;
        GetComponent<Animator>().Play("idle");
        EyeLasers.GetComponent<TargetDefiner>().enabled = true;
        EyeLasers.transform.GetChild(0).gameObject.GetComponent<LineRenderer>().enabled = true;
        EyeLasers.transform.GetChild(1).gameObject.GetComponent<LineRenderer>().enabled = true;
        StartCoroutine("Laseroff");
    }
    /// <summary>
    /// Takes off. It tells the camera on the "maincamera2" object to switch to flight, lifts the
    /// hero 10 units, shows btns child 26 and the cash bar, and hides the melee buttons (0–3), 16
    /// and 18. The flight ends in OnControllerColliderHit when the controller touches a "ground"
    /// collider while isFlying is true.
    /// </summary>
    void Fly()
    {
        aniControl = true;
        isFlying = true;
        GetComponent<Animator>().Play("Fly");
        GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herofly");
        btns.transform.GetChild(26).gameObject.SetActive(true);
        btns.transform.GetChild(18).gameObject.SetActive(false);
        transform.position = new Vector3(transform.position.x, transform.position.y + 10, transform.position.z);
        btns.transform.GetChild(0).gameObject.SetActive(false);
        btns.transform.GetChild(1).gameObject.SetActive(false);
        btns.transform.GetChild(2).gameObject.SetActive(false);
        btns.transform.GetChild(3).gameObject.SetActive(false);
        btns.transform.GetChild(16).gameObject.SetActive(false);
        cashbar.SetActive(true);
    }
    /// <summary>
    /// Alternates camera modes on each call. The first call sends "f_herostart", the second sends
    /// "f_herofly" and resets the count. Calls 1, 2, 3 therefore give start, fly, start.
    /// </summary>
    void CamChange()
    {
        camchangecount++;
        if (camchangecount == 1)
        {
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herostart");
        }
        if (camchangecount == 2)
        {
            camchangecount = 0;
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herofly");
        }
    }
    /// <summary>
    /// Enters the vehicle whose code Update last stored in carcount. Each branch records
    /// vehicletaken, its pick flag and carname, and adds the dummy to cars so Update will not
    /// restart it. It then swaps the dummy for the drivable car, enables the car camera and
    /// controls, hides on-foot buttons and the player, and shows that vehicle's life UI.
    /// </summary>
    void CarButton()
    {
        if (carcount == 1)
        {
            vehicletaken = 1;
            isCarPick1 = true;
            carname = "Red Car";
            cars.Add(redcardummy);
            redcardummy.SetActive(false);
            redcar.SetActive(true);
            // Vehicle-specific button on "mybtns": child 5 red, 6 green, 7 hummer, 8 yellow, 9
            // white, 10 red racer, 20 police, 22 ambulance.
            GameObject.FindWithTag("mybtns").transform.GetChild(5).gameObject.SetActive(true);
            carcamera.SetActive(true);
            carcontrols.SetActive(true);
            joysticks.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

            GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
            GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);

            liferedcar.SetActive(true);
            lifegreencar.SetActive(false);
            lifehummercar.SetActive(false);
            lifeambulance.SetActive(false);
            lifepolicecar1.SetActive(false);
            lifeyellowcar.SetActive(false);
            lifewhitecar.SetActive(false);
            lifeperson.SetActive(false);
             liferedracercar.SetActive(false);
            player.SetActive(false);
        }
        if (carcount == 2)
        {
            // On scene 10 the green car is a mission vehicle. Its map marker is switched off, the
            // current destination is shown, and the swap to the drivable car is deferred 0.1 s to
            // CarFalselvl8.
            if (Application.loadedLevel == 10)
            {
                greencardummy.GetComponent<MapMarker>().isActive = false;
                vehicletaken = 2;
                isCarPick2 = true;
                carname = "Green Car";
                cars.Add(greencardummy);
                GameObject.FindWithTag("mybtns").transform.GetChild(6).gameObject.SetActive(true);

                // destinationcount 0, 1 and 2 select destinationpoint, destinationpoint2 and
                // destinationpoint3; any other value activates none.
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 1)
                {
                    if (destinationpoint2)
                    {
                        destinationpoint2.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 2)
                {
                    if (destinationpoint3)
                    {
                        destinationpoint3.SetActive(true);
                    }
                }
                StartCoroutine("CarFalselvl8");
            }
            else
            {
                vehicletaken = 2;
                isCarPick2 = true;
                cars.Add(greencardummy);
                greencardummy.SetActive(false);
                carname = "Green Car";
                greencar.SetActive(true);
                GameObject.FindWithTag("mybtns").transform.GetChild(6).gameObject.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(true);
                lifehummercar.SetActive(false);
                lifeambulance.SetActive(false);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(false);
                lifewhitecar.SetActive(false);
                liferedracercar.SetActive(false);
                lifeperson.SetActive(false);
                player.SetActive(false);
            }
        }
        if (carcount == 3)
        {
            if (Application.loadedLevel == 10)
            {
                hummercardummy.GetComponent<MapMarker>().isActive = false;
                // On scene 10, entering the hummer destroys both green car objects. Destroy takes
                // effect at the end of the frame.
                Destroy(greencar);
                Destroy(greencardummy);
                vehicletaken = 3;
                isCarPick3 = true;
                carname = "Hummer Car";
                cars.Add(hummercardummy);
                GameObject.FindWithTag("mybtns").transform.GetChild(7).gameObject.SetActive(true);
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 1)
                {
                    if (destinationpoint2)
                    {
                        destinationpoint2.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 2)
                {
                    if (destinationpoint3)
                    {
                        destinationpoint3.SetActive(true);
                    }
                }
                // The deferred hummer swap also activates newperson.
                StartCoroutine("CarFalselvl8Hummer");
            }
            else
            {
                vehicletaken = 3;
                isCarPick3 = true;
                carname = "Hummer Car";
                cars.Add(hummercardummy);
                hummercardummy.SetActive(false);
                hummercar.SetActive(true);
                GameObject.FindWithTag("mybtns").transform.GetChild(7).gameObject.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(false);
                lifehummercar.SetActive(true);
                lifeambulance.SetActive(false);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(false);
                lifewhitecar.SetActive(false);
                liferedracercar.SetActive(false);
                lifeperson.SetActive(false);
                player.SetActive(false);
            }
        }
        if (carcount == 4)
        {
            // On scene 8 the yellow car unlocked by the kill target is a mission vehicle. Only
            // destinationcount 0 shows a destination here, and YellowCarFalse completes the swap
            // after 0.1 s.
            if (Application.loadedLevel == 8)
            {
                yellowcardummy.GetComponent<MapMarker>().isActive = false;
                vehicletaken = 4;
                isCarPick4 = true;
                carname = "Yellow Car";
                cars.Add(yellowcardummy);
                GameObject.FindWithTag("mybtns").transform.GetChild(8).gameObject.SetActive(true);
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                StartCoroutine("YellowCarFalse");
            }
            else
            {
                vehicletaken = 4;
                isCarPick4 = true;
                carname = "Yellow Car";
                cars.Add(yellowcardummy);
                GameObject.FindWithTag("mybtns").transform.GetChild(8).gameObject.SetActive(true);
                yellowcardummy.SetActive(false);
                yellowcar.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(false);
                lifehummercar.SetActive(false);
                lifeambulance.SetActive(false);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(true);
                lifewhitecar.SetActive(false);
                liferedracercar.SetActive(false);
                lifeperson.SetActive(false);
                player.SetActive(false);
            }
        }
        if (carcount == 5)
        {
            // On scene 5 the white car is a mission vehicle; CarFalse1 completes the swap.
            if (Application.loadedLevel == 5)
            {
                whitecardummy.GetComponent<MapMarker>().isActive = false;
                vehicletaken = 5;
                isCarPick5 = true;
                carname = "White Car";
                cars.Add(whitecardummy);
                GameObject.FindWithTag("mybtns").transform.GetChild(9).gameObject.SetActive(true);
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 1)
                {
                    if (destinationpoint2)
                    {
                        destinationpoint2.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 2)
                {
                    if (destinationpoint3)
                    {
                        destinationpoint3.SetActive(true);
                    }
                }
                StartCoroutine("CarFalse1");
            }
            else
            {
                vehicletaken = 5;
                isCarPick5 = true;
                carname = "White Car";
                cars.Add(whitecardummy);
                whitecardummy.SetActive(false);
                whitecar.SetActive(true);
                GameObject.FindWithTag("mybtns").transform.GetChild(9).gameObject.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(false);
                lifehummercar.SetActive(false);
                lifeambulance.SetActive(false);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(false);
                lifewhitecar.SetActive(true);
                liferedracercar.SetActive(false);
                lifeperson.SetActive(false);
                player.SetActive(false);
            }
        }
        if (carcount == 6)
        {
            // On scene 9 the red racing car is a mission vehicle; CarFalse completes the swap.
            if (Application.loadedLevel == 9)
            {

                redracercardummy.GetComponent<MapMarker>().isActive = false;
                vehicletaken = 6;
                isCarPick6 = true;
                cars.Add(redracercardummy);
                carname = "Red Racing Car";
                GameObject.FindWithTag("mybtns").transform.GetChild(10).gameObject.SetActive(true);
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 1)
                {
                    if (destinationpoint2)
                    {
                        destinationpoint2.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 2)
                {
                    if (destinationpoint3)
                    {
                        destinationpoint3.SetActive(true);
                    }
                }
                StartCoroutine("CarFalse");
            }
            else
            {
                vehicletaken = 6;
                isCarPick6 = true;
                cars.Add(redracercardummy);
                carname = "Red Racing Car";
                redracercardummy.SetActive(false);
                redracercar.SetActive(true);
                GameObject.FindWithTag("mybtns").transform.GetChild(10).gameObject.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(false);
                lifehummercar.SetActive(false);
                lifeambulance.SetActive(false);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(false);
                lifewhitecar.SetActive(false);
                liferedracercar.SetActive(true);
                lifeperson.SetActive(false);
                player.SetActive(false);
            }
        }
        // The police car has no scene-specific mission branch and always swaps immediately.
        if (carcount == 7)
        {
            vehicletaken = 7;
            cars.Add(policecar1dummy);
            isCarPick7 = true;
            carname = "Police Car 1";
            policecar1dummy.SetActive(false);
            policecar1.SetActive(true);
            GameObject.FindWithTag("mybtns").transform.GetChild(20).gameObject.SetActive(true);
            carcamera.SetActive(true);
            carcontrols.SetActive(true);
            joysticks.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

            GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
            GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
            GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
            liferedcar.SetActive(false);
            lifegreencar.SetActive(false);
            lifehummercar.SetActive(false);
            lifeambulance.SetActive(false);
            lifepolicecar1.SetActive(true);
            lifeyellowcar.SetActive(false);
            lifewhitecar.SetActive(false);
            lifeperson.SetActive(false);
            liferedracercar.SetActive(false);
            player.SetActive(false);
        }
        if (carcount == 8)
        {
            // On scene 6 the ambulance is a mission vehicle, and CarFalseLevel5 completes the
            // swap. Here count 1 activates destinationpoint3 and count 2 activates
            // destinationpoint2, the reverse of the other vehicles' order.
            if (Application.loadedLevel == 6)
            {
                ambulancedummy.GetComponent<MapMarker>().isActive = false;
                vehicletaken = 8;
                cars.Add(ambulancedummy);
                isCarPick8 = true;
                carname = "Ambulance";
                GameObject.FindWithTag("mybtns").transform.GetChild(22).gameObject.SetActive(true);
                if (CarController.destinationcount == 0)
                {
                    if (destinationpoint)
                    {
                        destinationpoint.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 1)
                {
                    if (destinationpoint3)
                    {
                        destinationpoint3.SetActive(true);
                    }
                }
                else if (CarController.destinationcount == 2)
                {
                    if (destinationpoint2)
                    {
                        destinationpoint2.SetActive(true);
                    }
                }
                StartCoroutine("CarFalseLevel5");
            }
            else
            {
                vehicletaken = 8;
                cars.Add(ambulancedummy);
                isCarPick8 = true;
                carname = "Ambulance";
                ambulancedummy.SetActive(false);
                ambulance.SetActive(true);
                GameObject.FindWithTag("mybtns").transform.GetChild(22).gameObject.SetActive(true);
                carcamera.SetActive(true);
                carcontrols.SetActive(true);
                joysticks.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

                GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
                GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
                GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
                liferedcar.SetActive(false);
                lifegreencar.SetActive(false);
                lifehummercar.SetActive(false);
                lifeambulance.SetActive(true);
                lifepolicecar1.SetActive(false);
                lifeyellowcar.SetActive(false);
                lifewhitecar.SetActive(false);
                lifeperson.SetActive(false);
                liferedracercar.SetActive(false);
                player.SetActive(false);
            }
        }



    }

    /// <summary>
    /// Applies melee damage when a collider on this object touches an enemy. A hit counts only
    /// while the Animator found on this object or a parent is in a state tagged "Action", so
    /// contact outside an attack animation does nothing.
    /// </summary>
    void OnCollisionEnter(Collision hit)
    {
        if (hit.collider.tag == "Enemy")
        {
            if (GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action"))
            {
                print("Hit with " + hit.collider.name);
                hit.collider.gameObject.GetComponent<Animator>().Play("hit");
                hit.gameObject.GetComponent<AudioSource>().PlayOneShot(hitsound);
                // Enemy health lives in EnemyController. This script only decrements it and leaves
                // death handling to that component.
                hit.gameObject.GetComponent<EnemyController>().enemylifecount--;

                // Blood particles use the enemy's own prefab, spawn 1 unit above its pivot with
                // its rotation, and are destroyed after 1 second.
                GameObject particles = Instantiate(hit.gameObject.GetComponent<EnemyController>().bloodparticles, new Vector3(hit.transform.position.x, hit.transform.position.y + 1f, hit.transform.position.z), hit.transform.rotation);
                Destroy(particles, 1f);
            }
        }
        if (hit.collider.tag == "GunEnemy")
        {
            if (GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action"))
            {
                print("Hit with " + hit.collider.name);
                hit.collider.gameObject.GetComponent<Animator>().Play("hit");
                hit.gameObject.GetComponent<AudioSource>().PlayOneShot(hitsound);
                // Gun enemies also carry an EnemyController and lose one point per hit, the same
                // as melee enemies.
                hit.gameObject.GetComponent<EnemyController>().enemylifecount--;

                GameObject particles = Instantiate(hit.gameObject.GetComponent<EnemyController>().bloodparticles, new Vector3(hit.transform.position.x, hit.transform.position.y + 1f, hit.transform.position.z), hit.transform.rotation);
                Destroy(particles, 1f);
            }
        }
        // The Gun Man is matched by name and uses this class's gunmanlife and bloodparticles
        // instead of an EnemyController. Its particles last 0.5 s.
        if (hit.collider.name == "Gun Man")
        {
            if (GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action"))
            {
                gunmanlife -= 1;
                hit.collider.gameObject.GetComponent<Animator>().Play("hit");
                hit.gameObject.GetComponent<AudioSource>().PlayOneShot(hitsound);
                GameObject particles = Instantiate(bloodparticles, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y + 1f, hit.collider.transform.position.z), hit.collider.transform.rotation);
                Destroy(particles, 0.5f);
                if (gunmanlife <= 0)
                {
                    Destroy(hit.collider.gameObject);
                    // Destroy is deferred to the end of the frame, so the transform can still be
                    // read here to place the dead body. Reaching zero also activates
                    // gundestination.
                    Vector3 deadgmpos = hit.collider.transform.position;

                    Instantiate(deadgunman, deadgmpos, hit.collider.transform.rotation);
                    gundestination.SetActive(true);

                }

            }
        }
    }
    /// <summary>
    /// When contact with an Enemy ends, the CapsuleCollider on this object is disabled. The attack
    /// methods re-enable the limb colliders on their next call.
    /// </summary>
    void OnCollisionExit(Collision hit)
    {
        if (hit.collider.tag == "Enemy")
        {
            print("Hit with " + hit.collider.name);
            GetComponent<CapsuleCollider>().enabled = false;
        }

    }
    // Hit ground, stop lean forward Fly finish
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Landing ends the flight. isFlying is cleared first so the rest of this block runs once
        // per landing, not on every contact with the ground.
        if (hit.collider.tag == "ground" && isFlying)
        {
            isFlying = false;

            // Scene indices 3 and 5 keep the melee buttons hidden after landing and show only
            // child 16. Other scenes restore buttons 0–3, 16 and 18.
            if (Application.loadedLevel == 3 || Application.loadedLevel == 5)
            {
                btns.transform.GetChild(0).gameObject.SetActive(false);
                btns.transform.GetChild(1).gameObject.SetActive(false);
                btns.transform.GetChild(2).gameObject.SetActive(false);
                btns.transform.GetChild(3).gameObject.SetActive(false);
               btns.transform.GetChild(16).gameObject.SetActive(true);
            }
            else
            {
                btns.transform.GetChild(0).gameObject.SetActive(true);
                btns.transform.GetChild(1).gameObject.SetActive(true);
                btns.transform.GetChild(2).gameObject.SetActive(true);
                btns.transform.GetChild(3).gameObject.SetActive(true);
                btns.transform.GetChild(16).gameObject.SetActive(true);
                btns.transform.GetChild(18).gameObject.SetActive(true);
            }
            btns.transform.GetChild(26).gameObject.SetActive(false);
            cashbar.SetActive(false);
            GetComponent<Animator>().Play("idle");

            // Sends the camera on the "maincamera2" object back to its on-foot target.
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("SetTar2");
        }
        // Scene 3: touching "Destination" puts the hero on the plane.
        if (Application.loadedLevel == 3)
        {
            if (hit.collider.name == "Destination")
            {
                // The trigger object is destroyed so this cannot run twice. The hero is placed at
                // particlepositionpunch1's pose and parented to the plane. Disabling the
                // CharacterController stops it moving the hero and stops these controller hit
                // callbacks. Helicopter joysticks replace the on-foot joysticks, and the next
                // destination appears.
                isonPlane = true;
                Destroy(hit.collider.gameObject);
                transform.position = particlepositionpunch1.transform.position;
                transform.rotation = particlepositionpunch1.transform.rotation;
                GetComponent<Animator>().Play("HoldPlane");
                GameObject.FindWithTag("maincamera2").SendMessageUpwards("SetTar");
                transform.parent = plane.transform;
                btns.transform.GetChild(26).gameObject.SetActive(false);
                GetComponent<CharacterController>().enabled = false;                
                plane.GetComponent<charterscript2>().enabled = false;
                joysticks.SetActive(false);
                cashbar.SetActive(false);
                helijoy1.SetActive(true);
                helijoy2.SetActive(true);
                destinationpoint.SetActive(true);
            }

        }
        // Scene 5 has two steps. "Destination" switches the hero to carrying: the gun object is
        // detached to gunposition and gunpick is shown. "Destination 2" then drops it and
        // completes the level.
        if (Application.loadedLevel == 5)
        {
            if (hit.collider.name == "Destination")
            {
                isHoldWalk = true;
                Destroy(hit.collider.gameObject);
                btns.transform.GetChild(16).gameObject.SetActive(false);
                gunleft.transform.GetChild(0).gameObject.SetActive(false);
                gunpick.SetActive(true);
                gunleft.transform.parent = null;
                gunleft.transform.position = gunposition.transform.position;
                gunleft.transform.rotation = gunposition.transform.rotation;
                destinationpoint.SetActive(true);
            }
            if (hit.collider.name == "Destination 2")
            {
                istankpicked = true;
                gunleft.transform.GetChild(0).gameObject.SetActive(true);
                Destroy(hit.collider.gameObject);
                gunpick.SetActive(false);
                StartCoroutine("LevelComplete");
            }
        }

        // Each cash pickup adds 100, so five pickups give 500. The object is destroyed on touch,
        // so it can be collected only once.
        if (hit.collider.tag == "Cash")
        {
            hit.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(cashcollection);
            Destroy(hit.collider.gameObject);
            TotalCash += 100;
        }
        // Touching an object named "Red Car (2)" completes the level in any scene.
        if (hit.collider.name == "Red Car (2)")
        {
            StartCoroutine("LevelComplete");
        }
    }
    /// <summary>
    /// After 5 seconds, restarts a traffic car: its CharterScript and the tyrerotate scripts on its
    /// first four children. TrafficOn1 does the same with tyrerotate1.
    /// </summary>
    IEnumerator TrafficOn(ControllerColliderHit hit)
    {

        yield return new WaitForSeconds(5);
        hit.transform.GetComponent<CharterScript>().enabled = true;
        hit.transform.GetChild(0).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(1).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(2).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(3).GetComponent<tyrerotate>().enabled = true;
    }
    IEnumerator TrafficOn1(ControllerColliderHit hit)
    {

        yield return new WaitForSeconds(5);
        hit.transform.GetComponent<CharterScript>().enabled = true;
        hit.transform.GetChild(0).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(1).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(2).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(3).GetComponent<tyrerotate1>().enabled = true;
    }
    /// <summary>
    /// Level-end sequence, about 2.01 s long. It hides the control UI after 0.01 s and, two seconds
    /// later, shows the success dialog from GameDialogs on the MainCamera object. Setting timeScale
    /// to 0 freezes scaled time, so coroutines waiting with WaitForSeconds do not continue
    /// afterwards.
    /// </summary>
    IEnumerator LevelComplete()
    {
        islevelcomplete = true;
        yield return new WaitForSeconds(0.01f);
        btns.SetActive(false);
        joysticks.SetActive(false);
        pasuebtn.SetActive(false);
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
        Time.timeScale = 0f;

    }
    /// <summary>
    /// Times the gun draw to the animation. At 0.1 s the melee and gun-pick buttons are hidden. At
    /// 0.55 s (0.1 + 0.45) the hand gun replaces the holstered one. At about 1.68 s (+1.13) aiming,
    /// targeting and fire buttons 17 and 18 come on.
    /// </summary>
    IEnumerator PickGun()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);//normal
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);//punch
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);//kick
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);//kick2
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);//gunpick
        yield return new WaitForSeconds(0.45f);


        gunpick.SetActive(true);
        gunleft.SetActive(false);
        yield return new WaitForSeconds(1.13f);
        GetComponentInChildren<LineRenderer>().enabled = true;
        GetComponentInChildren<TargetDefiner>().enabled = true;
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(true);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(true);
    }
    /// <summary>
    /// Reverses PickGun. Aiming stops after 0.01 s. About a second later the gun models swap back,
    /// the melee and gun-pick buttons return, and 17 and 18 are hidden.
    /// </summary>
    IEnumerator LeftGun()
    {
        yield return new WaitForSeconds(0.01f);
        GetComponentInChildren<LineRenderer>().enabled = false;
        GetComponentInChildren<TargetDefiner>().enabled = false;
        yield return new WaitForSeconds(1);
        gunpick.SetActive(false);
        gunleft.SetActive(true);
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(true);//normal
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(true);//punch
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(true);//kick
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(true);//kick2
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(true);//gunpick
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
    }

    /// <summary>
    /// The delayed swap shared by the mission-vehicle branches of CarButton. After 0.1 s it
    /// replaces the dummy with the drivable car, switches to car camera and controls, sets
    /// ispointing, hides on-foot buttons, and shows the matching life UI. This one handles the red
    /// racing car.
    /// </summary>
    IEnumerator CarFalse()
    {
        yield return new WaitForSeconds(0.1f);
        redracercardummy.SetActive(false);
        redracercar.SetActive(true);
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        ispointing = true;
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(false);
        lifehummercar.SetActive(false);
        lifeambulance.SetActive(false);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(false);
        lifewhitecar.SetActive(false);
        liferedracercar.SetActive(true);
        lifeperson.SetActive(false);
        player.SetActive(false);
    }
    /// <summary>
    /// Delayed swap for the white car, as in CarFalse.
    /// </summary>
    IEnumerator CarFalse1()
    {
        yield return new WaitForSeconds(0.1f);
        whitecardummy.SetActive(false);
        whitecar.SetActive(true);
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        ispointing = true;
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(false);
        lifehummercar.SetActive(false);
        lifeambulance.SetActive(false);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(false);
        lifewhitecar.SetActive(true);
        liferedracercar.SetActive(false);
        lifeperson.SetActive(false);
        player.SetActive(false);
    }

    /// <summary>
    /// Deactivates every assigned destination 0.1 s after Update's scene 4/6/8/9 block has switched
    /// off their map markers.
    /// </summary>
    IEnumerator pointoff()
    {
        yield return new WaitForSeconds(0.1f);

        if (destinationpoint)
        {
            destinationpoint.SetActive(false);
        }
        if (destinationpoint2)
        {
            destinationpoint2.SetActive(false);
        }
        if (destinationpoint3)
        {
            destinationpoint3.SetActive(false);
        }
    }
    /// <summary>
    /// Delayed swap for the ambulance; it also clears gunwalk.
    /// </summary>
    IEnumerator CarFalseLevel5()
    {
        yield return new WaitForSeconds(0.1f);
        ambulancedummy.SetActive(false);
        ambulance.SetActive(true);
        gunwalk = false;
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        ispointing = true;
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(false);
        lifehummercar.SetActive(false);
        lifeambulance.SetActive(true);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(false);
        lifewhitecar.SetActive(false);
        liferedracercar.SetActive(false);
        lifeperson.SetActive(false);
        player.SetActive(false);

    }
    IEnumerator offtextmesh()
    {
        yield return new WaitForSeconds(1);
        notenoughcash.gameObject.SetActive(false);
    }
    /// <summary>
    /// Delayed swap for the green car on scene 10; it also clears gunwalk.
    /// </summary>
    IEnumerator CarFalselvl8()
    {
        yield return new WaitForSeconds(0.1f);
        greencardummy.SetActive(false);
        greencar.SetActive(true);
        gunwalk = false;
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        ispointing = true;

        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(true);
        lifehummercar.SetActive(false);
        lifeambulance.SetActive(false);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(false);
        lifewhitecar.SetActive(false);
        lifeperson.SetActive(false);
        liferedracercar.SetActive(false);
        player.SetActive(false);
    }
    /// <summary>
    /// Delayed swap for the hummer on scene 10; it also clears gunwalk and activates newperson.
    /// </summary>
    IEnumerator CarFalselvl8Hummer()
    {
        yield return new WaitForSeconds(0.1f);
        hummercardummy.SetActive(false);
        hummercar.SetActive(true);
        gunwalk = false;
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        newperson.SetActive(true);
        ispointing = true;

        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);

        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(false);
        lifehummercar.SetActive(true);
        lifeambulance.SetActive(false);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(false);
        lifewhitecar.SetActive(false);
        lifeperson.SetActive(false);
        liferedracercar.SetActive(false);
        player.SetActive(false);
    }
    /// <summary>
    /// Delayed swap for the yellow car on scene 8; it also clears gunwalk.
    /// </summary>
    IEnumerator YellowCarFalse()
    {
        yield return new WaitForSeconds(0.1f);
        yellowcardummy.SetActive(false);
        yellowcar.SetActive(true);
        gunwalk = false;
        carcamera.SetActive(true);
        carcontrols.SetActive(true);
        joysticks.SetActive(false);
        ispointing = true;
        GameObject.FindWithTag("mybtns").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(16).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(17).gameObject.SetActive(false);
        GameObject.FindWithTag("mybtns").transform.GetChild(18).gameObject.SetActive(false);
        liferedcar.SetActive(false);
        lifegreencar.SetActive(false);
        lifehummercar.SetActive(false);
        lifeambulance.SetActive(false);
        lifepolicecar1.SetActive(false);
        lifeyellowcar.SetActive(true);
        lifewhitecar.SetActive(false);
        liferedracercar.SetActive(false);
        lifeperson.SetActive(false);
        player.SetActive(false);
    }
    /// <summary>
    /// Scripted sequence. At 1 s the second player dummy starts its CharterScript and runs. At 4.5
    /// s (1 + 3.5) dummycarnew starts driving and the runner is hidden. At 11.5 s (+7) the car is
    /// hidden.
    /// </summary>
    IEnumerator level9()
    {
        yield return new WaitForSeconds(1);
        secondplayerdummy.GetComponent<CharterScript>().enabled = true;
        secondplayerdummy.GetComponent<Animator>().Play("run");
        yield return new WaitForSeconds(3.5f);
        dummycarnew.GetComponent<CharterScript>().enabled = true;
        secondplayerdummy.SetActive(false);
        yield return new WaitForSeconds(7);
        dummycarnew.SetActive(false);

    }
    /// <summary>
    /// Ends the eye laser burst started by B_Fire, clearing iseyeslaser and its targeting and line
    /// renderers.
    /// </summary>
    IEnumerator Laseroff()
    {
        yield return new WaitForSeconds(1);
        iseyeslaser = false;
        EyeLasers.GetComponent<TargetDefiner>().enabled = false;
        EyeLasers.transform.GetChild(0).gameObject.GetComponent<LineRenderer>().enabled = false;
        EyeLasers.transform.GetChild(1).gameObject.GetComponent<LineRenderer>().enabled = false;
    }
    /// <summary>
    /// Hides the blood overlay one second after an enemy attack showed it.
    /// </summary>
    IEnumerator bloodscreenoff()
    {
        yield return new WaitForSeconds(1);
        bloodscreen.SetActive(false);
    }
 
}
