/*
 * Runs the main menu: the panel methods show one top-level panel and hide the rest, and the garage
 * has three tabs that move an orange highlight sprite and switch their content. Opening the chase
 * or career panel records the mode in CHASE_ACTIVE and CARREAR_ACTIVE, which the race scene reads
 * to set up the track, the time limit and the start points. Settings buttons write the volume and
 * control scheme to PlayerPrefs, and the race scene's UI manager applies them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour {

public GameObject MenuPanel;
public GameObject GaragePanel;
public GameObject SettingPanel;
public GameObject ExitPanel;
public GameObject ChasePanel;
public GameObject CarrerPanel;

public GameObject _AllCarDetails;
public GameObject _AllUpgradeDetails;
public GameObject _PaintDetails;

public Image _carTabImage;
public Image _upgradeTabImage;
public Image _paintTabImage;

public Sprite _ChangeOrangeImage;
public Sprite _blackImage;

public Slider _myVolumnSlider;
public GameObject _loadingScreen;
void Start () {
        // A missing VOLUME key marks a first run, so defaults are saved: full volume and on-screen
        // buttons.
        if(!PlayerPrefs.HasKey("VOLUME"))
        {
            PlayerPrefs.SetFloat("VOLUME", 1f);
            PlayerPrefs.SetInt("BUTTON_HANDLE",1);
        }
        AudioListener.volume = PlayerPrefs.GetFloat("VOLUME");
        MenuPanelActive();
	}
	
	public void MenuPanelActive(){
        MenuPanel.SetActive(true);
		GaragePanel.SetActive(false);
		SettingPanel.SetActive(false);
		ExitPanel.SetActive(false);
		ChasePanel.SetActive(false);
		CarrerPanel.SetActive(false);
	}
	
	public void ExitPanelActive(){
        MenuPanel.SetActive(false);
		GaragePanel.SetActive(false);
		SettingPanel.SetActive(false);
		ExitPanel.SetActive(true);
		ChasePanel.SetActive(false);
		CarrerPanel.SetActive(false);
	}
	
	public void SettingPanelActive(){
        MenuPanel.SetActive(false);
		GaragePanel.SetActive(false);
		SettingPanel.SetActive(true);
		ExitPanel.SetActive(false);
		ChasePanel.SetActive(false);
		CarrerPanel.SetActive(false);
		// Shows the saved volume; moving the slider saves nothing until ApplySettingsValue is
		// called.
		_myVolumnSlider.value=PlayerPrefs.GetFloat("VOLUME");
	}
	
	public void ChasePanelActive(){
        // One flag is set to 1 and the other to 0, so the race scene sees exactly one mode.
        PlayerPrefs.SetInt("CHASE_ACTIVE",1);
		PlayerPrefs.SetInt("CARREAR_ACTIVE",0);
		MenuPanel.SetActive(false);
		GaragePanel.SetActive(false);
		SettingPanel.SetActive(false);
		ExitPanel.SetActive(false);
		ChasePanel.SetActive(true);
		CarrerPanel.SetActive(false);
	}
	
	public void CarrearPanelActive(){
        PlayerPrefs.SetInt("CARREAR_ACTIVE",1);
		PlayerPrefs.SetInt("CHASE_ACTIVE",0);
		MenuPanel.SetActive(false);
		GaragePanel.SetActive(false);
		SettingPanel.SetActive(false);
		ExitPanel.SetActive(false);
		ChasePanel.SetActive(false);
		CarrerPanel.SetActive(true);
	}
	
	public void GaragePanelActive(){
        MenuPanel.SetActive(false);
		GaragePanel.SetActive(true);
		SettingPanel.SetActive(false);
		ExitPanel.SetActive(false);
		ChasePanel.SetActive(false);
		CarrerPanel.SetActive(false);
		// The garage always opens on the car tab.
		MyCarSelectionTab();
	}

	public void Exit(){
        Application.Quit();
	}
	
	public void FreeCashWatchVideo(){
		// Adds 10000 to the stored cash on each call; a missing key counts as 0.
		PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH")+10000);
	}
	

	public void MyCarSelectionTab(){
		_carTabImage.sprite=_ChangeOrangeImage;
		_upgradeTabImage.sprite=_blackImage;
		_paintTabImage.sprite=_blackImage;
		
		_AllCarDetails.SetActive(true);
		_AllUpgradeDetails.SetActive(false);
		_PaintDetails.SetActive(false);
	}
	
	public void MyUpgradeSelectionTab(){
		_carTabImage.sprite=_blackImage;
		_upgradeTabImage.sprite=_ChangeOrangeImage;
		_paintTabImage.sprite=_blackImage;
		
		_AllCarDetails.SetActive(false);
		_AllUpgradeDetails.SetActive(true);
		_PaintDetails.SetActive(false);
	}
	
	public void MyPaintSelectionTab(){
		_carTabImage.sprite=_blackImage;
		_upgradeTabImage.sprite=_blackImage;
		_paintTabImage.sprite=_ChangeOrangeImage;
		
		_AllCarDetails.SetActive(false);
		_AllUpgradeDetails.SetActive(false);
		_PaintDetails.SetActive(true);
	}
	
	public void LoadChaseSingleScene(){
        _loadingScreen.SetActive(true);
		SceneManager.LoadScene("SYVELIN _ RACING GAME");
	}
	
	public void DevelopingCompletedChaseRace(){
		// Raises both unlock counters by one per call, capped at 6 chase races and 18 career
		// races, which are the race numbers the selection scripts handle.
		if(PlayerPrefs.GetInt("COMPLETED_CHASE_RACE")<6){
			PlayerPrefs.SetInt("COMPLETED_CHASE_RACE",PlayerPrefs.GetInt("COMPLETED_CHASE_RACE")+1);
		}
		if(PlayerPrefs.GetInt("COMPLETED_CARREAR_RACE")<18){
			PlayerPrefs.SetInt("COMPLETED_CARREAR_RACE",PlayerPrefs.GetInt("COMPLETED_CARREAR_RACE")+1);
		}
	}
	
	public void GrageNextCarrear(){
		CarrearPanelActive();	
	}

	/// <summary>
	/// BUTTON_HANDLE 0 means tilt control, so the race UI hides the on-screen steering buttons; 1
	/// shows them.
	/// </summary>
	public void TiltControlSelection(){
		PlayerPrefs.SetInt("BUTTON_HANDLE",0);
	}
	
	public void ButtonControlSelection(){
		PlayerPrefs.SetInt("BUTTON_HANDLE",1);
	}
	
	public void ApplySettingsValue(){
        // Only saves the value: this menu sets AudioListener.volume only in Start, so the new
        // level is heard from the next menu or race scene load.
        PlayerPrefs.SetFloat("VOLUME", _myVolumnSlider.value);
    }
}
