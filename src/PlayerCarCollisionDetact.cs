/*
 * Handles the player car's hits: a trigger contact with part of an enemy car damages that enemy,
 * and a physical collision with anything not tagged as an enemy car wears down the player's health
 * bar. At zero health the level fails once, the car is frozen and the crash panel opens.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerCarCollisionDetact : MonoBehaviour {
public GameObject _healthBarObj;
public Image _playerHealthBarFill;
float maxHitPlayer;
float detactHitPlayer;
public GamePlayUIManager _gameController;
	void Start () {
		_healthBarObj.SetActive(true);
		maxHitPlayer=50;
		detactHitPlayer=0;
		// Looks up the manager by object name and replaces any reference set in the Inspector, so
		// the scene needs an object named GamePlayUIManager.
		_gameController=GameObject.Find("GamePlayUIManager").GetComponent<GamePlayUIManager>();
	}
	
	void OnTriggerEnter(Collider col){
		print("PlayerCarCollisionDetact==="+gameObject.name+"     "+col.gameObject.tag+"     "+col.gameObject.transform.root.name);
		
		// Checks the root object's tag so that a trigger on any child part of an enemy car counts;
		// that root must carry EnemyHealthReduce.
		if(col.transform.root.gameObject.tag=="enemy_car"){
			col.transform.root.gameObject.GetComponent<EnemyHealthReduce>().ReduceEnemyHealth();
		}
	}
	
	void OnCollisionEnter(Collision col){
		print("PlayerCar own health="+gameObject.name+"     "+col.gameObject.tag+"     "+col.gameObject.transform.root.name);
		if(col.gameObject.tag !="enemy_car"){
			detactHitPlayer++;
			// Fifty hits empty the bar, each taking 0.02; later hits call the failure method
			// again, where the flag check stops a repeat.
			_playerHealthBarFill.fillAmount=(maxHitPlayer-detactHitPlayer)/maxHitPlayer;
			if(_playerHealthBarFill.fillAmount==0){
				LevelFailedWhenHealthZero();
			}
		}
	}

	public void LevelFailedWhenHealthZero(){
		if(!LevelFailedScript._levelFailed && !LevelCompleteScript._levelCompleted){
		LevelFailedScript._levelFailed=true;
		GetComponent<Rigidbody>().isKinematic=true;
		_gameController.CrashedPanelActive();
	}
}
}
