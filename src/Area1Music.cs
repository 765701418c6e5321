/*
 * Sets the static music flags at scene start so only area1 is on.
 */
using System;
using UnityEngine;

[Serializable]
public class Area1Music : MonoBehaviour
{
	public Area1Music()
	{
	}

	public virtual void Start()
	{
		music.menu = false;
		music.area1 = true;
		music.gameover = false;
	}

	public virtual void Main()
	{
	}
}
