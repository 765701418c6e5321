using System;
using UnityEngine;

/// <summary>
/// Shows or hides the online high-score table on the title screen.
/// </summary>
[Serializable]
public class Leaderboads : MonoBehaviour
{
	public bool showLabel;

	public GUIStyle style;

	private HSController scores;

	public virtual void Awake()
	{
		this.style.fontSize = Screen.width / 40;
		this.scores = (HSController)this.gameObject.AddComponent("HSController");
	}

	/// <summary>
	/// titlescreenChar sends true on "leaderboards" and false on "hide leaderboards" and "start".
	/// </summary>
	public virtual void ShowHideLabel(bool show)
	{
		this.showLabel = show;
		if (show)
		{
			base.StartCoroutine(this.scores.GetScores());
		}
	}

	public virtual void OnGUI()
	{
		if (this.showLabel)
		{
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 5, Screen.width / 3, Screen.height / 2), this.scores.scores, this.style);
		}
	}
}
