/*
 * Sets up the race scene from the menu choices stored in PlayerPrefs: it turns on the environment,
 * extras for particular chase races, and the start and end points of the chosen race. Each list is
 * indexed by a stored number minus one, so every list must be at least as long as the largest
 * number that can be stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HideAndShowObject : MonoBehaviour {
public List<GameObject> _envList = new List<GameObject>();
public List<GameObject> _raceCompleteObjectList = new List<GameObject>();
public List<GameObject> _giftObjectList = new List<GameObject>();
public List<GameObject> _chaseStartEndPointList = new List<GameObject>();
public List<GameObject> _carrearStartEndPointList = new List<GameObject>();
public List<GameObject> _allChaseRivalCar=new List<GameObject>();
public GameObject _rivalWayPointPath;
public GameObject _chase4CheckPointObj;
public List<GameObject> _allChase6RivalCar=new List<GameObject>();
public GameObject _rivalWayPointPathFor6;

void Start () {
		// SELECTED_ENV must be 1 or more; 1 turns on _envList[0].
		_envList[PlayerPrefs.GetInt("SELECTED_ENV")-1].SetActive(true);
		// Chase race 4 gets its checkpoint object, and races 2 and 6 each get their own rival path
		// and rival cars.
		if(PlayerPrefs.GetInt("SELECTED_CHASE_RACE")==4){
			_chase4CheckPointObj.SetActive(true);
		}else if(PlayerPrefs.GetInt("SELECTED_CHASE_RACE")==2){
			_rivalWayPointPath.SetActive(true);
			for(int i=0;i<_allChaseRivalCar.Count;i++){
			_allChaseRivalCar[i].SetActive(true);
		    }
		}else if(PlayerPrefs.GetInt("SELECTED_CHASE_RACE")==6){
			_rivalWayPointPathFor6.SetActive(true);
			for(int i=0;i<_allChase6RivalCar.Count;i++){
			_allChase6RivalCar[i].SetActive(true);
		    }
		}
		// With neither mode flag at 1, no start or end point is turned on.
		if(PlayerPrefs.GetInt("CHASE_ACTIVE")==1){
		_chaseStartEndPointList[PlayerPrefs.GetInt("SELECTED_CHASE_RACE")-1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("CARREAR_ACTIVE")==1){
		_carrearStartEndPointList[PlayerPrefs.GetInt("SELECTED_CARREAR_RACE")-1].SetActive(true);
	   }
	}
}
