using UnityEngine;
using UnityEngine.UI;

public class timerCountDown : MonoBehaviour {
	public float timer1;
	private Text timerText;
	public GameObject gameOver;
    public GameObject BGM;
	private AudioSource bgmStop,loseMusic;
	// Use this for initialization
	void Start () {
		//memanggil komponen text
		timerText = gameObject.GetComponent<Text> ();
		bgmStop = BGM.GetComponent<AudioSource>();
		loseMusic = gameObject.GetComponent<AudioSource>();
	}
    // Update is called once per frame
    void Update () {
		//jika countdown lebih besar dari 0
		if (timer1 >= 0) 
		{
			//hitunggu berkurang
			timer1	-= Time.deltaTime;
	
			//munculkan timernya
			timerText.text = timer1.ToString ("f1");
					
		} 

		else if (timer1 < 0) 
		{
			// Back at 0, later frames take the first branch, where deltaTime is 0 once paused, so
			// this runs once.
			timer1 = 0;
            Time.timeScale = 0;
            this.gameOver.SetActive (true);
			bgmStop.mute = true;
			loseMusic.Play();
        }
	
	}
}
