using UnityEngine;

public class stamina : MonoBehaviour {
	public Texture2D bgImage;
	public Texture2D fgImage;
	public float lengthstamina;
	public float maxstamina = 700f;
	public float curstamina = 700f;
	// Use this for initialization
	void Start () {
		lengthstamina = Screen.width /2;
	}
	
	// Update is called once per frame
	void Update () {
		// Adjusting by 0 only clamps and recomputes the bar length each frame.
		AddjustCurrentstamina (0);
		// Drains 1 per second, so a full 700 lasts about 700 seconds.
		curstamina -= Time.deltaTime;
	}
	// GUI
	void OnGUI () {
		GUI.BeginGroup(new Rect(0,0,lengthstamina,32));
		// lengthstamina already carries the fraction left, so the inner group clips to it too.
		GUI.BeginGroup(new Rect(0,0,lengthstamina,32));
		GUI.Box (new Rect (0,0,lengthstamina,32), fgImage);
		GUI.EndGroup();
		GUI.EndGroup();
	}
	//AddjustCurrentstamina
	public void AddjustCurrentstamina (int adj) {
		curstamina += adj;
		if(curstamina < 0) {
			// Below zero the whole object, bar included, is destroyed.
			Destroy (gameObject);
		}
		if (curstamina > maxstamina) {
			curstamina = maxstamina;
		}
		if(maxstamina < 1) {
			maxstamina = 1;
		}
		lengthstamina = Screen.width/2 * (curstamina/maxstamina);
	}
}
