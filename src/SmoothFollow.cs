/*
 * Keeps the camera distance units behind target and height above it. Yaw and height are damped
 * each LateUpdate, which runs after the target has moved. Distance is applied exactly, not damped.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			// target must be assigned in the inspector, and without it the camera stays where it
			// is.
			return;
		}
		float y = target.eulerAngles.y;
		float num = target.position.y + height;
		float y2 = ((Component)this).transform.eulerAngles.y;
		float y3 = ((Component)this).transform.position.y;
		// LerpAngle takes the short way around 360 degrees, so a yaw of 350 easing toward 10
		// passes through 0, not through 180.
		y2 = Mathf.LerpAngle(y2, y, rotationDamping * Time.deltaTime);
		y3 = Mathf.Lerp(y3, num, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler((float)0, y2, (float)0);
		((Component)this).transform.position = target.position;
		((Component)this).transform.position = ((Component)this).transform.position - quaternion * Vector3.forward * distance;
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
