/*
 * Circles the target around the world up axis at speed degrees a second while facing it.
 */
using UnityEngine;

public class rotationCam : MonoBehaviour {

	public GameObject target;
	public float speed;

	void Update () {
		transform.RotateAround (target.transform.position, Vector3.up, speed * Time.deltaTime);
		transform.LookAt (target.transform);
	}
}
