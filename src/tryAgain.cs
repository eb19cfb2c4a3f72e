/*
 * Restarts the current level by reloading its own scene index.
 */
using UnityEngine;

public class tryAgain : MonoBehaviour {

	public void tryAgainOn() {
		Application.LoadLevel(Application.loadedLevel);
	}
}
