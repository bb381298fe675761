using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a level's scene as Unity would load it from the level's file, with blank placeholder
/// objects and no art. Scene 1 is the story menu; every other scene is a mission scene holding every
/// script where the game puts it. Each inspector field is filled with the object of its name (or of
/// the name in aliases), made blank on first use with the kit that the scripts look up on it.
/// </summary>
public class SceneBuilder {

	// The drivable cars: HeroController's field, the traffic car's name, its exit button under mybtns.
	public static readonly string[,] cars = {
		{ "redcar", "Red Car", "5" }, { "greencar", "Green Car", "6" }, { "hummercar", "Hummer Car", "7" },
		{ "yellowcar", "Yellow Car", "8" }, { "whitecar", "White Car", "9" }, { "redracercar", "Red Racing Car", "10" },
		{ "policecar1", "Police Car 1", "20" }, { "ambulance", "Ambulance", "22" }
	};

	// Inspector fields that stand for an object of another name; "Class.field" is looked up first.
	static readonly Dictionary<string, string> aliases = new Dictionary<string, string> {
		{ "player", "hero" }, { "rotationCam.target", "hero" }, { "btns", "mybtns" }, { "buttons", "mybtns" },
		{ "allbuttons", "mybtns" }, { "punchbtn", "button1" }, { "kickbtn", "button2" }, { "joyssticks", "alljoysticks" },
		{ "joysticks", "joystick" }, { "pasuebtn", "pause" }, { "pbtn", "pause" }, { "mainCamera1", "MainCamera" },
		{ "maincamera", "MainCamera" }, { "mainCamera2", "maincamera2" }, { "gunman", "Gun Man" }, { "lifebar", "lifeperson" },
		{ "destinationpoint2", "destination 2" }, { "destinationpoint3", "destination 3" },
		{ "EnemySpawner1.enemy", "gunenemy" }, { "EnemySpawner2.enemy", "gunenemy" }
	};

	// The marker that a level's own block of CarController.OnCollisionEnter hides and destroys as
	// its destinationpoint; on the other levels it is "destination".
	static readonly Dictionary<int, string> markers = new Dictionary<int, string> {
		{ 5, "destination 001" }, { 6, "Dest Level6" }, { 7, "destination levl7" }, { 8, "destination levl8" },
		{ 9, "destination lvl9" }, { 12, "destination lvl12" }
	};

	// What an object is made with: $ a prefab outside the scene, ! inactive, #tag, a component
	// (Name- switched off), then after / the number of children and what each is made with.
	const string Figure = "Animator Animation AudioSource CharterScript- charterscript2- CapsuleCollider";
	const string Fighter = "EnemyController NavMeshAgent Animator AudioSource CapsuleCollider / 2 AudioSource-";
	static readonly Dictionary<string, string> kits = new Dictionary<string, string> {
		{ "enemy", "$ #Enemy " + Fighter }, { "gunenemy", "$ #GunEnemy " + Fighter }, { "Enemy1", "! #GunEnemy " + Fighter },
		{ "bloodparticles", "$" }, { "gunparticles", "$" }, { "blastparticles", "$" }, { "deadgunman", "$" }, { "bullet", "$ Rigidbody" },
		{ "enemy1", "Animator AudioSource CharterScript charterscript2 tyrerotate4- MeshCollider / 6 tyrerotate tyrerotate2" },
		{ "enemy2", Figure + " / 1" }, { "enemy3", Figure }, { "enemy4", Figure }, { "person1", Figure }, { "person2", Figure },
		{ "person3", Figure }, { "secondplayerdummy", Figure }, { "dummycarnew", "CharterScript-" },
		{ "Gangster1", Figure }, { "InnocentMurga", Figure }, { "innocentmurga2", Figure }, { "fake5", Figure }, { "fake6", Figure },
		{ "Gun Man", "! Animator AudioSource CapsuleCollider MapMarker" }, { "citizen", "#walkers CharterScript Animation BoxCollider" },
		{ "plane", "charterscript2" }, { "cameraCube", "rotationCam" }, { "notenoughcash", "TextMesh" },
		{ "enemyFake", "/ 11 Animator AudioSource" }, { "gunleft", "/ 1" }, { "carcamera", "! #carcamera" },
		{ "carcontrols", "!" }, { "MD", "!" }, { "successDialog", "!" }, { "failedDialog", "!" }, { "cashbar", "!" },
		{ "bloodscreen", "!" }, { "helijoy1", "!" }, { "helijoy2", "!" }, { "gundestination", "!" }, { "newhummer", "!" },
		{ "newperson", "! " + Figure }, { "newdummycar", "!" }, { "dummygreencar", "!" }, { "gunpick", "!" },
		{ "message", "! Text" }, { "message2", "! Text" }, { "destination 2", "! #destination BoxCollider MapMarker" },
		{ "destination 3", "! #destination BoxCollider MapMarker" }
	};

