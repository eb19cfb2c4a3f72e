using UnityEngine;

public class musicPrefsOn : MonoBehaviour {

	public GameObject bgm,buttonMenu;
	private AudioSource bgmAud,buttonAud;
	// Use this for initialization
	void Start () {
		bgmAud = bgm.GetComponent<AudioSource>();
		buttonAud = buttonMenu.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame while active: saves music on (1) and unmutes background and button audio.
		PlayerPrefs.SetInt ("globalMusic", 1);
		bgmAud.mute = false;
		buttonAud.mute = false;
	}
}
