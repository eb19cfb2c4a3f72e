using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PindahScene : MonoBehaviour {
	public string tujuanScene = "gameplay";
	public float timer = 0.2f;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void pindah()
	{
		Debug.Log ("test");
		StartCoroutine("ScenePindah");
		
	}
	IEnumerator ScenePindah()
	{
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the scene never loads.
		yield return new WaitForSeconds(timer);
		Application.LoadLevel(tujuanScene);
	}
}