	// Inspector numbers that the scene sets.
	static readonly Dictionary<string, float> numbers = new Dictionary<string, float> {
		{ "EnemyController.enemylifecount", 3 }, { "NavMeshAgent.stoppingDistance", 1.5f }, { "HeroController.gunmanlife", 3 },
		{ "lvlStartlvl2.time", 3 }, { "TimeController.time", 60 }, { "CharterScript.speed", 2 }, { "tyrerotate.speed", 360 },
		{ "rotationCam.speed", 20 }, { "fireController.force", 1000 }
	};

	public static Dictionary<string, GameObject> byName = new Dictionary<string, GameObject> ();
	static List<GameObject> made = new List<GameObject> ();
	static Dictionary<string, Type> types;
	static int placed;

	public static void Build (int level) {
		byName = new Dictionary<string, GameObject> ();
		made = new List<GameObject> ();
		placed = 0;
		string marker;
		aliases["destinationpoint"] = markers.TryGetValue (level, out marker) ? marker : "destination";
		// No intro shows scene 14's mission dialog, so that scene holds it shown from the start.
		kits["MD"] = level == 14 ? "" : "!";
		if (level == 1) {
			Make ("MainCamera", "#MainCamera Camera").transform.position = new Vector3 (0, 0, -10);
			Make ("story1", "BoxCollider").transform.position = new Vector3 (-3, 0, 0);
			Make ("story2", "BoxCollider").transform.position = new Vector3 (0, 0, 0);
			Make ("story3", "BoxCollider").transform.position = new Vector3 (3, 0, 0);
			Make ("lvlslct0", "lvlslct0").transform.position = new Vector3 (0, 3, 0);
		} else {
			Mission ();
		}
		for (int i = 0; i < made.Count; i++) {
			foreach (Component c in made[i].GetComponents<Component> ()) {
				Fill (c);
			}
		}
	}

	static void Mission () {
		Make ("lvlStart", "lvlStart TimeController- EnemySpawner- EnemySpawner1-");
		Make ("lvlStartlvl2", "lvlStartlvl2");
		GameObject hero = Make ("hero", "! #Player HeroController mainscenehero Animator CapsuleCollider CharacterController RadarSystem- AudioSource");
		hero.transform.position = Vector3.zero;
		foreach (string state in new string[] { "punch", "attack1", "attack2", "attack4" }) {
			hero.GetComponent<Animator> ().stateTags[state] = "Action";
			hero.GetComponent<Animator> ().clipLengths[state] = 1f;
		}
		foreach (string limb in new string[] { "rightpunch", "leftpunch", "rightkick", "leftkick" }) {
			Make (limb, "CapsuleCollider- AudioSource", hero);
		}
		Make ("gunaim", "LineRenderer- TargetDefiner-", hero);
		Make ("raycube", "", hero);
		Make ("EyeLasers", "TargetDefiner- / 2 LineRenderer-", hero);
		Make ("gunpick", "!", hero);
		Make ("gunleft", "/ 1", hero);
		Make ("MainCamera", "#MainCamera Camera herohealth GameDialogs EnemySpawner- EnemySpawner2-");
		Make ("maincamera2", "#maincamera2 CameraController");
		GameObject buttons = Make ("mybtns", "! #mybtns");
		for (int i = 0; i < 27; i++) {
			Make ("button" + i, i == 0 || i == 3 || i == 16 || i == 18 ? "" : "!", buttons);
		}
		Make ("joystick", "!", Make ("alljoysticks", "! #myjoysticks"));
		GameObject lifebg = Make ("lifebg", "");
		Make ("lifeperson", "Image", lifebg);
		Make ("KilledEnemies", "Text", Make ("target", ""));
		Make ("CashEarned", "Text", Make ("cashbar", "!"));
		Make ("timeText", "Text", Make ("timebg", ""));
		Make ("lvlfailmessage", "Text", Make ("failedDialog", "!"));
		GameObject canvas = Make ("mapcanvas", "Image MapCanvasController", Make ("map", ""));
		Make ("mapimage2", "Image", Make ("mapimage", "Image / 1", canvas));
		Make ("mapimage3", "Image", canvas);
		for (int i = 0; i < cars.GetLength (0); i++) {
			GameObject traffic = Make (cars[i, 1], "CharterScript BoxCollider MapMarker / 4 tyrerotate");
			traffic.transform.position = new Vector3 (-10, 0, 10 + 10 * i);
			Car (cars[i, 0], "!", traffic, Make ("life" + cars[i, 0], "! Image", lifebg), byName["button" + cars[i, 2]]);
		}
		Car ("tank", "fireController", Make ("tankdummy", "!"), Make ("lifetank", "! Image", lifebg), Make ("tankbtn", "!"));
		Make ("barrel", "", byName["tank"]);
		Make ("Red Car (2)", "BoxCollider");
		Make ("crate", "#things Rigidbody BoxCollider");
		Make ("ground", "#ground BoxCollider").transform.position = new Vector3 (0, -5, 0);
		Make ("cash1", "#Cash AudioSource BoxCollider");
		Make ("cash2", "#Cash AudioSource BoxCollider");
		foreach (string name in new string[] { "Destination", "Destination 2", "destination", "destination 001", "destination levl7",
				"destination 22", "destination lvl9", "destination Club", "destination levl8", "destination lvl12", "Dest Level6" }) {
			Make (name, "#destination BoxCollider MapMarker");
		}
	}

