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
		bool flag = RuntimeServices.EqualityOperator(((Component)other).gameObject.tag, "Player");
		bool num = flag;
		if (num)
		{
			// There is no lower bound here, so LIVES can drop below zero, which candyzilla_stats
			// treats as dead.
			HealthControl.LIVES--;
			Transform transform = null;
			transform = (Transform)RuntimeServices.Coerce(UnityEngine.Object.Instantiate(particula, ((Component)this).transform.position, ((Component)this).transform.rotation), typeof(Transform));
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
