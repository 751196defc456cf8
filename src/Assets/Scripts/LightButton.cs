/*
 * Makes this object a headlight toggle. A left-button release that raycasts onto it flips the
 * state, tints it yellow for on or white for off, plays Click at the Cameras position and copies
 * the state to CarControllerV2.headLightsOn.
 */
using UnityEngine;

public class LightButton : MonoBehaviour {
	
	public Transform			Cameras;
	
	public AudioClip			Click;
	
	bool						LIGHT_Control;
	
	private  RaycastHit hit;
	
	void Start () {
	
		// Starts off and forces the car's static flag to match.
		LIGHT_Control			= false;
		
		CarControllerV2.headLightsOn		=false;
	}
	

	void Update () {
	
	
	if (Input.GetMouseButtonUp(0) && Camera.main == enabled) {
            
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
				if (Physics.Raycast(ray, out hit)) {
                
					if(hit.collider.gameObject == gameObject){
	                    
						LIGHT_Control = !LIGHT_Control;
						
							if(LIGHT_Control == true){
							
								gameObject.renderer.material.color = Color.yellow;
							}
							else{
							
								gameObject.renderer.material.color = Color.white;
							}
						
						AudioSource.PlayClipAtPoint(Click, Cameras.transform.position);
						
						CarControllerV2.headLightsOn = LIGHT_Control;
					}
				}
	
		}
	}
}
