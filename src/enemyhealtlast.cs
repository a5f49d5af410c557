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
		if (Healt <= 0)
		{
			tempsoul = (Transform)UnityEngine.Object.Instantiate(fantasmadead, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