	// A drivable car, hidden until boarded, with its exit point as child 0.
	static CarController Car (string name, string kit, GameObject dummy, GameObject life, GameObject exitButton) {
		GameObject go = Make (name, kit + " CarController Rigidbody BoxCollider");
		Make (name + " exit", "", go);
		CarController car = go.GetComponent<CarController> ();
		car.car = go;
		car.redcardummy = dummy;
		car.lifescar = life;
		car.healthbar = life;
		car.peronbtn = exitButton;
		aliases[name + "dummy"] = dummy.name;
		return car;
	}

	// Makes an object by its kit, placed apart from the others unless it is a child.
	public static GameObject Make (string name, string kit, GameObject parent = null) {
		if (types == null) {
			types = new Dictionary<string, Type> ();
			foreach (Type t in typeof (GameObject).Assembly.GetTypes ()) {
				types[t.Name] = t;
			}
			foreach (Type t in typeof (HeroController).Assembly.GetTypes ()) {
				types[t.Name] = t;
			}
		}
		string[] parts = kit.Split ('/');
		GameObject go = parts[0].Contains ("$") ? Engine.Asset (name) : new GameObject (name);
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
		} else {
			go.transform.position = new Vector3 (30 + 5 * (placed % 10), 0, 30 + 5 * (placed / 10));
			placed++;
		}
		foreach (string word in parts[0].Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
			if (word == "!") {
				go.SetActive (false);
			} else if (word.StartsWith ("#")) {
				go.tag = word.Substring (1);
			} else if (word != "$") {
				Component c = go.AddComponent (types[word.TrimEnd ('-')]);
				if (word.EndsWith ("-")) {
					if (c is Behaviour) {
						((Behaviour)c).enabled = false;
					} else {
						c.GetType ().GetField ("enabled").SetValue (c, false);
					}
				}
			}
		}
		if (parts.Length > 1) {
			string[] child = parts[1].Trim ().Split (new char[] { ' ' }, 2);
			for (int i = 0; i < int.Parse (child[0]); i++) {
				Make (name + " " + i, child.Length > 1 ? child[1] : "", go);
			}
		}
		if (!byName.ContainsKey (name)) {
			byName[name] = go;
		}
		made.Add (go);
		return go;
	}

	// The object that stands for a field: an alias's, or one of the field's own name.
	static GameObject Named (Type type, string field) {
		string name;
		if (!aliases.TryGetValue (type.Name + "." + field, out name) && !aliases.TryGetValue (field, out name)) {
			name = field;
		}
		GameObject go;
		string kit;
		if (!byName.TryGetValue (name, out go)) {
			go = Make (name, kits.TryGetValue (name, out kit) ? kit : "");
		}
		return go;
	}

	// Fills each empty inspector field and sets the scene's numbers.
	static void Fill (Component c) {
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			float number;
			if (numbers.TryGetValue (f.DeclaringType.Name + "." + f.Name, out number)) {
				f.SetValue (c, Convert.ChangeType (number, f.FieldType));
			}
			if (f.GetValue (c) != null || f.Name == "vehicle" || (c is CameraController && f.Name == "target")) {
				continue;
			}
			Type t = f.FieldType;
			if (t == typeof (GameObject)) {
				f.SetValue (c, Named (c.GetType (), f.Name));
			} else if (t == typeof (GameObject[])) {
				f.SetValue (c, new GameObject[] { Named (c.GetType (), f.Name + "1"), Named (c.GetType (), f.Name + "2"), Named (c.GetType (), f.Name + "3") });
			} else if (t == typeof (Text) || t == typeof (Image) || t == typeof (TextMesh)) {
				GameObject go = Named (c.GetType (), f.Name);
				f.SetValue (c, go.GetComponent (t) ?? go.AddComponent (t));
			} else if (t == typeof (AudioClip)) {
				f.SetValue (c, new AudioClip { name = f.Name });
			} else if (t == typeof (Material)) {
				f.SetValue (c, new Material { name = f.Name });
			} else if (t == typeof (Material[])) {
				f.SetValue (c, new Material[] { new Material { name = f.Name } });
			}
		}
	}
}
