/*
 * Keeps a running score in static fields shared with other scripts, adding 10 points per second
 * while gamestarted is set. Any score that reaches the best is saved to PlayerPrefs under
 * "BestScore". Both labels are drawn once readyGame is set, and the fade coroutines ramp
 * alphaMOVE, which OnGUI applies to GUI.color.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScoreCount : MonoBehaviour
{
	[NonSerialized]
	public static float AddedScore;

	[NonSerialized]
	public static float bestScore;

	[NonSerialized]
	public static float currentScore;

	[NonSerialized]
	public static bool gamestarted;

	[NonSerialized]
	public static bool showguis;

	[NonSerialized]
	public static bool restarted;

	[NonSerialized]
	public static bool readyGame;

	[NonSerialized]
	public static bool levelload;

	public GUIStyle Added;

	public GUIStyle BestScoreStyle;

	private float alphaMOVE;

	private float alphaHIGH;

	public float duration;

	[NonSerialized]
	public static bool firstjump;

	[NonSerialized]
	public static bool died;

	[NonSerialized]
	public static bool shownewhigh;

	public ScoreCount()
	{
		// Fades change alpha by 2.6/duration per second, so at 1 a full fade takes about 0.38 s.
		duration = 1f;
	}

	public virtual void Awake()
	{
		Added.fontSize = Screen.width / 5;
		BestScoreStyle.fontSize = Screen.width / 30;
		// GetInt yields 0 when no best score has been saved yet.
		bestScore = PlayerPrefs.GetInt("BestScore");
	}

	public virtual void Start()
	{
		died = false;
		if (CharController.camerafinished)
		{
			showguis = false;
		}
	}

	public virtual void Update()
	{
		// A new fade-out is started on every frame that restarted stays true.
		if (restarted)
		{
			StartCoroutine(FadeOutMove());
		}
		DontDestroyOnLoad(gameObject);
		if (gamestarted)
		{
			currentScore += 10 * Time.deltaTime;
		}
		// The comparison also passes when the scores are equal, including 0 against 0. shownewhigh
		// waits until the best reaches 1, and the saved value is rounded up, so 12.3 is stored as
		// 13.
		if (!(currentScore < bestScore))
		{
			bestScore = currentScore;
			if (!(bestScore < 1f))
			{
				shownewhigh = true;
			}
			PlayerPrefs.SetInt("BestScore", (int)Mathf.Ceil(bestScore));
			PlayerPrefs.Save();
		}
	}

	public virtual IEnumerator waiting()
	{
		yield return new WaitForSeconds(3f);
		// AddedScore steps through 1.5, 2 and 2.5 at three-second intervals.
		AddedScore = 1.5f;
		yield return new WaitForSeconds(3f);
		AddedScore = 2f;
		yield return new WaitForSeconds(3f);
		AddedScore = 2.5f;
	}

	public virtual void OnGUI()
	{
		if (readyGame)
		{
			GUI.Label(new Rect(Screen.width / 20, Screen.height / 20, Screen.width / 13, Screen.height / 13), "Score: " + Mathf.Ceil(currentScore), BestScoreStyle);
			GUI.Label(new Rect(Screen.width / 20, Screen.height / 20 + 60, Screen.width / 13, Screen.height / 13), "High Score: " + PlayerPrefs.GetInt("BestScore").ToString(), BestScoreStyle);
			// The tint applies only to controls drawn after this line, not to the two labels
			// above.
			GUI.color = new Color(1f, 1f, 1f, alphaMOVE);
		}
	}

	public virtual IEnumerator guiwaitfade()
	{
		StartCoroutine(FadeInMove());
		yield return new WaitForSeconds(3f);
		StartCoroutine(FadeOutMove());
	}

	public virtual IEnumerator FadeInMove()
	{
		float speed = 2.6f / duration;
		// The check runs before each step, so alpha can end slightly above 1.
		while (alphaMOVE < 1f)
		{
			alphaMOVE += Time.deltaTime * speed;
			yield return null;
		}
	}

	public virtual IEnumerator FadeOutMove()
	{
		float speed = 2.6f / duration;
		while (alphaMOVE > 0f)
		{
			alphaMOVE -= Time.deltaTime * speed;
			yield return null;
		}
	}
}
