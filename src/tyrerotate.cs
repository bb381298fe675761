/*
 * Spins its object around axis, in local space, at speed degrees a second.
 */
using UnityEngine;

public class tyrerotate : MonoBehaviour {

	public Vector3 axis = Vector3.right;
	public float speed;

	void Update () {
		transform.Rotate (axis * speed * Time.deltaTime);
	}
}
