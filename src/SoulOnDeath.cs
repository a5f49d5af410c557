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
		int num = 0;
		Quaternion rotation = ((Component)this).transform.rotation;
		// These are raw quaternion components, not Euler angles. The y and w components are left
		// as they were.
		rotation.x = num;
		((Component)this).transform.rotation = rotation;
		int num2 = 0;
		Quaternion rotation2 = ((Component)this).transform.rotation;
		rotation2.z = num2;
		((Component)this).transform.rotation = rotation2;
	}

	public virtual void dead()
	{
		// The new soul is kept in tempsoul before this object is destroyed.
		tempsoul = (Transform)RuntimeServices.Coerce(UnityEngine.Object.Instantiate(soul, ((Component)this).transform.position, ((Component)this).transform.rotation), typeof(Transform));
		UnityEngine.Object.Destroy(((Component)this).gameObject);
	}

	public virtual void Main()
	{
	}
}
