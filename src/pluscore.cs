using System;
using UnityEngine;


[Serializable]
public class pluscore : MonoBehaviour
{
	public GUIStyle style;
	public float plus;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{ 
		// Grows by 0.1 per second of scaled time.
		plus += 0.1f*Time.deltaTime;
	}
	
	void OnGUI()
	{
		
	}
}
