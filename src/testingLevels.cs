/*
 * Each frame writes levelUnlockForTest to the SavedLevel preference, overriding any stored
 * progress.
 */
using UnityEngine;

public class testingLevels : MonoBehaviour {

	public int levelUnlockForTest;

	void Start () {
	
	}
	

	void Update () {
		PlayerPrefs.SetInt ("SavedLevel", levelUnlockForTest);
	}
}
