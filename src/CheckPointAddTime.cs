/*
 * Adds 240 seconds to the shared race countdown the first time the player car enters this trigger.
 */
using UnityEngine;

public class CheckPointAddTime : MonoBehaviour {

	void Start () {
		
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag=="player_car_tag"){
		// Turning the collider off stops later entries from adding time again.
		GetComponent<Collider>().enabled=false;
		LevelTimerAndReward._levelGivenTime +=240;
	}
}
}
