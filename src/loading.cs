/*
 * Waits timer seconds after the scene starts, then loads the scene named in levelToload; the
 * defaults are three seconds and "List".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {
	public float timer = 3.0f;
	public string levelToload = "List";
	// Use this for initialization
	void Start () {
		
		StartCoroutine("DisplayScene");
	}
	
	IEnumerator DisplayScene()
	{
		yield return new WaitForSeconds(timer);
		Application.LoadLevel(levelToload);
	}
}
