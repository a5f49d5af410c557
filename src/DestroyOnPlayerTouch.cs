/*
 * Hazard: when the player enters the trigger, it costs one HealthControl.LIVES, spawns the
 * particle effect and removes itself, so it only hits once.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DestroyOnPlayerTouch : MonoBehaviour
{
	public Transform particula;

	public DestroyOnPlayerTouch()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "Player"))
		{
			// There is no lower bound here, so LIVES can drop below zero, which candyzilla_stats
			// treats as dead.
			HealthControl.LIVES--;
			UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
