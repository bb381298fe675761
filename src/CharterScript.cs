/*
 * Moves its object along its own forward at speed units a second.
 */
using UnityEngine;

public class CharterScript : MonoBehaviour {

	public float speed;

	void Update () {
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
