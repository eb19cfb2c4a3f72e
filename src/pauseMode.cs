/*
 * Toggles a pause state on Escape: freezes time, mutes the background music and shows the pause
 * object, then restores all three on the next press. Pausing is blocked once the gameOver
 * component's isQuit flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pauseMode : MonoBehaviour {

	public GameObject pauseObj;
	public GameObject gameOverObj;
	public GameObject gameBGM;

	private AudioSource bgm;

	public bool isPause;
	private gameOver gameOvr;

	// Use this for initialization
	void Start ()
	{
		isPause = false;
		gameOvr = gameOverObj.GetComponent<gameOver>();
	    bgm = gameBGM.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.GetKeyDown(KeyCode.Escape) && isPause == false && gameOvr.isQuit == false)
	    {
	        Time.timeScale = 0;
            bgm.mute = true;
            pauseObj.SetActive(true);
	        isPause = true;
	    }
	    else if (Input.GetKeyDown(KeyCode.Escape) && isPause == true)
	    {
	        Time.timeScale = 1;
	        bgm.mute = false;
            pauseObj.SetActive(false);
            isPause = false;
	    }
	}
}
