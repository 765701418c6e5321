/*
 * A pickup that, on Player contact, removes its collider and hides its renderer. It then floats a
 * "+ 100" label up-left for two seconds and destroys itself. The label font scales with screen
 * width.
 */
using UnityEngine;
using System.Collections;

using System;


[Serializable]
public class destroyitself : MonoBehaviour {

	public bool destroygui;
	public float plusx;
	public float plusy;
	
	public GUIStyle style;
	void Awake () {
			style.fontSize =Screen.width/40;
	}
	
	// Use this for initialization
	void Start () {
		destroygui = false;
	}
	
	void Update ()
	{
		if(destroygui)
		{
			// The offsets grow 400 and 200 pixels per second, so after one second the label sits
			// 400 left and 200 up.
			plusx += 200 * Time.deltaTime*2;
			plusy += 100* Time.deltaTime*2;
			StartCoroutine (destroyguis());
		}

	}
	
	IEnumerator OnTriggerEnter2D(Collider2D col) {
		if(col.collider2D.gameObject.CompareTag ("Player"))
		{		
			destroygui = true;
			Destroy(gameObject.collider2D);
			gameObject.renderer.enabled = false;
			yield return new WaitForSeconds(2);
			destroygui = false;
			Destroy(gameObject);
		}	
	}
	

	void OnGUI()
	{

			if(destroygui)
			{
				GUI.Label (new Rect(Screen.width/3-plusx,Screen.height/2-plusy,0,0), " + 100", style);
			}
	}
	
	
	IEnumerator destroyguis()
	{
		yield return new WaitForSeconds(2);
		destroygui = false;
	}
	}
