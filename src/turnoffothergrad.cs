/*
 * Component with empty Start and Main methods that performs no work.
 */
using UnityEngine;

[System.Serializable]
public class turnoffothergrad : MonoBehaviour
{
	
	public turnoffothergrad() {
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Main()
	{
	}
}
