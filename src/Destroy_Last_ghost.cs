/*
 * On player contact, zeroes enemyhealtlast.Healt so that ghost dies, submits a bonus score and
 * spawns the level-complete object.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Destroy_Last_ghost : MonoBehaviour
{
	public int bonus;

	public Transform levelcomplete;

	public Destroy_Last_ghost()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "Player"))
		{
			enemyhealtlast.Healt = 0;
			// The bonus multiplies candies, LIFE and continues, for example 12 × 2 × 3 = 72. Any
			// zero factor gives 0.
			bonus = score.docinho * HealthControl.LIFE * candyzilla_stats.continues;
			MonoBehaviour.print(bonus);
			Application.ExternalCall("kongregate.stats.submit", "Score", bonus);
			UnityEngine.Object.Instantiate(levelcomplete);
		}
	}

	public virtual void Main()
	{
	}
}
