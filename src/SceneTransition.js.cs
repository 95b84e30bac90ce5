/*
 * Loads the scene named by LevelToLoad as soon as any collider enters this object's trigger, with
 * no tag check.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class SceneTransition : MonoBehaviour
{
    public string LevelToLoad;

    public virtual void OnTriggerEnter(Collider hit)
    {
        Application.LoadLevel(LevelToLoad);
    }

    public virtual void Main()
    {
    }
}
