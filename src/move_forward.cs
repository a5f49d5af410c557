/*
 * Slides the object along world x at speed units per second. Using deltaTime makes this frame-rate
 * independent, and a negative speed moves it backward.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class move_forward : MonoBehaviour
{
	public float speed;

	public move_forward()
	{
		speed = 2f;
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x += speed * Time.deltaTime;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
