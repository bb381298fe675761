/*
 * Each frame the camera takes the chosen target's position plus an offset and looks at that
 * target. The message handlers switch to one of seven preset target and offset pairs. The scene
 * leaves target empty, so until a handler is called the camera does not move.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	// The view the camera follows, chosen by the messages below.
	public GameObject target;
	public Vector3 offset;

	public GameObject tarTarget;
	public Vector3 tarOffset;
	public GameObject tar2Target;
	public Vector3 tar2Offset;
	public GameObject heroStartTarget;
	public Vector3 heroStartOffset;
	public GameObject heroFlyTarget;
	public Vector3 heroFlyOffset;
	public GameObject destination1Target;
	public Vector3 destination1Offset;
	public GameObject destination2Target;
	public Vector3 destination2Offset;
	public GameObject heliCopterTarget;
	public Vector3 heliCopterOffset;

	void Update () {
		if (target != null) {
			// The offset is added in world space and does not turn with the target. For example, a
			// target at (2,0,0) with offset (0,5,-10) puts the camera at (2,5,-10).
			transform.position = target.transform.position + offset;
			transform.LookAt (target.transform);
		}
	}

	/// <summary>
	/// The target and offset are replaced together, so each view keeps its own matching pair.
	/// </summary>
	void View (GameObject t, Vector3 o) {
		target = t;
		offset = o;
	}

	// Received through SendMessageUpwards from the other scripts.
	void SetTar () { View (tarTarget, tarOffset); }
	void SetTar2 () { View (tar2Target, tar2Offset); }
	void f_herostart () { View (heroStartTarget, heroStartOffset); }
	void f_herofly () { View (heroFlyTarget, heroFlyOffset); }
	void Destiantion1Cam () { View (destination1Target, destination1Offset); }
	void Destiantion2Cam () { View (destination2Target, destination2Offset); }
	void HeliCopter () { View (heliCopterTarget, heliCopterOffset); }
}
