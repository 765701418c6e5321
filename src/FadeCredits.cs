/*
 * Shows a credits text that fades in, holds, fades out and then loads the scene named
 * Beginningscene. An invisible full-screen button skips straight to the next level by build index
 * instead. PlayIntro sets the timing by starting FadeIn, waiting four seconds counted from that
 * start, then starting FadeOut, while OnGUI applies alpha on each pass.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeCredits : MonoBehaviour
{
	private float alpha;

	public float duration;

	public GUIStyle style;

	public int buttonwidth;

	public int buttonheight;

	public GUIStyle button;

	public FadeCredits()
	{
		this.duration = 0.3f;
		this.buttonwidth = 300;
		this.buttonheight = 300;
	}

	public virtual void Awake()
	{
		// Font size follows screen width, so a 1280-pixel-wide screen gives 32.
		this.style.fontSize = Screen.width / 40;
	}

	public virtual void Start()
	{
		base.StartCoroutine(this.PlayIntro());
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.button))
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		GUI.color = new Color(1f, 1f, 1f, this.alpha);
		GUI.Label(new Rect(Screen.width / 3, Screen.height / 3, this.buttonwidth, this.buttonheight), "Programmed by\nAlex Sample with help of Chris Example\n\nDesigns and Art Style by\nDana Placeholder and Robin Tester\n\n", this.style);
	}

	public virtual IEnumerator PlayIntro()
	{
		base.StartCoroutine(this.FadeIn());
		// At the default duration the text stays fully visible for about three of these four
		// seconds.
		yield return new WaitForSeconds(4f);
		base.StartCoroutine(this.FadeOut());
	}

	public virtual IEnumerator FadeOut()
	{
		// With duration 0.3 the rate is 1, so each fade takes about one second; a longer duration
		// gives a longer fade.
		float rate = this.duration / 0.3f;
		while (this.alpha > 0)
		{
			this.alpha -= Time.deltaTime / rate;
			yield return null;
		}
		Application.LoadLevel("Beginningscene");
	}

	public virtual IEnumerator FadeIn()
	{
		float rate = this.duration / 0.3f;
		while (this.alpha < 1)
		{
			this.alpha += Time.deltaTime / rate;
			yield return null;
		}
	}
}
