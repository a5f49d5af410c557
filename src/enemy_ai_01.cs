/*
 * Chaser enemy. Each frame, Move decides from the distance to the player whether to advance. If it
 * does, Update moves the enemy forward at moveSpeed while turning it toward the player. With the
 * defaults 20/10/5, a player 3 units away halts it and one at 7 units makes it walk. At 15 units
 * it advances only with a clear line of sight, and beyond 20 it stays idle.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemy_ai_01 : MonoBehaviour
{
	public Transform target;

	public float range;

	public float atackrange;

	public float tocloser;

	public int moveSpeed;

	public enemy_ai_01()
	{
		range = 20f;
		atackrange = 10f;
		tocloser = 5f;
	}

	public virtual void Awake()
	{
		target = GameObject.FindWithTag("Player").transform;
		animation.Play("idle");
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
	}

	public virtual void Update()
	{
		if ((bool)target && Move())
		{
			transform.Translate(Vector3.forward * Time.deltaTime * moveSpeed);
			// A Slerp factor of deltaTime × 60 is about 1 at 60 fps, so turning is nearly instant.
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 60f);
		}
	}

	public virtual bool Move()
	{
		if (Vector3.Distance(transform.position, target.position) <= range)
		{
			if (Vector3.Distance(transform.position, target.position) <= atackrange)
			{
				if (Vector3.Distance(transform.position, target.position) <= tocloser)
				{
					MonoBehaviour.print("stay");
					return false;
				}
				animation.Play("walk");
				return true;
			}
			RaycastHit hitInfo = default(RaycastHit);
			// Beyond atackrange, the first collider on the line to the player must be tagged
			// Player, or the chase stops and the blocking object's name is printed.
			if (Physics.Linecast(transform.position, target.position, out hitInfo))
			{
				if (!RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hitInfo.collider, "gameObject"), "tag"), "Player"))
				{
					MonoBehaviour.print(RuntimeServices.InvokeBinaryOperator("op_Addition", "iten no caminho:", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hitInfo.collider, "gameObject"), "name")));
					return false;
				}
				return true;
			}
			return false;
		}
		return false;
	}

	public virtual void Main()
	{
	}
}
