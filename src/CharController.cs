/*
 * Drives the runner character and its screens. Update reads touch and keyboard input, FixedUpdate
 * turns a queued jump into a physics force, the collision and trigger callbacks handle death and
 * pickups, and OnGUI draws the start prompt, the pause menu and the game-over screen. State is
 * shared with other scripts through static fields on ScoreCount, platformmove and this class,
 * which Start resets for each run. A run goes like this: waitforcamera shows the start prompt
 * after one second, and a full-screen tap sets camerafinished and starts the platforms. A death
 * tag then sets ScoreCount.died, which switches OnGUI to the score, share and restart screen.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class CharController : MonoBehaviour
{
	public float playerSpeed;

	public int jumpSpeed;

	public GameObject camera1;

	public string playerName;

	public GameObject cloud;

	public GameObject pause;

	public Transform groundCheck;

	/// <summary>
	/// True when the Linecast from the character to groundCheck hits the Ground layer; jumps and
	/// slides only start while it holds.
	/// </summary>
	private bool grounded;

	/// <summary>
	/// Set by input in Update and consumed by FixedUpdate, which applies the jump force once and
	/// clears it.
	/// </summary>
	public bool jump;

	public bool slide;

	public float moveForce;

	public float maxSpeed;

	public AudioClip[] jumpClips;

	public float jumpForce;

	private Animator anim;

	public bool skipisready;

	public Camera iphonecamera1;

	public Camera ipadcamera2;

	private GUITexture rightbutton;

	private GUITexture leftbutton;

	public bool startgame;

	/// <summary>
	/// platformstart is shown from the start tap until death, then platformstop replaces it; Start
	/// hides both.
	/// </summary>
	public GameObject platformstart;

	public GameObject platformstop;

	[NonSerialized]
	public static Resolution currentResolution;

	public GameObject ArrowUp;

	public GameObject ArrowDown;

	/// <summary>
	/// Position where the current touch began; lp follows it while it moves, so fp.y - lp.y is
	/// negative for an upward drag.
	/// </summary>
	private Vector2 fp;

	private Vector2 lp;

	public bool shareEnable;

	public bool shareEnabled;

	public bool Shared;

	public bool godown;

	/// <summary>
	/// Set on death; while true, jump, slide and running-animation changes are ignored.
	/// </summary>
	public bool notdead;

	public GUIStyle jumpstyle;

	public GUIStyle slidestyle;

	public GUIStyle style;

	public GUIStyle menu;

	public GUIStyle resume;

	public int buttonwidth;

	public int buttonheight;

	public int buttonwidth2;

	public int buttonheight2;

	public int buttonwidth3;

	public int buttonheight3;

	[NonSerialized]
	public static bool Paused;

	[NonSerialized]
	public static bool camerafinished;

	/// <summary>
	/// Once true, Update fades the finger hint out instead of in.
	/// </summary>
	public bool othercamera;

	/// <summary>
	/// Alpha of the start hint, raised by FadeInFinger, lowered by FadeOutFinger and applied
	/// through GUI.color in OnGUI.
	/// </summary>
	private float alphafinger;

	public float duration;

	public Texture2D finger;
    
	public GUIStyle BestScoreStyle;

	public GUIStyle BestScoreStyle4;

	private float alphaHIGH;

	public bool guihighfade;

	public float textpos;

	public bool shownewhigh;

	public GUIStyle restartgui;

	public GUIStyle share;

	public GUIStyle NameTextField;

	public bool hasntshared;

	public GUISkin myskin;

	public bool text;

	public AudioClip collectsound;

	public AudioClip[] jumpsound;

	public bool showscore;

	public GUIStyle BestScoreStyle2;

	public GUIStyle BestScoreStyle3;

	public bool collided;

	public GameObject showplus;

	public int xpos;

	public int ypos;

	public GUIStyle start;

	/// <summary>
	/// Set by waitforcamera one second after Start; together with camerafinished it enables the
	/// touch-button controls.
	/// </summary>
	public bool camerafinished2;

	public GameObject grad;

	public int swipeLength;

	public int swipeVariance;

	public float timeToSwipe;

	private GUIText swipeText;

	private TouchInfo[] touchInfoArray;

	private int activeTouch;

	/// <summary>
	/// These defaults apply only where the scene holds no serialized value, since Unity writes
	/// serialized inspector values over them after construction.
	/// </summary>
	public CharController()
	{
		this.jumpSpeed = 2;
		this.playerName = "Enter Your Name Here....";
		this.moveForce = 365f;
		this.maxSpeed = 5f;
		this.jumpForce = 1000f;
		this.buttonwidth = 480;
		this.buttonheight = 360;
		this.buttonwidth2 = 100;
		this.buttonheight2 = 100;
		this.buttonwidth3 = 480;
		this.buttonheight3 = 360;
		this.duration = 1;
		this.hasntshared = true;
		this.xpos = 100;
		this.ypos = 100;
		this.activeTouch = -1;
	}

	static CharController()
	{
	}

	public virtual void Awake()
	{
        // Font sizes follow screen width by integer division, so a 1920-pixel-wide screen gives 96
        // for BestScoreStyle and 48 for the others.
        this.BestScoreStyle.fontSize = Screen.width / 20;
		this.BestScoreStyle2.fontSize = Screen.width / 40;
		this.BestScoreStyle3.fontSize = Screen.width / 40;
		this.BestScoreStyle4.fontSize = Screen.width / 40;
		// PlayerPrefs.GetString returns an empty string if no name was saved, which leaves sharing
		// disabled until a name is typed.
		this.playerName = PlayerPrefs.GetString("PlayerName");
		// The GUITextures on the scene objects named "jump" and "duck" act as the right and left
		// touch buttons hit-tested in Update.
		this.rightbutton = GameObject.Find("jump").guiTexture;
		this.leftbutton = GameObject.Find("duck").guiTexture;
		this.anim = (Animator)this.GetComponent("Animator");
		this.pause = GameObject.Find("game");
		this.groundCheck = base.transform.Find("groundCheck");
	}

	public virtual IEnumerator turncloudoff()
	{
		yield return new WaitForSeconds(5f);
		this.cloud.gameObject.SetActive(false);
	}

	public virtual void Start()
	{
		ScoreCount.readyGame = true;
		// Only an exact 2048 by 1536 resolution selects ipadcamera2; every other size uses
		// iphonecamera1.
		if (Screen.currentResolution.width == 2048 && Screen.currentResolution.height == 1536)
		{
			this.iphonecamera1.gameObject.SetActive(false);
			this.ipadcamera2.gameObject.SetActive(true);
		}
		else
		{
			this.iphonecamera1.gameObject.SetActive(true);
			this.ipadcamera2.gameObject.SetActive(false);
		}
		this.hasntshared = true;
		base.transform.position = new Vector2(9.24f, -0.13f);
		this.notdead = false;
		// Static fields outlive a level reload, so each run clears score, death and pause state
		// here before play.
		ScoreCount.currentScore = 0;
		ScoreCount.died = false;
		this.showplus.gameObject.SetActive(false);
		this.platformstart.gameObject.SetActive(false);
		this.platformstop.gameObject.SetActive(false);
		this.showscore = false;
		this.ArrowUp.gameObject.SetActive(false);
		this.ArrowDown.gameObject.SetActive(false);
		this.camerafinished2 = false;
		// The coroutine reads camerafinished only after its one-second wait, by which time the
		// assignment below has run.
		base.StartCoroutine(this.waitforcamera());
		this.skipisready = false;
		ScoreCount.restarted = false;
		this.othercamera = false;
		ScoreCount.showguis = false;
		CharController.Paused = false;
		// Platforms hold still until the tap to start; reset here, not in platformmove.Start, which
		// also runs for each platform spawned during the run.
		platformmove.ready = false;
		ScoreCount.gamestarted = false;
		ScoreCount.levelload = true;
		ScoreCount.readyGame = true;
		base.StartCoroutine(this.turncloudoff());
		this.anim.SetBool("death", false);
		this.anim.SetBool("startRunning2", false);
		CharController.camerafinished = false;
		this.text = true;
    }

	/// <summary>
	/// Hides the up arrow 0.4 s after a trigger shows it; because the wait uses scaled time, it
	/// stalls while the game is paused.
	/// </summary>
	public virtual IEnumerator turnoffUp()
	{
		yield return new WaitForSeconds(0.4f);
		this.ArrowUp.gameObject.SetActive(false);
	}

	public virtual IEnumerator turnoffDown()
	{
		yield return new WaitForSeconds(0.4f);
		this.ArrowDown.gameObject.SetActive(false);
	}

	public virtual void Update()
	{
		// shareEnable tracks whether a name is typed, shareEnabled shows the "Enter Name" prompt,
		// and Shared turns that prompt off after a post.
		if (this.Shared)
		{
			this.shareEnabled = false;
		}
		if (this.playerName == string.Empty)
		{
			this.shareEnable = false;
		}
		else
		{
			this.shareEnable = true;
		}
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			if (touches[i].phase == TouchPhase.Began)
			{
				this.fp = touches[i].position;
				this.lp = touches[i].position;
			}
			if (touches[i].phase == TouchPhase.Moved)
			{
				this.lp = touches[i].position;
			}
			// Lifting a finger after the start tap marks the game started; when not paused and
			// grounded, it also sets othercamera so the hint fades out.
			if (touches[i].phase == TouchPhase.Ended && CharController.camerafinished)
			{
				ScoreCount.gamestarted = true;

				if (!CharController.Paused)
				{
					if (!(this.fp.y - this.lp.y <= -30))
					{
						if (this.grounded)
						{
							this.othercamera = true;
						}
					}
					else if (!(this.fp.y - this.lp.y >= 30) && this.grounded)
					{
						this.othercamera = true;
					}
				}
				
			}
			// A new touch on the jump texture queues a jump, and a touch held still on the duck
			// texture plays the slide; any other touch state returns to the run animation.
			if (this.camerafinished2 && CharController.camerafinished && !CharController.Paused)
			{
				if (this.grounded && touches[i].phase == TouchPhase.Began && this.rightbutton.HitTest(touches[i].position))
				{
					this.slide = false;
					this.jump = true;
				}
				if (touches[i].phase == TouchPhase.Stationary && this.leftbutton.HitTest(touches[i].position))
				{
					if (this.grounded && !this.notdead)
					{
						this.anim.SetBool("startRunning2", false);
						this.anim.SetBool("stopslide", true);
					}
				}
				else if (!this.notdead)
				{
					this.anim.SetBool("startRunning2", true);
					this.anim.SetBool("stopslide", false);
				}
				if (touches[i].phase == TouchPhase.Ended && !this.notdead)
				{
					this.anim.SetBool("startRunning2", true);
					this.anim.SetBool("stopslide", false);
				}
			}
		}
		// This check uses last frame's grounded value, before the Linecast below refreshes it, so
		// a jump queued while airborne is dropped.
		if (!this.grounded)
		{
			this.jump = false;
		}
		
        // The mask has only the Ground layer's bit set; for layer 8 it is 1 << 8 = 256.
        this.grounded=Physics2D.Linecast(this.transform.position,this.groundCheck.position,1<<LayerMask.NameToLayer("Ground"));
		if (CharController.camerafinished)
		{
            if (!this.othercamera)
            {
                base.StartCoroutine(this.FadeInFinger());
            }
            if (this.othercamera)
            {
                base.StartCoroutine(this.FadeOutFinger());
            }
			// Keyboard fallback: the Jump button queues a jump and holding Slide plays the slide,
			// both only while grounded and alive.
			if (Input.GetButtonDown("Jump") && this.grounded && !this.notdead)
			{
				this.jump = true;
			}
			if (!this.notdead)
			{
				if (Input.GetButtonDown("Slide") && this.grounded)
				{
					this.anim.SetBool("startRunning2", false);
					this.anim.SetBool("stopslide", true);
				}
				if (Input.GetButtonUp("Slide") && this.grounded)
				{
					this.anim.SetBool("startRunning2", true);
					this.anim.SetBool("stopslide", false);
				}
			}
		}
	}

	/// <summary>
	/// Both death tags stop the run the same way: gamestarted goes off, the death animation plays
	/// and platformstop replaces platformstart. ScoreCount.died is also set, which OnGUI reads to
	/// draw the game-over screen.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.collider.gameObject.CompareTag("death2"))
		{
			ScoreCount.gamestarted = false;
			this.notdead = true;
			this.platformstart.gameObject.SetActive(false);
			this.anim.SetTrigger("death");
			this.platformstop.gameObject.SetActive(true);
			ScoreCount.died = true;
			ScoreCount.restarted = true;
		}
		if (col.collider.gameObject.CompareTag("death"))
		{
			ScoreCount.gamestarted = false;
			this.notdead = true;
			this.anim.SetTrigger("death");
			this.platformstop.gameObject.SetActive(true);
			this.platformstart.gameObject.SetActive(false);
			ScoreCount.died = true;
			ScoreCount.restarted = true;
		}
	}

	/// <summary>
	/// Runs on the physics step so each queued jump applies its force once; clearing the flags
	/// afterwards keeps it from repeating on the next step.
	/// </summary>
	public virtual void FixedUpdate()
	{
		float axis = Input.GetAxis("Horizontal");
		if (this.slide && !this.notdead)
		{
			this.anim.SetBool("startRunning2", false);
			this.anim.SetBool("stopslide", true);
			this.slide = false;
			this.jump = false;
		}
		if (this.jump && !this.notdead)
		{
			this.anim.SetBool("startRunning2", false);
			this.anim.SetTrigger("Jump");
			// Integer Random.Range excludes the upper bound, so any index from 0 to
			// jumpsound.Length - 1 can be picked.
			this.audio.clip=this.jumpsound[UnityEngine.Random.Range(0,this.jumpsound.Length)];
			this.audio.Play();
			this.rigidbody2D.AddForce(new Vector2(0f, this.jumpForce));
			this.jump = false;
			this.slide = false;
		}
	}

	public virtual IEnumerator FadeInFinger()
	{
		// With the default duration of 1 the rate is 6.6 per second, so alpha goes from 0 to 1 in
		// about 0.15 s; the check comes before the step, so alpha can end slightly above 1.
		float rate = 6.6f / this.duration;
		while (this.alphafinger < 1)
		{
			this.alphafinger += Time.deltaTime * rate;
			yield return null;
		}
	}

	public virtual IEnumerator FadeOutFinger()
	{
		float rate = 6.6f / this.duration;
		while (this.alphafinger > 0)
		{
			this.alphafinger -= Time.deltaTime * rate;
			yield return null;
		}
	}

	/// <summary>
	/// Fades the new-high text in, holds it for three seconds counted from the start of the fade,
	/// then starts the fade-out and clears shownewhigh.
	/// </summary>
	public virtual IEnumerator guihighfade2()
	{
		base.StartCoroutine(this.FadeInHigh());
		yield return new WaitForSeconds(3f);
		base.StartCoroutine(this.FadeOutHigh());
		this.shownewhigh = false;
	}

	public virtual IEnumerator FadeInHigh()
	{
		// At the default duration of 1, a full fade takes about 0.38 s.
		float rate = 2.6f / this.duration;
		while (this.alphaHIGH < 1)
		{
			this.alphaHIGH += Time.deltaTime * rate;
			yield return null;
		}
	}

	public virtual IEnumerator FadeOutHigh()
	{
		float rate = 2.6f / this.duration;
		while (this.alphaHIGH > 0)
		{
			this.alphaHIGH -= Time.deltaTime * rate;
			yield return null;
		}
	}

	public virtual IEnumerator flashscore()
	{
		bool flash = true;
		yield return new WaitForSeconds(0.5f);
		flash = false;
	}

	public virtual void OnGUI()
	{
		if (ScoreCount.died)
		{
			ScoreCount.readyGame = false;
			ScoreCount.gamestarted = false;

            // The banner shows when the score equals or beats bestScore and blinks, since
            // Time.time % 1 is below 0.5 for the first half of each second: it is visible at 3.2 s
            // and hidden at 3.7 s.
            if (!(ScoreCount.currentScore < ScoreCount.bestScore))
            {
				GUI.skin = this.myskin;
				if (this.text & !(Time.time % 1 >= 0.5f))
				{
                    GUI.Label(new Rect(Screen.width / 3, Screen.height / 3 - this.buttonheight / 3, Screen.width / 2.5f, Screen.height / 3), "New High Score!", this.BestScoreStyle);
                }
			}
			// Mathf.Ceil rounds a fractional score up, so 1250.2 shows as 1251.
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 3, Screen.width / 2.5f, Screen.height / 3), "You Scored: " + Mathf.Ceil(ScoreCount.currentScore), this.BestScoreStyle);
            if (this.hasntshared)
			{
				this.playerName = GUI.TextField(new Rect(Screen.width - Screen.width / 2.5f, Screen.height / 1.5f, Screen.width / 3, Screen.height / 15), this.playerName, this.BestScoreStyle4);
				if (this.shareEnabled)
				{
					GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.5f, 270f, 40f), "Enter Name to Post! ---> ", this.BestScoreStyle3);
				}
				// The typed name is saved first. With a name, the level reloads and PostFromJS is
				// sent the name, a semicolon and the score cast to int, so 1251.7 goes out as
				// 1251. With no name, the prompt label is turned on instead.
				if (GUI.Button(new Rect(Screen.width - Screen.width / 2.5f, Screen.height / 1.9f, 100f, 50f), "share", this.BestScoreStyle))
				{
					PlayerPrefs.SetString("PlayerName", this.playerName);
					PlayerPrefs.Save();

					if (this.shareEnable)
					{
						Application.LoadLevel(Application.loadedLevel);
						Component component = this.gameObject.AddComponent("HSController");
						component.SendMessage("PostFromJS", this.playerName + ";" + (int)ScoreCount.currentScore);
						this.Shared = true;
						ScoreCount.gamestarted = false;
						this.hasntshared = false;
					}
					if (!this.shareEnable)
					{
						this.shareEnabled = true;
					}
				}
			}
			
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.9f, 200f, 100f), "restart", this.BestScoreStyle))
			{
				Application.LoadLevel("GameLevel");
				Time.timeScale = 1f;
			}
		}
		if (this.shownewhigh)
		{
			base.StartCoroutine(this.guihighfade2());
			// GUI.color stays set for the rest of this OnGUI pass, so later controls also take
			// alphaHIGH.
			GUI.color = new Color(1f, 1f, 1f, this.alphaHIGH);
		}
		if (GUI.Button(new Rect(Screen.width / 45, Screen.height / 2.8f, Screen.width / 13, Screen.height / 10), string.Empty, this.style))
		{
			base.StartCoroutine(this.PlaySound());
			// A timeScale of 0 freezes physics and scaled-time waits; the menu and resume buttons
			// below set it back to 1.
			Time.timeScale = 0f;
			CharController.Paused = true;
		}
		if (CharController.Paused)
		{
			// Repeated on every GUI pass while paused, so platforms stay stopped even if another
			// script sets ready.
			platformmove.ready = false;
			AudioListener.pause = true;
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 6, Screen.height - Screen.height / 8, this.buttonwidth, this.buttonheight / 2), "menu", this.BestScoreStyle))
			{
				base.StartCoroutine(this.PlaySound());
				Application.LoadLevel("TitleScreen");
				Time.timeScale = 1f;
				ScoreCount.readyGame = false;
				AudioListener.pause = false;
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height - Screen.height / 8, this.buttonwidth, this.buttonheight / 2), "resume", this.BestScoreStyle))
			{
				platformmove.ready = true;
				base.StartCoroutine(this.PlaySound());
				Time.timeScale = 1f;
				CharController.Paused = false;
				AudioListener.pause = false;
			}
		}
		// The prompt covers the screen with the finger texture and an invisible full-screen
		// button; pressing it starts the platforms and the run and sets camerafinished.
		if (this.skipisready)
		{
			base.StartCoroutine(this.FadeInFinger());
			GUI.color = new Color(1f, 1f, 1f, this.alphafinger);
			GUI.Label(new Rect((float)Screen.width / 2 - Screen.width / 2.8f, Screen.height / 20 + Screen.height / 3, 40f, 20f), "Hold Here to Duck ", this.BestScoreStyle2);
			GUI.Label(new Rect(Screen.width / 2 + Screen.width / 8, Screen.height / 20 + Screen.height / 3, 40f, 20f), "Tap or Swipe Here\n      to Jump ", this.BestScoreStyle2);
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.finger);
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.start))
			{
				this.platformstart.gameObject.SetActive(true);
				ScoreCount.gamestarted = true;
				platformmove.ready = true;
				this.anim.SetBool("startRunning2", true);
				CharController.camerafinished = true;
				this.skipisready = false;
			}
		}
		// After the start tap both flags are true, so the hint keeps fading out.
		if (this.camerafinished2)
		{
			if (CharController.camerafinished)
			{
				base.StartCoroutine(this.FadeOutFinger());
			}
		}
		if (this.showscore)
		{
			// showscore clears itself one second after it is set.
			base.StartCoroutine(this.waitfortext());
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.collider2D.gameObject.CompareTag("death"))
		{
			ScoreCount.gamestarted = false;
			ScoreCount.died = true;
			this.notdead = true;
			this.platformstart.gameObject.SetActive(false);
			this.anim.SetTrigger("death");
			this.platformstop.gameObject.SetActive(true);
			ScoreCount.restarted = true;
		}
		if (col.collider2D.gameObject.CompareTag("collect"))
		{
			// Each collect pickup adds 100 to the float score; showplus is hidden two seconds
			// later.
			ScoreCount.currentScore = ScoreCount.currentScore + 100f;
			this.audio.PlayOneShot(this.collectsound);
			this.StartCoroutine(this.hideplus());
		}
		// The up and down tags each show their arrow for 0.4 s.
		if (col.collider2D.gameObject.CompareTag("up"))
		{
			this.ArrowUp.gameObject.SetActive(true);
			this.StartCoroutine(this.turnoffUp());
		}
		if (col.collider2D.gameObject.CompareTag("down"))
		{
			this.ArrowDown.gameObject.SetActive(true);
			this.StartCoroutine(this.turnoffDown());
		}
	}

	public virtual IEnumerator hideplus()
	{
		yield return new WaitForSeconds(2f);
		this.showplus.gameObject.SetActive(false);
	}

	public virtual IEnumerator waitfortext()
	{
		yield return new WaitForSeconds(1f);
		this.showscore = false;
	}

	/// <summary>
	/// One second after Start this enables the touch controls and the start prompt; if
	/// camerafinished is already set, it also shows the grad object and raises showguis for three
	/// seconds.
	/// </summary>
	public virtual IEnumerator waitforcamera()
	{
		yield return new WaitForSeconds(1f);
		this.camerafinished2 = true;
		this.skipisready = true;
		if (CharController.camerafinished)
		{
			ScoreCount.showguis = true;
			ScoreCount.gamestarted = true;
			this.grad.gameObject.SetActive(true);
			yield return new WaitForSeconds(3f);
			ScoreCount.showguis = false;
		}
	}

	public virtual IEnumerator runwait()
	{
		yield return new WaitForSeconds(1f);
		this.anim.SetBool("startRunning2", true);
	}

	/// <summary>
	/// Plays the attached AudioSource and ends once it stops; yield return null resumes every frame
	/// even when timeScale is 0.
	/// </summary>
	public virtual IEnumerator PlaySound()
	{
		this.audio.Play();
		while (this.audio.isPlaying)
		{
			yield return null;
		}
	}
}
