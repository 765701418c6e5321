using System;
using UnityEngine;

[Serializable]
public class camerafollow : MonoBehaviour
{

	public Transform black;
	public float pos; 

	// Update is called once per frame
	void Update ()
	{

		// Stays pos units behind the target on x and never moves on y or z.
		transform.position = new Vector3(black.position.x - pos, transform.position.y, transform.position.z);
	}

}
