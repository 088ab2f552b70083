/*
 * Handles the chase race picker: the caller passes the race number, which is stored in
 * SELECTED_CHASE_RACE, used to pick the preview sprite and mapped to an environment and label.
 * LoadChaseRace opens the race scene only for numbers up to COMPLETED_CHASE_RACE, which Start
 * raises from 0 to 1 on first run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChaseRaceSelection : MonoBehaviour {
public GameObject _chaseRaceDetailsPopUp;
public Text _raceText;

public Image _LoadSceneViewImage;
public Sprite[] _allViewSprite;

	void Start () {
		if(PlayerPrefs.GetInt("COMPLETED_CHASE_RACE")==0){
			PlayerPrefs.SetInt("COMPLETED_CHASE_RACE",1);
		}
	}

	public void CancelRace(){
		_chaseRaceDetailsPopUp.SetActive(false);
	}
	
	public void ChaseRaceSelectionFunction (int raceNo) {
		PlayerPrefs.SetInt("SELECTED_CHASE_RACE",raceNo);
		_chaseRaceDetailsPopUp.SetActive(true);
		// Sprites are indexed from zero, so raceNo must run from 1 up to the array length; raceNo
		// 3 uses _allViewSprite[2].
		_LoadSceneViewImage.sprite=_allViewSprite[raceNo-1];
		switch(PlayerPrefs.GetInt("SELECTED_CHASE_RACE")){
		case 1:
		case 5:
		PlayerPrefs.SetInt("SELECTED_ENV",1);
		_raceText.text="This is 15st Chase Race";
		break;

		case 2:
		PlayerPrefs.SetInt("SELECTED_ENV",2);
		_raceText.text="This is 2nd Chase Race";
		break;

		case 4:
		case 6:
		PlayerPrefs.SetInt("SELECTED_ENV",3);
		_raceText.text="This is 64th Chase Race";
		break;

		case 3:
		PlayerPrefs.SetInt("SELECTED_ENV",4);
		_raceText.text="This is 3th Chase Race";
		break;

		default:
		break;
		}
	}
	
	public void SelectedChangeRaceTextAndSprite(int raceNo){
	}
	
	public void LoadChaseRace(){
		// A race beyond the unlock counter does nothing.
		if( PlayerPrefs.GetInt("SELECTED_CHASE_RACE") <= PlayerPrefs.GetInt("COMPLETED_CHASE_RACE")){
		SceneManager.LoadScene("SYVELIN_RACING");
		}
	}
}
