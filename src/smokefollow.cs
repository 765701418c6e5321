using System;
using UnityEngine;

[Serializable]
public class smokefollow : MonoBehaviour
{
	public Transform Player;
	private Animator anim;			// Reference to the player's Animation component.
	
	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent< Animator >();
		// Fires the start trigger on Awake.
		anim.SetTrigger("IsGameStarted");
	}
}
