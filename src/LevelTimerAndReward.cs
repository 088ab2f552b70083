/*
 * Runs the race countdown: Start picks the time limit and reward from the stored race choice, and
 * LateUpdate counts down each frame while the race is undecided, updating the on-screen clock. The
 * time is kept in a static field so checkpoints can add to it and the complete panel can read it.
 * When time runs out, the failed flag is set and the timeout panel opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTimerAndReward : MonoBehaviour {
public static float _levelGivenTime;
public int _levelGivenReward;
public Text _showLeftTimeTxt;
public GamePlayUIManager _gameController;

float _takenTime;


	void Start () {
		LevelAssignTime();
	}
	
	void LateUpdate () {
		// Counts down only while time is positive; when 0 is assigned, as for career races, the
		// clock is never updated.
		if(_levelGivenTime>0 && !LevelCompleteScript._levelCompleted && !LevelFailedScript._levelFailed){
		_levelGivenTime -= Time.deltaTime;
		string minut = ((int) _levelGivenTime / 60).ToString ("00");
		string sec = ((int) _levelGivenTime % 60).ToString ("0"); 
		_showLeftTimeTxt.text=minut+"  : "+sec;
		// The countdown running below zero fails the race, once, as a crash does.
		if(_levelGivenTime<0){
			LevelFailedScript._levelFailed=true;
			_gameController.TimeOutPanelActive();
		}
		}else if(_levelGivenTime<0){
			_showLeftTimeTxt.text="0 : 0";
		}
	}
	
	/// <summary>
	/// Chase races 1 to 6 each get a fixed limit in seconds and a reward of 2000; race 1's 900 s
	/// shows as "15  : 0". A number not listed leaves the static time as it was.
	/// </summary>
	public void LevelAssignTime(){
		if(PlayerPrefs.GetInt("CHASE_ACTIVE")==1){
			switch(PlayerPrefs.GetInt("SELECTED_CHASE_RACE")){
				case 1:
				_levelGivenTime=900;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				case 2:
				_levelGivenTime=800;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				case 3:
				_levelGivenTime=1200;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				case 4:
				_levelGivenTime=700;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				case 5:
				_levelGivenTime=1200;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				case 6:
				_levelGivenTime=700;
				_takenTime=_levelGivenTime;
				_levelGivenReward=2000;
				break;
				
				default:
				break;
			
			}
		}else if(PlayerPrefs.GetInt("CARREAR_ACTIVE")==1){
			// Career races get no time or reward; the static time is cleared so no earlier race's
			// countdown runs on.
			_levelGivenTime=0;
			switch(PlayerPrefs.GetInt("SELECTED_CARREAR_RACE")){
				case 1:
				break;
				
				case 2:
				break;

				default:
				break;
			}
			
		}
		
	}
}
