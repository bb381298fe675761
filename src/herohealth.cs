using UnityEngine;
using UnityEngine.UI;

public class herohealth : MonoBehaviour {

	// The hero's damage: HeroController adds to it, 50 ends the hero's life.
	public float lifecount;
	public static bool lifeEnd;
	public Image lifebar;

	private bool failed;

	void Start () {
		lifeEnd = false;
	}

	void Update () {
		lifebar.fillAmount = 1 - lifecount / 50;

		if (lifecount >= 50) {
			lifeEnd = true;
			// HeroController tags the hero "playerdead" once it has killed him.
			if (failed == false && GameObject.FindWithTag ("playerdead") != null) {
				failed = true;
				GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
				Time.timeScale = 0;
			}
		}
	}
}
