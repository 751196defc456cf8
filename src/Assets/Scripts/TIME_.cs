using UnityEngine;

public class TIME_ : MonoBehaviour {
	
	public static int MINUTE;
	public static int SECOND;
	
	float ROAD_TIME;
	
	void Awake () {
	
		ROAD_TIME	= 0;
		MINUTE		= 0;
		SECOND		= 0;
	}
	
	// время в пути от начала доставки до финиша
	void Update () {
	
		if(CHECK_FINISH.FINISH_CARGO == 0){
		
			ROAD_TIME	+= Time.deltaTime;
			MINUTE		= (int)ROAD_TIME / 60;
			SECOND		= (int)ROAD_TIME % 60;
		}
	}
}
