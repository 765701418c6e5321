using System;
using UnityEngine;

[Serializable]
public class WaterControl1 : MonoBehaviour
{

	public Transform Player;
	private Animator anim;			// Reference to the player's Animation component.

	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent< Animator >();
		// Fires the start trigger as soon as the object awakes.
		anim.SetTrigger("IsGameStarted");
	}

	// Update is called once per frame
	void Update ()
	{

		// Follows the player on x only; y and z stay fixed.
		transform.position = new Vector3(Player.position.x, transform.position.y, transform.position.z);
	}

}
