/*
 * Counts hits on one enemy car and shrinks its health bar, destroys it on the third hit, and
 * completes the level once five enemies are destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemyHealthReduce : MonoBehaviour {
	public Image _healthFillBar;
	float detactHit;
	float maxHit;
	/// <summary>
	/// Shared by every enemy; each instance's Start resets it to 0 when the scene loads.
	/// </summary>
	public static int _totalDestroy;
	public GamePlayUIManager _gameControllerScript;
	void Start(){
	detactHit=0;
	maxHit=3;
	_totalDestroy=0;
	}
	public void ReduceEnemyHealth(){
		detactHit++;
		// Three hits give fills of 2/3, 1/3, then 0.
		_healthFillBar.fillAmount=(maxHit-detactHit)/maxHit;
		if(detactHit>=maxHit){
		Destroy(gameObject);
		_totalDestroy++;
			if(_totalDestroy>=5 && !LevelCompleteScript._levelCompleted && !LevelFailedScript._levelFailed){
				LevelCompleteScript._levelCompleted=true;
				_gameControllerScript.CompletePanelActive();
			}
		}
	}
}
