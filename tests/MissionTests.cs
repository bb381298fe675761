/*
 * Checks each mission scene's timed start: the intro length and the dialog after it, level 4's
 * intro bursts and spawner, what Play switches on per scene, the two timeout failures, the hero
 * intro's camera glide and the camera messages. Tests either build a Host to watch the intro or
 * use Scene.Play. Play's 12 s wait outlasts every intro in the table, the longest being 11.6 s.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MissionTests {

	[Fact]
	public void EachSceneRunsItsOwnIntroThenShowsTheMissionDialog () {
		// Scene, and the length of the intro that lvlStart runs on it.
		float[,] intros = { { 4, 3.6f }, { 11, 8.45f }, { 3, 5f }, { 5, 4.26f }, { 6, 11.6f }, { 7, 0.1f }, { 9, 5f }, { 10, 5f }, { 8, 7.2f }, { 12, 4f } };
		// Each scene is checked 0.05 s before its intro ends, when no dialog and none of the four
		// HUD objects may show, and again 0.3 s later, when the mission dialog must be up. For
		// scene 11 that means waits of 8.4 s and then 8.7 s in all.
		for (int i = 0; i < intros.GetLength (0); i++) {
			Host host = new Host ((int)intros[i, 0]);
			// InvariantCulture keeps the decimal point a dot in the wait command's text whatever
			// the machine's locale.
			string before = host.Run ("wait " + (intros[i, 1] - 0.05f).ToString (System.Globalization.CultureInfo.InvariantCulture));
			Assert.Contains ("dialog none", before);
			foreach (string hidden in new string[] { "timebg", "target", "lifebg", "pause" }) {
				Assert.False (Get (hidden).activeSelf, hidden + " on scene " + intros[i, 0]);
			}
			Assert.Contains ("dialog mission", host.Run ("wait 0.3"));
		}
	}

	[Fact]
	public void SceneFourIntroFiresBurstsThenStartsTheSpawner () {
		// The gun particles exist at 0.55 s and are gone by 1.65 s. The spawner stays off until
		// some time before 4.15 s, by which point enemyFake 4 is hidden.
		Host host = new Host (4);
		host.Run ("wait 0.55");
		Assert.NotNull (GameObject.Find ("gunparticles(Clone)"));
		Assert.False (Get ("lvlStart").GetComponent<EnemySpawner> ().enabled);
		host.Run ("wait 1.1");
		Assert.Null (GameObject.Find ("gunparticles(Clone)"));
		host.Run ("wait 2.5");
		Assert.True (Get ("lvlStart").GetComponent<EnemySpawner> ().enabled);
		Assert.False (Get ("enemyFake 4").activeSelf);
	}

	[Fact]
	public void PlayShowsTheControlsAndStartsEachScenesParts () {
		// One second after Play the clock reads 59, so level 5 counts down from 60.
		Host host = Play (5);
		Assert.Contains ("dialog none", host.Status ());
		Assert.Contains ("buttons 0 1 2 3 16 18", host.Status ());
		Assert.True (Get ("hero").activeSelf && Get ("alljoysticks").activeSelf && Get ("pause").activeSelf);
		Assert.True (Get ("timebg").activeSelf && !Get ("target").activeSelf);
		Assert.True (Get ("Gun Man").activeSelf && Get ("enemy2").activeSelf);
		Assert.True (Get ("mapcanvas").GetComponent<MapCanvasController> ().enabled && Get ("mapimage2").GetComponent<Image> ().enabled);
		Assert.Contains ("left 59", host.Run ("wait 1"));

		// Level 6 keeps the Gun Man marked on the map while he is inactive. Level 7 shows the
		// target instead of the time and runs both spawners, and level 8 starts on tar2Target.
		Play (6);
		Assert.True (Get ("Gun Man").GetComponent<MapMarker> ().isActive);
		Assert.False (Get ("Gun Man").activeSelf);

		Play (7);
		Assert.True (Get ("target").activeSelf && !Get ("timebg").activeSelf);
		Assert.True (Get ("lvlStart").GetComponent<EnemySpawner> ().enabled && Get ("lvlStart").GetComponent<EnemySpawner1> ().enabled);

		Play (8);
		Assert.Same (Get ("tar2Target"), Get ("maincamera2").GetComponent<CameraController> ().target);
	}

	[Fact]
	public void SceneFourFailsWhenTheTimeRunsOut () {
		// At 60.3 s the fakes die, the controls and map go and the camera turns to tarTarget. The
		// failed dialog and a time scale of 0 follow within 3 s more.
		Host host = Play (4);
		host.Run ("wait 60.3");
		Assert.True (Get ("enemyFake 0").GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("death"));
		Assert.True (Get ("enemyFake 1").GetComponent<Animator> ().GetBool ("isDead"));
		Assert.Contains ("buttons none", host.Status ());
		Assert.False (Get ("alljoysticks").activeSelf || Get ("pause").activeSelf || Get ("mapimage").GetComponent<Image> ().enabled);
		Assert.Same (Get ("tarTarget"), Get ("maincamera2").GetComponent<CameraController> ().target);
		Assert.Contains ("dialog none", host.Status ());
		Assert.Contains ("dialog failed", host.Run ("wait 3"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void SceneThreeFailsUnlessTheHeroReachesThePlaneInTime () {
		// Level 3 fails at 62 s with its own message unless HeroController.isonPlane has been set;
		// once it is, the timeout shows no dialog and time keeps running.
		Host host = Play (3);
		Assert.Contains ("dialog failed \"Reach on the plane in given time!\"", host.Run ("wait 62"));

		host = Play (3);
		host.Run ("hit Destination");
		Assert.True (HeroController.isonPlane);
		Assert.Contains ("dialog none", host.Run ("wait 62"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void HeroIntroGlidesTheCameraToTheHeroThenHandsOver () {
		// cameraCube closes on heroCube3 while rotationCam is off. By 3.2 s the main camera
		// follows heroStartTarget, radar and controls are on, and Enemy1 is the only one shown of
		// the listed characters. Level 7 hides Enemy1 instead.
		Host host = new Host (4);
		host.Run ("wait 0.1");
		GameObject camera = Get ("cameraCube");
		Assert.False (camera.GetComponent<rotationCam> ().enabled);
		float distance = Vector3.Distance (camera.transform.position, Get ("heroCube3").transform.position);
		host.Run ("wait 0.5");
		Assert.True (Vector3.Distance (camera.transform.position, Get ("heroCube3").transform.position) < distance);
		host.Run ("wait 2.6");
		Assert.Same (Get ("heroStartTarget"), Get ("maincamera2").GetComponent<CameraController> ().target);
		Assert.True (Get ("hero").GetComponent<RadarSystem> ().enabled);
		Assert.True (Get ("joystick").activeSelf && Get ("button1").activeSelf && Get ("button2").activeSelf);
		foreach (string name in new string[] { "Gangster1", "InnocentMurga", "innocentmurga2", "fake5", "fake6" }) {
			Assert.False (Get (name).activeSelf, name);
		}
		Assert.True (Get ("Enemy1").activeSelf);

		new Host (7).Run ("wait 3.2");
		Assert.False (Get ("Enemy1").activeSelf);
	}

	[Fact]
	public void EachCameraMessagePicksTheViewTheCameraFollows () {
		// Each pair gives a message name, spelled as the receiver expects, and the target it must
		// select. After HeliCopter, 0.1 s puts the camera exactly on heliCopterTarget. CamChange
		// then gives heroStartTarget and, on a second press, heroFlyTarget.
		Host host = Play (4);
		GameObject camera = Get ("maincamera2");
		string[,] views = { { "SetTar", "tarTarget" }, { "SetTar2", "tar2Target" }, { "f_herostart", "heroStartTarget" }, { "f_herofly", "heroFlyTarget" },
			{ "Destiantion1Cam", "destination1Target" }, { "Destiantion2Cam", "destination2Target" }, { "HeliCopter", "heliCopterTarget" } };
		for (int i = 0; i < views.GetLength (0); i++) {
			camera.SendMessageUpwards (views[i, 0]);
			host.Run ("wait 0");
			Assert.Same (Get (views[i, 1]), camera.GetComponent<CameraController> ().target);
		}
		host.Run ("wait 0.1");
		Assert.Equal (Get ("heliCopterTarget").transform.position, camera.transform.position);
		host.Run ("press CamChange");
		Assert.Same (Get ("heroStartTarget"), camera.GetComponent<CameraController> ().target);
		host.Run ("press CamChange");
		Assert.Same (Get ("heroFlyTarget"), camera.GetComponent<CameraController> ().target);
	}
}
