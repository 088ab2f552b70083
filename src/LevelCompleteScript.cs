/*
 * Finish trigger: when the player car reaches it before the level has ended, the car is frozen,
 * the shared completed flag is set and the complete panel opens.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour {
public static bool _levelCompleted;
public GamePlayUIManager _gameController;

	void Start () {
		// The flag is static, so it has to be cleared on every scene load.
		_levelCompleted=false;
	}
	
	void OnTriggerEnter(Collider coll){
		if(coll.gameObject.tag=="player_car" && !_levelCompleted && !LevelFailedScript._levelFailed){
			coll.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			_levelCompleted=true;
			_gameController.CompletePanelActive();
		}
	}
}
