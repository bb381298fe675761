using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: loads a level's scene, runs it at 60 frames a second and hands
/// the player's commands to the scripts, then tells in one line what the screen shows.
/// </summary>
public class Host {

	// The on-screen buttons, by the handler each one calls.
	static readonly string[] buttons = { "Btn_Play", "punchBtn", "punchBtn2", "kickBtn", "kickBtn2", "GunPick", "GunLeft",
		"B_Fire", "Fly", "CamChange", "CarButton", "PersonBtn", "B_FireTank" };

	public Host (int level) {
		Engine.sceneLoader = SceneBuilder.Build;
		Time.timeScale = 1f;
		Engine.Load (level);
	}

	// Runs one command and returns the screen's line, or what was wrong with the command.
	public string Run (string line) {
		string[] words = line.Trim ().Split (new char[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim () : "";
		if (words[0] == "wait") {
			float seconds;
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0) {
				return "wait takes a number of seconds";
			}
			for (int i = (int)Math.Round (seconds * 60); i > 0; i--) {
				Engine.RunFrame ();
			}
			return Status ();
		}
		if (words[0] == "press") {
			if (Array.IndexOf (buttons, arg) < 0) {
				return "no button " + arg + "; the buttons are " + string.Join (", ", buttons);
			}
			// A button works only while the screen shows it: Play on the mission dialog, the board
			// button and the gun's pick-up as children 4 and 16 of the button bar, a car's buttons
			// while it is driven (and they are that car's only), the hero's others on the button bar.
			GameObject driven = DrivenCar ();
			bool carButton = arg == "PersonBtn" || arg == "B_FireTank";
			string bar = arg == "Btn_Play" ? "MD" : arg == "CarButton" ? "button4" : arg == "GunPick" ? "button16" : "mybtns";
			if (carButton ? driven == null : !Shown (bar)) {
				return "the button " + arg + " is not shown";
			}
			List<GameObject> receivers = new List<GameObject> ();
			foreach (GameObject go in SceneBuilder.byName.Values) {
				if (go.activeInHierarchy && (!carButton || go == driven) && Array.Exists (go.GetComponents<MonoBehaviour> (),
						m => m.GetType ().GetMethod (arg, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null)) {
					receivers.Add (go);
				}
			}
			if (receivers.Count == 0) {
				return "no active script has " + arg;
			}
			foreach (GameObject go in receivers) {
				go.SendMessage (arg);
			}
			return Frame ();
		}
		if (words[0] != "goto" && words[0] != "hit" && words[0] != "click") {
			return "unknown command " + words[0] + "; the commands are wait, press, goto, hit, click and quit";
		}
		GameObject target = GameObject.Find (arg);
		if (target == null) {
			return "no " + arg + " in the scene";
		}
		GameObject hero = GameObject.FindWithTag ("Player");
		if (words[0] == "goto") {
			if (hero == null) {
				return "the hero is not on foot";
			}
			Vector3 to = target.transform.position - hero.transform.position;
			to.y = 0;
			Vector3 way = to.magnitude > 0 ? to.normalized : hero.transform.forward;
			hero.transform.position = target.transform.position - way;
			hero.transform.LookAt (hero.transform.position + way);
		} else if (words[0] == "hit") {
			Collider collider = target.GetComponent<Collider> ();
			if (collider == null) {
				return arg + " has no collider";
			}
			GameObject car = DrivenCar ();
			if (car != null) {
				car.SendMessage ("OnCollisionEnter", new Collision (collider));
			} else if (hero != null) {
				hero.SendMessage ("OnCollisionEnter", new Collision (collider));
				hero.SendMessage ("OnControllerColliderHit", new ControllerColliderHit (collider));
			}
		} else {
			if (Camera.main == null) {
				return "no camera";
			}
			Input.Click (Camera.main.WorldToScreenPoint (target.transform.position));
		}
		return Frame ();
	}

	string Frame () {
		Engine.RunFrame ();
		return Status ();
	}

	// The drivable car in use: the first of them that is shown.
	static GameObject DrivenCar () {
		for (int i = 0; i < SceneBuilder.cars.GetLength (0); i++) {
			GameObject car = GameObject.Find (SceneBuilder.cars[i, 0]);
			if (car != null) {
				return car;
			}
		}
		return null;
	}

	// What the screen shows, in one line.
	public string Status () {
		string dialog = Shown ("successDialog") ? "success" : Shown ("failedDialog") ? "failed" : Shown ("MD") ? "mission" : "none";
		if (dialog == "failed" && Text ("lvlfailmessage") != "") {
			dialog += " \"" + Text ("lvlfailmessage") + "\"";
		}
		string life = Shown ("lifeperson") ? Percent (SceneBuilder.byName["lifeperson"].GetComponent<Image> ().fillAmount) : "-";
		GameObject car = DrivenCar ();
		string carLife = car == null ? "none" : car.name + " " + Percent (car.GetComponent<CarController> ().lifecar);
		List<string> messages = new List<string> ();
		foreach (string m in new string[] { "message", "message2" }) {
			if (Shown (m)) {
				messages.Add (Text (m));
			}
		}
		List<string> shown = new List<string> ();
		for (int i = 0; i < 27 && Shown ("mybtns"); i++) {
			if (Shown ("button" + i)) {
				shown.Add (i.ToString ());
			}
		}
		return string.Format (CultureInfo.InvariantCulture, "scene {0} | time {1:0.00} | scale {2} | dialog {3} | kills {4} | cash {5} | life {6} | car {7} | left {8} | messages {9} | buttons {10}",
			Application.loadedLevel, Time.time, Time.timeScale, dialog, Shown ("KilledEnemies") ? Text ("KilledEnemies") : "-",
			Shown ("CashEarned") ? Text ("CashEarned") : "-", life, carLife, Shown ("timeText") ? Text ("timeText") : "-",
			messages.Count == 0 ? "-" : string.Join (" / ", messages), shown.Count == 0 ? "none" : string.Join (" ", shown));
	}

	static bool Shown (string name) {
		GameObject go;
		return SceneBuilder.byName.TryGetValue (name, out go) && go != null && go.activeInHierarchy;
	}

	static string Text (string name) {
		return SceneBuilder.byName[name].GetComponent<Text> ().text;
	}

	static string Percent (float fraction) {
		return ((int)Math.Round (fraction * 100)).ToString (CultureInfo.InvariantCulture) + "%";
	}
}
