// Stand-in of the minimap and radar asset (outside code and a renderer, not rebuilt): a marker that
// shows its object on the map while isActive is true. Nothing is drawn.
using UnityEngine;

public class MapMarker : MonoBehaviour {

	public bool isActive;
}
