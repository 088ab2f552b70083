/*
 * Holds the shared failed flag, cleared when the scene starts.
 */
using UnityEngine;

public class LevelFailedScript : MonoBehaviour {
public static bool _levelFailed;

	void Start () {
		_levelFailed=false;
	}
}
