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
		bool flag = RuntimeServices.EqualityOperator(((Component)other).gameObject.tag, "Player");
		// This caps healing at 3 LIVES. At 3 or more, the cupcake stays in place for later.
		bool flag2 = HealthControl.LIVES <= 2;
		bool flag3 = flag & flag2;
		bool num = flag3;
		if (num)
		{
			HealthControl.LIVES++;
			Transform transform = null;
			transform = (Transform)RuntimeServices.Coerce(UnityEngine.Object.Instantiate(particula, ((Component)this).transform.position, ((Component)this).transform.rotation), typeof(Transform));
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
