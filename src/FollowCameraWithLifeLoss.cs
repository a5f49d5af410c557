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
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.gameObject, "tag"), "Player"))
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
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		float currentDistance = Vector3.Distance(target.position, new Vector3(transform.position.x, target.position.y, transform.position.z));
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// The radius eases from the current level camera-to-target distance toward distance.
		currentDistance = Mathf.Lerp(currentDistance, distance, distanceDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position = transform.position - currentRotation * Vector3.forward * currentDistance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
