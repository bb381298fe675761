using UnityEngine;
using UnityEngine.UI;

public class TimeController : MonoBehaviour {

	public static float timeToCompleteLevel;
	public float time;
	public Text timeText;

	private bool timeUp;

	// Disabled in the scene, so Start runs when lvlStart.Btn_Play switches it on.
	void Start () {
		timeToCompleteLevel = time;
		timeUp = false;
	}

	void Update () {
		timeToCompleteLevel -= Time.deltaTime;
		if (timeToCompleteLevel < 0) {
			timeToCompleteLevel = 0;
		}
		timeText.text = ((int)System.Math.Ceiling (timeToCompleteLevel)).ToString ();

		if (timeToCompleteLevel <= 0 && timeUp == false) {
			timeUp = true;
			// Scene 3: the hero had to reach the plane in time.
			if (Application.loadedLevel == 3 && HeroController.isonPlane == false) {
				GetComponent<lvlStart> ().StartCoroutine ("LevelFailed2");
			}
		}
	}
}
