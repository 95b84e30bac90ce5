/*
 * Draws a box titled "Load Level" in the top-left corner with a "Level 1" button that loads the
 * scene at build index 1.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class LevelLoadButton : MonoBehaviour
{
    public virtual void OnGUI()
    {
        GUI.Box(new Rect(10f, 10f, 100f, 90f), "Load Level");
        if (GUI.Button(new Rect(20f, 40f, 80f, 20f), "Level 1"))
        {
            Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }
}
