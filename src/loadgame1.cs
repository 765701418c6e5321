using System;
using UnityEngine;


/// <summary>
/// An empty component; Start and Update do nothing.
/// </summary>
[Serializable]
public class loadgame1 : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
