/*
 * Spawns the player's chosen car at race start. Awake instantiates the prefab picked by
 * SELECTED_CAR at the spawn point, one unit up and turned 90 degrees about Y. Start then caches
 * its RCC_CarControllerV3, which RepairMyCar passes to RCC_Customization.RepairCar.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class PlayerCarGenerator : MonoBehaviour {
public List<GameObject> _TimeRaceStartList=new List<GameObject>();
public List<GameObject> _CheckPointStartList=new List<GameObject>();
public List<GameObject> _WinningStartList=new List<GameObject>();
public GameObject _myInsPoint;
public List<GameObject> _AllPlayerCar=new List<GameObject>();
int car_no;
Quaternion lastKnownRot;
GameObject _newVhicle;
RCC_CarControllerV3 _RccV3;

void Awake (){
// A stored 0 means no car has been chosen, so car 1, which is list index 0, is saved as the
// default.
if(PlayerPrefs.GetInt("SELECTED_CAR")==0 ){
	PlayerPrefs.SetInt("SELECTED_CAR",1);
}
	lastKnownRot=Quaternion.Euler(0,90f,0);
	car_no=PlayerPrefs.GetInt("SELECTED_CAR")-1;
	// Done in Awake so the car exists before other scripts' Start methods run.
	_newVhicle=Instantiate(_AllPlayerCar[car_no],_myInsPoint.transform.position+Vector3.up,lastKnownRot);
}
	
	void Start () {
		_RccV3=_newVhicle.GetComponent<RCC_CarControllerV3>();
	}
	
	public void Home(){
		SceneManager.LoadScene(0);
	}
	
	public void RepairMyCar(){
			RCC_Customization.RepairCar(_RccV3);
	}
	
	
}
