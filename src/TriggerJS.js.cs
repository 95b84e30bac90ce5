/*
 * Sets the static flag finished to true when a collider enters this object's trigger.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class TriggerJS : MonoBehaviour
{
    [NonSerialized]
    public static bool finished;

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision != gameObject)
        {
            finished = true;
        }
    }

    public virtual void Main()
    {
    }
}
