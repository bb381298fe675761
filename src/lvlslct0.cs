/*
 * Loads a story scene when the player left-clicks a collider named story1, story2 or story3 under
 * the mouse.
 */
using UnityEngine;

public class lvlslct0 : MonoBehaviour {
		
		
		Ray ray;
		RaycastHit hit;
		public GameObject story1;
		public GameObject story2;
		public GameObject story3;
		
		
		void Start () {	
		}
		
		void Update () {
			
			ray =Camera.main .ScreenPointToRay(Input.mousePosition);
			
			
			// Only the hit collider's name matters: story1 loads scene 2, story2 scene 18 and
			// story3 scene 19; any other name is only logged.
			if (Physics.Raycast (ray, out hit )) {
				if(Input.GetMouseButtonDown(0)){
					
					
					
					
					Debug.Log (hit.collider.name);
					
					
					
					if ( hit.collider.name=="story1") {
						Application.LoadLevel(2);
					}
					if ( hit.collider.name=="story2") {
						Application.LoadLevel(18);
					}
					if ( hit.collider.name=="story3") {
						Application.LoadLevel(19);
					}
					
					
				}
				
			}
		}
	}
