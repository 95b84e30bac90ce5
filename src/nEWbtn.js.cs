/*
 * Draws a box with a version label and a large button showing the startSkip texture; clicking the
 * button loads the scene at build index 1.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class nEWbtn : MonoBehaviour
{
    public Font startFont;

    public Texture2D startSkip;

    public virtual void OnGUI()
    {
        GUI.Box(new Rect(1f, 1f, 300f, 115f), "V1.1 Copyrite Of CyvoVik Tech");
        if (GUI.Button(new Rect(1f, 20f, 290f, 90f), startSkip))
        {
            Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }
}
