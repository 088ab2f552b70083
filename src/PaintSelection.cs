/*
 * Exposes six car material slots for the Inspector; Start and Color1 change no state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaintSelection : MonoBehaviour {

public Material _car1DefaultMat;
public Material _car2DefaultMat;
public Material _car3DefaultMat;
public Material _car4DefaultMat;
public Material _car5DefaultMat;
public Material _car6DefaultMat;
	void Start () {
		
	}
	
	public void Color1(){
	}
}
