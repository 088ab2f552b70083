/*
 * Controls the in-race UI: each panel method shows one of five panels and hides the other four,
 * and other scripts call these on crash, timeout and completion. Pause and resume switch
 * Time.timeScale between 0 and 1, and the scene-change methods reset it to 1 so the next scene
 * does not start frozen. The complete panel shows the reward from LevelTimerAndReward and the time
 * left on its static countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GamePlayUIManager : MonoBehaviour {	
public GameObject _loadingScreen;	

public GameObject _gamePlayPanel;
public GameObject _pausePanel;
public GameObject _crashPanel;
public GameObject _timeOutPanel;
public GameObject _completePanel;

public Text _cmpltRwrdVal;
public Text _cmpltDistValue;
public Text _cmpltTimeVal;

public GameObject LeftTouchButton;
public GameObject RightTouchButton;
public LevelTimerAndReward _levelTimeAndReward;
	void Start () {
        // Applies the menu's saved settings: the volume, and through BUTTON_HANDLE whether the
        // on-screen steering buttons show; any value other than 0 or 1 leaves the buttons as
        // placed in the scene.
        AudioListener.volume =PlayerPrefs.GetFloat("VOLUME");

        GamePlayPanelActive();
		if(PlayerPrefs.GetInt("BUTTON_HANDLE")==0){
			LeftTouchButton.SetActive(false);
			RightTouchButton.SetActive(false);
		}else if(PlayerPrefs.GetInt("BUTTON_HANDLE")==1){
			LeftTouchButton.SetActive(true);
			RightTouchButton.SetActive(true);
		}
	}

	public void GamePlayPanelActive(){
        _gamePlayPanel.SetActive(true);
		_pausePanel.SetActive(false);
		_crashPanel.SetActive(false);
		_timeOutPanel.SetActive(false);
		_completePanel.SetActive(false);
	}

	public void PausePanelActive(){
        _gamePlayPanel.SetActive(false);
		_pausePanel.SetActive(true);
		_crashPanel.SetActive(false);
		_timeOutPanel.SetActive(false);
		_completePanel.SetActive(false);
	}
	
	public void CrashedPanelActive(){
		_gamePlayPanel.SetActive(false);
		_pausePanel.SetActive(false);
		_crashPanel.SetActive(true);
		_timeOutPanel.SetActive(false);
		_completePanel.SetActive(false);
	}
	
	public void TimeOutPanelActive(){
		_gamePlayPanel.SetActive(false);
		_pausePanel.SetActive(false);
		_crashPanel.SetActive(false);
		_timeOutPanel.SetActive(true);
		_completePanel.SetActive(false);
	}
	
	public void CompletePanelActive(){
        _gamePlayPanel.SetActive(false);
		_pausePanel.SetActive(false);
		_crashPanel.SetActive(false);
		_timeOutPanel.SetActive(false);
		_completePanel.SetActive(true);
		// Filled right after the panel opens, so the values shown are those at the moment of
		// completion.
		LevelCompletedDetailsFunction();
	}
	
	public void LevelCompletedDetailsFunction(){
		
		_cmpltRwrdVal.text=string.Empty+_levelTimeAndReward._levelGivenReward+"  $";

		// Whole minutes are padded to two digits and seconds are not; 125.7 seconds shows as "02
		// : 5".
		string minut = ((int) LevelTimerAndReward._levelGivenTime / 60).ToString ("00");
		string sec = ((int)LevelTimerAndReward._levelGivenTime % 60).ToString ("0"); 
		_cmpltTimeVal.text=minut+"  : "+sec;
	}

	public void GoToHome(){
        _loadingScreen.SetActive(true);
		SceneManager.LoadScene("MainMenu");
		// Reset here too, so going home from the paused state does not carry a zero timescale into
		// the menu.
		Time.timeScale=1;
	}

	public void GoToHomeAll(){
        Time.timeScale = 1;
		SceneManager.LoadScene("MainMenu");
	}
		
	public void RestartAll(){
        Time.timeScale=1;
		// Reloads the current scene, which runs the scripts' Start methods again.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	
	public void ResumePause(){
        // Acts only while paused, so a second press does nothing; GamePause likewise acts only at
        // normal speed.
        if(Time.timeScale==0){
			Time.timeScale=1;
			GamePlayPanelActive();
		}
	}
	
	public void GamePause(){
        if(Time.timeScale==1){
			Time.timeScale=0;
			PausePanelActive();
		}
	}
}
