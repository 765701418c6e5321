/*
 * Declares an empty component holding no fields or behaviour.
 */
using UnityEngine;
using System;


[Serializable]
public class face : MonoBehaviour {
}
