/*
 * Follow camera that trails the Player-tagged object found in Awake. Each LateUpdate it eases its
 * yaw toward the target's, its height toward a fixed offset above the target, and its orbit
 * radius, then looks at the target. A physical collision between this camera's object and the
 * player costs one HealthControl.LIVES.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[Serializable]
public class FollowCameraWithLifeLoss : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public float distanceDamping;

	public FollowCameraWithLifeLoss()
	{
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
		distanceDamping = 2f;
	}

	public virtual void Awake()
	{
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		// The tag is read through a dynamic property lookup, and each contact with a Player-tagged
		// collider removes one life.
		bool num = RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.gameObject, "tag"), "Player");
		if (num)
		{
			HealthControl.LIVES--;
		}
	}

	public virtual void LateUpdate()
	{
		// Skips the frame once the player object has been destroyed.
		if (!target)
		{
			return;
		}
		float y = target.eulerAngles.y;
		float num = target.position.y + height;
		float y2 = ((Component)this).transform.eulerAngles.y;
		float y3 = ((Component)this).transform.position.y;
		float num2 = Vector3.Distance(((Component)target).transform.position, new Vector3(((Component)this).transform.position.x, target.position.y, ((Component)this).transform.position.z));
		y2 = Mathf.LerpAngle(y2, y, rotationDamping * Time.deltaTime);
		y3 = Mathf.Lerp(y3, num, heightDamping * Time.deltaTime);
		// The radius eases from the current level camera-to-target distance toward distance.
		num2 = Mathf.Lerp(num2, distance, distanceDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler((float)0, y2, (float)0);
		((Component)this).transform.position = target.position;
		((Component)this).transform.position = ((Component)this).transform.position - quaternion * Vector3.forward * num2;
		float y4 = y3;
		Vector3 position = ((Component)this).transform.position;
		position.y = y4;
		((Component)this).transform.position = position;
		((Component)this).transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
