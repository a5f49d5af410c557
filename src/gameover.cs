/*
 * On spawn, submits score.docinho to the hosting page, then after half a second zeroes it and
 * loads the main menu.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gameover : MonoBehaviour
{
	public int wait;

	public gameover()
	{
		wait = 3;
	}

	public virtual IEnumerator Start()
	{
		Application.ExternalCall("kongregate.stats.submit", "Score", score.docinho);
		// Any other wait value skips the reset and the menu load.
		if (wait == 3)
		{
			yield return new WaitForSeconds(0.5f);
			score.docinho = 0;
			Application.LoadLevel("Candyzilla_MainMenu");
		}
	}

	public virtual void Main()
	{
	}
}
