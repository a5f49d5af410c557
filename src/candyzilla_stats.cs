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
		bool num = RuntimeServices.EqualityOperator(((Component)collision).gameObject.tag, "checkpoint");
		if (num)
		{
			// Moves the scene object named ReSpawnPoint to the player. The checkpoint is then
			// destroyed, so it can only fire once.
			GameObject.Find("ReSpawnPoint").transform.position = ((Component)this).transform.position;
			UnityEngine.Object.Destroy(((Component)collision).gameObject);
		}
	}

	public virtual IEnumerator OnControllerColliderHit(ControllerColliderHit hit)
	{
		bool num = RuntimeServices.EqualityOperator(hit.gameObject.tag, "fallout");
		// Touching fallout costs one life and marks a pending death for LateUpdate.
		if (num)
		{
			HealthControl.LIVES--;
			dead = true;
		}
		bool num2 = RuntimeServices.EqualityOperator(hit.gameObject.tag, "Enemy");
		// Enemy contact costs a life at most once per damageRate seconds. For example, a hit at 4
		// s blocks further damage until after 7 s.
		if (num2 && !(!(Time.time > nextDamage)))
		{
			nextDamage = Time.time + damageRate;
			HealthControl.LIVES--;
		}
		bool num3 = RuntimeServices.EqualityOperator(hit.gameObject.tag, "cogumelo");
		if (num3)
		{
			MonoBehaviour.print("cogumelo");
			// Halves the time scale and sets it back to 1 after WaitForSeconds(5), which counts
			// scaled game time.
			Time.timeScale = 0.5f;
			yield return new WaitForSeconds((float)5);
			Time.timeScale = 1f;
		}
	}

	public virtual void Update()
	{
		bool num = Input.GetButtonDown("Fire1");
		if (num)
		{
			UnityEngine.Object.Instantiate(cuspe, ((Component)this).transform.position, ((Component)this).transform.rotation);
			object obj = UnityEngine.Object.Instantiate(bulliprefab, GameObject.Find("spawnpoint").transform.position, Quaternion.identity);
			// The shot's rigidbody gets force 2000 along the player's facing, through a dynamic
			// property lookup.
			object args = ((Component)this).transform.forward * (float)2000;
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(obj, "rigidbody"), "AddForce", new object[1] { args }, typeof(MonoBehaviour));
		}
	}

	public virtual void LateUpdate()
	{
		// The dead clip is replayed every frame while LIVES is 0 or below.
		bool flag = HealthControl.LIVES <= 0;
		bool num = flag;
		if (num)
		{
			((Component)this).animation.Play("dead");
		}
		bool num2 = dead;
		if (num2)
		{
			// At LIFE 0 the flag is cleared and the prompt below is spawned in the same frame, so
			// the prompt appears once.
			bool flag2 = HealthControl.LIFE >= 0;
			bool num3 = flag2;
			if (num3)
			{
				dead = false;
			}
			bool flag3 = HealthControl.LIFE <= 0;
			bool num4 = flag3;
			if (num4)
			{
				// A Continue prompt is spawned while any continue remains, and gameover is spawned
				// otherwise. The two conditions never both hold.
				bool flag4 = continues >= 1;
				bool num5 = flag4;
				if (num5)
				{
					MonoBehaviour.print("sem vida");
					UnityEngine.Object.Instantiate(Continue);
				}
				bool flag5 = continues <= 0;
				bool num6 = flag5;
				if (num6)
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
		((Component)this).transform.position = ((Component)respawn).transform.position;
		((Component)this).animation.PlayQueued("idle", QueueMode.PlayNow);
	}

	public virtual void Main()
	{
	}
}
