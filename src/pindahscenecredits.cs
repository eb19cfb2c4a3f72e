using UnityEngine;

public class pindahscenecredits : MonoBehaviour {
	public string scene = "Menu";
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	public void Kembali() 
	{
		// Loads the scene named in the inspector field, Menu by default.
		Application.LoadLevel (scene);
		

	}
}
