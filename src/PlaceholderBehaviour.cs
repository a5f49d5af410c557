/*
 * Empty behaviour: its Update and Main do nothing, so attaching it adds no work.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PlaceholderBehaviour : UnityEngine.MonoBehaviour
{
	public PlaceholderBehaviour()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
