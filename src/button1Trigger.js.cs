/*
 * Plays the AudioSource attached to this object whenever any collider enters its trigger.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class button1Trigger : MonoBehaviour
{
    public AudioClip trigger;

    public virtual void OnTriggerEnter()
    {
        audio.Play();
    }

    public virtual void Main()
    {
    }
}
