using UnityEngine;
using System;


/// <summary>
/// An empty component; its Start does nothing.
/// </summary>
[Serializable]
public class camerastart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
