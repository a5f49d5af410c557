/*
 * Spins the object around its local z axis at one full turn (360 degrees) per second.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class serra_rotate : MonoBehaviour
{
	public serra_rotate()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 0, 360f * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
