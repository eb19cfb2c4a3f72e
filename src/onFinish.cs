/*
 * When the player enters this trigger, it shows finishObj, pauses time, then loads nextLevel once
 * timer has run down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class onFinish : MonoBehaviour {
	public GameObject finishObj;
	public string nextLevel;
	public float timer;
	private bool next;
	// Use this for initialization
	void Start () {
		next = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(next) {
			// This counts frames, because Update still runs while timeScale is 0; a timer of 60
			// loads on the 61st frame.
			timer --;
			if (timer< 0) {
				Application.LoadLevel (nextLevel);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag=="Player") {
			finishObj.SetActive(true);
			Time.timeScale = 0;
			next=true;
		}
	}
}
