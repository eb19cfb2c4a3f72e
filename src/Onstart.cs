using UnityEngine;

public class Onstart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Restores normal time, since finish, trap and timeout set timeScale to 0.
		Time.timeScale = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
