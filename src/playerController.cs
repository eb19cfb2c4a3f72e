/*
 * Moves the player with two smoothed axis values, edgeX and edgeY, which ramp toward plus or minus
 * one while a direction is held and back to zero after release. The public move and stop methods
 * take a signed input and set per-direction flags. Each physics step, FixedUpdate moves the
 * transform by axis times speed and then reads the flags to adjust the axes. Holding Jump or
 * calling Runing switches speed to runSpeed until Jump is released or Walking is called.
 */
using UnityEngine;

public class playerController : MonoBehaviour {
	//variabel speed
	public float speed;
	public float runSpeed;
	//buat valiable baru untuk speed defaluts
	float defaultSpeed;
	//buat variable yang tidak terlihat di inspector
	float playerScale;
	float edgeX,edgeY;
	bool moveRight,moveLeft,moveUp,moveDown;
	bool stopLeft,stopRight,stopUp,stopDown;
	//buat variable yang terlihat di inspector
	
	
	public float smoothMove;
	//memanggil ck animator
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		moveLeft = moveRight = false;
		// This is captured once, so Walking and releasing Jump go back to the speed set before the
		// first frame.
		defaultSpeed = speed;
		anim = gameObject.GetComponent<Animator>();
		playerScale = gameObject.transform.localScale.x;
	}
	
	// Update is called once per frame
	void Update () {
		//speed lari di inisialiasi
		if (Input.GetButtonDown("Jump")) {
			speed = runSpeed;
		}
		
		if (Input.GetButtonUp("Jump")) {
			speed = defaultSpeed;
		}
	}
	
	void FixedUpdate() {
		
		// Absolute values are used, so left and right, or up and down, drive the same animator
		// parameters.
		anim.SetFloat("SpeedHori", Mathf.Abs(edgeX));
		anim.SetFloat("SpeedVer", Mathf.Abs(edgeY));
		
		// Movement uses the axis values from the previous step, because the ramp below only
		// updates them afterwards.
		transform.position += transform.right * edgeX * speed * Time.deltaTime;
		
		transform.position += transform.up * edgeY * speed * Time.deltaTime;
		
		if (moveRight) 
		{
			rightAxis();
		}
		if (moveLeft) 
		{
			leftAxis();
		}

		if (moveUp) 
		{
			upAxis();
		}
		if (moveDown) 
		{
			downAxis();
		}

		if (stopRight) 
		{
			stopRightAxis();
		}
		if (stopLeft) 
		{
			stopLeftAxis();
		}
		if (stopUp) 
		{
			stopUpAxis();
		}
		if (stopDown) 
		{
			stopDownAxis();
		}

	}

	/// <summary>
	/// Only the sign of the input matters, and zero changes nothing; facing is set by flipping the
	/// x scale.
	/// </summary>
	public void moveHorizontal(float inputHorizontal) 
	{
		//ketika player menekan kanan atau ketika nilai inputHOrzontal adalah 1
		if (inputHorizontal > 0) 
		{
			stopRight = false;
			moveRight = true;
			
			//bergerak ke kanan lakukan fungsi berikut...
			
			Vector3 tempScale = transform.localScale;
			tempScale.x = playerScale;
			transform.localScale = tempScale;
		}
		else if (inputHorizontal < 0) 
		{
			stopLeft = false;
			moveLeft = true;
			Vector3 tempScale = transform.localScale;
			tempScale.x = -playerScale;
			transform.localScale = tempScale;
			//kalau bergerak ke kiri
		}
	}
	/// <summary>
	/// Clears the move flag and starts the decay for that side; stopRight or stopLeft clears itself
	/// once the axis reaches zero.
	/// </summary>
	public void stopHorizontal(float inputHorizontal) 
	{
		if (inputHorizontal > 0) 
		{
			moveRight = false;
			stopRight = true;
		}
		else if (inputHorizontal < 0) 
		{
			moveLeft = false;
			stopLeft = true;
			
		}
	}
	public void moveVertical(float inputVertical) 
	{
		if (inputVertical > 0) 
		{
			stopUp = false;
			moveUp = true;
			Vector3 tempScale = transform.localScale;
			// The starting x scale is reused for the y scale here.
			tempScale.y = playerScale;
			transform.localScale = tempScale;
		}
		else if (inputVertical < 0) 
		{
			stopDown = false;
			moveDown = true;
			Vector3 tempScale = transform.localScale;
			tempScale.y = -playerScale;
			transform.localScale = tempScale;
		}
	}
	public void stopVertical(float inputVertical) 
	{
		if (inputVertical > 0) 
		{
			moveUp = false;
			stopUp = true;
		}
		else if (inputVertical < 0) 
		{
			moveDown = false;
			stopDown = true;
		}
	}
	void rightAxis() 
	{
		if (edgeX < 1) 
		{
			// Example: with smoothMove at 5 and a 0.02 second fixed step, each step adds 0.1, so
			// the axis reaches 1 after 10 steps.
			edgeX += smoothMove * Time.deltaTime;
		}
	}
	void leftAxis() 
	{
		if (edgeX > -1) 
		{
			edgeX -= smoothMove * Time.deltaTime;
		}
	}
	void upAxis() 
	{
		if (edgeY < 1) 
		{
			edgeY += smoothMove * Time.deltaTime;
		}
	}
	void downAxis() 
	{
		if (edgeY > -1) 
		{
			edgeY -= smoothMove * Time.deltaTime;
		}
	}
	void stopRightAxis() 
	{
		// The axis decays toward zero, then snaps to exactly zero and clears its own flag.
		if(edgeX > 0) 
		{
			edgeX -= smoothMove * Time.deltaTime;
		}
		else 
		{
			edgeX = 0;
			stopRight = false;
		}
	}
	void stopLeftAxis() 
	{
		if(edgeX < 0) 
		{
			edgeX += smoothMove * Time.deltaTime;
		}
		else 
		{
			edgeX = 0;
			stopLeft = false;
		}
	}
	void stopUpAxis() 
	{
		if(edgeY > 0) 
		{
			edgeY -= smoothMove * Time.deltaTime;
		}
		else 
		{
			edgeY = 0;
			stopUp = false;
		}
	}
	void stopDownAxis() 
	{
		if(edgeY < 0) 
		{
			edgeY += smoothMove * Time.deltaTime;
		}
		else 
		{
			edgeY = 0;
			stopDown = false;
		}
	}
	public void Runing() 
	{
		speed = runSpeed;
	}
	public void Walking() 
	{
		speed = defaultSpeed;
	}
}
