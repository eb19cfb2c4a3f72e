using UnityEngine;

public class gameOver : MonoBehaviour {
	public bool isQuit;
	public GameObject nav;
	// Use this for initialization
	void Start () {
		isQuit = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame while enabled, keeping nav hidden and isQuit true.
		isQuit = true;
		nav.SetActive(false);
	}
}
