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
			Quaternion quaternion = Quaternion.LookRotation(target.position - ((Component)this).transform.position);
			((Component)this).transform.rotation = Quaternion.Slerp(((Component)this).transform.rotation, quaternion, Time.deltaTime * damp);
			int time = (int)Time.time;
			// Whole seconds 1, 3 and 5 are odd and allow firing, while 0, 2 and 4 rest, so there
			// is at most one shot every two seconds.
			int num2 = time % 2;
			if (num2 != 0 && !(Vector3.Distance(((Component)this).transform.position, target.position) > range))
			{
				Shoot(time);
			}
		}
	}

	public virtual void Shoot(object seconds)
	{
		// savedTime holds the last second fired on. Update calls this every frame of an odd
		// second, so only the first call fires.
		bool num = !RuntimeServices.EqualityOperator(seconds, savedTime);
		if (num)
		{
			object obj = UnityEngine.Object.Instantiate(bullitPrefab, ((Component)((Component)this).transform.Find("spawnpointfantasma")).transform.position, Quaternion.identity);
			object args = ((Component)this).transform.forward * (float)1000;
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(obj, "rigidbody"), "AddForce", new object[1] { args }, typeof(MonoBehaviour));
			((Component)this).animation.PlayQueued("shoot", QueueMode.PlayNow);
			savedTime = seconds;
			((Component)this).animation.PlayQueued("stand", QueueMode.CompleteOthers);
		}
	}

	public virtual void Main()
	{
	}
}
