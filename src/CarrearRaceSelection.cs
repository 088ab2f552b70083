/*
 * Drives the career race picker: a button press reads the race number from the clicked object's
 * name, stores it in SELECTED_CARREAR_RACE, opens the details popup and fills its text and preview
 * sprite. LoadCarrearRaceData then maps the same number to an environment in SELECTED_ENV, which
 * the race scene reads when it starts. LoadCarrearRace opens the race scene only when the chosen
 * number is at most COMPLETED_CARREAR_RACE, so that counter acts as the unlock limit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class CarrearRaceSelection : MonoBehaviour {
public GameObject _CarrearRaceDetailsPopUp;
public Text _raceText;

public Image _LoadSceneViewImage;
public Sprite[] _allViewSprite;

public GameObject _loadingScreen;

    /// <summary>
    /// On first run the counter reads 0, the PlayerPrefs default, so race 1 is unlocked and
    /// environment 1 is saved as the starting choice.
    /// </summary>
    void Start () {
		if(PlayerPrefs.GetInt("COMPLETED_CARREAR_RACE")==0){
			PlayerPrefs.SetInt("COMPLETED_CARREAR_RACE",1);
			PlayerPrefs.SetInt("SELECTED_ENV",1);
		}
	}
	
	public void CancelRace(){
		_CarrearRaceDetailsPopUp.SetActive(false);
	}

	public void CarrearRaceSelectionFunction () {
		// The clicked button's GameObject name must be a plain integer such as "7"; int.Parse
		// throws on any other name before anything is stored.
		string raceNo =EventSystem.current.currentSelectedGameObject.name;
		print("Selected race Name ==="+raceNo);
		int _selectedRaceNo = int.Parse(raceNo);
		print("Selected race Number=="+_selectedRaceNo);
		PlayerPrefs.SetInt("SELECTED_CARREAR_RACE",_selectedRaceNo);		
		_CarrearRaceDetailsPopUp.SetActive(true);
		LoadCarrearRaceData();
		// Six groups of three race numbers share one text and sprite, e.g. race 13 shows the
		// second text and sprite index 1, so _allViewSprite needs at least six entries; a number
		// outside these groups leaves the previous text and sprite showing.
		switch(PlayerPrefs.GetInt("SELECTED_CARREAR_RACE")){
		case 1:
		case 8:
		case 17:
		_raceText.text="This is 1st Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[0];
		break;
		
		case 2:
		case 9:
		case 13:
		_raceText.text="This is 2nd Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[1];
		break;
		
		case 4:
		case 10:
		case 14:
		_raceText.text="This is 3th Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[2];
		break;
		
		case 3:
		case 7:
		case 18:
		_raceText.text="This is 4th Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[3];
		break;
		
		case 5:
		case 11:
		case 15:
		_raceText.text="This is 5th Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[4];
		break;

		case 6:
		case 12:
		case 16:
		_raceText.text="This is 6th Chase Race";
		_LoadSceneViewImage.sprite=_allViewSprite[5];
		break;

		default:
		break;
		}
	}	
	
	public void LoadCarrearRace() {
		// Race 1 needs COMPLETED_CARREAR_RACE of at least 1; for a locked race the call does
		// nothing and the popup stays open.
		if( PlayerPrefs.GetInt("SELECTED_CARREAR_RACE") <= PlayerPrefs.GetInt("COMPLETED_CARREAR_RACE")){
		_loadingScreen.SetActive(true);		
		SceneManager.LoadScene("SYVELIN_RACING");
	}
}
	/// <summary>
	/// Environments are numbered 1 to 4 and index HideAndShowObject's _envList after subtracting 1;
	/// a number not listed here leaves SELECTED_ENV unchanged.
	/// </summary>
	public void LoadCarrearRaceData(){
		switch(PlayerPrefs.GetInt("SELECTED_CARREAR_RACE")){
		case 1:
		case 5:
		case 8:
		case 11:
		case 15:
		case 17:
		PlayerPrefs.SetInt("SELECTED_ENV",1);
		break;
		
		case 2:
		case 9:
		case 13:
		PlayerPrefs.SetInt("SELECTED_ENV",2);
		break;
		
		case 4:
		case 6:
		case 10:
		case 12:
		case 14:
		case 16:
		PlayerPrefs.SetInt("SELECTED_ENV",3);
		break;
		
		case 3:
		case 7:
		case 18:
		PlayerPrefs.SetInt("SELECTED_ENV",4);
		break;
		
		default:
		break;
		}
	}
}
