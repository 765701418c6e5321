/*
 * Runs a title-screen character that moves sideways by playerSpeed each frame, jumps when
 * grounded, and draws the menu. Update and OnGUI only set the jump flag, and FixedUpdate turns it
 * into an upward force and the Jump animation trigger. The start button plays a sound. Once the
 * sound ends, PlaySound runs FadeOut, which lowers the alpha OnGUI draws with, and cloudwait,
 * which loads GameIntro four seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class titlescreenChar : MonoBehaviour
{
	public float playerSpeed;
	public int jumpSpeed = 2;
	public GameObject camera1;
	public GameObject pause;
	public bool showLead;
	[System.NonSerialized]
	public static bool readytostart;
	private Transform groundCheck;
	private bool grounded;
	public bool jump = false;
	public float moveForce = 365f;
	public float maxSpeed = 5f;
	public AudioClip[] jumpClips;
	public float jumpForce = 1000f;
	private Animator anim;
	public GameObject reset;
	public GUIStyle jumpstyle;
	public GUIStyle style;
	public GUIStyle style2;
	public int buttonwidth = 500;
	public int buttonheight = 300;
	public GUISkin myskin;
	public GUIStyle quit;
	private float alpha = 1;
	public float duration = 0.3f;
	
	public titlescreenChar() {
	}
	
	public virtual void Awake()
	{
		anim = (Animator)GetComponent("Animator");
		groundCheck = transform.Find("groundCheck");
		// Integer division scales the fonts with screen width: a 1200-pixel-wide screen gives
		// sizes 40 and 30.
		style.fontSize = Screen.width / 30;
		style2.fontSize = Screen.width / 40;
	}
	
	public virtual void Start()
	{
		AudioListener.pause = false;
		pause = GameObject.Find("game");
		AudioListener.pause = false;
		titlecloud.started = false;
		titlecloud1.started = false;
		// Clears the static start flags shared with the cloud scripts, so a return to this scene
		// begins in the not-started state.
		readytostart = false;
	}
	
	public virtual IEnumerator cloudwait()
	{
		yield return new WaitForSeconds(4);
		Application.LoadLevel("GameIntro");
	}
	
	public virtual void Update()
	{
		ScoreCount.shownewhigh = false;
		music.menu = true;
		transform.Translate(new Vector3(playerSpeed, 0, 0));
		// The character counts as grounded only when a line from its position to the groundCheck
		// child crosses the Ground layer.
		grounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
		if (Input.GetButtonDown("Jump") && grounded) {
			jump = true;
		}
	}
	
	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.collider.gameObject.CompareTag("death")) {
			// Touching a collider tagged death moves the character back to the reset object's
			// position.
			transform.position = reset.transform.position;
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (jump) {
			anim.SetBool("startRunning2", false);
			anim.SetTrigger("Jump");
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
			// Clearing the flag here makes each jump request add the jump force exactly once.
			jump = false;
			StartCoroutine(waitforcamera());
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.color = new Color(1, 1, 1, alpha);
		// The buttons sit near the bottom of the screen: on a screen 1080 pixels high, the top
		// edge is at 540 + 415, about 955.
		if (GUI.Button(new Rect(Screen.width / 7, Screen.height / 2 + (Screen.height / 2.6f), Screen.width / 4, Screen.height / 7.5f), "start", style)) {
			StartCoroutine(PlaySound());
			showLead = false;
			gameObject.GetComponent("Leaderboads").SendMessage("ShowHideLabel", false);
			titlecloud.started = true;
			titlecloud1.started = true;
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width / 3, Screen.height / 2 + (Screen.height / 2.6f), Screen.width / 4, Screen.height / 7.5f), "leaderboards", style)) {
			showLead = true;
			audio.Play();
			gameObject.GetComponent("Leaderboads").SendMessage("ShowHideLabel", true);
		}
		if (showLead && GUI.Button(new Rect(Screen.width - 4 * Screen.width / 10, Screen.height / 5, Screen.width / 2.95f, Screen.height / 10), "hide leaderboards", style2)) {
			gameObject.GetComponent("Leaderboads").SendMessage("ShowHideLabel", false);
			showLead = false;
			audio.Play();
		}
		// A tap anywhere on the screen, drawn with jumpstyle, requests a jump, but only while
		// grounded.
		if (grounded && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, jumpstyle)) {
			jump = true;
		}
	}
	
	public virtual IEnumerator waitforcamera()
	{
		yield return new WaitForSeconds(1);
	}
	
	public virtual IEnumerator FadeOut()
	{
		// With the default 0.3 alpha falls from 1 to 0 in about one second; a longer duration gives
		// a longer fade.
		var currentDuration = duration / 0.3f;
		while (alpha > 0) {
			alpha -= Time.deltaTime / currentDuration;
			yield return null;
		}
	}
	
	public virtual IEnumerator PlaySound()
	{
		audio.Play();
		while (audio.isPlaying) yield return null;
		StartCoroutine(cloudwait());
		StartCoroutine(FadeOut());
	}
	
	
	public virtual void Main()
	{
	}
}
