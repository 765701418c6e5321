using System;
using UnityEngine;


[Serializable]
public class platformmove : MonoBehaviour
{
	public static bool ready;
	/// <summary>
	/// Given a default of 0 on x and -40000 on y.
	/// </summary>
	public Vector2 outofview = new Vector2(0,-40000);
	public float pos = -10000;
	/// <summary>
	/// Shared by all instances because it is static.
	/// </summary>
	public static float platformspeed = -0.4f;
	public static float stopmoveamount;
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// While the run goes, the platform scrolls by platformspeed each frame.
		if (ready)
		{
			transform.Translate(new Vector3(platformspeed, 0, 0));
		}
	}
}
