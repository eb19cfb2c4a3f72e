using UnityEngine;

public class trapControler : MonoBehaviour {

	public GameObject gameOverObj, BGM, timer;
	private AudioSource bgm, gameOverSound;

	// Use this for initialization
	void Start () {
		bgm = BGM.GetComponent<AudioSource>();
		// The game-over sound comes from the timer object's AudioSource.
		gameOverSound = timer.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			bgm.mute= true;
			gameOverObj.SetActive(true);
			gameOverSound.Play();
			// timeScale stays 0 until something, such as Onstart, sets it back.
			Time.timeScale= 0;
		}
	}
}
