using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Posts a score to the online high-score table and reads the table back, best first.
/// </summary>
[Serializable]
public class HSController : MonoBehaviour
{
	public string addScoreURL;

	public string highscoreURL;

	public string scores;

	public HSController()
	{
		this.addScoreURL = "http://localhost:8090/addscore?";
		this.highscoreURL = "http://localhost:8090/display";
		this.scores = string.Empty;
	}

	/// <summary>
	/// The message is "name;score", as the share button on the game-over screen sends it.
	/// </summary>
	public virtual void PostFromJS(string message)
	{
		int cut = message.LastIndexOf(';');
		base.StartCoroutine(this.PostScores(message.Substring(0, cut), message.Substring(cut + 1)));
	}

	public virtual IEnumerator PostScores(string playerName, string score)
	{
		WWW post = new WWW(this.addScoreURL + "name=" + WWW.EscapeURL(playerName) + "&score=" + score);
		yield return post;
		if (post.error != null)
		{
			MonoBehaviour.print("There was an error posting the high score: " + post.error);
		}
	}

	public virtual IEnumerator GetScores()
	{
		this.scores = "Loading Scores";
		WWW get = new WWW(this.highscoreURL);
		yield return get;
		this.scores = get.error == null ? get.text : "There was an error getting the high scores: " + get.error;
	}
}
