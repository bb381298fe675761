using UnityEngine;

public class mainscenehero : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnControllerColliderHit (ControllerColliderHit hit) 
	{
		if (hit.collider.tag == "things")
		{
			// Any collider tagged "things" needs a Rigidbody, or GetComponent returns null.
			hit.transform.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*100);
		}
	}
}
