using System;
using UnityEngine;


[Serializable]
public class loadgame : MonoBehaviour
{

	
	// Use this for initialization
	void Start ()
	{
		// Audio is paused before loading the title screen.
		AudioListener.pause = true;
		Application.LoadLevel("TitleScreen");
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
