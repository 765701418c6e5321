using System;
using UnityEngine;

[Serializable]
public class backgroundfollow : MonoBehaviour
{

	public Transform Player;
	public int pos; 
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{

		// Keeps the background a fixed pos units behind the player on x.
		transform.position = new Vector3(Player.position.x - pos, transform.position.y, transform.position.z);
	}
}
