/*
 * When it starts, spawns the particle prefab here and launches this body in a random direction at
 * speed 7.
 */
using System;
using UnityEngine;

public class particleThrow:MonoBehaviour {
	public GameObject particleShow;
	void Start ()
	{
		Instantiate (particleShow, transform.position, transform.rotation);
		GetComponent< Rigidbody > ().velocity = UnityEngine.Random.onUnitSphere * 7.0f;
	}
}
