using System;
using UnityEngine;

[Serializable]
public class bs : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Selects the menu track; music.Update acts on these flags on its next frame.
		music.menu = true;
		music.area1 = false;
		music.gameover = false;
	}
}
