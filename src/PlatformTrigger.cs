/*
 * Spawns the next platform piece when the player enters this trigger. It picks a random prefab and
 * places it at the parent's PlatformJoint child, offset by the fine-tune values. triggered limits
 * each instance to one spawn.
 */
using UnityEngine;
using System;


	[Serializable]
	public class PlatformTrigger : MonoBehaviour {

	public Transform Platform1;
	public Transform Platform2;
	public Transform Platform3;
	public Transform Platform4;
	public Transform Platform5;
	public Transform Platform6;	
	public Transform Platform7;
	public Transform Platform8;	
	public Transform Platform9;
	public Transform Platform10;
	public Transform Platform11;
	public Transform Platform12;
	public Transform Platform13;	
	public Transform Platform14;
	public Transform Platform15;
	
	public float fineTuneX;
	public float fineTuneZ;
	public float fineTuneY;

	public bool triggered;
	public GameObject[] prefab;
	public int platformtype = 15;
	
	// Use this for initialization
	void Start () {

	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.collider2D.gameObject.CompareTag ("Player"))
		{	
			// Joint x 12 with fineTuneX 0.5 gives a spawn x of 12.5. Y and z are worked out the
			// same way.
			float posX = transform.parent.FindChild("PlatformJoint").transform.position.x;
			posX += fineTuneX;
			float posZ = transform.parent.FindChild("PlatformJoint").transform.position.z;
			posZ += fineTuneZ;
			float posY = transform.parent.FindChild("PlatformJoint").transform.position.y;
			posY += fineTuneY;
			Vector3 position = new Vector3(posX, posY, posZ);		
			
			if(!triggered){
			// The int Range excludes its maximum, so indices run 0 to Length-1.
			Instantiate(prefab[UnityEngine.Random.Range(0,prefab.Length)], position, Quaternion.identity);

			triggered = true;
			}
		}

	}
	
	
	}
