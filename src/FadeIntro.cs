/*
 * Shows a splash texture that fades in, holds, fades out and then loads the next level by build
 * index; a tap anywhere jumps to that level at once. PlayIntro starts FadeIn, waits four seconds
 * counted from that start and starts FadeOut, while OnGUI draws the texture on each pass with the
 * current alpha.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadeIntro : MonoBehaviour
{
	private float alpha;

	public float duration;

	public Texture2D style;

	public int buttonwidth;

	public int buttonheight;

	public GUIStyle button;

	public FadeIntro()
	{
		this.duration = 0.3f;
		this.buttonwidth = 300;
		this.buttonheight = 300;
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
		// The texture is centred by integer division, so a 1024 by 768 screen with the default 300
		// by 300 size puts its corner at 362, 234.
		GUI.DrawTexture(new Rect(Screen.width / 2 - this.buttonwidth / 2, Screen.height / 2 - this.buttonheight / 2, this.buttonwidth, this.buttonheight), this.style);
	}

	public virtual IEnumerator PlayIntro()
	{
		base.StartCoroutine(this.FadeIn());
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
		Application.LoadLevel(Application.loadedLevel + 1);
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
