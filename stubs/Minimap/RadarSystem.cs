// Stand-in of the minimap and radar asset (outside code and a renderer, not rebuilt): the hero's
// radar, shown while the component is enabled. Nothing is drawn.
using UnityEngine;

public class RadarSystem : MonoBehaviour {
}
