/*
 * Increments the shared ScoreCount.AddedScore counter once each time an instance starts.
 */
using System;
using UnityEngine;

[Serializable]
public class AddeScore : MonoBehaviour
{
	public AddeScore()
	{
	}

	public virtual void Start()
	{
		ScoreCount.AddedScore++;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
