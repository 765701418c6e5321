using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GameIntro : MonoBehaviour
{
	public float playerSpeed;				// The fastest the player can travel in the x axis.
	public int jumpSpeed = 2;
	public GameObject camera1;
	public GameObject cloud;
	public GameObject pause;
	public Transform groundCheck;			// A position marking where to check if the player is grounded.
	private bool grounded = false;			// Whether or not the player is grounded.
	public bool jump = false;				// Condition for whether the player should jump.
	public bool slide = false;				// Condition for whether the player should slide.
	public float moveForce = 365.0f;		// Amount of force added to move the player left and right.
	public float maxSpeed = 5.0f;			// The fastest the player can travel in the x axis.
	public AudioClip[] jumpClips;			// Array of clips for when the player jumps.
	public float jumpForce = 1000.0f;		// Amount of force added when the player jumps.
	private Animator anim;					// Reference to the player's animator component.
	public bool skipisready;
	public GUIStyle style2;
	public GUIStyle style;
	public GUIStyle menu; 
	public GUIStyle resume; 
	public int buttonwidth = 480; 
	public int buttonheight = 360; 
	
	public int buttonwidth2 = 100; 
	public int buttonheight2 = 100; 
	
	public int buttonwidth3 = 480; 
	public int buttonheight3 = 360; 
	public static bool Paused; 
	public bool othercamera;
	//best
	public GUIStyle BestScoreStyle;
	
	
	public Texture2D Textureblack;
	private float alpha = 0.0f;
	public float duration = 1;  
	
	
	void Awake ()
	{
		pause = GameObject.Find("game");
	}
	
	
	//cloud
	
	IEnumerator turncloudoff()
	{
		
		// Waits five seconds of scaled time, so a pause delays hiding the cloud.
		yield return new WaitForSeconds(5);
		cloud.gameObject.SetActive(false);
	}  
	
	// Use this for initialization
	void Start ()
	{
		MusicMuter.showmusicicon = true;
		Paused = false;
		StartCoroutine(waitforcamera());
		anim = GetComponent< Animator >();
	}

	
	// Update is called once per frame
	void Update ()
	{
	}
	
	//GUI
	
	
	void OnGUI() 
	{ 
		if (GUI.Button(new Rect(Screen.width/45,Screen.height/2.8f,Screen.width/13,Screen.height/10),"",style))
		{
			StartCoroutine(PlaySound());
			// Stopping timeScale freezes physics and WaitForSeconds, but the sound coroutine still
			// runs because it waits per frame.
			Time.timeScale = 0;
			Paused = true;
		}  
		
		
		
		if (Paused)
		{
			// While paused, this is set to false on every GUI pass.
			platformmove.ready = false;
			AudioListener.pause = true;
			//resume menu
			if (GUI.Button(new Rect (Screen.width / 2 + (buttonwidth / 2), Screen.height / 2 - (buttonheight / 2),  buttonwidth , buttonheight / 2),"",menu)) 
				StartCoroutine(PlaySound2());
			
			if (GUI.Button(new Rect (Screen.width / 2 - buttonwidth - (buttonwidth / 2), Screen.height / 2 - (buttonheight / 2), buttonwidth , buttonheight / 2),"",resume))
			{
				StartCoroutine(PlaySound());
				Time.timeScale = 1;
				Paused = false;
				AudioListener.pause = false;
			}
		}
		
		
		
		// A full-screen invisible button lets any tap skip the intro straight to the level, unless
		// paused, so the level never starts with time and audio still paused.
		if (!Paused && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",style2))
			Application.LoadLevel("GameLevel");
		// The black texture is drawn last with the fade alpha, so it covers every button drawn
		// before it.
		GUI.color = new Color(1,1,1, alpha);
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),Textureblack);
		
	}
	
	public IEnumerator FadeOut()
	{
		// A fade takes duration seconds; with duration 2 it runs half as fast.
		while (alpha > 0)
		{
			alpha -= Time.deltaTime / duration;
			yield return null; //wait for next frame
		}
	}
	
	public IEnumerator FadeIn()
	{
		// Same rate as FadeOut; the level loads only after alpha reaches 1, so the black overlay
		// fully covers the screen first.
		while (alpha < 1)
		{
			alpha += Time.deltaTime / duration;
			yield return null; //wait for next frame
		}
		Application.LoadLevel("GameLevel");	
	}
	
	
	IEnumerator waitforcamera()
	{
		
		// The intro plays for 12 seconds before the automatic fade into the level starts.
		yield return new WaitForSeconds(12);
		StartCoroutine(FadeIn());
	}
	
	
	
	public IEnumerator PlaySound2() 
	{ 
		audio.Play();
		while (audio.isPlaying) 
			yield return null;
		
		// Time scale and audio are restored after the load call, so the title scene does not start
		// frozen or muted.
		Application.LoadLevel("TitleScreen");
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	
	public IEnumerator PlaySound() 
	{ 
		audio.Play();
		while (audio.isPlaying) 
			yield return null;
	}
	
	
}
