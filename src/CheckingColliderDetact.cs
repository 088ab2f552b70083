/*
 * Logs the name of any object tagged enemy_car that collides with this object.
 */
using UnityEngine;

public class CheckingColliderDetact : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    private void OnCollisionEnter(Collision coll)
    {
        if(coll.gameObject.tag == "enemy_car")
        {
            print("name collider==="+ coll.gameObject.name);
        }
    }
}
