/*
 * Runs vehicle scenarios through a Play overload that takes the intro length as text and can board
 * a named traffic car, then checks the status line and named objects. Boarding swaps the traffic
 * car for its drivable copy, so Red Car becomes redcar. Destination hits drive most progress: each
 * one parks the car, shows a new destination, starts a chase or opens a dialog after a fixed
 * delay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

// The vehicles' jobs from the start: boarding, damage, leaving, destinations, level 9's chase, the
// tank's fire and the traffic, through the host's scene and commands.
public class VehicleTests {

	// Loads a mission scene, lets its intro play (intro seconds), presses Play and, given a traffic
	// car's name, boards it from the front.
	static Host Play (int level, string intro, string car = null) {
		Host host = new Host (level);
		// Passing the intro as text lets values such as 6.8 reach the wait command exactly as
		// written.
		host.Run ("wait " + intro);
		host.Run ("press Btn_Play");
		if (car != null) {
			host.Run ("goto " + car);
			host.Run ("press CarButton");
			// The extra 0.1 s covers a deferred swap; on level 8, as ADeferredSwap shows, boarding
			// lands only a tenth after the press.
			host.Run ("wait 0.1");
		}
		return host;
	}

	/// <summary>
	/// GetComponentsInChildren includes lifebg's own transform and, by default, only active
	/// children. After lifebg is skipped, the list holds the names of the bars now shown, in
	/// hierarchy order.
	/// </summary>
	static List<string> ShownLifeBars () {
		List<string> shown = new List<string> ();
		foreach (Transform bar in Get ("lifebg").GetComponentsInChildren<Transform> ()) {
			if (bar.gameObject != Get ("lifebg")) {
				shown.Add (bar.name);
			}
		}
		return shown;
	}

	[Fact]
	public void FacingACarStopsItAndCarButtonBoardsItsDrivableCopy () {
		// Facing the Red Car stops its CharterScript and adds button 4, while redcar sits at its
		// position. Walking away restarts the script. Boarding then shows the car at 100%, only
		// button 5, the car camera and controls, and only the liferedcar bar.
		Host host = Play (4, "6.8");
		GameObject traffic = Get ("Red Car");
		Assert.EndsWith ("buttons 0 1 2 3 4 16 18", host.Run ("goto Red Car"));
		Assert.False (traffic.GetComponent<CharterScript> ().enabled);
		Assert.Equal (traffic.transform.position, Get ("redcar").transform.position);
		Assert.EndsWith ("buttons 0 1 2 3 16 18", host.Run ("goto lvlStart"));
		Assert.True (traffic.GetComponent<CharterScript> ().enabled);
		host.Run ("goto Red Car");
		string screen = host.Run ("press CarButton");
		Assert.Contains ("life - | car redcar 100% |", screen);
		Assert.EndsWith ("buttons 5", screen);
		Assert.True (Get ("carcamera").activeSelf && Get ("carcontrols").activeSelf);
		Assert.False (Get ("hero").activeSelf || Get ("joystick").activeInHierarchy);
		Assert.Equal (new[] { "liferedcar" }, ShownLifeBars ());
	}

	[Fact]
	public void EachKnockCostsASeventhOfTheCarsLifeTillItBlastsAndTheLevelFails () {
		// Each crate knock costs a seventh: 100 × 6/7 ≈ 85.7, shown as 86%, and the bar fill is
		// checked to 4 decimals. Touching the ground costs nothing. The eighth knock reads 100 − 8
		// × 14.29 ≈ −14%, shows the warning and hides all buttons, and the level fails 1.2 s
		// later.
		Host host = Play (7, "3.2", "Red Car");
		Assert.Contains ("car redcar 86% |", host.Run ("hit crate"));
		Assert.Equal (6f / 7, Get ("liferedcar").GetComponent<Image> ().fillAmount, 4);
		Assert.Contains ("car redcar 86% |", host.Run ("hit ground"));
		for (int i = 0; i < 6; i++) {
			host.Run ("hit crate");
		}
		Assert.EndsWith ("car redcar -14% | left - | messages Drive Carefully ! | buttons none", host.Run ("hit crate"));
		Assert.Contains ("scale 0 | dialog failed |", host.Run ("wait 1.2"));
	}

	[Fact]
	public void LeavingTheCarParksItsDummyAndPutsTheHeroBackOnFoot () {
		// PersonBtn parks the Red Car 0.1 above where redcar stood and sets the hero, idle, at
		// redcar exit on tar2Target. The marker loses its map flag at once and hides a tenth
		// later.
		Host host = Play (4, "6.8", "Red Car");
		GameObject car = Get ("redcar"), marker = Get ("destination");
		Assert.True (marker.GetComponent<MapMarker> ().isActive);
		Vector3 at = car.transform.position;
		string screen = host.Run ("press PersonBtn");
		Assert.Contains ("life 100% | car none |", screen);
		Assert.EndsWith ("buttons 0 1 2 3 16 18", screen);
		Assert.Equal (new Vector3 (at.x, at.y + 0.1f, at.z), Get ("Red Car").transform.position);
		Assert.Equal (Get ("redcar exit").transform.position, Get ("hero").transform.position);
		Assert.True (Get ("hero").GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("idle"));
		Assert.False (car.activeSelf || Get ("carcamera").activeSelf);
		Assert.Equal (Get ("tar2Target"), Get ("maincamera2").GetComponent<CameraController> ().target);
		Assert.False (marker.GetComponent<MapMarker> ().isActive);
		host.Run ("wait 0.1");
		Assert.False (marker.activeSelf);
	}

	[Fact]
	public void APassengerStopHandsTheCarBackWithTheNextDestinationAndTheLastCompletesTheLevel () {
		// Hitting destination parks redcar at parkpos and hides the buttons. The passenger starts
		// walking by 1.1 s, and by 3.4 s the car is handed back (button 5) with destination 2
		// shown. Destination 2 repeats this within 4.6 s, and destination 3 brings success about 2
		// s after it is hit.
		Host host = Play (7, "3.2", "Red Car");
		Assert.EndsWith ("buttons none", host.Run ("hit destination"));
		Assert.Equal (Get ("parkpos").transform.position, Get ("redcar").transform.position);
		host.Run ("wait 1.1");
		Assert.True (Get ("person1").GetComponent<CharterScript> ().enabled);
		Assert.EndsWith ("buttons 5", host.Run ("wait 2.3"));
		Assert.True (Get ("destination 2").activeSelf);
		host.Run ("hit destination 2");
		Assert.EndsWith ("buttons 5", host.Run ("wait 4.6"));
		Assert.True (Get ("destination 3").activeSelf);
		host.Run ("hit destination 3");
		Assert.Contains ("scale 0 | dialog success |", host.Run ("wait 2.1"));
	}

	[Fact]
	public void ReachingDestinationLvl9SetsTheHeroDownAndRunsTheChaseOnce () {
		// The lvl9 stop takes the hero out of the car and sets the static CarController.level9.
		// The runner is hidden by 4.6 s, and the chaser that follows is hidden by 11.6 s.
		Host host = Play (9, "5.1", "Red Car");
		GameObject runner = Get ("secondplayerdummy"), chaser = Get ("dummycarnew");
		Assert.Contains ("car none |", host.Run ("hit destination lvl9"));
		Assert.True (CarController.level9);
		host.Run ("wait 1.1");
		Assert.True (runner.GetComponent<CharterScript> ().enabled);
		Assert.True (runner.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("run"));
		host.Run ("wait 3.5");
		Assert.False (runner.activeSelf);
		Assert.True (chaser.GetComponent<CharterScript> ().enabled && chaser.activeSelf);
		host.Run ("wait 7");
		Assert.False (chaser.activeSelf);
	}

	[Fact]
	public void FireTankShootsOneBulletFromTheBarrel () {
		Host host = Play (7, "3.2", "Red Car");
		host.Run ("press B_FireTank");
		host.Run ("wait 0.5");
		// FindGameObjectsWithTag returns only active objects, so this finds active untagged bullet
		// clones. Exactly one must exist, and its offset from the barrel must lie within about 8
		// degrees of the barrel's forward direction (cos 8° ≈ 0.99).
		List<GameObject> bullets = new List<GameObject> (GameObject.FindGameObjectsWithTag ("Untagged")).FindAll (go => go.name == "bullet(Clone)");
		Assert.Single (bullets);
		Transform barrel = Get ("barrel").transform;
		Vector3 flown = bullets[0].transform.position - barrel.position;
		Assert.True (Vector3.Dot (flown.normalized, barrel.forward) > 0.99f);
	}

	[Fact]
	public void TrafficWalkersAndPassengersMoveOnlyWhileTheirScriptIsOn () {
		// Without Play, one second on level 7 moves the Green Car 2 units, checked to two
		// decimals. Its wheel shares its position and turns, the citizen and plane move, and the
		// passenger stays put.
		Host host = new Host (7);
		GameObject car = Get ("Green Car"), wheel = Get ("Green Car 0"), citizen = Get ("citizen"), plane = Get ("plane"), passenger = Get ("person1");
		Vector3 carAt = car.transform.position, citizenAt = citizen.transform.position, planeAt = plane.transform.position, passengerAt = passenger.transform.position;
		Quaternion turn = wheel.transform.localRotation;
		host.Run ("wait 1");
		Assert.Equal (2f, Vector3.Distance (carAt, car.transform.position), 2);
		Assert.Equal (car.transform.position, wheel.transform.position);
		Assert.NotEqual (turn, wheel.transform.localRotation);
		Assert.NotEqual (citizenAt, citizen.transform.position);
		Assert.NotEqual (planeAt, plane.transform.position);
		Assert.Equal (passengerAt, passenger.transform.position);
	}

	// Branches the jobs rest on.

	[Fact]
	public void AButtonNotShownSaysSoAndChangesNothing () {
		// At 1 s, before the mission dialog, Btn_Play is refused. After Play, PersonBtn and
		// CarButton are refused with the status unchanged, and CarButton is refused again after
		// walking to the Red Car and away.
		Host host = new Host (4);
		host.Run ("wait 1");
		Assert.Equal ("the button Btn_Play is not shown", host.Run ("press Btn_Play"));
		Assert.Contains ("dialog mission", host.Run ("wait 11"));
		host.Run ("press Btn_Play");
		foreach (string button in new string[] { "PersonBtn", "CarButton" }) {
			string before = host.Status ();
			Assert.Equal ("the button " + button + " is not shown", host.Run ("press " + button));
			Assert.Equal (before, host.Status ());
		}
		Assert.False (Get ("tankdummy").activeSelf);
		host.Run ("goto Red Car");
		host.Run ("goto lvlStart");
		Assert.Equal ("the button CarButton is not shown", host.Run ("press CarButton"));
	}

	[Fact]
	public void ALevelsOwnMarkerGoesOnceReached () {
		Host host = Play (7, "3.2", "Red Car");
		// The first hit removes the marker, so the second finds nothing.
		host.Run ("hit destination levl7");
		Assert.Equal ("no destination levl7 in the scene", host.Run ("hit destination levl7"));
	}

	[Fact]
	public void HittingACitizenStopsHimAndFailsTheLevel () {
		Host host = Play (7, "3.2", "Red Car");
		// Hitting the citizen zeroes the car's life at once with its own message and stops the
		// citizen, and the level fails 1.2 s later.
		Assert.Contains ("car redcar 0% | left - | messages Car hit with Citizen ! |", host.Run ("hit citizen"));
		Assert.False (Get ("citizen").GetComponent<CharterScript> ().enabled);
		Assert.Contains ("scale 0 | dialog failed |", host.Run ("wait 1.2"));
	}

	[Fact]
	public void ADeferredSwapBoardsATenthLaterAndShowsTheDestinationAgain () {
		// On level 8 the CarButton press itself still reads car none, and boarding shows a tenth
		// later. Leaving hides destination levl8, and boarding again shows it with button 8.
		Host host = Play (8, "7.3");
		host.Run ("goto Yellow Car");
		Assert.Contains ("car none |", host.Run ("press CarButton"));
		Assert.Contains ("car yellowcar 100% |", host.Run ("wait 0.1"));
		host.Run ("press PersonBtn");
		host.Run ("wait 0.1");
		Assert.False (Get ("destination levl8").activeSelf);
		host.Run ("goto Yellow Car");
		host.Run ("press CarButton");
		Assert.EndsWith ("car yellowcar 100% | left - | messages - | buttons 8", host.Run ("wait 0.1"));
		Assert.True (Get ("destination levl8").activeSelf);
	}

	[Theory]
	[InlineData (3, "5.1", "buttons 16 18")]
	[InlineData (5, "4.4", "buttons 16")]
	[InlineData (14, "1", "buttons 0 1 2 3 16")]
	public void LeavingTheCarBringsBackEachScenesOnFootButtons (int level, string intro, string buttons) {
		// Each scene restores its own set of on-foot buttons.
		Host host = Play (level, intro, "Red Car");
		Assert.EndsWith (buttons, host.Run ("press PersonBtn"));
	}

	[Fact]
	public void TheClubCompletesTheLevelFiveSecondsAfterTheStop () {
		Host host = Play (9, "5.1", "Red Car");
		host.Run ("hit destination Club");
		// Success lands between 4.9 and 5.1 s after the stop: at 4.9 s the scale is still 1 and no
		// dialog shows.
		Assert.Contains ("scale 1 | dialog none |", host.Run ("wait 4.9"));
		Assert.Contains ("scale 0 | dialog success |", host.Run ("wait 0.2"));
	}

	[Theory]
	[InlineData ("destination 001", "2.1", "| buttons 5", "destination 3")]
	[InlineData ("destination levl7", "2.5", "| buttons 5", "destination 2")]
	[InlineData ("Destination 2", "2.1", "dialog success", null)]
	[InlineData ("Dest Level6", "2.1", "dialog success", null)]
	[InlineData ("destination 22", "3.1", "car none | left - | messages - | buttons 0 1 2 3 16 18", "enemy(Clone)")]
	[InlineData ("destination levl8", "0.1", "car none | left - | messages - | buttons 0 1 2 3", "dummygreencar")]
	[InlineData ("destination lvl12", "3.1", "| buttons 0 1 2 3 16", "gunenemy(Clone)")]
	public void EachNamedDestinationDoesItsBlock (string destination, string after, string screen, string shown) {
		// Each row gives a destination, the wait after hitting it, text the status must then
		// contain, and an object that must then exist, or null for none. Every row runs on level 9
		// with the Red Car boarded.
		Host host = Play (9, "5.1", "Red Car");
		host.Run ("hit " + destination);
		Assert.Contains (screen, host.Run ("wait " + after));
		Assert.True (shown == null || GameObject.Find (shown) != null);
	}
}
