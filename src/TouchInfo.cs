/*
 * Holds one touch's position, swipe-complete flag and swipe start time.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchInfo
{
    public Vector2 touchPosition;
    public bool swipeComplete;
    public float timeSwipeStarted;

	public TouchInfo()
	{
	}
}
