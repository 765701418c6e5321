/*
 * A title-screen cloud that clears titlescreenChar.readytostart at start and sets it again on
 * trigger contact.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class titlecloud1 : MonoBehaviour
{

	private Animator anim;			// Reference to the player's Animation component.
	public static bool started;
	public bool hittrig;
	// Use this for initialization
	void Start ()
	{
		titlescreenChar.readytostart = false;
		anim = GetComponent< Animator >();
	}

	void OnTriggerEnter2D(Collider2D col) {
		// The tag lookup searches the whole scene, not the collider, so any contact counts while a
		// titlecloud-tagged object exists.
		if(GameObject.FindWithTag ("titlecloud")){
			titlescreenChar.readytostart = true;
			}

	}	
	
	IEnumerator waitingcloud()
	{
		yield return new WaitForSeconds (6);
		gameObject.SetActive (false);
	}
}
