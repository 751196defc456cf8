/*
 * Shows one of two language variants, each a menu object paired with a second object (ENG_MENU
 * with ENG2, RUS_MENU with RUS2). Awake picks the pair from the saved PlayerPrefs index. On each
 * left-button release it raycasts from the main camera, and a hit on ENG or RUS saves the new
 * index and swaps the pair.
 */
using UnityEngine;

public class LANGUAGE1 : MonoBehaviour {
	
	public GameObject RUS_MENU;
	public GameObject ENG_MENU;
	
	public GameObject RUS;
	public GameObject ENG;
	
	public GameObject			RUS2;
	public GameObject			ENG2;
	
	/// <summary>
	/// Static, so all instances share one value; it uses the same PlayerPrefs key as LANGUAGE but
	/// is a separate field.
	/// </summary>
	public static int GAME_LANGUAGE;
	
	 private  RaycastHit hit;
	// Use this for initialization
	
	void Awake () {
	
		GAME_LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
		
		if(GAME_LANGUAGE == 0){
		
			RUS2.SetActive(false);
			ENG2.SetActive(true);
			
			RUS_MENU.SetActive(false);
			ENG_MENU.SetActive(true);
		}
		 
		if(GAME_LANGUAGE == 1){
		
			RUS2.SetActive(true);
			ENG2.SetActive(false);
		
			RUS_MENU.SetActive(true);
			ENG_MENU.SetActive(false);

		}
	
	}
	 
	
	void Update () {
	
		if (Input.GetMouseButtonUp(0)){
	            
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	            
			if (Physics.Raycast(ray, out hit)) {
	               
				if(hit.collider.gameObject == ENG){
	                    
					GAME_LANGUAGE = 1;
					
					PlayerPrefs.SetInt("LANGUAGE", 1);
					
					RUS_MENU.SetActive(true);
					ENG_MENU.SetActive(false);
					RUS2.SetActive(true);
					ENG2.SetActive(false);
				}
				
				if(hit.collider.gameObject == RUS){
	                    
					GAME_LANGUAGE = 0;
					
					PlayerPrefs.SetInt("LANGUAGE", 0);
					
					ENG_MENU.SetActive(true);
					RUS_MENU.SetActive(false);
					RUS2.SetActive(false);
					ENG2.SetActive(true);
				}
				
			}
		}
	}
}
