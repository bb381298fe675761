/*
 * Every interval seconds it spawns a copy of enemy at the next spawn point, going round them in
 * order.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

	public GameObject enemy;
	public GameObject[] spawnPoints;
	public float interval = 3;

	private float timer;
	private int next;

	void Update () {
		timer += Time.deltaTime;
		if (timer >= interval) {
			// Resetting to zero drops any time past the interval.
			timer = 0;
			Instantiate (enemy, spawnPoints[next].transform.position, spawnPoints[next].transform.rotation);
			next = (next + 1) % spawnPoints.Length;
		}
	}
}
