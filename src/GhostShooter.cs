/*
 * Turret ghost. It turns smoothly toward the player every frame and, while within range, fires
 * during odd whole seconds of game time. Shoot spawns a bullet at the child spawnpointfantasma,
 * pushes it along the ghost's facing with force 1000, and plays shoot then stand.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GhostShooter : MonoBehaviour
{
	public Transform target;

	public float damp;

	public Transform bullitPrefab;

	public object savedTime;

	public float range;

	public GhostShooter()
	{
		damp = 6f;
		range = 10f;
	}

	public virtual void Awake()
	{
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		if ((bool)target)
		{
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			int seconds = (int)Time.time;
			// Whole seconds 1, 3 and 5 are odd and allow firing, while 0, 2 and 4 rest, so there
			// is at most one shot every two seconds.
			int secmod2 = seconds % 2;
			if (secmod2 != 0 && !(Vector3.Distance(transform.position, target.position) > range))
			{
				Shoot(seconds);
			}
		}
	}

	public virtual void Shoot(object seconds)
	{
		// savedTime holds the last second fired on. Update calls this every frame of an odd
		// second, so only the first call fires.
		if (!RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			object bulli = UnityEngine.Object.Instantiate(bullitPrefab, transform.Find("spawnpointfantasma").transform.position, Quaternion.identity);
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(bulli, "rigidbody"), "AddForce", new object[1] { transform.forward * 1000 }, typeof(MonoBehaviour));
			animation.PlayQueued("shoot", QueueMode.PlayNow);
			savedTime = seconds;
			animation.PlayQueued("stand", QueueMode.CompleteOthers);
		}
	}

	public virtual void Main()
	{
	}
}
