using UnityEngine;

public class musicManager : MonoBehaviour {
	public int globalMusic;
	private AudioSource music;
	// Use this for initialization
	void Start () {
		music = gameObject.GetComponent<AudioSource>();
		// GetInt returns 0 when the key was never saved; 1 means music on.
		globalMusic = PlayerPrefs.GetInt ("globalMusic");
		music.mute = globalMusic != 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (globalMusic==1) {
			music.playOnAwake = true;
		}
	}
}
