/*
 * Update replaces this object with fantasmadead once the shared static Healt drops to zero or
 * below.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemyhealtlast : MonoBehaviour
{
	public Transform fantasmadead;

	public Transform tempsoul;

	/// <summary>
	/// Static, so every instance shares one value, and a single write such as Destroy_Last_ghost's
	/// kills all of them at once.
	/// </summary>
	public static int Healt = 1000;

	public enemyhealtlast()
	{
	}

	public virtual void Update()
	{
		bool num = Healt <= 0;
		if (num)
		{
			tempsoul = (Transform)RuntimeServices.Coerce(UnityEngine.Object.Instantiate(fantasmadead, ((Component)this).transform.position, ((Component)this).transform.rotation), typeof(Transform));
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
