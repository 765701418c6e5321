/*
 * Moves a cloud along its local x axis by cloudSpeed every frame and fires its Animator's
 * IsGameStarted trigger on wake.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudControl : MonoBehaviour
{
	public float cloudSpeed;

	private Animator anim;

	public CloudControl()
	{
		this.cloudSpeed = 0.1f;
	}

	public virtual void Awake()
	{
		this.anim = (Animator)this.GetComponent("Animator");
		this.anim.SetTrigger("IsGameStarted");
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		base.transform.Translate(new Vector3(this.cloudSpeed, 0f, 0f));
	}

	public virtual void Main()
	{
	}
}
