using UnityEngine;

public class EnemyController : MonoBehaviour {

	public int enemylifecount;
	public GameObject bloodparticles;

	private UnityEngine.AI.NavMeshAgent agent;
	private Animator animator;
	private string state;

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
		// A hit played on it by the hero ends as the enemy fights on.
		if (next != state || !animator.GetCurrentAnimatorStateInfo (0).IsName (next)) {
			state = next;
			animator.Play (state);
		}
	}
}
