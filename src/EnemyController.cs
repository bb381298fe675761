using UnityEngine;

public class EnemyController : MonoBehaviour {

	public int enemylifecount;
	public GameObject bloodparticles;

	private UnityEngine.AI.NavMeshAgent agent;
	private Animator animator;

	void Start () {
		agent = GetComponent<UnityEngine.AI.NavMeshAgent> ();
		animator = GetComponent<Animator> ();
	}

	void Update () {
		if (enemylifecount <= 0) {
			// Disabling this script makes the kill count only once.
			animator.Play ("death");
			HeroController.KilledEnemyCount++;
			tag = "Untagged";
			agent.enabled = false;
			enabled = false;
			Destroy (gameObject, 3f);
			return;
		}

		// A dead hero is retagged, so then there is no "Player" to run at.
		GameObject hero = GameObject.FindWithTag ("Player");
		if (hero == null) {
			return;
		}
		agent.SetDestination (hero.transform.position);

		string next = "run";
		if (Vector3.Distance (transform.position, hero.transform.position) <= agent.stoppingDistance) {
			next = "attack";
		}
		// Played only when the animator is not in it already; a hit played on it by the hero ends
		// as the enemy fights on.
		if (!animator.GetCurrentAnimatorStateInfo (0).IsName (next)) {
			animator.Play (next);
		}
	}
}
