/*
 * Escape toggles pause. Pausing freezes game time and audio and spawns the pause overlay.
 * Unpausing restores both and destroys that overlay by its clone name. pauseStatus is the only
 * toggle state, while IsGamePaused reads the global time scale instead.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class pause : MonoBehaviour
{
	public Transform pausegui;

	private float savedTimeScale;

	private object pauseFilter;

	public GameObject start;

	private Status pauseStatus;

	public pause()
	{
		pauseStatus = Status.Off;
	}

	public virtual void Start()
	{
		// Time scale is global and outlives scenes, so it is reset here in case a scene starts
		// while time is frozen.
		Time.timeScale = 1f;
		pauseFilter = Camera.main.GetComponent(typeof(SepiaToneEffect));
	}

	public virtual void LateUpdate()
	{
		// Runs in LateUpdate, so other scripts' Update calls this frame still saw the old time
		// scale.
		if (Input.GetKeyDown("escape"))
		{
			switch (pauseStatus)
			{
			case Status.Off:
				PauseGame();
				break;
			case Status.On:
				UnPauseGame();
				break;
			default:
				pauseStatus = Status.Off;
				break;
			}
		}
	}

	public virtual void PauseGame()
	{
		Time.timeScale = 0f;
		AudioListener.pause = true;
		pauseStatus = Status.On;
		UnityEngine.Object.Instantiate(pausegui);
	}

	public virtual void UnPauseGame()
	{
		Time.timeScale = 1f;
		AudioListener.pause = false;
		pauseStatus = Status.Off;
		// Depends on the overlay keeping the default "pause(Clone)" name that Instantiate gives
		// it.
		UnityEngine.Object.Destroy(GameObject.Find("pause(Clone)"));
	}

	public virtual bool IsGamePaused()
	{
		return Time.timeScale == 0f;
	}

	public virtual void Main()
	{
	}
}
