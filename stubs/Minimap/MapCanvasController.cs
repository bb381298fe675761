// Stand-in of the minimap and radar asset (outside code and a renderer, not rebuilt): the map's
// canvas, drawn while the component is enabled. Nothing is drawn.
using UnityEngine;

public class MapCanvasController : MonoBehaviour {
}
