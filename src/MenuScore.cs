/*
 * Draws a results panel with three buttons, each loading a scene by build index: 1 replays, 2 goes
 * to the next stage, 0 returns to the main menu.
 */
using Boo.Lang;
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class MenuScore : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(-100f, 225f, 1000f, 400f), "Congratulations! You HAve Unlocked The Next Stage");
		if (GUI.Button(new Rect(10f, 250f, 200f, 100f), "Play Again"))
		{
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(580f, 250f, 200f, 100f), "Next Level"))
		{
			Application.LoadLevel(2);
		}
		if (GUI.Button(new Rect(295f, 250f, 200f, 100f), "Main Menu"))
		{
			Application.LoadLevel(0);
			// The display is kept from dimming only on the main-menu path.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}

	public virtual void Main()
	{
	}
}
