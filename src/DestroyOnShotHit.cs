/*
 * Removes this object when a tiro-tagged trigger enters it, leaving a particle effect in its
 * place.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DestroyOnShotHit : MonoBehaviour
{
	public Transform particula;

	public DestroyOnShotHit()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "tiro"))
		{
			// Destroy takes effect at the end of the frame, so this transform is still valid for
			// the spawn below.
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
