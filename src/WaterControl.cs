using System;
using UnityEngine;

[Serializable]
public class WaterControl : MonoBehaviour
{

	public Transform Player;
	public float scrollSpeed = 0.5f;
	private Animator anim;			// Reference to the player's Animation component.

	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent< Animator >();
		anim.SetTrigger("IsGameStarted");
	}

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{


		// Tracks the player on x only, keeping the height and depth it was given.
		transform.position = new Vector3(Player.position.x, transform.position.y, transform.position.z);


	}

}
