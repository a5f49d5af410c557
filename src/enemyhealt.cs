/*
 * Enemy health. Each tiro trigger costs 1 of 2 points and a Danger trigger costs 1000. Once health
 * is zero or below, Update replaces the enemy with the fantasmadead object.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemyhealt : MonoBehaviour
{
	public Transform fantasmadead;

	private int Healt;

	public Transform tempsoul;

	public enemyhealt()
	{
		// With this default, two shots kill. Healt is private, so only this constructor and the
		// trigger hits change it.
		Healt = 2;
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "tiro"))
		{
			Healt--;
			MonoBehaviour.print("Healt");
		}
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "Danger"))
		{
			Healt -= 1000;
			MonoBehaviour.print("Healt");
		}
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
