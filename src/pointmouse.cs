/*
 * Hides the cursor and drives this object as an aim marker toward the world point under the mouse,
 * turning it to face that point. Each frame a physics ray from the main camera through the mouse
 * supplies the point when it hits. A horizontal plane through the object also decides whether the
 * point is taken.
 * The object then eases toward the last target at a rate of smooth per second.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class pointmouse : MonoBehaviour
{
	public Transform candyzilla;

	public float range;

	public int smooth;

	private Vector3 targetPosition;

	public pointmouse()
	{
		range = 10f;
	}

	public virtual void Awake()
	{
		Screen.showCursor = false;
		candyzilla = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update()
	{
		int layerMask = 1024;
		// Inverted mask: the ray can hit every layer except layer 10, the only bit set in 1024.
		int num = ~layerMask;
		Plane plane = new Plane(Vector3.up, ((Component)this).transform.position);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		float enter = (float)0;
		RaycastHit raycastHit = default(RaycastHit);
		// The ray is cast at most 100 units from the camera.
		bool num2 = Physics.Raycast(ray, out raycastHit, (float)100, num);
		if (num2)
		{
			Debug.DrawLine(ray.origin, raycastHit.point);
		}
		bool num3 = plane.Raycast(ray, out enter);
		if (num2 && num3)
		{
			Vector3 point = raycastHit.point;
			// targetPosition persists between frames, so the object keeps easing toward the last
			// accepted point.
			targetPosition = point;
			Quaternion quaternion = Quaternion.LookRotation(point - ((Component)this).transform.position);
			((Component)this).transform.rotation = quaternion;
		}
		((Component)this).transform.position = Vector3.Lerp(((Component)this).transform.position, targetPosition, Time.deltaTime * (float)smooth);
	}

	public virtual void Main()
	{
	}
}
