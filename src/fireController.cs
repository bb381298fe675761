/*
 * A raised static flag fires one bullet: a copy of bullet at the barrel, pushed along the barrel's
 * forward by force.
 */
using UnityEngine;

public class fireController : MonoBehaviour {

	// CarController.B_FireTank sets it; each set fires one bullet.
	public static bool isBulletFired;
	public GameObject bullet;
	public GameObject barrel;
	public float force;

	void Update () {
		if (isBulletFired) {
			// The flag is cleared first, so each set gives one bullet, from whichever instance
			// updates first.
			isBulletFired = false;
			GameObject clone = Instantiate (bullet, barrel.transform.position, barrel.transform.rotation);
			clone.GetComponent<Rigidbody> ().AddForce (barrel.transform.forward * force);
		}
	}
}
