/*
 * Awards a one-time 200-point bonus when a Player-tagged collider enters this trigger, then shows
 * a label for about two seconds. collided blocks repeat awards.
 */
using UnityEngine;
using System.Collections;
using System;

	
	[Serializable]
	public class NearMissBonus : MonoBehaviour {

	public bool showscore;
	public GUIStyle BestScoreStyle;
	public bool collided;
	
	// Use this for initialization
	void Awake () {
			BestScoreStyle.fontSize =Screen.width/40;
	}
	
	
	// Use this for initialization
	void Start () {
		showscore = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.collider2D.gameObject.CompareTag ("Player") && !collided)
		{		
			ScoreCount.currentScore +=200;
			showscore = true;
			collided = true;
		}	
	}
	
	void OnGUI()
	{
		if(showscore)
		{
			GUI.Label (new Rect(Screen.width/3,Screen.height/4,400,20),"Near Miss! + 200 ", BestScoreStyle);
			// This runs on every GUI pass while shown and starts a timer each time. The first
			// timer to finish clears the label.
			StartCoroutine (waitfortext ());
		}	
	}

	
	IEnumerator waitfortext()
	{
		yield return new WaitForSeconds(2);
		showscore = false;

	}

		
	}
