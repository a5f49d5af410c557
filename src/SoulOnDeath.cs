/*
 * On creation, zeroes the x and z components of its rotation quaternion. dead() replaces the
 * object with a soul instance at the same position and rotation.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SoulOnDeath : MonoBehaviour
{
	public Transform soul;

	public Transform tempsoul;

	public SoulOnDeath()
	{
	}

	public virtual void Awake()
	{
		Quaternion rotation = transform.rotation;
		// These are raw quaternion components, not Euler angles. The y and w components are left
		// as they were.
		rotation.x = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}

	public virtual void dead()
	{
		// The new soul is kept in tempsoul before this object is destroyed.
		tempsoul = (Transform)UnityEngine.Object.Instantiate(soul, transform.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
