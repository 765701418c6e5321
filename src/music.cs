/*
 * Keeps one of three music objects active according to static flags that other scripts set. This
 * object survives scene loads. Start clears every flag and deactivates all three objects, so
 * nothing plays until a flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour
{
	public GameObject menuobject;
	public GameObject area1object;
	public GameObject gameoverobject;
	public static bool menu;
	public static bool area1;
	public static bool gameover;
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}		
	
	// Use this for initialization
	void Start ()
	{
		menu = false;
        area1 = false;
		gameover = false;
		
		menuobject.gameObject.SetActive(false);
		area1object.gameObject.SetActive(false);
		gameoverobject.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (menu)
		{
			menuobject.gameObject.SetActive(true);
			area1object.gameObject.SetActive(false);
			gameoverobject.gameObject.SetActive(false);
		}
		if (area1)
		{
			menuobject.gameObject.SetActive(false);
			area1object.gameObject.SetActive(true);
			gameoverobject.gameObject.SetActive(false);
		}
		// The checks run in order, so when several flags are true the last one wins: gameover over
		// area1, and area1 over menu.
		if (gameover)
		{
			menuobject.gameObject.SetActive(false);
			area1object.gameObject.SetActive(false);
			gameoverobject.gameObject.SetActive(true);
		}
	}
	
}
