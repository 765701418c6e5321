/*
 * Draws one audio toggle button while the static showmusicicon is set. A click pauses or resumes
 * every sound through AudioListener.pause and flips the static soundplaying flag. Update quits on
 * Escape and keeps this object across scene loads.
 */
using UnityEngine;
using System;


[Serializable]
public class MusicMuter : MonoBehaviour {

//mute	Music icon
	public static bool soundplaying;
	public GUIStyle soundplayingicon;
	public GUIStyle soundnotplayingicon;
	
 	public int buttonwidth2 = 100;
	public int buttonheight2 = 100;
	public static bool showmusicicon;
	
	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
	
		soundplaying = true;
		showmusicicon = true;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("escape"))
		Application.Quit();
		DontDestroyOnLoad(gameObject);
	}
	
	void OnGUI()
	{
		if (showmusicicon)
		{
			 if(soundplaying)
			 {
				if (GUI.Button(new Rect(Screen.width/30,Screen.height/4,Screen.width/13,Screen.height/10),"",soundplayingicon ))
				{
					AudioListener.pause = true;
					soundplaying = false;	
				}
			 }
			
			// This is not an else, so a click above also draws the other icon in the same pass.
			if(!soundplaying)
			{
				if (GUI.Button(new Rect(Screen.width/30,Screen.height/4,Screen.width/13,Screen.height/10),"",soundnotplayingicon ))
				{
					AudioListener.pause = false;
					soundplaying = true;	
				}
			
			}
			
		}
		
		
			
			
			
	}
}
