using UnityEngine;
using System;


	/// <summary>
	/// Only caches the Animator; it drives no animation itself.
	/// </summary>
	[Serializable]
	public class StandingMan : MonoBehaviour {

	private Animator anim;			// Reference to the player's Animation component.
	
	// Use this for initialization
	void Awake () {
	anim = GetComponent< Animator >();

	
	}
	}
