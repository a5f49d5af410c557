/*
 * While the Player-tagged object is within range, spawns a serra prefab at the laucher position
 * using this object's rotation. Spawns are spaced by birthRate seconds.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class serra_lauch : MonoBehaviour
{
	public Transform target;

	public float range;

	public Transform serra;

	public Transform laucher;

	public int birthRate;

	private float nextBirth;

	public serra_lauch()
	{
		range = 20f;
		birthRate = 3;
	}

	public virtual void Awake()
	{
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		// A spawn happens only after Time.time passes nextBirth. For example, a spawn at 10 s with
		// birthRate 3 blocks the next one until after 13 s.
		if ((bool)target && birth() && Time.time > nextBirth)
		{
			nextBirth = Time.time + birthRate;
			UnityEngine.Object.Instantiate(serra, laucher.position, transform.rotation);
		}
	}

	public virtual bool birth()
	{
		return Vector3.Distance(transform.position, target.position) <= range;
	}

	public virtual void Main()
	{
	}
}
