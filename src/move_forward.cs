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
		float num = ((Component)this).transform.position.x + speed * Time.deltaTime;
		Vector3 position = ((Component)this).transform.position;
		position.x = num;
		((Component)this).transform.position = position;
	}

	public virtual void Main()
	{
	}
}
