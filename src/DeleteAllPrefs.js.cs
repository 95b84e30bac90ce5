/*
 * Erases every PlayerPrefs key and value on each frame while this component is enabled.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public virtual void Update()
    {
        PlayerPrefs.DeleteAll();
    }

    public virtual void Main()
    {
    }
}
