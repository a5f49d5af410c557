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
		int hitMask = ~layerMask;
		Plane plane = new Plane(Vector3.up, transform.position);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		float enter = 0f;
		RaycastHit raycastHit = default(RaycastHit);
		// The ray is cast at most 100 units from the camera.
		bool rayHit = Physics.Raycast(ray, out raycastHit, 100f, hitMask);
		if (rayHit)
		{
			Debug.DrawLine(ray.origin, raycastHit.point);
		}
		bool planeHit = plane.Raycast(ray, out enter);
		if (rayHit && planeHit)
		{
			Vector3 point = raycastHit.point;
			// targetPosition persists between frames, so the object keeps easing toward the last
			// accepted point.
			targetPosition = point;
			transform.rotation = Quaternion.LookRotation(point - transform.position);
		}
		transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * smooth);
	}

	public virtual void Main()
	{
	}
}
