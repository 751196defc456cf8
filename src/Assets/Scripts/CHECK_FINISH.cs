using UnityEngine;

public class CHECK_FINISH : MonoBehaviour {
	
	public static int FINISH_CARGO;
	
	// стоит на триггере базы: грузовик въехал - доставка окончена (один раз за доставку)
	void OnTriggerEnter (Collider other) {
	
		if(FINISH_CARGO == 0){
		
			FINISH_CARGO = 1;
		}
	}
}
