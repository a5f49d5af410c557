/*
 * A wall that breaks on any physical collision once score.docinho equals count exactly. It
 * replaces itself with a particle effect.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class destruindo_muro : MonoBehaviour
{
	public Transform particula;

	public int count;

	public destruindo_muro()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// The match must be exact: with count 5, the wall breaks at 5 candies but not at 4 or 6.
		if (count == score.docinho)
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
