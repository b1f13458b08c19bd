/*
 * Moves its object forward each frame at a random speed, detaching it from its parent after one
 * second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Vehicle_Move : MonoBehaviour
{
	public GameObject player;
	public float speed;

	public Vehicle_Move()
	{
		speed = 4f;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		player = GameObject.Find("Player");
		// Replaces the constructor's default of 4 with a value between 4 and 10.
		speed = UnityEngine.Random.Range(4f, 10f);
		yield return new UnityEngine.WaitForSeconds(1);
		transform.parent = null;
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * speed);
	}

	public virtual void Main()
	{
	}
}
