/*
 * Player logic. Checkpoints move the respawn marker, controller hits from fallout, Enemy and
 * cogumelo objects change lives or time scale, and Fire1 spawns a shot. LateUpdate turns a pending
 * death into a Continue or gameover prompt. The static counters HealthControl.LIVES and
 * HealthControl.LIFE, plus continues, are shared with the pickups, hazards and bonus scoring in
 * other scripts.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class candyzilla_stats : MonoBehaviour
{
	public Transform respawn;

	public Transform bulliprefab;

	private bool dead;

	public Transform cuspe;

	public float damageRate;

	private float nextDamage;

	public Transform Continue;

	public Transform gameover;

	public static int continues = 3;

	public candyzilla_stats()
	{
		damageRate = 3f;
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (RuntimeServices.EqualityOperator(collision.gameObject.tag, "checkpoint"))
		{
			// Moves the scene object named ReSpawnPoint to the player. The checkpoint is then
			// destroyed, so it can only fire once.
			GameObject.Find("ReSpawnPoint").transform.position = transform.position;
			UnityEngine.Object.Destroy(collision.gameObject);
		}
	}

	public virtual IEnumerator OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Touching fallout costs one life and marks a pending death for LateUpdate.
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "fallout"))
		{
			HealthControl.LIVES--;
			dead = true;
		}
		// Enemy contact costs a life at most once per damageRate seconds. For example, a hit at 4
		// s blocks further damage until after 7 s.
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "Enemy") && Time.time > nextDamage)
		{
			nextDamage = Time.time + damageRate;
			HealthControl.LIVES--;
		}
		if (RuntimeServices.EqualityOperator(hit.gameObject.tag, "cogumelo"))
		{
			MonoBehaviour.print("cogumelo");
			// Halves the time scale and sets it back to 1 after WaitForSeconds(5), which counts
			// scaled game time.
			Time.timeScale = 0.5f;
			yield return new WaitForSeconds(5);
			Time.timeScale = 1f;
		}
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			UnityEngine.Object.Instantiate(cuspe, transform.position, transform.rotation);
			object bulli = UnityEngine.Object.Instantiate(bulliprefab, GameObject.Find("spawnpoint").transform.position, Quaternion.identity);
			// The shot's rigidbody gets force 2000 along the player's facing, through a dynamic
			// property lookup.
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(bulli, "rigidbody"), "AddForce", new object[1] { transform.forward * 2000 }, typeof(MonoBehaviour));
		}
	}

	public virtual void LateUpdate()
	{
		// The dead clip is replayed every frame while LIVES is 0 or below.
		if (HealthControl.LIVES <= 0)
		{
			animation.Play("dead");
		}
		if (dead)
		{
			// At LIFE 0 the flag is cleared and the prompt below is spawned in the same frame, so
			// the prompt appears once.
			if (HealthControl.LIFE >= 0)
			{
				dead = false;
			}
			if (HealthControl.LIFE <= 0)
			{
				// A Continue prompt is spawned while any continue remains, and gameover is spawned
				// otherwise. The two conditions never both hold.
				if (continues >= 1)
				{
					MonoBehaviour.print("sem vida");
					UnityEngine.Object.Instantiate(Continue);
				}
				if (continues <= 0)
				{
					UnityEngine.Object.Instantiate(gameover);
				}
			}
		}
	}

	public virtual void doRespawn()
	{
		// Spends one LIFE, refills LIVES to 3 and sets dead, so the next LateUpdate decides
		// whether a prompt is needed.
		HealthControl.LIFE--;
		HealthControl.LIVES = 3;
		dead = true;
		transform.position = respawn.transform.position;
		animation.PlayQueued("idle", QueueMode.PlayNow);
	}

	public virtual void Main()
	{
	}
}
