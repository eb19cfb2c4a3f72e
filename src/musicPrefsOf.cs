using UnityEngine;

public class musicPrefsOf : MonoBehaviour {

	public GameObject bgm, buttonMenu;
	private AudioSource bgmAud, buttonAud;
	// Use this for initialization
	void Start () {
		bgmAud = bgm.GetComponent<AudioSource>();
		buttonAud = buttonMenu.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame while active: saves music off (0) and mutes background and button audio.
		PlayerPrefs.SetInt ("globalMusic", 0);
		bgmAud.mute = true;
		buttonAud.mute = true;
	}
}
