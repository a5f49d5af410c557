/*
 * Destroys its own object lifeTime seconds (0.5 by default) after Awake, so every instance is
 * temporary.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class destruindo_pulo : MonoBehaviour
{
	public float lifeTime;

	public destruindo_pulo()
	{
		lifeTime = 0.5f;
	}

	public virtual void Awake()
	{
		UnityEngine.Object.Destroy(gameObject, lifeTime);
	}

	public virtual void Main()
	{
	}
}
