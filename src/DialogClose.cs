using UnityEngine;
public class DialogClose : MonoBehaviour {
	public Transform Dialog;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape, also the Android back button, only opens the dialog; Keluar quits.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			Dialog.gameObject.SetActive(true);
		}
	}
	public void Keluar() {
		Application.Quit();
	}
}
