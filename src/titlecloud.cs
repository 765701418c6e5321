/*
 * A title-screen cloud that clears titlescreenChar.readytostart at start and slides 0.7 units
 * right per frame while started is set. It sets readytostart again on any trigger contact while a
 * titlecloud-tagged object exists.
 */
using UnityEngine;
using System;


[Serializable]
public class titlecloud : MonoBehaviour {

	public static Animator anim;
	public static bool started;
	public bool hittrig;
	// Use this for initialization
	void Start () {
		titlescreenChar.readytostart = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(started)
		{
			transform.Translate(new Vector3(0.7f,0,0));
		}
		else
		{
			transform.Translate(new Vector3(0,0,0));
		}
	}	
	
	void OnTriggerEnter2D(Collider2D col) {
		if(GameObject.FindWithTag ("titlecloud")){
		titlescreenChar.readytostart = true;
		}
	}


}
