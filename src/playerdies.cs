using System;
using UnityEngine;


[Serializable]
public class playerdies : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// Marks a death in ScoreCount as soon as this object starts.
		ScoreCount.died = true;
		ScoreCount.gamestarted = false;
	}

	// Update is called once per frame
	void Update ()
	{

	}
	void OnGUI()
	{

	}
}
