/*
 * Healing pickup. When the player enters with LIVES at 2 or less, it adds one life, spawns the
 * particle effect and removes itself.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class cupcake : MonoBehaviour
{
	public Transform particula;

	public cupcake()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// This caps healing at 3 LIVES. At 3 or more, the cupcake stays in place for later.
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "Player") && HealthControl.LIVES <= 2)
		{
			HealthControl.LIVES++;
			UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
