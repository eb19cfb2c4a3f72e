/*
 * Button handler that loads the scene named "menu" when OnQuitOn is called.
 */
using UnityEngine;

public class onQuit : MonoBehaviour {
	public void OnQuitOn () {
		Application.LoadLevel("menu");
	}
	
	
}
