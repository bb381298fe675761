using UnityEngine;

public class TargetDefiner : MonoBehaviour {

	public float range = 50;

	private GameObject lastHit;

	void Update () {
		RaycastHit hit;
		Vector3 end = transform.position + transform.forward * range;

		if (Physics.Raycast (transform.position, transform.forward, out hit, range)) {
			end = hit.point;
			GameObject target = hit.collider.gameObject;
			// Only a newly hit enemy loses a life, not one per frame while switched on.
			if (target != lastHit && (target.tag == "Enemy" || target.tag == "GunEnemy")) {
				target.GetComponent<EnemyController> ().enemylifecount--;
			}
			lastHit = target;
		} else {
			lastHit = null;
		}

		foreach (LineRenderer line in GetComponentsInChildren<LineRenderer> ()) {
			line.SetPosition (0, transform.position);
			line.SetPosition (1, end);
		}
	}

	// Switched off, the next time it comes on any enemy in the line is a new hit.
	void OnDisable () {
		lastHit = null;
	}
}
