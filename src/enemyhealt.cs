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
		bool flag = RuntimeServices.EqualityOperator(((Component)hit).gameObject.tag, "tiro");
		bool num = flag;
		if (num)
		{
			Healt--;
			MonoBehaviour.print("Healt");
		}
		bool flag2 = RuntimeServices.EqualityOperator(((Component)hit).gameObject.tag, "Danger");
		bool num2 = flag2;
		if (num2)
		{
			Healt -= 1000;
			MonoBehaviour.print("Healt");
		}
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
