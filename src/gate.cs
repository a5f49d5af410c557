/*
 * Every frame in which score.docinho equals count exactly, plays the gate's open clip. Main sets
 * that clip to hold its last frame.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gate : MonoBehaviour
{
	public int count;

	public gate()
	{
	}

	public virtual void Update()
	{
		if (count == score.docinho)
		{
			animation.Play("open");
		}
	}

	public virtual void Main()
	{
		animation.wrapMode = WrapMode.ClampForever;
	}
}
